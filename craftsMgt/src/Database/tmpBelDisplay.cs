/*
-- This file is part of the sample vendor software and is subject to copyright protection.
-- (C) 2022..2026, All rights reserved by Sample Vendor, Sampletown - Germany
-- Visit also https://www.vendor.example.
--
*/

using craftsMgt;
using craftsMgt.CsvObjects;
using saRecordLib;
using System.Runtime.InteropServices;

namespace craftsMgt.Database
{
	public partial class ClassicDatabase
	{
		public CtmpBelDisplay tmpBelDisplay()
		{
			IsaRecord rec = CreateRecord(MapAlias("tmpBelDisplay"));
			return rec != null ? new CtmpBelDisplay(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000259470")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ItmpBelDisplay : IsaRecord
	{
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1002)] string m_PrjNr { get; set; }
		[DispId(1003)] string x_PrjNr { get; set; }
		[DispId(2002)] object o_PrjNr { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1004)] string m_BelArt { get; set; }
		[DispId(1005)] string x_BelArt { get; set; }
		[DispId(2004)] object o_BelArt { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1006)] string m_BelNr { get; set; }
		[DispId(1007)] string x_BelNr { get; set; }
		[DispId(2006)] object o_BelNr { set; }
		/// <summary>
		/// ZeilenNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1008)] int m_ZeilenNr { get; set; }
		[DispId(1009)] int x_ZeilenNr { get; set; }
		[DispId(2008)] object o_ZeilenNr { set; }
		/// <summary>
		/// PosRefKey(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1010)] string m_PosRefKey { get; set; }
		[DispId(1011)] string x_PosRefKey { get; set; }
		[DispId(2010)] object o_PosRefKey { set; }
		/// <summary>
		/// ZeilenTyp(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1012)] string m_ZeilenTyp { get; set; }
		[DispId(1013)] string x_ZeilenTyp { get; set; }
		[DispId(2012)] object o_ZeilenTyp { set; }
		/// <summary>
		/// SubTyp(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1014)] int m_SubTyp { get; set; }
		[DispId(1015)] int x_SubTyp { get; set; }
		[DispId(2014)] object o_SubTyp { set; }
		/// <summary>
		/// Uebertrag(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1016)] double m_Uebertrag { get; set; }
		[DispId(1017)] double x_Uebertrag { get; set; }
		[DispId(2016)] object o_Uebertrag { set; }

		[DispId(10001)] ItmpBelDisplay CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CtmpBelDisplay : ItmpBelDisplay
	{
		protected IsaRecord m_rec;
		public CtmpBelDisplay(IsaRecord rec) { m_rec = rec; }

		protected object _GetI(int nFieldIndex) { return m_rec.GetI(nFieldIndex); }
		protected object _xGetI(int nFieldIndex) { return m_rec.xGetI(nFieldIndex); }
		protected void _SetI(int nFieldIndex, object pValue) { m_rec.SetI(nFieldIndex, ref pValue); }
		protected void _xSetI(int nFieldIndex, object pValue) { m_rec.xSetI(nFieldIndex, ref pValue); }

		#region IsaRecord
		public int FieldCount { get { return m_rec.FieldCount; } }
		public int KeyCount { get { return m_rec.KeyCount; } }
		public int CurrentKey { get { return m_rec.CurrentKey; } set { m_rec.CurrentKey = value; } }
		public int Recno { get { return m_rec.Recno; } }
		public int BufferAddr { get { return m_rec.BufferAddr; } }
		public int DbHandle { get { return m_rec.DbHandle; } }
		public int FieldIndex(string bsName) { return m_rec.FieldIndex(bsName); }
		public string FieldName(int nIndex) { return m_rec.FieldName(nIndex); }
		public int FieldType(int nIndex) { return m_rec.FieldType(nIndex); }
		public int FieldLen(int nIndex) { return m_rec.FieldLen(nIndex); }
		public int FieldDec(int nIndex) { return m_rec.FieldDec(nIndex); }
		public object Get(string bsName)  { return m_rec.Get(bsName); }
		public void Set(string bsName, ref object pValue) { m_rec.Set(bsName, pValue); }
		public object xGet(string bsName) { return m_rec.xGet(bsName); }
		public void xSet(string bsName, ref object pValue) { m_rec.xSet(bsName, pValue); }
		public void GoTop() { m_rec.GoTop(); }
		public void GoBottom() { m_rec.GoBottom(); }
		public void GoNext() { m_rec.GoNext(); }
		public void GoPrev() { m_rec.GoPrev(); }
		public void Refresh() { m_rec.Refresh(); }
		public void Update() { m_rec.Update(); }
		public void Insert() { m_rec.Insert(); }
		public void Delete() { m_rec.Delete(); }
		public bool FindFirst(string bsSearch, int nLen) { return m_rec.FindFirst(bsSearch, nLen); }
		public bool FindLast(string bsSearch, int nLen) { return m_rec.FindLast(bsSearch, nLen); }
		public bool SeekTo(int lRecno) { return m_rec.SeekTo(lRecno); }
		public bool FindAndSave(string bsSearch, int nLen) { return m_rec.FindAndSave(bsSearch, nLen); }
		public object GetI(int nFieldIndex) { return m_rec.GetI(nFieldIndex); }
		public void SetI(int nFieldIndex, ref object pValue) { m_rec.SetI(nFieldIndex, ref pValue); }
		public object xGetI(int nFieldIndex) { return m_rec.xGetI(nFieldIndex); }
		public void xSetI(int nFieldIndex, ref object pValue) { m_rec.xSetI(nFieldIndex, ref pValue); }
		public string TableName { get { return m_rec.TableName; } set { /*ignore*/ } }
		public bool CopyBufferFrom(object pSourceRecord) { return m_rec.CopyBufferFrom(pSourceRecord); }
		public IsaRecord CreateRecord() { return CreateNewInstance(); }
		public string GenExportHeader(int lTrenner) { return m_rec.GenExportHeader(lTrenner); }
		public string GenExportLine(int lTrenner, bool bHochkomma) { return m_rec.GenExportLine(lTrenner, bHochkomma); }
		public bool ScanImportLine(string bsLine, string bsFields, int lTrenner, bool bHochkomma) { return m_rec.ScanImportLine(bsLine, bsFields, lTrenner, bHochkomma); }
		public IsaRecord innerRecord { get { return m_rec; } }
		public string GetKeyExpression(int nIndex) { return m_rec.GetKeyExpression(nIndex); }
		#endregion

		#region ItmpBelDisplay Datenfelder

		public string m_PrjNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PrjNr { set { _SetI(1, value); } }
		public string x_PrjNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelNr { set { _SetI(3, value); } }
		public string x_BelNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public int m_ZeilenNr { get { return (int)_GetI(4); } set { _SetI(4, value); } }
		public object o_ZeilenNr { set { _SetI(4, value); } }
		public int x_ZeilenNr { get { return (int)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_PosRefKey { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_PosRefKey { set { _SetI(5, value); } }
		public string x_PosRefKey { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_ZeilenTyp { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_ZeilenTyp { set { _SetI(6, value); } }
		public string x_ZeilenTyp { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public int m_SubTyp { get { return (int)_GetI(7); } set { _SetI(7, value); } }
		public object o_SubTyp { set { _SetI(7, value); } }
		public int x_SubTyp { get { return (int)_xGetI(7); } set { _xSetI(7, value); } }

		public double m_Uebertrag { get { return (double)_GetI(8); } set { _SetI(8, value); } }
		public object o_Uebertrag { set { _SetI(8, value); } }
		public double x_Uebertrag { get { return (double)_xGetI(8); } set { _xSetI(8, value); } }
		#endregion

		#region ItmpBelDisplay Funktionen
		public ItmpBelDisplay CreateNewInstance() { return new CtmpBelDisplay(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CtmpBelDisplay_Csv : SqlCsvResult
	{
		public CtmpBelDisplay_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;ZeilenNr;PosRefKey;ZeilenTyp;SubTyp;Uebertrag"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public int m_ZeilenNr { get { return craftsMgtTools.StringToInt(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_ZeilenNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_PosRefKey { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_PosRefKey { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_ZeilenTyp { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_ZeilenTyp { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public int m_SubTyp { get { return craftsMgtTools.StringToInt(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_SubTyp { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public double m_Uebertrag { get { return craftsMgtTools.StringToDouble(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Uebertrag { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

	}
}

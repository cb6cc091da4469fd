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
		public CtmpVert tmpVert()
		{
			IsaRecord rec = CreateRecord(MapAlias("tmpVert"));
			return rec != null ? new CtmpVert(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000077110")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ItmpVert : IsaRecord
	{
		/// <summary>
		/// PRJNR(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1002)] string m_PRJNR { get; set; }
		[DispId(1003)] string x_PRJNR { get; set; }
		[DispId(2002)] object o_PRJNR { set; }
		/// <summary>
		/// BELART(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1004)] string m_BELART { get; set; }
		[DispId(1005)] string x_BELART { get; set; }
		[DispId(2004)] object o_BELART { set; }
		/// <summary>
		/// BELNR(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1006)] string m_BELNR { get; set; }
		[DispId(1007)] string x_BELNR { get; set; }
		[DispId(2006)] object o_BELNR { set; }
		/// <summary>
		/// Betrag(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1008)] double m_Betrag { get; set; }
		[DispId(1009)] double x_Betrag { get; set; }
		[DispId(2008)] object o_Betrag { set; }
		/// <summary>
		/// Skonto(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1010)] double m_Skonto { get; set; }
		[DispId(1011)] double x_Skonto { get; set; }
		[DispId(2010)] object o_Skonto { set; }

		[DispId(10001)] ItmpVert CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CtmpVert : ItmpVert
	{
		protected IsaRecord m_rec;
		public CtmpVert(IsaRecord rec) { m_rec = rec; }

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

		#region ItmpVert Datenfelder

		public string m_PRJNR { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PRJNR { set { _SetI(1, value); } }
		public string x_PRJNR { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BELART { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BELART { set { _SetI(2, value); } }
		public string x_BELART { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BELNR { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BELNR { set { _SetI(3, value); } }
		public string x_BELNR { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public double m_Betrag { get { return (double)_GetI(4); } set { _SetI(4, value); } }
		public object o_Betrag { set { _SetI(4, value); } }
		public double x_Betrag { get { return (double)_xGetI(4); } set { _xSetI(4, value); } }

		public double m_Skonto { get { return (double)_GetI(5); } set { _SetI(5, value); } }
		public object o_Skonto { set { _SetI(5, value); } }
		public double x_Skonto { get { return (double)_xGetI(5); } set { _xSetI(5, value); } }
		#endregion

		#region ItmpVert Funktionen
		public ItmpVert CreateNewInstance() { return new CtmpVert(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CtmpVert_Csv : SqlCsvResult
	{
		public CtmpVert_Csv() : base() { Attach("RecId;PRJNR;BELART;BELNR;Betrag;Skonto"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PRJNR { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PRJNR { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BELART { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BELART { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BELNR { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BELNR { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public double m_Betrag { get { return craftsMgtTools.StringToDouble(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Betrag { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public double m_Skonto { get { return craftsMgtTools.StringToDouble(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Skonto { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

	}
}

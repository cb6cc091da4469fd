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
		public CRabWaGruppen RabWaGruppen()
		{
			IsaRecord rec = CreateRecord(MapAlias("RabWaGruppen"));
			return rec != null ? new CRabWaGruppen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000221440")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IRabWaGruppen : IsaRecord
	{
		/// <summary>
		/// BEREICH(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1002)] string m_BEREICH { get; set; }
		[DispId(1003)] string x_BEREICH { get; set; }
		[DispId(2002)] object o_BEREICH { set; }
		/// <summary>
		/// LKZ(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1004)] string m_LKZ { get; set; }
		[DispId(1005)] string x_LKZ { get; set; }
		[DispId(2004)] object o_LKZ { set; }
		/// <summary>
		/// IDENT(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1006)] string m_IDENT { get; set; }
		[DispId(1007)] string x_IDENT { get; set; }
		[DispId(2006)] object o_IDENT { set; }
		/// <summary>
		/// TEXT(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1008)] string m_TEXT { get; set; }
		[DispId(1009)] string x_TEXT { get; set; }
		[DispId(2008)] object o_TEXT { set; }
		/// <summary>
		/// WERT1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1010)] double m_WERT1 { get; set; }
		[DispId(1011)] double x_WERT1 { get; set; }
		[DispId(2010)] object o_WERT1 { set; }
		/// <summary>
		/// LgKto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1012)] string m_LgKto { get; set; }
		[DispId(1013)] string x_LgKto { get; set; }
		[DispId(2012)] object o_LgKto { set; }
		/// <summary>
		/// OPTION1(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1014)] int m_OPTION1 { get; set; }
		[DispId(1015)] int x_OPTION1 { get; set; }
		[DispId(2014)] object o_OPTION1 { set; }
		/// <summary>
		/// LgKtoNF(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1016)] string m_LgKtoNF { get; set; }
		[DispId(1017)] string x_LgKtoNF { get; set; }
		[DispId(2016)] object o_LgKtoNF { set; }
		/// <summary>
		/// WERT2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1018)] double m_WERT2 { get; set; }
		[DispId(1019)] double x_WERT2 { get; set; }
		[DispId(2018)] object o_WERT2 { set; }

		[DispId(10001)] IRabWaGruppen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CRabWaGruppen : IRabWaGruppen
	{
		protected IsaRecord m_rec;
		public CRabWaGruppen(IsaRecord rec) { m_rec = rec; }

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

		#region IRabWaGruppen Datenfelder

		public string m_BEREICH { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_BEREICH { set { _SetI(1, value); } }
		public string x_BEREICH { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_LKZ { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_LKZ { set { _SetI(2, value); } }
		public string x_LKZ { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_IDENT { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_IDENT { set { _SetI(3, value); } }
		public string x_IDENT { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_TEXT { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_TEXT { set { _SetI(4, value); } }
		public string x_TEXT { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public double m_WERT1 { get { return (double)_GetI(5); } set { _SetI(5, value); } }
		public object o_WERT1 { set { _SetI(5, value); } }
		public double x_WERT1 { get { return (double)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_LgKto { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_LgKto { set { _SetI(6, value); } }
		public string x_LgKto { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public int m_OPTION1 { get { return (int)_GetI(7); } set { _SetI(7, value); } }
		public object o_OPTION1 { set { _SetI(7, value); } }
		public int x_OPTION1 { get { return (int)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_LgKtoNF { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_LgKtoNF { set { _SetI(8, value); } }
		public string x_LgKtoNF { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_WERT2 { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_WERT2 { set { _SetI(9, value); } }
		public double x_WERT2 { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }
		#endregion

		#region IRabWaGruppen Funktionen
		public IRabWaGruppen CreateNewInstance() { return new CRabWaGruppen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CRabWaGruppen_Csv : SqlCsvResult
	{
		public CRabWaGruppen_Csv() : base() { Attach("RecId;BEREICH;LKZ;IDENT;TEXT;WERT1;LgKto;OPTION1;LgKtoNF;WERT2"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_BEREICH { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_BEREICH { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_LKZ { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_LKZ { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_IDENT { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_IDENT { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_TEXT { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_TEXT { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public double m_WERT1 { get { return craftsMgtTools.StringToDouble(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_WERT1 { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_LgKto { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_LgKto { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public int m_OPTION1 { get { return craftsMgtTools.StringToInt(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_OPTION1 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_LgKtoNF { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_LgKtoNF { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_WERT2 { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_WERT2 { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

	}
}

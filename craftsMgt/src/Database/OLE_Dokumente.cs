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
		public COLE_Dokumente OLE_Dokumente()
		{
			IsaRecord rec = CreateRecord(MapAlias("OLE_Dokumente"));
			return rec != null ? new COLE_Dokumente(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000259010")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IOLE_Dokumente : IsaRecord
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
		/// LfdNr(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1008)] int m_LfdNr { get; set; }
		[DispId(1009)] int x_LfdNr { get; set; }
		[DispId(2008)] object o_LfdNr { set; }
		/// <summary>
		/// KdNr(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1010)] string m_KdNr { get; set; }
		[DispId(1011)] string x_KdNr { get; set; }
		[DispId(2010)] object o_KdNr { set; }
		/// <summary>
		/// FileName(C,60,0) SQL: varchar(60)
		/// </summary>
		[DispId(1012)] string m_FileName { get; set; }
		[DispId(1013)] string x_FileName { get; set; }
		[DispId(2012)] object o_FileName { set; }
		/// <summary>
		/// FileStamp(C,32,0) SQL: varchar(32)
		/// </summary>
		[DispId(1014)] string m_FileStamp { get; set; }
		[DispId(1015)] string x_FileStamp { get; set; }
		[DispId(2014)] object o_FileStamp { set; }
		/// <summary>
		/// DocType(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1016)] int m_DocType { get; set; }
		[DispId(1017)] int x_DocType { get; set; }
		[DispId(2016)] object o_DocType { set; }
		/// <summary>
		/// Datum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1018)] string m_Datum { get; set; }
		[DispId(1019)] string x_Datum { get; set; }
		[DispId(2018)] object o_Datum { set; }
		/// <summary>
		/// Bemerkung(C,60,0) SQL: varchar(60)
		/// </summary>
		[DispId(1020)] string m_Bemerkung { get; set; }
		[DispId(1021)] string x_Bemerkung { get; set; }
		[DispId(2020)] object o_Bemerkung { set; }

		[DispId(10001)] IOLE_Dokumente CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class COLE_Dokumente : IOLE_Dokumente
	{
		protected IsaRecord m_rec;
		public COLE_Dokumente(IsaRecord rec) { m_rec = rec; }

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

		#region IOLE_Dokumente Datenfelder

		public string m_PrjNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PrjNr { set { _SetI(1, value); } }
		public string x_PrjNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelNr { set { _SetI(3, value); } }
		public string x_BelNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public int m_LfdNr { get { return (int)_GetI(4); } set { _SetI(4, value); } }
		public object o_LfdNr { set { _SetI(4, value); } }
		public int x_LfdNr { get { return (int)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_KdNr { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_KdNr { set { _SetI(5, value); } }
		public string x_KdNr { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_FileName { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_FileName { set { _SetI(6, value); } }
		public string x_FileName { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_FileStamp { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_FileStamp { set { _SetI(7, value); } }
		public string x_FileStamp { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public int m_DocType { get { return (int)_GetI(8); } set { _SetI(8, value); } }
		public object o_DocType { set { _SetI(8, value); } }
		public int x_DocType { get { return (int)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Datum { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Datum { set { _SetI(9, value); } }
		public string x_Datum { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Bemerkung { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Bemerkung { set { _SetI(10, value); } }
		public string x_Bemerkung { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }
		#endregion

		#region IOLE_Dokumente Funktionen
		public IOLE_Dokumente CreateNewInstance() { return new COLE_Dokumente(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class COLE_Dokumente_Csv : SqlCsvResult
	{
		public COLE_Dokumente_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;LfdNr;KdNr;FileName;FileStamp;DocType;Datum;Bemerkung"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public int m_LfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_LfdNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_KdNr { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_KdNr { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_FileName { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_FileName { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_FileStamp { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_FileStamp { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public int m_DocType { get { return craftsMgtTools.StringToInt(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_DocType { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Datum { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Datum { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Bemerkung { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Bemerkung { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

	}
}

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
		public CtmpObAn tmpObAn()
		{
			IsaRecord rec = CreateRecord(MapAlias("tmpObAn"));
			return rec != null ? new CtmpObAn(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000067040")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ItmpObAn : IsaRecord
	{
		/// <summary>
		/// KdNr(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1002)] string m_KdNr { get; set; }
		[DispId(1003)] string x_KdNr { get; set; }
		[DispId(2002)] object o_KdNr { set; }
		/// <summary>
		/// ObjIdent(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1004)] int m_ObjIdent { get; set; }
		[DispId(1005)] int x_ObjIdent { get; set; }
		[DispId(2004)] object o_ObjIdent { set; }
		/// <summary>
		/// ObjBez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1006)] string m_ObjBez1 { get; set; }
		[DispId(1007)] string x_ObjBez1 { get; set; }
		[DispId(2006)] object o_ObjBez1 { set; }
		/// <summary>
		/// ObjBez2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1008)] string m_ObjBez2 { get; set; }
		[DispId(1009)] string x_ObjBez2 { get; set; }
		[DispId(2008)] object o_ObjBez2 { set; }
		/// <summary>
		/// AnlIdent(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1010)] int m_AnlIdent { get; set; }
		[DispId(1011)] int x_AnlIdent { get; set; }
		[DispId(2010)] object o_AnlIdent { set; }
		/// <summary>
		/// AnlNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1012)] string m_AnlNr { get; set; }
		[DispId(1013)] string x_AnlNr { get; set; }
		[DispId(2012)] object o_AnlNr { set; }
		/// <summary>
		/// AnlBez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1014)] string m_AnlBez1 { get; set; }
		[DispId(1015)] string x_AnlBez1 { get; set; }
		[DispId(2014)] object o_AnlBez1 { set; }
		/// <summary>
		/// AnlBez2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1016)] string m_AnlBez2 { get; set; }
		[DispId(1017)] string x_AnlBez2 { get; set; }
		[DispId(2016)] object o_AnlBez2 { set; }
		/// <summary>
		/// Mieter(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1018)] string m_Mieter { get; set; }
		[DispId(1019)] string x_Mieter { get; set; }
		[DispId(2018)] object o_Mieter { set; }
		/// <summary>
		/// ObjNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1020)] string m_ObjNr { get; set; }
		[DispId(1021)] string x_ObjNr { get; set; }
		[DispId(2020)] object o_ObjNr { set; }
		/// <summary>
		/// RDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1022)] string m_RDatum { get; set; }
		[DispId(1023)] string x_RDatum { get; set; }
		[DispId(2022)] object o_RDatum { set; }
		/// <summary>
		/// Standort(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1024)] string m_Standort { get; set; }
		[DispId(1025)] string x_Standort { get; set; }
		[DispId(2024)] object o_Standort { set; }
		/// <summary>
		/// WDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1026)] string m_WDatum { get; set; }
		[DispId(1027)] string x_WDatum { get; set; }
		[DispId(2026)] object o_WDatum { set; }

		[DispId(10001)] ItmpObAn CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CtmpObAn : ItmpObAn
	{
		protected IsaRecord m_rec;
		public CtmpObAn(IsaRecord rec) { m_rec = rec; }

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

		#region ItmpObAn Datenfelder

		public string m_KdNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_KdNr { set { _SetI(1, value); } }
		public string x_KdNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_ObjIdent { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_ObjIdent { set { _SetI(2, value); } }
		public int x_ObjIdent { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_ObjBez1 { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_ObjBez1 { set { _SetI(3, value); } }
		public string x_ObjBez1 { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_ObjBez2 { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_ObjBez2 { set { _SetI(4, value); } }
		public string x_ObjBez2 { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public int m_AnlIdent { get { return (int)_GetI(5); } set { _SetI(5, value); } }
		public object o_AnlIdent { set { _SetI(5, value); } }
		public int x_AnlIdent { get { return (int)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_AnlNr { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_AnlNr { set { _SetI(6, value); } }
		public string x_AnlNr { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_AnlBez1 { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_AnlBez1 { set { _SetI(7, value); } }
		public string x_AnlBez1 { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_AnlBez2 { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_AnlBez2 { set { _SetI(8, value); } }
		public string x_AnlBez2 { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Mieter { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Mieter { set { _SetI(9, value); } }
		public string x_Mieter { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_ObjNr { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_ObjNr { set { _SetI(10, value); } }
		public string x_ObjNr { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_RDatum { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_RDatum { set { _SetI(11, value); } }
		public string x_RDatum { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Standort { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Standort { set { _SetI(12, value); } }
		public string x_Standort { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_WDatum { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_WDatum { set { _SetI(13, value); } }
		public string x_WDatum { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }
		#endregion

		#region ItmpObAn Funktionen
		public ItmpObAn CreateNewInstance() { return new CtmpObAn(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CtmpObAn_Csv : SqlCsvResult
	{
		public CtmpObAn_Csv() : base() { Attach("RecId;KdNr;ObjIdent;ObjBez1;ObjBez2;AnlIdent;AnlNr;AnlBez1;AnlBez2;Mieter;ObjNr;RDatum;Standort;WDatum"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_KdNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_KdNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_ObjIdent { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_ObjIdent { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_ObjBez1 { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_ObjBez1 { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_ObjBez2 { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_ObjBez2 { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public int m_AnlIdent { get { return craftsMgtTools.StringToInt(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_AnlIdent { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_AnlNr { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_AnlNr { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_AnlBez1 { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_AnlBez1 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_AnlBez2 { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_AnlBez2 { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Mieter { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Mieter { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_ObjNr { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_ObjNr { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_RDatum { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_RDatum { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Standort { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Standort { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_WDatum { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_WDatum { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

	}
}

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
		public CWartungsAuftraege_Lookup WartungsAuftraege_Lookup()
		{
			IsaRecord rec = CreateRecord(MapAlias("WartungsAuftraege_Lookup"));
			return rec != null ? new CWartungsAuftraege_Lookup(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000893660")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IWartungsAuftraege_Lookup : IsaRecord
	{
		/// <summary>
		/// Ident(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_Ident { get; set; }
		[DispId(1003)] int x_Ident { get; set; }
		[DispId(2002)] object o_Ident { set; }
		/// <summary>
		/// AN_Bez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1004)] string m_AN_Bez1 { get; set; }
		[DispId(1005)] string x_AN_Bez1 { get; set; }
		[DispId(2004)] object o_AN_Bez1 { set; }
		/// <summary>
		/// AN_Bez2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1006)] string m_AN_Bez2 { get; set; }
		[DispId(1007)] string x_AN_Bez2 { get; set; }
		[DispId(2006)] object o_AN_Bez2 { set; }
		/// <summary>
		/// AN_Nr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1008)] string m_AN_Nr { get; set; }
		[DispId(1009)] string x_AN_Nr { get; set; }
		[DispId(2008)] object o_AN_Nr { set; }
		/// <summary>
		/// KD_Name1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_KD_Name1 { get; set; }
		[DispId(1011)] string x_KD_Name1 { get; set; }
		[DispId(2010)] object o_KD_Name1 { set; }
		/// <summary>
		/// KD_Nr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1012)] string m_KD_Nr { get; set; }
		[DispId(1013)] string x_KD_Nr { get; set; }
		[DispId(2012)] object o_KD_Nr { set; }
		/// <summary>
		/// MT_Name1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1014)] string m_MT_Name1 { get; set; }
		[DispId(1015)] string x_MT_Name1 { get; set; }
		[DispId(2014)] object o_MT_Name1 { set; }
		/// <summary>
		/// SO_Ort(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1016)] string m_SO_Ort { get; set; }
		[DispId(1017)] string x_SO_Ort { get; set; }
		[DispId(2016)] object o_SO_Ort { set; }
		/// <summary>
		/// SO_Plz(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1018)] string m_SO_Plz { get; set; }
		[DispId(1019)] string x_SO_Plz { get; set; }
		[DispId(2018)] object o_SO_Plz { set; }
		/// <summary>
		/// SO_Strasse(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_SO_Strasse { get; set; }
		[DispId(1021)] string x_SO_Strasse { get; set; }
		[DispId(2020)] object o_SO_Strasse { set; }
		/// <summary>
		/// WM_Bearb(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_WM_Bearb { get; set; }
		[DispId(1023)] string x_WM_Bearb { get; set; }
		[DispId(2022)] object o_WM_Bearb { set; }

		[DispId(10001)] IWartungsAuftraege_Lookup CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CWartungsAuftraege_Lookup : IWartungsAuftraege_Lookup
	{
		protected IsaRecord m_rec;
		public CWartungsAuftraege_Lookup(IsaRecord rec) { m_rec = rec; }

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

		#region IWartungsAuftraege_Lookup Datenfelder

		public int m_Ident { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_Ident { set { _SetI(1, value); } }
		public int x_Ident { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_AN_Bez1 { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_AN_Bez1 { set { _SetI(2, value); } }
		public string x_AN_Bez1 { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_AN_Bez2 { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_AN_Bez2 { set { _SetI(3, value); } }
		public string x_AN_Bez2 { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_AN_Nr { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_AN_Nr { set { _SetI(4, value); } }
		public string x_AN_Nr { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_KD_Name1 { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_KD_Name1 { set { _SetI(5, value); } }
		public string x_KD_Name1 { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_KD_Nr { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_KD_Nr { set { _SetI(6, value); } }
		public string x_KD_Nr { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_MT_Name1 { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_MT_Name1 { set { _SetI(7, value); } }
		public string x_MT_Name1 { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_SO_Ort { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_SO_Ort { set { _SetI(8, value); } }
		public string x_SO_Ort { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_SO_Plz { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_SO_Plz { set { _SetI(9, value); } }
		public string x_SO_Plz { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_SO_Strasse { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_SO_Strasse { set { _SetI(10, value); } }
		public string x_SO_Strasse { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_WM_Bearb { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_WM_Bearb { set { _SetI(11, value); } }
		public string x_WM_Bearb { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }
		#endregion

		#region IWartungsAuftraege_Lookup Funktionen
		public IWartungsAuftraege_Lookup CreateNewInstance() { return new CWartungsAuftraege_Lookup(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CWartungsAuftraege_Lookup_Csv : SqlCsvResult
	{
		public CWartungsAuftraege_Lookup_Csv() : base() { Attach("RecId;Ident;AN_Bez1;AN_Bez2;AN_Nr;KD_Name1;KD_Nr;MT_Name1;SO_Ort;SO_Plz;SO_Strasse;WM_Bearb"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_Ident { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ident { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_AN_Bez1 { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_AN_Bez1 { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_AN_Bez2 { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_AN_Bez2 { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_AN_Nr { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_AN_Nr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_KD_Name1 { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_KD_Name1 { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_KD_Nr { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_KD_Nr { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_MT_Name1 { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_MT_Name1 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_SO_Ort { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_SO_Ort { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_SO_Plz { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_SO_Plz { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_SO_Strasse { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_SO_Strasse { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_WM_Bearb { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_WM_Bearb { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

	}
}

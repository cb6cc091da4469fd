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
		public CArtikelKladdenKopf ArtikelKladdenKopf()
		{
			IsaRecord rec = CreateRecord(MapAlias("ArtikelKladdenKopf"));
			return rec != null ? new CArtikelKladdenKopf(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000484420")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IArtikelKladdenKopf : IsaRecord
	{
		/// <summary>
		/// Code(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1002)] string m_Code { get; set; }
		[DispId(1003)] string x_Code { get; set; }
		[DispId(2002)] object o_Code { set; }
		/// <summary>
		/// Reserve1(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1004)] string m_Reserve1 { get; set; }
		[DispId(1005)] string x_Reserve1 { get; set; }
		[DispId(2004)] object o_Reserve1 { set; }
		/// <summary>
		/// Bez(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1006)] string m_Bez { get; set; }
		[DispId(1007)] string x_Bez { get; set; }
		[DispId(2006)] object o_Bez { set; }
		/// <summary>
		/// BuchKladde(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1008)] string m_BuchKladde { get; set; }
		[DispId(1009)] string x_BuchKladde { get; set; }
		[DispId(2008)] object o_BuchKladde { set; }
		/// <summary>
		/// CpyDatum(L,1,0) SQL: bit
		/// </summary>
		[DispId(1010)] bool m_CpyDatum { get; set; }
		[DispId(1011)] bool x_CpyDatum { get; set; }
		[DispId(2010)] object o_CpyDatum { set; }
		/// <summary>
		/// Lkz(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1012)] string m_Lkz { get; set; }
		[DispId(1013)] string x_Lkz { get; set; }
		[DispId(2012)] object o_Lkz { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1014)] string m_PrjNr { get; set; }
		[DispId(1015)] string x_PrjNr { get; set; }
		[DispId(2014)] object o_PrjNr { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1016)] string m_BelArt { get; set; }
		[DispId(1017)] string x_BelArt { get; set; }
		[DispId(2016)] object o_BelArt { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1018)] string m_BelNr { get; set; }
		[DispId(1019)] string x_BelNr { get; set; }
		[DispId(2018)] object o_BelNr { set; }
		/// <summary>
		/// CpyExtBelN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1020)] bool m_CpyExtBelN { get; set; }
		[DispId(1021)] bool x_CpyExtBelN { get; set; }
		[DispId(2020)] object o_CpyExtBelN { set; }
		/// <summary>
		/// CpyKZZA(L,1,0) SQL: bit
		/// </summary>
		[DispId(1022)] bool m_CpyKZZA { get; set; }
		[DispId(1023)] bool x_CpyKZZA { get; set; }
		[DispId(2022)] object o_CpyKZZA { set; }
		/// <summary>
		/// CpyPrjNr(L,1,0) SQL: bit
		/// </summary>
		[DispId(1024)] bool m_CpyPrjNr { get; set; }
		[DispId(1025)] bool x_CpyPrjNr { get; set; }
		[DispId(2024)] object o_CpyPrjNr { set; }
		/// <summary>
		/// KZ_ZA(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1026)] string m_KZ_ZA { get; set; }
		[DispId(1027)] string x_KZ_ZA { get; set; }
		[DispId(2026)] object o_KZ_ZA { set; }
		/// <summary>
		/// Layout(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1028)] int m_Layout { get; set; }
		[DispId(1029)] int x_Layout { get; set; }
		[DispId(2028)] object o_Layout { set; }
		/// <summary>
		/// Annr(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1030)] string m_Annr { get; set; }
		[DispId(1031)] string x_Annr { get; set; }
		[DispId(2030)] object o_Annr { set; }

		[DispId(10001)] IArtikelKladdenKopf CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CArtikelKladdenKopf : IArtikelKladdenKopf
	{
		protected IsaRecord m_rec;
		public CArtikelKladdenKopf(IsaRecord rec) { m_rec = rec; }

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

		#region IArtikelKladdenKopf Datenfelder

		public string m_Code { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Code { set { _SetI(1, value); } }
		public string x_Code { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Reserve1 { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Reserve1 { set { _SetI(2, value); } }
		public string x_Reserve1 { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Bez { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Bez { set { _SetI(3, value); } }
		public string x_Bez { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_BuchKladde { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_BuchKladde { set { _SetI(4, value); } }
		public string x_BuchKladde { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public bool m_CpyDatum { get { return (bool)_GetI(5); } set { _SetI(5, value); } }
		public object o_CpyDatum { set { _SetI(5, value); } }
		public bool x_CpyDatum { get { return (bool)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Lkz { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Lkz { set { _SetI(6, value); } }
		public string x_Lkz { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_PrjNr { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_PrjNr { set { _SetI(7, value); } }
		public string x_PrjNr { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_BelArt { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_BelArt { set { _SetI(8, value); } }
		public string x_BelArt { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_BelNr { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_BelNr { set { _SetI(9, value); } }
		public string x_BelNr { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public bool m_CpyExtBelN { get { return (bool)_GetI(10); } set { _SetI(10, value); } }
		public object o_CpyExtBelN { set { _SetI(10, value); } }
		public bool x_CpyExtBelN { get { return (bool)_xGetI(10); } set { _xSetI(10, value); } }

		public bool m_CpyKZZA { get { return (bool)_GetI(11); } set { _SetI(11, value); } }
		public object o_CpyKZZA { set { _SetI(11, value); } }
		public bool x_CpyKZZA { get { return (bool)_xGetI(11); } set { _xSetI(11, value); } }

		public bool m_CpyPrjNr { get { return (bool)_GetI(12); } set { _SetI(12, value); } }
		public object o_CpyPrjNr { set { _SetI(12, value); } }
		public bool x_CpyPrjNr { get { return (bool)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_KZ_ZA { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_KZ_ZA { set { _SetI(13, value); } }
		public string x_KZ_ZA { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public int m_Layout { get { return (int)_GetI(14); } set { _SetI(14, value); } }
		public object o_Layout { set { _SetI(14, value); } }
		public int x_Layout { get { return (int)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_Annr { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_Annr { set { _SetI(15, value); } }
		public string x_Annr { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }
		#endregion

		#region IArtikelKladdenKopf Funktionen
		public IArtikelKladdenKopf CreateNewInstance() { return new CArtikelKladdenKopf(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CArtikelKladdenKopf_Csv : SqlCsvResult
	{
		public CArtikelKladdenKopf_Csv() : base() { Attach("RecId;Code;Reserve1;Bez;BuchKladde;CpyDatum;Lkz;PrjNr;BelArt;BelNr;CpyExtBelN;CpyKZZA;CpyPrjNr;KZ_ZA;Layout;Annr"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Code { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Code { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Reserve1 { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Reserve1 { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Bez { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Bez { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_BuchKladde { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_BuchKladde { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public bool m_CpyDatum { get { return craftsMgtTools.StringToBool(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyDatum { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Lkz { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Lkz { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_PrjNr { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_PrjNr { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_BelArt { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_BelArt { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_BelNr { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_BelNr { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public bool m_CpyExtBelN { get { return craftsMgtTools.StringToBool(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyExtBelN { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public bool m_CpyKZZA { get { return craftsMgtTools.StringToBool(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyKZZA { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public bool m_CpyPrjNr { get { return craftsMgtTools.StringToBool(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyPrjNr { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_KZ_ZA { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_KZ_ZA { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public int m_Layout { get { return craftsMgtTools.StringToInt(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.ObjectToString(value)); } }
		public string core_Layout { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_Annr { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_Annr { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

	}
}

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
		public CtmpKGSummen tmpKGSummen()
		{
			IsaRecord rec = CreateRecord(MapAlias("tmpKGSummen"));
			return rec != null ? new CtmpKGSummen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000180950")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ItmpKGSummen : IsaRecord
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
		/// RefKey(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1008)] string m_RefKey { get; set; }
		[DispId(1009)] string x_RefKey { get; set; }
		[DispId(2008)] object o_RefKey { set; }
		/// <summary>
		/// KGruppe(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1010)] int m_KGruppe { get; set; }
		[DispId(1011)] int x_KGruppe { get; set; }
		[DispId(2010)] object o_KGruppe { set; }
		/// <summary>
		/// AufFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1012)] double m_AufFremd { get; set; }
		[DispId(1013)] double x_AufFremd { get; set; }
		[DispId(2012)] object o_AufFremd { set; }
		/// <summary>
		/// AufLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1014)] double m_AufLohn { get; set; }
		[DispId(1015)] double x_AufLohn { get; set; }
		[DispId(2014)] object o_AufLohn { set; }
		/// <summary>
		/// AufMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1016)] double m_AufMat { get; set; }
		[DispId(1017)] double x_AufMat { get; set; }
		[DispId(2016)] object o_AufMat { set; }
		/// <summary>
		/// DBFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1018)] double m_DBFremd { get; set; }
		[DispId(1019)] double x_DBFremd { get; set; }
		[DispId(2018)] object o_DBFremd { set; }
		/// <summary>
		/// DBLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1020)] double m_DBLohn { get; set; }
		[DispId(1021)] double x_DBLohn { get; set; }
		[DispId(2020)] object o_DBLohn { set; }
		/// <summary>
		/// DBMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1022)] double m_DBMat { get; set; }
		[DispId(1023)] double x_DBMat { get; set; }
		[DispId(2022)] object o_DBMat { set; }
		/// <summary>
		/// EkFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1024)] double m_EkFremd { get; set; }
		[DispId(1025)] double x_EkFremd { get; set; }
		[DispId(2024)] object o_EkFremd { set; }
		/// <summary>
		/// EkLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1026)] double m_EkLohn { get; set; }
		[DispId(1027)] double x_EkLohn { get; set; }
		[DispId(2026)] object o_EkLohn { set; }
		/// <summary>
		/// EkMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1028)] double m_EkMat { get; set; }
		[DispId(1029)] double x_EkMat { get; set; }
		[DispId(2028)] object o_EkMat { set; }
		/// <summary>
		/// FixLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1030)] double m_FixLohn { get; set; }
		[DispId(1031)] double x_FixLohn { get; set; }
		[DispId(2030)] object o_FixLohn { set; }
		/// <summary>
		/// FixMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1032)] double m_FixMat { get; set; }
		[DispId(1033)] double x_FixMat { get; set; }
		[DispId(2032)] object o_FixMat { set; }
		/// <summary>
		/// KgName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1034)] string m_KgName { get; set; }
		[DispId(1035)] string x_KgName { get; set; }
		[DispId(2034)] object o_KgName { set; }
		/// <summary>
		/// LohnAnt1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1036)] double m_LohnAnt1 { get; set; }
		[DispId(1037)] double x_LohnAnt1 { get; set; }
		[DispId(2036)] object o_LohnAnt1 { set; }
		/// <summary>
		/// LohnAnt2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1038)] double m_LohnAnt2 { get; set; }
		[DispId(1039)] double x_LohnAnt2 { get; set; }
		[DispId(2038)] object o_LohnAnt2 { set; }
		/// <summary>
		/// VkFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1040)] double m_VkFremd { get; set; }
		[DispId(1041)] double x_VkFremd { get; set; }
		[DispId(2040)] object o_VkFremd { set; }
		/// <summary>
		/// VkLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1042)] double m_VkLohn { get; set; }
		[DispId(1043)] double x_VkLohn { get; set; }
		[DispId(2042)] object o_VkLohn { set; }
		/// <summary>
		/// VkMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1044)] double m_VkMat { get; set; }
		[DispId(1045)] double x_VkMat { get; set; }
		[DispId(2044)] object o_VkMat { set; }
		/// <summary>
		/// Zeit(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1046)] double m_Zeit { get; set; }
		[DispId(1047)] double x_Zeit { get; set; }
		[DispId(2046)] object o_Zeit { set; }

		[DispId(10001)] ItmpKGSummen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CtmpKGSummen : ItmpKGSummen
	{
		protected IsaRecord m_rec;
		public CtmpKGSummen(IsaRecord rec) { m_rec = rec; }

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

		#region ItmpKGSummen Datenfelder

		public string m_PrjNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PrjNr { set { _SetI(1, value); } }
		public string x_PrjNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelNr { set { _SetI(3, value); } }
		public string x_BelNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_RefKey { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_RefKey { set { _SetI(4, value); } }
		public string x_RefKey { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public int m_KGruppe { get { return (int)_GetI(5); } set { _SetI(5, value); } }
		public object o_KGruppe { set { _SetI(5, value); } }
		public int x_KGruppe { get { return (int)_xGetI(5); } set { _xSetI(5, value); } }

		public double m_AufFremd { get { return (double)_GetI(6); } set { _SetI(6, value); } }
		public object o_AufFremd { set { _SetI(6, value); } }
		public double x_AufFremd { get { return (double)_xGetI(6); } set { _xSetI(6, value); } }

		public double m_AufLohn { get { return (double)_GetI(7); } set { _SetI(7, value); } }
		public object o_AufLohn { set { _SetI(7, value); } }
		public double x_AufLohn { get { return (double)_xGetI(7); } set { _xSetI(7, value); } }

		public double m_AufMat { get { return (double)_GetI(8); } set { _SetI(8, value); } }
		public object o_AufMat { set { _SetI(8, value); } }
		public double x_AufMat { get { return (double)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_DBFremd { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_DBFremd { set { _SetI(9, value); } }
		public double x_DBFremd { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public double m_DBLohn { get { return (double)_GetI(10); } set { _SetI(10, value); } }
		public object o_DBLohn { set { _SetI(10, value); } }
		public double x_DBLohn { get { return (double)_xGetI(10); } set { _xSetI(10, value); } }

		public double m_DBMat { get { return (double)_GetI(11); } set { _SetI(11, value); } }
		public object o_DBMat { set { _SetI(11, value); } }
		public double x_DBMat { get { return (double)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_EkFremd { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_EkFremd { set { _SetI(12, value); } }
		public double x_EkFremd { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public double m_EkLohn { get { return (double)_GetI(13); } set { _SetI(13, value); } }
		public object o_EkLohn { set { _SetI(13, value); } }
		public double x_EkLohn { get { return (double)_xGetI(13); } set { _xSetI(13, value); } }

		public double m_EkMat { get { return (double)_GetI(14); } set { _SetI(14, value); } }
		public object o_EkMat { set { _SetI(14, value); } }
		public double x_EkMat { get { return (double)_xGetI(14); } set { _xSetI(14, value); } }

		public double m_FixLohn { get { return (double)_GetI(15); } set { _SetI(15, value); } }
		public object o_FixLohn { set { _SetI(15, value); } }
		public double x_FixLohn { get { return (double)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_FixMat { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_FixMat { set { _SetI(16, value); } }
		public double x_FixMat { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_KgName { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_KgName { set { _SetI(17, value); } }
		public string x_KgName { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public double m_LohnAnt1 { get { return (double)_GetI(18); } set { _SetI(18, value); } }
		public object o_LohnAnt1 { set { _SetI(18, value); } }
		public double x_LohnAnt1 { get { return (double)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_LohnAnt2 { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_LohnAnt2 { set { _SetI(19, value); } }
		public double x_LohnAnt2 { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public double m_VkFremd { get { return (double)_GetI(20); } set { _SetI(20, value); } }
		public object o_VkFremd { set { _SetI(20, value); } }
		public double x_VkFremd { get { return (double)_xGetI(20); } set { _xSetI(20, value); } }

		public double m_VkLohn { get { return (double)_GetI(21); } set { _SetI(21, value); } }
		public object o_VkLohn { set { _SetI(21, value); } }
		public double x_VkLohn { get { return (double)_xGetI(21); } set { _xSetI(21, value); } }

		public double m_VkMat { get { return (double)_GetI(22); } set { _SetI(22, value); } }
		public object o_VkMat { set { _SetI(22, value); } }
		public double x_VkMat { get { return (double)_xGetI(22); } set { _xSetI(22, value); } }

		public double m_Zeit { get { return (double)_GetI(23); } set { _SetI(23, value); } }
		public object o_Zeit { set { _SetI(23, value); } }
		public double x_Zeit { get { return (double)_xGetI(23); } set { _xSetI(23, value); } }
		#endregion

		#region ItmpKGSummen Funktionen
		public ItmpKGSummen CreateNewInstance() { return new CtmpKGSummen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CtmpKGSummen_Csv : SqlCsvResult
	{
		public CtmpKGSummen_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;RefKey;KGruppe;AufFremd;AufLohn;AufMat;DBFremd;DBLohn;DBMat;EkFremd;EkLohn;EkMat;FixLohn;FixMat;KgName;LohnAnt1;LohnAnt2;VkFremd;VkLohn;VkMat;Zeit"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_RefKey { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_RefKey { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public int m_KGruppe { get { return craftsMgtTools.StringToInt(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_KGruppe { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public double m_AufFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufFremd { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public double m_AufLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufLohn { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public double m_AufMat { get { return craftsMgtTools.StringToDouble(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufMat { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_DBFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DBFremd { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public double m_DBLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DBLohn { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public double m_DBMat { get { return craftsMgtTools.StringToDouble(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DBMat { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_EkFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkFremd { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public double m_EkLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkLohn { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public double m_EkMat { get { return craftsMgtTools.StringToDouble(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkMat { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public double m_FixLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_FixLohn { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_FixMat { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_FixMat { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_KgName { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_KgName { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public double m_LohnAnt1 { get { return craftsMgtTools.StringToDouble(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_LohnAnt1 { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_LohnAnt2 { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_LohnAnt2 { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public double m_VkFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkFremd { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public double m_VkLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(21)); } set { setFieldValue(21, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkLohn { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public double m_VkMat { get { return craftsMgtTools.StringToDouble(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkMat { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public double m_Zeit { get { return craftsMgtTools.StringToDouble(getFieldValue(23)); } set { setFieldValue(23, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Zeit { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

	}
}

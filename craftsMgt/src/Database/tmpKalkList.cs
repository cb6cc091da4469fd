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
		public CtmpKalkList tmpKalkList()
		{
			IsaRecord rec = CreateRecord(MapAlias("tmpKalkList"));
			return rec != null ? new CtmpKalkList(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000183950")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ItmpKalkList : IsaRecord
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
		/// RefLfd(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1010)] string m_RefLfd { get; set; }
		[DispId(1011)] string x_RefLfd { get; set; }
		[DispId(2010)] object o_RefLfd { set; }
		/// <summary>
		/// AntFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1012)] double m_AntFremd { get; set; }
		[DispId(1013)] double x_AntFremd { get; set; }
		[DispId(2012)] object o_AntFremd { set; }
		/// <summary>
		/// AntLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1014)] double m_AntLohn { get; set; }
		[DispId(1015)] double x_AntLohn { get; set; }
		[DispId(2014)] object o_AntLohn { set; }
		/// <summary>
		/// AntMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1016)] double m_AntMat { get; set; }
		[DispId(1017)] double x_AntMat { get; set; }
		[DispId(2016)] object o_AntMat { set; }
		/// <summary>
		/// ArtNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1018)] string m_ArtNr { get; set; }
		[DispId(1019)] string x_ArtNr { get; set; }
		[DispId(2018)] object o_ArtNr { set; }
		/// <summary>
		/// AufFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1020)] double m_AufFremd { get; set; }
		[DispId(1021)] double x_AufFremd { get; set; }
		[DispId(2020)] object o_AufFremd { set; }
		/// <summary>
		/// AufGes(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_AufGes { get; set; }
		[DispId(1023)] string x_AufGes { get; set; }
		[DispId(2022)] object o_AufGes { set; }
		/// <summary>
		/// AufLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1024)] double m_AufLohn { get; set; }
		[DispId(1025)] double x_AufLohn { get; set; }
		[DispId(2024)] object o_AufLohn { set; }
		/// <summary>
		/// AufMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1026)] double m_AufMat { get; set; }
		[DispId(1027)] double x_AufMat { get; set; }
		[DispId(2026)] object o_AufMat { set; }
		/// <summary>
		/// Aufwand(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1028)] double m_Aufwand { get; set; }
		[DispId(1029)] double x_Aufwand { get; set; }
		[DispId(2028)] object o_Aufwand { set; }
		/// <summary>
		/// Bedarf(L,1,0) SQL: bit
		/// </summary>
		[DispId(1030)] bool m_Bedarf { get; set; }
		[DispId(1031)] bool x_Bedarf { get; set; }
		[DispId(2030)] object o_Bedarf { set; }
		/// <summary>
		/// DB1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1032)] double m_DB1 { get; set; }
		[DispId(1033)] double x_DB1 { get; set; }
		[DispId(2032)] object o_DB1 { set; }
		/// <summary>
		/// DB1Fremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1034)] double m_DB1Fremd { get; set; }
		[DispId(1035)] double x_DB1Fremd { get; set; }
		[DispId(2034)] object o_DB1Fremd { set; }
		/// <summary>
		/// DB1h(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1036)] string m_DB1h { get; set; }
		[DispId(1037)] string x_DB1h { get; set; }
		[DispId(2036)] object o_DB1h { set; }
		/// <summary>
		/// DB1hFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1038)] double m_DB1hFremd { get; set; }
		[DispId(1039)] double x_DB1hFremd { get; set; }
		[DispId(2038)] object o_DB1hFremd { set; }
		/// <summary>
		/// DB1hLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1040)] double m_DB1hLohn { get; set; }
		[DispId(1041)] double x_DB1hLohn { get; set; }
		[DispId(2040)] object o_DB1hLohn { set; }
		/// <summary>
		/// DB1hMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1042)] double m_DB1hMat { get; set; }
		[DispId(1043)] double x_DB1hMat { get; set; }
		[DispId(2042)] object o_DB1hMat { set; }
		/// <summary>
		/// DB1Lohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1044)] double m_DB1Lohn { get; set; }
		[DispId(1045)] double x_DB1Lohn { get; set; }
		[DispId(2044)] object o_DB1Lohn { set; }
		/// <summary>
		/// DB1Mat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1046)] double m_DB1Mat { get; set; }
		[DispId(1047)] double x_DB1Mat { get; set; }
		[DispId(2046)] object o_DB1Mat { set; }
		/// <summary>
		/// DB1vH(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1048)] string m_DB1vH { get; set; }
		[DispId(1049)] string x_DB1vH { get; set; }
		[DispId(2048)] object o_DB1vH { set; }
		/// <summary>
		/// DB1vHFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1050)] double m_DB1vHFremd { get; set; }
		[DispId(1051)] double x_DB1vHFremd { get; set; }
		[DispId(2050)] object o_DB1vHFremd { set; }
		/// <summary>
		/// DB1vHLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1052)] double m_DB1vHLohn { get; set; }
		[DispId(1053)] double x_DB1vHLohn { get; set; }
		[DispId(2052)] object o_DB1vHLohn { set; }
		/// <summary>
		/// DB1vHMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1054)] double m_DB1vHMat { get; set; }
		[DispId(1055)] double x_DB1vHMat { get; set; }
		[DispId(2054)] object o_DB1vHMat { set; }
		/// <summary>
		/// Ebene(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1056)] int m_Ebene { get; set; }
		[DispId(1057)] int x_Ebene { get; set; }
		[DispId(2056)] object o_Ebene { set; }
		/// <summary>
		/// Einheit(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1058)] string m_Einheit { get; set; }
		[DispId(1059)] string x_Einheit { get; set; }
		[DispId(2058)] object o_Einheit { set; }
		/// <summary>
		/// Ek(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1060)] double m_Ek { get; set; }
		[DispId(1061)] double x_Ek { get; set; }
		[DispId(2060)] object o_Ek { set; }
		/// <summary>
		/// EkFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1062)] double m_EkFremd { get; set; }
		[DispId(1063)] double x_EkFremd { get; set; }
		[DispId(2062)] object o_EkFremd { set; }
		/// <summary>
		/// EkLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1064)] double m_EkLohn { get; set; }
		[DispId(1065)] double x_EkLohn { get; set; }
		[DispId(2064)] object o_EkLohn { set; }
		/// <summary>
		/// EkLohnStd(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1066)] double m_EkLohnStd { get; set; }
		[DispId(1067)] double x_EkLohnStd { get; set; }
		[DispId(2066)] object o_EkLohnStd { set; }
		/// <summary>
		/// EkMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1068)] double m_EkMat { get; set; }
		[DispId(1069)] double x_EkMat { get; set; }
		[DispId(2068)] object o_EkMat { set; }
		/// <summary>
		/// Entfaellt(L,1,0) SQL: bit
		/// </summary>
		[DispId(1070)] bool m_Entfaellt { get; set; }
		[DispId(1071)] bool x_Entfaellt { get; set; }
		[DispId(2070)] object o_Entfaellt { set; }
		/// <summary>
		/// EP(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1072)] double m_EP { get; set; }
		[DispId(1073)] double x_EP { get; set; }
		[DispId(2072)] object o_EP { set; }
		/// <summary>
		/// Fremd(L,1,0) SQL: bit
		/// </summary>
		[DispId(1074)] bool m_Fremd { get; set; }
		[DispId(1075)] bool x_Fremd { get; set; }
		[DispId(2074)] object o_Fremd { set; }
		/// <summary>
		/// GP(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1076)] double m_GP { get; set; }
		[DispId(1077)] double x_GP { get; set; }
		[DispId(2076)] object o_GP { set; }
		/// <summary>
		/// Ktxt1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1078)] string m_Ktxt1 { get; set; }
		[DispId(1079)] string x_Ktxt1 { get; set; }
		[DispId(2078)] object o_Ktxt1 { set; }
		/// <summary>
		/// Ktxt2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1080)] string m_Ktxt2 { get; set; }
		[DispId(1081)] string x_Ktxt2 { get; set; }
		[DispId(2080)] object o_Ktxt2 { set; }
		/// <summary>
		/// Ktxt3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1082)] string m_Ktxt3 { get; set; }
		[DispId(1083)] string x_Ktxt3 { get; set; }
		[DispId(2082)] object o_Ktxt3 { set; }
		/// <summary>
		/// LfdNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1084)] string m_LfdNr { get; set; }
		[DispId(1085)] string x_LfdNr { get; set; }
		[DispId(2084)] object o_LfdNr { set; }
		/// <summary>
		/// Menge(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1086)] double m_Menge { get; set; }
		[DispId(1087)] double x_Menge { get; set; }
		[DispId(2086)] object o_Menge { set; }
		/// <summary>
		/// Minuten(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1088)] string m_Minuten { get; set; }
		[DispId(1089)] string x_Minuten { get; set; }
		[DispId(2088)] object o_Minuten { set; }
		/// <summary>
		/// NEP(L,1,0) SQL: bit
		/// </summary>
		[DispId(1090)] bool m_NEP { get; set; }
		[DispId(1091)] bool x_NEP { get; set; }
		[DispId(2090)] object o_NEP { set; }
		/// <summary>
		/// ParMenge(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1092)] double m_ParMenge { get; set; }
		[DispId(1093)] double x_ParMenge { get; set; }
		[DispId(2092)] object o_ParMenge { set; }
		/// <summary>
		/// PosNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1094)] string m_PosNr { get; set; }
		[DispId(1095)] string x_PosNr { get; set; }
		[DispId(2094)] object o_PosNr { set; }
		/// <summary>
		/// Preis(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1096)] double m_Preis { get; set; }
		[DispId(1097)] double x_Preis { get; set; }
		[DispId(2096)] object o_Preis { set; }
		/// <summary>
		/// RabattDM(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1098)] double m_RabattDM { get; set; }
		[DispId(1099)] double x_RabattDM { get; set; }
		[DispId(2098)] object o_RabattDM { set; }
		/// <summary>
		/// RabattVH(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1100)] double m_RabattVH { get; set; }
		[DispId(1101)] double x_RabattVH { get; set; }
		[DispId(2100)] object o_RabattVH { set; }
		/// <summary>
		/// SatzArt(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1102)] int m_SatzArt { get; set; }
		[DispId(1103)] int x_SatzArt { get; set; }
		[DispId(2102)] object o_SatzArt { set; }
		/// <summary>
		/// StdMin(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1104)] string m_StdMin { get; set; }
		[DispId(1105)] string x_StdMin { get; set; }
		[DispId(2104)] object o_StdMin { set; }
		/// <summary>
		/// StdMinGes(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1106)] string m_StdMinGes { get; set; }
		[DispId(1107)] string x_StdMinGes { get; set; }
		[DispId(2106)] object o_StdMinGes { set; }
		/// <summary>
		/// TextZeile(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1108)] string m_TextZeile { get; set; }
		[DispId(1109)] string x_TextZeile { get; set; }
		[DispId(2108)] object o_TextZeile { set; }
		/// <summary>
		/// Vk(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1110)] double m_Vk { get; set; }
		[DispId(1111)] double x_Vk { get; set; }
		[DispId(2110)] object o_Vk { set; }
		/// <summary>
		/// VkFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1112)] double m_VkFremd { get; set; }
		[DispId(1113)] double x_VkFremd { get; set; }
		[DispId(2112)] object o_VkFremd { set; }
		/// <summary>
		/// VkLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1114)] double m_VkLohn { get; set; }
		[DispId(1115)] double x_VkLohn { get; set; }
		[DispId(2114)] object o_VkLohn { set; }
		/// <summary>
		/// VkLohnStd(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1116)] double m_VkLohnStd { get; set; }
		[DispId(1117)] double x_VkLohnStd { get; set; }
		[DispId(2116)] object o_VkLohnStd { set; }
		/// <summary>
		/// VkMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1118)] double m_VkMat { get; set; }
		[DispId(1119)] double x_VkMat { get; set; }
		[DispId(2118)] object o_VkMat { set; }
		/// <summary>
		/// VKZ(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1120)] string m_VKZ { get; set; }
		[DispId(1121)] string x_VKZ { get; set; }
		[DispId(2120)] object o_VKZ { set; }
		/// <summary>
		/// Zeit(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1122)] double m_Zeit { get; set; }
		[DispId(1123)] double x_Zeit { get; set; }
		[DispId(2122)] object o_Zeit { set; }
		/// <summary>
		/// ZeitStd(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1124)] double m_ZeitStd { get; set; }
		[DispId(1125)] double x_ZeitStd { get; set; }
		[DispId(2124)] object o_ZeitStd { set; }

		[DispId(10001)] ItmpKalkList CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CtmpKalkList : ItmpKalkList
	{
		protected IsaRecord m_rec;
		public CtmpKalkList(IsaRecord rec) { m_rec = rec; }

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

		#region ItmpKalkList Datenfelder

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

		public string m_RefLfd { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_RefLfd { set { _SetI(5, value); } }
		public string x_RefLfd { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public double m_AntFremd { get { return (double)_GetI(6); } set { _SetI(6, value); } }
		public object o_AntFremd { set { _SetI(6, value); } }
		public double x_AntFremd { get { return (double)_xGetI(6); } set { _xSetI(6, value); } }

		public double m_AntLohn { get { return (double)_GetI(7); } set { _SetI(7, value); } }
		public object o_AntLohn { set { _SetI(7, value); } }
		public double x_AntLohn { get { return (double)_xGetI(7); } set { _xSetI(7, value); } }

		public double m_AntMat { get { return (double)_GetI(8); } set { _SetI(8, value); } }
		public object o_AntMat { set { _SetI(8, value); } }
		public double x_AntMat { get { return (double)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_ArtNr { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_ArtNr { set { _SetI(9, value); } }
		public string x_ArtNr { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public double m_AufFremd { get { return (double)_GetI(10); } set { _SetI(10, value); } }
		public object o_AufFremd { set { _SetI(10, value); } }
		public double x_AufFremd { get { return (double)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_AufGes { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_AufGes { set { _SetI(11, value); } }
		public string x_AufGes { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_AufLohn { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_AufLohn { set { _SetI(12, value); } }
		public double x_AufLohn { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public double m_AufMat { get { return (double)_GetI(13); } set { _SetI(13, value); } }
		public object o_AufMat { set { _SetI(13, value); } }
		public double x_AufMat { get { return (double)_xGetI(13); } set { _xSetI(13, value); } }

		public double m_Aufwand { get { return (double)_GetI(14); } set { _SetI(14, value); } }
		public object o_Aufwand { set { _SetI(14, value); } }
		public double x_Aufwand { get { return (double)_xGetI(14); } set { _xSetI(14, value); } }

		public bool m_Bedarf { get { return (bool)_GetI(15); } set { _SetI(15, value); } }
		public object o_Bedarf { set { _SetI(15, value); } }
		public bool x_Bedarf { get { return (bool)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_DB1 { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_DB1 { set { _SetI(16, value); } }
		public double x_DB1 { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }

		public double m_DB1Fremd { get { return (double)_GetI(17); } set { _SetI(17, value); } }
		public object o_DB1Fremd { set { _SetI(17, value); } }
		public double x_DB1Fremd { get { return (double)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_DB1h { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_DB1h { set { _SetI(18, value); } }
		public string x_DB1h { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_DB1hFremd { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_DB1hFremd { set { _SetI(19, value); } }
		public double x_DB1hFremd { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public double m_DB1hLohn { get { return (double)_GetI(20); } set { _SetI(20, value); } }
		public object o_DB1hLohn { set { _SetI(20, value); } }
		public double x_DB1hLohn { get { return (double)_xGetI(20); } set { _xSetI(20, value); } }

		public double m_DB1hMat { get { return (double)_GetI(21); } set { _SetI(21, value); } }
		public object o_DB1hMat { set { _SetI(21, value); } }
		public double x_DB1hMat { get { return (double)_xGetI(21); } set { _xSetI(21, value); } }

		public double m_DB1Lohn { get { return (double)_GetI(22); } set { _SetI(22, value); } }
		public object o_DB1Lohn { set { _SetI(22, value); } }
		public double x_DB1Lohn { get { return (double)_xGetI(22); } set { _xSetI(22, value); } }

		public double m_DB1Mat { get { return (double)_GetI(23); } set { _SetI(23, value); } }
		public object o_DB1Mat { set { _SetI(23, value); } }
		public double x_DB1Mat { get { return (double)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_DB1vH { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_DB1vH { set { _SetI(24, value); } }
		public string x_DB1vH { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public double m_DB1vHFremd { get { return (double)_GetI(25); } set { _SetI(25, value); } }
		public object o_DB1vHFremd { set { _SetI(25, value); } }
		public double x_DB1vHFremd { get { return (double)_xGetI(25); } set { _xSetI(25, value); } }

		public double m_DB1vHLohn { get { return (double)_GetI(26); } set { _SetI(26, value); } }
		public object o_DB1vHLohn { set { _SetI(26, value); } }
		public double x_DB1vHLohn { get { return (double)_xGetI(26); } set { _xSetI(26, value); } }

		public double m_DB1vHMat { get { return (double)_GetI(27); } set { _SetI(27, value); } }
		public object o_DB1vHMat { set { _SetI(27, value); } }
		public double x_DB1vHMat { get { return (double)_xGetI(27); } set { _xSetI(27, value); } }

		public int m_Ebene { get { return (int)_GetI(28); } set { _SetI(28, value); } }
		public object o_Ebene { set { _SetI(28, value); } }
		public int x_Ebene { get { return (int)_xGetI(28); } set { _xSetI(28, value); } }

		public string m_Einheit { get { return (string)_GetI(29); } set { _SetI(29, value); } }
		public object o_Einheit { set { _SetI(29, value); } }
		public string x_Einheit { get { return (string)_xGetI(29); } set { _xSetI(29, value); } }

		public double m_Ek { get { return (double)_GetI(30); } set { _SetI(30, value); } }
		public object o_Ek { set { _SetI(30, value); } }
		public double x_Ek { get { return (double)_xGetI(30); } set { _xSetI(30, value); } }

		public double m_EkFremd { get { return (double)_GetI(31); } set { _SetI(31, value); } }
		public object o_EkFremd { set { _SetI(31, value); } }
		public double x_EkFremd { get { return (double)_xGetI(31); } set { _xSetI(31, value); } }

		public double m_EkLohn { get { return (double)_GetI(32); } set { _SetI(32, value); } }
		public object o_EkLohn { set { _SetI(32, value); } }
		public double x_EkLohn { get { return (double)_xGetI(32); } set { _xSetI(32, value); } }

		public double m_EkLohnStd { get { return (double)_GetI(33); } set { _SetI(33, value); } }
		public object o_EkLohnStd { set { _SetI(33, value); } }
		public double x_EkLohnStd { get { return (double)_xGetI(33); } set { _xSetI(33, value); } }

		public double m_EkMat { get { return (double)_GetI(34); } set { _SetI(34, value); } }
		public object o_EkMat { set { _SetI(34, value); } }
		public double x_EkMat { get { return (double)_xGetI(34); } set { _xSetI(34, value); } }

		public bool m_Entfaellt { get { return (bool)_GetI(35); } set { _SetI(35, value); } }
		public object o_Entfaellt { set { _SetI(35, value); } }
		public bool x_Entfaellt { get { return (bool)_xGetI(35); } set { _xSetI(35, value); } }

		public double m_EP { get { return (double)_GetI(36); } set { _SetI(36, value); } }
		public object o_EP { set { _SetI(36, value); } }
		public double x_EP { get { return (double)_xGetI(36); } set { _xSetI(36, value); } }

		public bool m_Fremd { get { return (bool)_GetI(37); } set { _SetI(37, value); } }
		public object o_Fremd { set { _SetI(37, value); } }
		public bool x_Fremd { get { return (bool)_xGetI(37); } set { _xSetI(37, value); } }

		public double m_GP { get { return (double)_GetI(38); } set { _SetI(38, value); } }
		public object o_GP { set { _SetI(38, value); } }
		public double x_GP { get { return (double)_xGetI(38); } set { _xSetI(38, value); } }

		public string m_Ktxt1 { get { return (string)_GetI(39); } set { _SetI(39, value); } }
		public object o_Ktxt1 { set { _SetI(39, value); } }
		public string x_Ktxt1 { get { return (string)_xGetI(39); } set { _xSetI(39, value); } }

		public string m_Ktxt2 { get { return (string)_GetI(40); } set { _SetI(40, value); } }
		public object o_Ktxt2 { set { _SetI(40, value); } }
		public string x_Ktxt2 { get { return (string)_xGetI(40); } set { _xSetI(40, value); } }

		public string m_Ktxt3 { get { return (string)_GetI(41); } set { _SetI(41, value); } }
		public object o_Ktxt3 { set { _SetI(41, value); } }
		public string x_Ktxt3 { get { return (string)_xGetI(41); } set { _xSetI(41, value); } }

		public string m_LfdNr { get { return (string)_GetI(42); } set { _SetI(42, value); } }
		public object o_LfdNr { set { _SetI(42, value); } }
		public string x_LfdNr { get { return (string)_xGetI(42); } set { _xSetI(42, value); } }

		public double m_Menge { get { return (double)_GetI(43); } set { _SetI(43, value); } }
		public object o_Menge { set { _SetI(43, value); } }
		public double x_Menge { get { return (double)_xGetI(43); } set { _xSetI(43, value); } }

		public string m_Minuten { get { return (string)_GetI(44); } set { _SetI(44, value); } }
		public object o_Minuten { set { _SetI(44, value); } }
		public string x_Minuten { get { return (string)_xGetI(44); } set { _xSetI(44, value); } }

		public bool m_NEP { get { return (bool)_GetI(45); } set { _SetI(45, value); } }
		public object o_NEP { set { _SetI(45, value); } }
		public bool x_NEP { get { return (bool)_xGetI(45); } set { _xSetI(45, value); } }

		public double m_ParMenge { get { return (double)_GetI(46); } set { _SetI(46, value); } }
		public object o_ParMenge { set { _SetI(46, value); } }
		public double x_ParMenge { get { return (double)_xGetI(46); } set { _xSetI(46, value); } }

		public string m_PosNr { get { return (string)_GetI(47); } set { _SetI(47, value); } }
		public object o_PosNr { set { _SetI(47, value); } }
		public string x_PosNr { get { return (string)_xGetI(47); } set { _xSetI(47, value); } }

		public double m_Preis { get { return (double)_GetI(48); } set { _SetI(48, value); } }
		public object o_Preis { set { _SetI(48, value); } }
		public double x_Preis { get { return (double)_xGetI(48); } set { _xSetI(48, value); } }

		public double m_RabattDM { get { return (double)_GetI(49); } set { _SetI(49, value); } }
		public object o_RabattDM { set { _SetI(49, value); } }
		public double x_RabattDM { get { return (double)_xGetI(49); } set { _xSetI(49, value); } }

		public double m_RabattVH { get { return (double)_GetI(50); } set { _SetI(50, value); } }
		public object o_RabattVH { set { _SetI(50, value); } }
		public double x_RabattVH { get { return (double)_xGetI(50); } set { _xSetI(50, value); } }

		public int m_SatzArt { get { return (int)_GetI(51); } set { _SetI(51, value); } }
		public object o_SatzArt { set { _SetI(51, value); } }
		public int x_SatzArt { get { return (int)_xGetI(51); } set { _xSetI(51, value); } }

		public string m_StdMin { get { return (string)_GetI(52); } set { _SetI(52, value); } }
		public object o_StdMin { set { _SetI(52, value); } }
		public string x_StdMin { get { return (string)_xGetI(52); } set { _xSetI(52, value); } }

		public string m_StdMinGes { get { return (string)_GetI(53); } set { _SetI(53, value); } }
		public object o_StdMinGes { set { _SetI(53, value); } }
		public string x_StdMinGes { get { return (string)_xGetI(53); } set { _xSetI(53, value); } }

		public string m_TextZeile { get { return (string)_GetI(54); } set { _SetI(54, value); } }
		public object o_TextZeile { set { _SetI(54, value); } }
		public string x_TextZeile { get { return (string)_xGetI(54); } set { _xSetI(54, value); } }

		public double m_Vk { get { return (double)_GetI(55); } set { _SetI(55, value); } }
		public object o_Vk { set { _SetI(55, value); } }
		public double x_Vk { get { return (double)_xGetI(55); } set { _xSetI(55, value); } }

		public double m_VkFremd { get { return (double)_GetI(56); } set { _SetI(56, value); } }
		public object o_VkFremd { set { _SetI(56, value); } }
		public double x_VkFremd { get { return (double)_xGetI(56); } set { _xSetI(56, value); } }

		public double m_VkLohn { get { return (double)_GetI(57); } set { _SetI(57, value); } }
		public object o_VkLohn { set { _SetI(57, value); } }
		public double x_VkLohn { get { return (double)_xGetI(57); } set { _xSetI(57, value); } }

		public double m_VkLohnStd { get { return (double)_GetI(58); } set { _SetI(58, value); } }
		public object o_VkLohnStd { set { _SetI(58, value); } }
		public double x_VkLohnStd { get { return (double)_xGetI(58); } set { _xSetI(58, value); } }

		public double m_VkMat { get { return (double)_GetI(59); } set { _SetI(59, value); } }
		public object o_VkMat { set { _SetI(59, value); } }
		public double x_VkMat { get { return (double)_xGetI(59); } set { _xSetI(59, value); } }

		public string m_VKZ { get { return (string)_GetI(60); } set { _SetI(60, value); } }
		public object o_VKZ { set { _SetI(60, value); } }
		public string x_VKZ { get { return (string)_xGetI(60); } set { _xSetI(60, value); } }

		public double m_Zeit { get { return (double)_GetI(61); } set { _SetI(61, value); } }
		public object o_Zeit { set { _SetI(61, value); } }
		public double x_Zeit { get { return (double)_xGetI(61); } set { _xSetI(61, value); } }

		public double m_ZeitStd { get { return (double)_GetI(62); } set { _SetI(62, value); } }
		public object o_ZeitStd { set { _SetI(62, value); } }
		public double x_ZeitStd { get { return (double)_xGetI(62); } set { _xSetI(62, value); } }
		#endregion

		#region ItmpKalkList Funktionen
		public ItmpKalkList CreateNewInstance() { return new CtmpKalkList(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CtmpKalkList_Csv : SqlCsvResult
	{
		public CtmpKalkList_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;RefKey;RefLfd;AntFremd;AntLohn;AntMat;ArtNr;AufFremd;AufGes;AufLohn;AufMat;Aufwand;Bedarf;DB1;DB1Fremd;DB1h;DB1hFremd;DB1hLohn;DB1hMat;DB1Lohn;DB1Mat;DB1vH;DB1vHFremd;DB1vHLohn;DB1vHMat;Ebene;Einheit;Ek;EkFremd;EkLohn;EkLohnStd;EkMat;Entfaellt;EP;Fremd;GP;Ktxt1;Ktxt2;Ktxt3;LfdNr;Menge;Minuten;NEP;ParMenge;PosNr;Preis;RabattDM;RabattVH;SatzArt;StdMin;StdMinGes;TextZeile;Vk;VkFremd;VkLohn;VkLohnStd;VkMat;VKZ;Zeit;ZeitStd"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_RefKey { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_RefKey { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_RefLfd { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_RefLfd { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public double m_AntFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AntFremd { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public double m_AntLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AntLohn { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public double m_AntMat { get { return craftsMgtTools.StringToDouble(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AntMat { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_ArtNr { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_ArtNr { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public double m_AufFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufFremd { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_AufGes { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_AufGes { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_AufLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufLohn { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public double m_AufMat { get { return craftsMgtTools.StringToDouble(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufMat { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public double m_Aufwand { get { return craftsMgtTools.StringToDouble(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Aufwand { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public bool m_Bedarf { get { return craftsMgtTools.StringToBool(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.ObjectToString(value)); } }
		public string core_Bedarf { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_DB1 { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1 { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public double m_DB1Fremd { get { return craftsMgtTools.StringToDouble(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1Fremd { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_DB1h { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_DB1h { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_DB1hFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1hFremd { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public double m_DB1hLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1hLohn { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public double m_DB1hMat { get { return craftsMgtTools.StringToDouble(getFieldValue(21)); } set { setFieldValue(21, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1hMat { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public double m_DB1Lohn { get { return craftsMgtTools.StringToDouble(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1Lohn { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public double m_DB1Mat { get { return craftsMgtTools.StringToDouble(getFieldValue(23)); } set { setFieldValue(23, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1Mat { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_DB1vH { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_DB1vH { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public double m_DB1vHFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(25)); } set { setFieldValue(25, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1vHFremd { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public double m_DB1vHLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(26)); } set { setFieldValue(26, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1vHLohn { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public double m_DB1vHMat { get { return craftsMgtTools.StringToDouble(getFieldValue(27)); } set { setFieldValue(27, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DB1vHMat { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public int m_Ebene { get { return craftsMgtTools.StringToInt(getFieldValue(28)); } set { setFieldValue(28, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ebene { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public string m_Einheit { get { return (getFieldValue(29)); } set { setFieldValue(29, (value)); } }
		public string core_Einheit { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public double m_Ek { get { return craftsMgtTools.StringToDouble(getFieldValue(30)); } set { setFieldValue(30, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Ek { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public double m_EkFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(31)); } set { setFieldValue(31, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkFremd { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public double m_EkLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(32)); } set { setFieldValue(32, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkLohn { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public double m_EkLohnStd { get { return craftsMgtTools.StringToDouble(getFieldValue(33)); } set { setFieldValue(33, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkLohnStd { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

		public double m_EkMat { get { return craftsMgtTools.StringToDouble(getFieldValue(34)); } set { setFieldValue(34, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkMat { get { return getFieldValue(34); } set { setFieldValue(34, value); } }

		public bool m_Entfaellt { get { return craftsMgtTools.StringToBool(getFieldValue(35)); } set { setFieldValue(35, craftsMgtTools.ObjectToString(value)); } }
		public string core_Entfaellt { get { return getFieldValue(35); } set { setFieldValue(35, value); } }

		public double m_EP { get { return craftsMgtTools.StringToDouble(getFieldValue(36)); } set { setFieldValue(36, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EP { get { return getFieldValue(36); } set { setFieldValue(36, value); } }

		public bool m_Fremd { get { return craftsMgtTools.StringToBool(getFieldValue(37)); } set { setFieldValue(37, craftsMgtTools.ObjectToString(value)); } }
		public string core_Fremd { get { return getFieldValue(37); } set { setFieldValue(37, value); } }

		public double m_GP { get { return craftsMgtTools.StringToDouble(getFieldValue(38)); } set { setFieldValue(38, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_GP { get { return getFieldValue(38); } set { setFieldValue(38, value); } }

		public string m_Ktxt1 { get { return (getFieldValue(39)); } set { setFieldValue(39, (value)); } }
		public string core_Ktxt1 { get { return getFieldValue(39); } set { setFieldValue(39, value); } }

		public string m_Ktxt2 { get { return (getFieldValue(40)); } set { setFieldValue(40, (value)); } }
		public string core_Ktxt2 { get { return getFieldValue(40); } set { setFieldValue(40, value); } }

		public string m_Ktxt3 { get { return (getFieldValue(41)); } set { setFieldValue(41, (value)); } }
		public string core_Ktxt3 { get { return getFieldValue(41); } set { setFieldValue(41, value); } }

		public string m_LfdNr { get { return (getFieldValue(42)); } set { setFieldValue(42, (value)); } }
		public string core_LfdNr { get { return getFieldValue(42); } set { setFieldValue(42, value); } }

		public double m_Menge { get { return craftsMgtTools.StringToDouble(getFieldValue(43)); } set { setFieldValue(43, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Menge { get { return getFieldValue(43); } set { setFieldValue(43, value); } }

		public string m_Minuten { get { return (getFieldValue(44)); } set { setFieldValue(44, (value)); } }
		public string core_Minuten { get { return getFieldValue(44); } set { setFieldValue(44, value); } }

		public bool m_NEP { get { return craftsMgtTools.StringToBool(getFieldValue(45)); } set { setFieldValue(45, craftsMgtTools.ObjectToString(value)); } }
		public string core_NEP { get { return getFieldValue(45); } set { setFieldValue(45, value); } }

		public double m_ParMenge { get { return craftsMgtTools.StringToDouble(getFieldValue(46)); } set { setFieldValue(46, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_ParMenge { get { return getFieldValue(46); } set { setFieldValue(46, value); } }

		public string m_PosNr { get { return (getFieldValue(47)); } set { setFieldValue(47, (value)); } }
		public string core_PosNr { get { return getFieldValue(47); } set { setFieldValue(47, value); } }

		public double m_Preis { get { return craftsMgtTools.StringToDouble(getFieldValue(48)); } set { setFieldValue(48, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Preis { get { return getFieldValue(48); } set { setFieldValue(48, value); } }

		public double m_RabattDM { get { return craftsMgtTools.StringToDouble(getFieldValue(49)); } set { setFieldValue(49, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RabattDM { get { return getFieldValue(49); } set { setFieldValue(49, value); } }

		public double m_RabattVH { get { return craftsMgtTools.StringToDouble(getFieldValue(50)); } set { setFieldValue(50, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RabattVH { get { return getFieldValue(50); } set { setFieldValue(50, value); } }

		public int m_SatzArt { get { return craftsMgtTools.StringToInt(getFieldValue(51)); } set { setFieldValue(51, craftsMgtTools.ObjectToString(value)); } }
		public string core_SatzArt { get { return getFieldValue(51); } set { setFieldValue(51, value); } }

		public string m_StdMin { get { return (getFieldValue(52)); } set { setFieldValue(52, (value)); } }
		public string core_StdMin { get { return getFieldValue(52); } set { setFieldValue(52, value); } }

		public string m_StdMinGes { get { return (getFieldValue(53)); } set { setFieldValue(53, (value)); } }
		public string core_StdMinGes { get { return getFieldValue(53); } set { setFieldValue(53, value); } }

		public string m_TextZeile { get { return (getFieldValue(54)); } set { setFieldValue(54, (value)); } }
		public string core_TextZeile { get { return getFieldValue(54); } set { setFieldValue(54, value); } }

		public double m_Vk { get { return craftsMgtTools.StringToDouble(getFieldValue(55)); } set { setFieldValue(55, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Vk { get { return getFieldValue(55); } set { setFieldValue(55, value); } }

		public double m_VkFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(56)); } set { setFieldValue(56, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkFremd { get { return getFieldValue(56); } set { setFieldValue(56, value); } }

		public double m_VkLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(57)); } set { setFieldValue(57, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkLohn { get { return getFieldValue(57); } set { setFieldValue(57, value); } }

		public double m_VkLohnStd { get { return craftsMgtTools.StringToDouble(getFieldValue(58)); } set { setFieldValue(58, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkLohnStd { get { return getFieldValue(58); } set { setFieldValue(58, value); } }

		public double m_VkMat { get { return craftsMgtTools.StringToDouble(getFieldValue(59)); } set { setFieldValue(59, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkMat { get { return getFieldValue(59); } set { setFieldValue(59, value); } }

		public string m_VKZ { get { return (getFieldValue(60)); } set { setFieldValue(60, (value)); } }
		public string core_VKZ { get { return getFieldValue(60); } set { setFieldValue(60, value); } }

		public double m_Zeit { get { return craftsMgtTools.StringToDouble(getFieldValue(61)); } set { setFieldValue(61, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Zeit { get { return getFieldValue(61); } set { setFieldValue(61, value); } }

		public double m_ZeitStd { get { return craftsMgtTools.StringToDouble(getFieldValue(62)); } set { setFieldValue(62, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_ZeitStd { get { return getFieldValue(62); } set { setFieldValue(62, value); } }

	}
}

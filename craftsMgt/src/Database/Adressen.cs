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
		public CAdressen Adressen()
		{
			IsaRecord rec = CreateRecord(MapAlias("Adressen"));
			return rec != null ? new CAdressen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000101210")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IAdressen : IsaRecord
	{
		/// <summary>
		/// DESTDEBNR(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1002)] string m_DESTDEBNR { get; set; }
		[DispId(1003)] string x_DESTDEBNR { get; set; }
		[DispId(2002)] object o_DESTDEBNR { set; }
		/// <summary>
		/// DESTTYP(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1004)] string m_DESTTYP { get; set; }
		[DispId(1005)] string x_DESTTYP { get; set; }
		[DispId(2004)] object o_DESTTYP { set; }
		/// <summary>
		/// Name1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1006)] string m_Name1 { get; set; }
		[DispId(1007)] string x_Name1 { get; set; }
		[DispId(2006)] object o_Name1 { set; }
		/// <summary>
		/// Plz(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1008)] string m_Plz { get; set; }
		[DispId(1009)] string x_Plz { get; set; }
		[DispId(2008)] object o_Plz { set; }
		/// <summary>
		/// FibuKonto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1010)] string m_FibuKonto { get; set; }
		[DispId(1011)] string x_FibuKonto { get; set; }
		[DispId(2010)] object o_FibuKonto { set; }
		/// <summary>
		/// SUCHEN(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1012)] string m_SUCHEN { get; set; }
		[DispId(1013)] string x_SUCHEN { get; set; }
		[DispId(2012)] object o_SUCHEN { set; }
		/// <summary>
		/// UstId1(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1014)] string m_UstId1 { get; set; }
		[DispId(1015)] string x_UstId1 { get; set; }
		[DispId(2014)] object o_UstId1 { set; }
		/// <summary>
		/// IBAN(C,34,0) SQL: varchar(34)
		/// </summary>
		[DispId(1016)] string m_IBAN { get; set; }
		[DispId(1017)] string x_IBAN { get; set; }
		[DispId(2016)] object o_IBAN { set; }
		/// <summary>
		/// AbrGruppe(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1018)] int m_AbrGruppe { get; set; }
		[DispId(1019)] int x_AbrGruppe { get; set; }
		[DispId(2018)] object o_AbrGruppe { set; }
		/// <summary>
		/// Telefon1(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1020)] string m_Telefon1 { get; set; }
		[DispId(1021)] string x_Telefon1 { get; set; }
		[DispId(2020)] object o_Telefon1 { set; }
		/// <summary>
		/// Kondition(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1022)] int m_Kondition { get; set; }
		[DispId(1023)] int x_Kondition { get; set; }
		[DispId(2022)] object o_Kondition { set; }
		/// <summary>
		/// Ort(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1024)] string m_Ort { get; set; }
		[DispId(1025)] string x_Ort { get; set; }
		[DispId(2024)] object o_Ort { set; }
		/// <summary>
		/// SkontoTole(C,50,0) SQL: varchar(50)
		/// </summary>
		[DispId(1026)] string m_SkontoTole { get; set; }
		[DispId(1027)] string x_SkontoTole { get; set; }
		[DispId(2026)] object o_SkontoTole { set; }
		/// <summary>
		/// Anrede(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1028)] string m_Anrede { get; set; }
		[DispId(1029)] string x_Anrede { get; set; }
		[DispId(2028)] object o_Anrede { set; }
		/// <summary>
		/// BaGruppe(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1030)] string m_BaGruppe { get; set; }
		[DispId(1031)] string x_BaGruppe { get; set; }
		[DispId(2030)] object o_BaGruppe { set; }
		/// <summary>
		/// Blz1(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1032)] string m_Blz1 { get; set; }
		[DispId(1033)] string x_Blz1 { get; set; }
		[DispId(2032)] object o_Blz1 { set; }
		/// <summary>
		/// Branche(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1034)] string m_Branche { get; set; }
		[DispId(1035)] string x_Branche { get; set; }
		[DispId(2034)] object o_Branche { set; }
		/// <summary>
		/// BrAnrede(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1036)] string m_BrAnrede { get; set; }
		[DispId(1037)] string x_BrAnrede { get; set; }
		[DispId(2036)] object o_BrAnrede { set; }
		/// <summary>
		/// BrGruss(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1038)] string m_BrGruss { get; set; }
		[DispId(1039)] string x_BrGruss { get; set; }
		[DispId(2038)] object o_BrGruss { set; }
		/// <summary>
		/// BruttoLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1040)] double m_BruttoLohn { get; set; }
		[DispId(1041)] double x_BruttoLohn { get; set; }
		[DispId(2040)] object o_BruttoLohn { set; }
		/// <summary>
		/// DatenHerk(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1042)] string m_DatenHerk { get; set; }
		[DispId(1043)] string x_DatenHerk { get; set; }
		[DispId(2042)] object o_DatenHerk { set; }
		/// <summary>
		/// DatumAende(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1044)] string m_DatumAende { get; set; }
		[DispId(1045)] string x_DatumAende { get; set; }
		[DispId(2044)] object o_DatumAende { set; }
		/// <summary>
		/// DatumAnlag(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1046)] string m_DatumAnlag { get; set; }
		[DispId(1047)] string x_DatumAnlag { get; set; }
		[DispId(2046)] object o_DatumAnlag { set; }
		/// <summary>
		/// Dokument(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1048)] string m_Dokument { get; set; }
		[DispId(1049)] string x_Dokument { get; set; }
		[DispId(2048)] object o_Dokument { set; }
		/// <summary>
		/// EDocType(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1050)] string m_EDocType { get; set; }
		[DispId(1051)] string x_EDocType { get; set; }
		[DispId(2050)] object o_EDocType { set; }
		/// <summary>
		/// EkLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1052)] double m_EkLohn { get; set; }
		[DispId(1053)] double x_EkLohn { get; set; }
		[DispId(2052)] object o_EkLohn { set; }
		/// <summary>
		/// EMail(C,120,0) SQL: varchar(120)
		/// </summary>
		[DispId(1054)] string m_EMail { get; set; }
		[DispId(1055)] string x_EMail { get; set; }
		[DispId(2054)] object o_EMail { set; }
		/// <summary>
		/// FaxKurz(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1056)] string m_FaxKurz { get; set; }
		[DispId(1057)] string x_FaxKurz { get; set; }
		[DispId(2056)] object o_FaxKurz { set; }
		/// <summary>
		/// FaxNummer(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1058)] string m_FaxNummer { get; set; }
		[DispId(1059)] string x_FaxNummer { get; set; }
		[DispId(2058)] object o_FaxNummer { set; }
		/// <summary>
		/// HomePage(C,120,0) SQL: varchar(120)
		/// </summary>
		[DispId(1060)] string m_HomePage { get; set; }
		[DispId(1061)] string x_HomePage { get; set; }
		[DispId(2060)] object o_HomePage { set; }
		/// <summary>
		/// Info1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1062)] string m_Info1 { get; set; }
		[DispId(1063)] string x_Info1 { get; set; }
		[DispId(2062)] object o_Info1 { set; }
		/// <summary>
		/// Info2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1064)] string m_Info2 { get; set; }
		[DispId(1065)] string x_Info2 { get; set; }
		[DispId(2064)] object o_Info2 { set; }
		/// <summary>
		/// Info3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1066)] string m_Info3 { get; set; }
		[DispId(1067)] string x_Info3 { get; set; }
		[DispId(2066)] object o_Info3 { set; }
		/// <summary>
		/// Info4(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1068)] string m_Info4 { get; set; }
		[DispId(1069)] string x_Info4 { get; set; }
		[DispId(2068)] object o_Info4 { set; }
		/// <summary>
		/// KontoInh(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1070)] string m_KontoInh { get; set; }
		[DispId(1071)] string x_KontoInh { get; set; }
		[DispId(2070)] object o_KontoInh { set; }
		/// <summary>
		/// KontoNr1(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1072)] string m_KontoNr1 { get; set; }
		[DispId(1073)] string x_KontoNr1 { get; set; }
		[DispId(2072)] object o_KontoNr1 { set; }
		/// <summary>
		/// KostSt(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1074)] string m_KostSt { get; set; }
		[DispId(1075)] string x_KostSt { get; set; }
		[DispId(2074)] object o_KostSt { set; }
		/// <summary>
		/// KreditLimi(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1076)] double m_KreditLimi { get; set; }
		[DispId(1077)] double x_KreditLimi { get; set; }
		[DispId(2076)] object o_KreditLimi { set; }
		/// <summary>
		/// KzDivers(L,1,0) SQL: bit
		/// </summary>
		[DispId(1078)] bool m_KzDivers { get; set; }
		[DispId(1079)] bool x_KzDivers { get; set; }
		[DispId(2078)] object o_KzDivers { set; }
		/// <summary>
		/// Land(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1080)] string m_Land { get; set; }
		[DispId(1081)] string x_Land { get; set; }
		[DispId(2080)] object o_Land { set; }
		/// <summary>
		/// LandName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1082)] string m_LandName { get; set; }
		[DispId(1083)] string x_LandName { get; set; }
		[DispId(2082)] object o_LandName { set; }
		/// <summary>
		/// LiefKdNrD(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1084)] string m_LiefKdNrD { get; set; }
		[DispId(1085)] string x_LiefKdNrD { get; set; }
		[DispId(2084)] object o_LiefKdNrD { set; }
		/// <summary>
		/// LiefKdNrE(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1086)] string m_LiefKdNrE { get; set; }
		[DispId(1087)] string x_LiefKdNrE { get; set; }
		[DispId(2086)] object o_LiefKdNrE { set; }
		/// <summary>
		/// MahnenJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1088)] bool m_MahnenJN { get; set; }
		[DispId(1089)] bool x_MahnenJN { get; set; }
		[DispId(2088)] object o_MahnenJN { set; }
		/// <summary>
		/// Name2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1090)] string m_Name2 { get; set; }
		[DispId(1091)] string x_Name2 { get; set; }
		[DispId(2090)] object o_Name2 { set; }
		/// <summary>
		/// PeppolAddr(C,120,0) SQL: varchar(120)
		/// </summary>
		[DispId(1092)] string m_PeppolAddr { get; set; }
		[DispId(1093)] string x_PeppolAddr { get; set; }
		[DispId(2092)] object o_PeppolAddr { set; }
		/// <summary>
		/// Psf(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1094)] string m_Psf { get; set; }
		[DispId(1095)] string x_Psf { get; set; }
		[DispId(2094)] object o_Psf { set; }
		/// <summary>
		/// PsfPlz(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1096)] string m_PsfPlz { get; set; }
		[DispId(1097)] string x_PsfPlz { get; set; }
		[DispId(2096)] object o_PsfPlz { set; }
		/// <summary>
		/// RefTo(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1098)] string m_RefTo { get; set; }
		[DispId(1099)] string x_RefTo { get; set; }
		[DispId(2098)] object o_RefTo { set; }
		/// <summary>
		/// Res4NG2(C,28,0) SQL: varchar(28)
		/// </summary>
		[DispId(1100)] string m_Res4NG2 { get; set; }
		[DispId(1101)] string x_Res4NG2 { get; set; }
		[DispId(2100)] object o_Res4NG2 { set; }
		/// <summary>
		/// Selection1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1102)] string m_Selection1 { get; set; }
		[DispId(1103)] string x_Selection1 { get; set; }
		[DispId(2102)] object o_Selection1 { set; }
		/// <summary>
		/// Selection2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1104)] string m_Selection2 { get; set; }
		[DispId(1105)] string x_Selection2 { get; set; }
		[DispId(2104)] object o_Selection2 { set; }
		/// <summary>
		/// SpKzJn(L,1,0) SQL: bit
		/// </summary>
		[DispId(1106)] bool m_SpKzJn { get; set; }
		[DispId(1107)] bool x_SpKzJn { get; set; }
		[DispId(2106)] object o_SpKzJn { set; }
		/// <summary>
		/// Strasse(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1108)] string m_Strasse { get; set; }
		[DispId(1109)] string x_Strasse { get; set; }
		[DispId(2108)] object o_Strasse { set; }
		/// <summary>
		/// LkzImport(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1110)] string m_LkzImport { get; set; }
		[DispId(1111)] string x_LkzImport { get; set; }
		[DispId(2110)] object o_LkzImport { set; }
		/// <summary>
		/// SWIFT_BIC(C,11,0) SQL: varchar(11)
		/// </summary>
		[DispId(1112)] string m_SWIFT_BIC { get; set; }
		[DispId(1113)] string x_SWIFT_BIC { get; set; }
		[DispId(2112)] object o_SWIFT_BIC { set; }
		/// <summary>
		/// SyncState(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1114)] int m_SyncState { get; set; }
		[DispId(1115)] int x_SyncState { get; set; }
		[DispId(2114)] object o_SyncState { set; }
		/// <summary>
		/// Tel1Kurz(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1116)] string m_Tel1Kurz { get; set; }
		[DispId(1117)] string x_Tel1Kurz { get; set; }
		[DispId(2116)] object o_Tel1Kurz { set; }
		/// <summary>
		/// Tel2Kurz(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1118)] string m_Tel2Kurz { get; set; }
		[DispId(1119)] string x_Tel2Kurz { get; set; }
		[DispId(2118)] object o_Tel2Kurz { set; }
		/// <summary>
		/// Tel3Kurz(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1120)] string m_Tel3Kurz { get; set; }
		[DispId(1121)] string x_Tel3Kurz { get; set; }
		[DispId(2120)] object o_Tel3Kurz { set; }
		/// <summary>
		/// Telefon2(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1122)] string m_Telefon2 { get; set; }
		[DispId(1123)] string x_Telefon2 { get; set; }
		[DispId(2122)] object o_Telefon2 { set; }
		/// <summary>
		/// Telefon3(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1124)] string m_Telefon3 { get; set; }
		[DispId(1125)] string x_Telefon3 { get; set; }
		[DispId(2124)] object o_Telefon3 { set; }
		/// <summary>
		/// VorName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1126)] string m_VorName { get; set; }
		[DispId(1127)] string x_VorName { get; set; }
		[DispId(2126)] object o_VorName { set; }
		/// <summary>
		/// Annr(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1128)] string m_Annr { get; set; }
		[DispId(1129)] string x_Annr { get; set; }
		[DispId(2128)] object o_Annr { set; }
		/// <summary>
		/// zuHaeAnre(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1130)] string m_zuHaeAnre { get; set; }
		[DispId(1131)] string x_zuHaeAnre { get; set; }
		[DispId(2130)] object o_zuHaeAnre { set; }
		/// <summary>
		/// zuHaenden(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1132)] string m_zuHaenden { get; set; }
		[DispId(1133)] string x_zuHaenden { get; set; }
		[DispId(2132)] object o_zuHaenden { set; }

		[DispId(10001)] IAdressen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CAdressen : IAdressen
	{
		protected IsaRecord m_rec;
		public CAdressen(IsaRecord rec) { m_rec = rec; }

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

		#region IAdressen Datenfelder

		public string m_DESTDEBNR { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_DESTDEBNR { set { _SetI(1, value); } }
		public string x_DESTDEBNR { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_DESTTYP { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_DESTTYP { set { _SetI(2, value); } }
		public string x_DESTTYP { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Name1 { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Name1 { set { _SetI(3, value); } }
		public string x_Name1 { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Plz { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Plz { set { _SetI(4, value); } }
		public string x_Plz { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_FibuKonto { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_FibuKonto { set { _SetI(5, value); } }
		public string x_FibuKonto { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_SUCHEN { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_SUCHEN { set { _SetI(6, value); } }
		public string x_SUCHEN { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_UstId1 { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_UstId1 { set { _SetI(7, value); } }
		public string x_UstId1 { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_IBAN { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_IBAN { set { _SetI(8, value); } }
		public string x_IBAN { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public int m_AbrGruppe { get { return (int)_GetI(9); } set { _SetI(9, value); } }
		public object o_AbrGruppe { set { _SetI(9, value); } }
		public int x_AbrGruppe { get { return (int)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Telefon1 { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Telefon1 { set { _SetI(10, value); } }
		public string x_Telefon1 { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public int m_Kondition { get { return (int)_GetI(11); } set { _SetI(11, value); } }
		public object o_Kondition { set { _SetI(11, value); } }
		public int x_Kondition { get { return (int)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Ort { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Ort { set { _SetI(12, value); } }
		public string x_Ort { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_SkontoTole { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_SkontoTole { set { _SetI(13, value); } }
		public string x_SkontoTole { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_Anrede { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_Anrede { set { _SetI(14, value); } }
		public string x_Anrede { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_BaGruppe { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_BaGruppe { set { _SetI(15, value); } }
		public string x_BaGruppe { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_Blz1 { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_Blz1 { set { _SetI(16, value); } }
		public string x_Blz1 { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_Branche { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_Branche { set { _SetI(17, value); } }
		public string x_Branche { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_BrAnrede { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_BrAnrede { set { _SetI(18, value); } }
		public string x_BrAnrede { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_BrGruss { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_BrGruss { set { _SetI(19, value); } }
		public string x_BrGruss { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }

		public double m_BruttoLohn { get { return (double)_GetI(20); } set { _SetI(20, value); } }
		public object o_BruttoLohn { set { _SetI(20, value); } }
		public double x_BruttoLohn { get { return (double)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_DatenHerk { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_DatenHerk { set { _SetI(21, value); } }
		public string x_DatenHerk { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_DatumAende { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_DatumAende { set { _SetI(22, value); } }
		public string x_DatumAende { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_DatumAnlag { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_DatumAnlag { set { _SetI(23, value); } }
		public string x_DatumAnlag { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_Dokument { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_Dokument { set { _SetI(24, value); } }
		public string x_Dokument { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public string m_EDocType { get { return (string)_GetI(25); } set { _SetI(25, value); } }
		public object o_EDocType { set { _SetI(25, value); } }
		public string x_EDocType { get { return (string)_xGetI(25); } set { _xSetI(25, value); } }

		public double m_EkLohn { get { return (double)_GetI(26); } set { _SetI(26, value); } }
		public object o_EkLohn { set { _SetI(26, value); } }
		public double x_EkLohn { get { return (double)_xGetI(26); } set { _xSetI(26, value); } }

		public string m_EMail { get { return (string)_GetI(27); } set { _SetI(27, value); } }
		public object o_EMail { set { _SetI(27, value); } }
		public string x_EMail { get { return (string)_xGetI(27); } set { _xSetI(27, value); } }

		public string m_FaxKurz { get { return (string)_GetI(28); } set { _SetI(28, value); } }
		public object o_FaxKurz { set { _SetI(28, value); } }
		public string x_FaxKurz { get { return (string)_xGetI(28); } set { _xSetI(28, value); } }

		public string m_FaxNummer { get { return (string)_GetI(29); } set { _SetI(29, value); } }
		public object o_FaxNummer { set { _SetI(29, value); } }
		public string x_FaxNummer { get { return (string)_xGetI(29); } set { _xSetI(29, value); } }

		public string m_HomePage { get { return (string)_GetI(30); } set { _SetI(30, value); } }
		public object o_HomePage { set { _SetI(30, value); } }
		public string x_HomePage { get { return (string)_xGetI(30); } set { _xSetI(30, value); } }

		public string m_Info1 { get { return (string)_GetI(31); } set { _SetI(31, value); } }
		public object o_Info1 { set { _SetI(31, value); } }
		public string x_Info1 { get { return (string)_xGetI(31); } set { _xSetI(31, value); } }

		public string m_Info2 { get { return (string)_GetI(32); } set { _SetI(32, value); } }
		public object o_Info2 { set { _SetI(32, value); } }
		public string x_Info2 { get { return (string)_xGetI(32); } set { _xSetI(32, value); } }

		public string m_Info3 { get { return (string)_GetI(33); } set { _SetI(33, value); } }
		public object o_Info3 { set { _SetI(33, value); } }
		public string x_Info3 { get { return (string)_xGetI(33); } set { _xSetI(33, value); } }

		public string m_Info4 { get { return (string)_GetI(34); } set { _SetI(34, value); } }
		public object o_Info4 { set { _SetI(34, value); } }
		public string x_Info4 { get { return (string)_xGetI(34); } set { _xSetI(34, value); } }

		public string m_KontoInh { get { return (string)_GetI(35); } set { _SetI(35, value); } }
		public object o_KontoInh { set { _SetI(35, value); } }
		public string x_KontoInh { get { return (string)_xGetI(35); } set { _xSetI(35, value); } }

		public string m_KontoNr1 { get { return (string)_GetI(36); } set { _SetI(36, value); } }
		public object o_KontoNr1 { set { _SetI(36, value); } }
		public string x_KontoNr1 { get { return (string)_xGetI(36); } set { _xSetI(36, value); } }

		public string m_KostSt { get { return (string)_GetI(37); } set { _SetI(37, value); } }
		public object o_KostSt { set { _SetI(37, value); } }
		public string x_KostSt { get { return (string)_xGetI(37); } set { _xSetI(37, value); } }

		public double m_KreditLimi { get { return (double)_GetI(38); } set { _SetI(38, value); } }
		public object o_KreditLimi { set { _SetI(38, value); } }
		public double x_KreditLimi { get { return (double)_xGetI(38); } set { _xSetI(38, value); } }

		public bool m_KzDivers { get { return (bool)_GetI(39); } set { _SetI(39, value); } }
		public object o_KzDivers { set { _SetI(39, value); } }
		public bool x_KzDivers { get { return (bool)_xGetI(39); } set { _xSetI(39, value); } }

		public string m_Land { get { return (string)_GetI(40); } set { _SetI(40, value); } }
		public object o_Land { set { _SetI(40, value); } }
		public string x_Land { get { return (string)_xGetI(40); } set { _xSetI(40, value); } }

		public string m_LandName { get { return (string)_GetI(41); } set { _SetI(41, value); } }
		public object o_LandName { set { _SetI(41, value); } }
		public string x_LandName { get { return (string)_xGetI(41); } set { _xSetI(41, value); } }

		public string m_LiefKdNrD { get { return (string)_GetI(42); } set { _SetI(42, value); } }
		public object o_LiefKdNrD { set { _SetI(42, value); } }
		public string x_LiefKdNrD { get { return (string)_xGetI(42); } set { _xSetI(42, value); } }

		public string m_LiefKdNrE { get { return (string)_GetI(43); } set { _SetI(43, value); } }
		public object o_LiefKdNrE { set { _SetI(43, value); } }
		public string x_LiefKdNrE { get { return (string)_xGetI(43); } set { _xSetI(43, value); } }

		public bool m_MahnenJN { get { return (bool)_GetI(44); } set { _SetI(44, value); } }
		public object o_MahnenJN { set { _SetI(44, value); } }
		public bool x_MahnenJN { get { return (bool)_xGetI(44); } set { _xSetI(44, value); } }

		public string m_Name2 { get { return (string)_GetI(45); } set { _SetI(45, value); } }
		public object o_Name2 { set { _SetI(45, value); } }
		public string x_Name2 { get { return (string)_xGetI(45); } set { _xSetI(45, value); } }

		public string m_PeppolAddr { get { return (string)_GetI(46); } set { _SetI(46, value); } }
		public object o_PeppolAddr { set { _SetI(46, value); } }
		public string x_PeppolAddr { get { return (string)_xGetI(46); } set { _xSetI(46, value); } }

		public string m_Psf { get { return (string)_GetI(47); } set { _SetI(47, value); } }
		public object o_Psf { set { _SetI(47, value); } }
		public string x_Psf { get { return (string)_xGetI(47); } set { _xSetI(47, value); } }

		public string m_PsfPlz { get { return (string)_GetI(48); } set { _SetI(48, value); } }
		public object o_PsfPlz { set { _SetI(48, value); } }
		public string x_PsfPlz { get { return (string)_xGetI(48); } set { _xSetI(48, value); } }

		public string m_RefTo { get { return (string)_GetI(49); } set { _SetI(49, value); } }
		public object o_RefTo { set { _SetI(49, value); } }
		public string x_RefTo { get { return (string)_xGetI(49); } set { _xSetI(49, value); } }

		public string m_Res4NG2 { get { return (string)_GetI(50); } set { _SetI(50, value); } }
		public object o_Res4NG2 { set { _SetI(50, value); } }
		public string x_Res4NG2 { get { return (string)_xGetI(50); } set { _xSetI(50, value); } }

		public string m_Selection1 { get { return (string)_GetI(51); } set { _SetI(51, value); } }
		public object o_Selection1 { set { _SetI(51, value); } }
		public string x_Selection1 { get { return (string)_xGetI(51); } set { _xSetI(51, value); } }

		public string m_Selection2 { get { return (string)_GetI(52); } set { _SetI(52, value); } }
		public object o_Selection2 { set { _SetI(52, value); } }
		public string x_Selection2 { get { return (string)_xGetI(52); } set { _xSetI(52, value); } }

		public bool m_SpKzJn { get { return (bool)_GetI(53); } set { _SetI(53, value); } }
		public object o_SpKzJn { set { _SetI(53, value); } }
		public bool x_SpKzJn { get { return (bool)_xGetI(53); } set { _xSetI(53, value); } }

		public string m_Strasse { get { return (string)_GetI(54); } set { _SetI(54, value); } }
		public object o_Strasse { set { _SetI(54, value); } }
		public string x_Strasse { get { return (string)_xGetI(54); } set { _xSetI(54, value); } }

		public string m_LkzImport { get { return (string)_GetI(55); } set { _SetI(55, value); } }
		public object o_LkzImport { set { _SetI(55, value); } }
		public string x_LkzImport { get { return (string)_xGetI(55); } set { _xSetI(55, value); } }

		public string m_SWIFT_BIC { get { return (string)_GetI(56); } set { _SetI(56, value); } }
		public object o_SWIFT_BIC { set { _SetI(56, value); } }
		public string x_SWIFT_BIC { get { return (string)_xGetI(56); } set { _xSetI(56, value); } }

		public int m_SyncState { get { return (int)_GetI(57); } set { _SetI(57, value); } }
		public object o_SyncState { set { _SetI(57, value); } }
		public int x_SyncState { get { return (int)_xGetI(57); } set { _xSetI(57, value); } }

		public string m_Tel1Kurz { get { return (string)_GetI(58); } set { _SetI(58, value); } }
		public object o_Tel1Kurz { set { _SetI(58, value); } }
		public string x_Tel1Kurz { get { return (string)_xGetI(58); } set { _xSetI(58, value); } }

		public string m_Tel2Kurz { get { return (string)_GetI(59); } set { _SetI(59, value); } }
		public object o_Tel2Kurz { set { _SetI(59, value); } }
		public string x_Tel2Kurz { get { return (string)_xGetI(59); } set { _xSetI(59, value); } }

		public string m_Tel3Kurz { get { return (string)_GetI(60); } set { _SetI(60, value); } }
		public object o_Tel3Kurz { set { _SetI(60, value); } }
		public string x_Tel3Kurz { get { return (string)_xGetI(60); } set { _xSetI(60, value); } }

		public string m_Telefon2 { get { return (string)_GetI(61); } set { _SetI(61, value); } }
		public object o_Telefon2 { set { _SetI(61, value); } }
		public string x_Telefon2 { get { return (string)_xGetI(61); } set { _xSetI(61, value); } }

		public string m_Telefon3 { get { return (string)_GetI(62); } set { _SetI(62, value); } }
		public object o_Telefon3 { set { _SetI(62, value); } }
		public string x_Telefon3 { get { return (string)_xGetI(62); } set { _xSetI(62, value); } }

		public string m_VorName { get { return (string)_GetI(63); } set { _SetI(63, value); } }
		public object o_VorName { set { _SetI(63, value); } }
		public string x_VorName { get { return (string)_xGetI(63); } set { _xSetI(63, value); } }

		public string m_Annr { get { return (string)_GetI(64); } set { _SetI(64, value); } }
		public object o_Annr { set { _SetI(64, value); } }
		public string x_Annr { get { return (string)_xGetI(64); } set { _xSetI(64, value); } }

		public string m_zuHaeAnre { get { return (string)_GetI(65); } set { _SetI(65, value); } }
		public object o_zuHaeAnre { set { _SetI(65, value); } }
		public string x_zuHaeAnre { get { return (string)_xGetI(65); } set { _xSetI(65, value); } }

		public string m_zuHaenden { get { return (string)_GetI(66); } set { _SetI(66, value); } }
		public object o_zuHaenden { set { _SetI(66, value); } }
		public string x_zuHaenden { get { return (string)_xGetI(66); } set { _xSetI(66, value); } }
		#endregion

		#region IAdressen Funktionen
		public IAdressen CreateNewInstance() { return new CAdressen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CAdressen_Csv : SqlCsvResult
	{
		public CAdressen_Csv() : base() { Attach("RecId;DESTDEBNR;DESTTYP;Name1;Plz;FibuKonto;SUCHEN;UstId1;IBAN;AbrGruppe;Telefon1;Kondition;Ort;SkontoTole;Anrede;BaGruppe;Blz1;Branche;BrAnrede;BrGruss;BruttoLohn;DatenHerk;DatumAende;DatumAnlag;Dokument;EDocType;EkLohn;EMail;FaxKurz;FaxNummer;HomePage;Info1;Info2;Info3;Info4;KontoInh;KontoNr1;KostSt;KreditLimi;KzDivers;Land;LandName;LiefKdNrD;LiefKdNrE;MahnenJN;Name2;PeppolAddr;Psf;PsfPlz;RefTo;Res4NG2;Selection1;Selection2;SpKzJn;Strasse;LkzImport;SWIFT_BIC;SyncState;Tel1Kurz;Tel2Kurz;Tel3Kurz;Telefon2;Telefon3;VorName;Annr;zuHaeAnre;zuHaenden"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_DESTDEBNR { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_DESTDEBNR { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_DESTTYP { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_DESTTYP { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Name1 { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Name1 { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Plz { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Plz { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_FibuKonto { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_FibuKonto { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_SUCHEN { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_SUCHEN { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_UstId1 { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_UstId1 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_IBAN { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_IBAN { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public int m_AbrGruppe { get { return craftsMgtTools.StringToInt(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_AbrGruppe { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Telefon1 { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Telefon1 { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public int m_Kondition { get { return craftsMgtTools.StringToInt(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.ObjectToString(value)); } }
		public string core_Kondition { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Ort { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Ort { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_SkontoTole { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_SkontoTole { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_Anrede { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_Anrede { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_BaGruppe { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_BaGruppe { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_Blz1 { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_Blz1 { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_Branche { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_Branche { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_BrAnrede { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_BrAnrede { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_BrGruss { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_BrGruss { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public double m_BruttoLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_BruttoLohn { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_DatenHerk { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_DatenHerk { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_DatumAende { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_DatumAende { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_DatumAnlag { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_DatumAnlag { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_Dokument { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_Dokument { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public string m_EDocType { get { return (getFieldValue(25)); } set { setFieldValue(25, (value)); } }
		public string core_EDocType { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public double m_EkLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(26)); } set { setFieldValue(26, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkLohn { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public string m_EMail { get { return (getFieldValue(27)); } set { setFieldValue(27, (value)); } }
		public string core_EMail { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public string m_FaxKurz { get { return (getFieldValue(28)); } set { setFieldValue(28, (value)); } }
		public string core_FaxKurz { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public string m_FaxNummer { get { return (getFieldValue(29)); } set { setFieldValue(29, (value)); } }
		public string core_FaxNummer { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public string m_HomePage { get { return (getFieldValue(30)); } set { setFieldValue(30, (value)); } }
		public string core_HomePage { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public string m_Info1 { get { return (getFieldValue(31)); } set { setFieldValue(31, (value)); } }
		public string core_Info1 { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public string m_Info2 { get { return (getFieldValue(32)); } set { setFieldValue(32, (value)); } }
		public string core_Info2 { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public string m_Info3 { get { return (getFieldValue(33)); } set { setFieldValue(33, (value)); } }
		public string core_Info3 { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

		public string m_Info4 { get { return (getFieldValue(34)); } set { setFieldValue(34, (value)); } }
		public string core_Info4 { get { return getFieldValue(34); } set { setFieldValue(34, value); } }

		public string m_KontoInh { get { return (getFieldValue(35)); } set { setFieldValue(35, (value)); } }
		public string core_KontoInh { get { return getFieldValue(35); } set { setFieldValue(35, value); } }

		public string m_KontoNr1 { get { return (getFieldValue(36)); } set { setFieldValue(36, (value)); } }
		public string core_KontoNr1 { get { return getFieldValue(36); } set { setFieldValue(36, value); } }

		public string m_KostSt { get { return (getFieldValue(37)); } set { setFieldValue(37, (value)); } }
		public string core_KostSt { get { return getFieldValue(37); } set { setFieldValue(37, value); } }

		public double m_KreditLimi { get { return craftsMgtTools.StringToDouble(getFieldValue(38)); } set { setFieldValue(38, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_KreditLimi { get { return getFieldValue(38); } set { setFieldValue(38, value); } }

		public bool m_KzDivers { get { return craftsMgtTools.StringToBool(getFieldValue(39)); } set { setFieldValue(39, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzDivers { get { return getFieldValue(39); } set { setFieldValue(39, value); } }

		public string m_Land { get { return (getFieldValue(40)); } set { setFieldValue(40, (value)); } }
		public string core_Land { get { return getFieldValue(40); } set { setFieldValue(40, value); } }

		public string m_LandName { get { return (getFieldValue(41)); } set { setFieldValue(41, (value)); } }
		public string core_LandName { get { return getFieldValue(41); } set { setFieldValue(41, value); } }

		public string m_LiefKdNrD { get { return (getFieldValue(42)); } set { setFieldValue(42, (value)); } }
		public string core_LiefKdNrD { get { return getFieldValue(42); } set { setFieldValue(42, value); } }

		public string m_LiefKdNrE { get { return (getFieldValue(43)); } set { setFieldValue(43, (value)); } }
		public string core_LiefKdNrE { get { return getFieldValue(43); } set { setFieldValue(43, value); } }

		public bool m_MahnenJN { get { return craftsMgtTools.StringToBool(getFieldValue(44)); } set { setFieldValue(44, craftsMgtTools.ObjectToString(value)); } }
		public string core_MahnenJN { get { return getFieldValue(44); } set { setFieldValue(44, value); } }

		public string m_Name2 { get { return (getFieldValue(45)); } set { setFieldValue(45, (value)); } }
		public string core_Name2 { get { return getFieldValue(45); } set { setFieldValue(45, value); } }

		public string m_PeppolAddr { get { return (getFieldValue(46)); } set { setFieldValue(46, (value)); } }
		public string core_PeppolAddr { get { return getFieldValue(46); } set { setFieldValue(46, value); } }

		public string m_Psf { get { return (getFieldValue(47)); } set { setFieldValue(47, (value)); } }
		public string core_Psf { get { return getFieldValue(47); } set { setFieldValue(47, value); } }

		public string m_PsfPlz { get { return (getFieldValue(48)); } set { setFieldValue(48, (value)); } }
		public string core_PsfPlz { get { return getFieldValue(48); } set { setFieldValue(48, value); } }

		public string m_RefTo { get { return (getFieldValue(49)); } set { setFieldValue(49, (value)); } }
		public string core_RefTo { get { return getFieldValue(49); } set { setFieldValue(49, value); } }

		public string m_Res4NG2 { get { return (getFieldValue(50)); } set { setFieldValue(50, (value)); } }
		public string core_Res4NG2 { get { return getFieldValue(50); } set { setFieldValue(50, value); } }

		public string m_Selection1 { get { return (getFieldValue(51)); } set { setFieldValue(51, (value)); } }
		public string core_Selection1 { get { return getFieldValue(51); } set { setFieldValue(51, value); } }

		public string m_Selection2 { get { return (getFieldValue(52)); } set { setFieldValue(52, (value)); } }
		public string core_Selection2 { get { return getFieldValue(52); } set { setFieldValue(52, value); } }

		public bool m_SpKzJn { get { return craftsMgtTools.StringToBool(getFieldValue(53)); } set { setFieldValue(53, craftsMgtTools.ObjectToString(value)); } }
		public string core_SpKzJn { get { return getFieldValue(53); } set { setFieldValue(53, value); } }

		public string m_Strasse { get { return (getFieldValue(54)); } set { setFieldValue(54, (value)); } }
		public string core_Strasse { get { return getFieldValue(54); } set { setFieldValue(54, value); } }

		public string m_LkzImport { get { return (getFieldValue(55)); } set { setFieldValue(55, (value)); } }
		public string core_LkzImport { get { return getFieldValue(55); } set { setFieldValue(55, value); } }

		public string m_SWIFT_BIC { get { return (getFieldValue(56)); } set { setFieldValue(56, (value)); } }
		public string core_SWIFT_BIC { get { return getFieldValue(56); } set { setFieldValue(56, value); } }

		public int m_SyncState { get { return craftsMgtTools.StringToInt(getFieldValue(57)); } set { setFieldValue(57, craftsMgtTools.ObjectToString(value)); } }
		public string core_SyncState { get { return getFieldValue(57); } set { setFieldValue(57, value); } }

		public string m_Tel1Kurz { get { return (getFieldValue(58)); } set { setFieldValue(58, (value)); } }
		public string core_Tel1Kurz { get { return getFieldValue(58); } set { setFieldValue(58, value); } }

		public string m_Tel2Kurz { get { return (getFieldValue(59)); } set { setFieldValue(59, (value)); } }
		public string core_Tel2Kurz { get { return getFieldValue(59); } set { setFieldValue(59, value); } }

		public string m_Tel3Kurz { get { return (getFieldValue(60)); } set { setFieldValue(60, (value)); } }
		public string core_Tel3Kurz { get { return getFieldValue(60); } set { setFieldValue(60, value); } }

		public string m_Telefon2 { get { return (getFieldValue(61)); } set { setFieldValue(61, (value)); } }
		public string core_Telefon2 { get { return getFieldValue(61); } set { setFieldValue(61, value); } }

		public string m_Telefon3 { get { return (getFieldValue(62)); } set { setFieldValue(62, (value)); } }
		public string core_Telefon3 { get { return getFieldValue(62); } set { setFieldValue(62, value); } }

		public string m_VorName { get { return (getFieldValue(63)); } set { setFieldValue(63, (value)); } }
		public string core_VorName { get { return getFieldValue(63); } set { setFieldValue(63, value); } }

		public string m_Annr { get { return (getFieldValue(64)); } set { setFieldValue(64, (value)); } }
		public string core_Annr { get { return getFieldValue(64); } set { setFieldValue(64, value); } }

		public string m_zuHaeAnre { get { return (getFieldValue(65)); } set { setFieldValue(65, (value)); } }
		public string core_zuHaeAnre { get { return getFieldValue(65); } set { setFieldValue(65, value); } }

		public string m_zuHaenden { get { return (getFieldValue(66)); } set { setFieldValue(66, (value)); } }
		public string core_zuHaenden { get { return getFieldValue(66); } set { setFieldValue(66, value); } }

	}
}

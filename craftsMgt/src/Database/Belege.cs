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
		public CBelege Belege()
		{
			IsaRecord rec = CreateRecord(MapAlias("Belege"));
			return rec != null ? new CBelege(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000053650")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelege : IsaRecord
	{
		/// <summary>
		/// PRJNR(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1002)] string m_PRJNR { get; set; }
		[DispId(1003)] string x_PRJNR { get; set; }
		[DispId(2002)] object o_PRJNR { set; }
		/// <summary>
		/// BELEGART(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1004)] string m_BELEGART { get; set; }
		[DispId(1005)] string x_BELEGART { get; set; }
		[DispId(2004)] object o_BELEGART { set; }
		/// <summary>
		/// BELEGNR(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1006)] string m_BELEGNR { get; set; }
		[DispId(1007)] string x_BELEGNR { get; set; }
		[DispId(2006)] object o_BELEGNR { set; }
		/// <summary>
		/// KDNR(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1008)] string m_KDNR { get; set; }
		[DispId(1009)] string x_KDNR { get; set; }
		[DispId(2008)] object o_KDNR { set; }
		/// <summary>
		/// BETREFF1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_BETREFF1 { get; set; }
		[DispId(1011)] string x_BETREFF1 { get; set; }
		[DispId(2010)] object o_BETREFF1 { set; }
		/// <summary>
		/// JAHR(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1012)] string m_JAHR { get; set; }
		[DispId(1013)] string x_JAHR { get; set; }
		[DispId(2012)] object o_JAHR { set; }
		/// <summary>
		/// MONAT(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1014)] string m_MONAT { get; set; }
		[DispId(1015)] string x_MONAT { get; set; }
		[DispId(2014)] object o_MONAT { set; }
		/// <summary>
		/// TAG(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1016)] string m_TAG { get; set; }
		[DispId(1017)] string x_TAG { get; set; }
		[DispId(2016)] object o_TAG { set; }
		/// <summary>
		/// NAME1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1018)] string m_NAME1 { get; set; }
		[DispId(1019)] string x_NAME1 { get; set; }
		[DispId(2018)] object o_NAME1 { set; }
		/// <summary>
		/// PHASE(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1020)] string m_PHASE { get; set; }
		[DispId(1021)] string x_PHASE { get; set; }
		[DispId(2020)] object o_PHASE { set; }
		/// <summary>
		/// ORT(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_ORT { get; set; }
		[DispId(1023)] string x_ORT { get; set; }
		[DispId(2022)] object o_ORT { set; }
		/// <summary>
		/// PLZ(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1024)] string m_PLZ { get; set; }
		[DispId(1025)] string x_PLZ { get; set; }
		[DispId(2024)] object o_PLZ { set; }
		/// <summary>
		/// ANREDE(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1026)] string m_ANREDE { get; set; }
		[DispId(1027)] string x_ANREDE { get; set; }
		[DispId(2026)] object o_ANREDE { set; }
		/// <summary>
		/// ANZBAUPHA(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1028)] int m_ANZBAUPHA { get; set; }
		[DispId(1029)] int x_ANZBAUPHA { get; set; }
		[DispId(2028)] object o_ANZBAUPHA { set; }
		/// <summary>
		/// ANZNACHTR(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1030)] int m_ANZNACHTR { get; set; }
		[DispId(1031)] int x_ANZNACHTR { get; set; }
		[DispId(2030)] object o_ANZNACHTR { set; }
		/// <summary>
		/// ANZRAEUME(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1032)] int m_ANZRAEUME { get; set; }
		[DispId(1033)] int x_ANZRAEUME { get; set; }
		[DispId(2032)] object o_ANZRAEUME { set; }
		/// <summary>
		/// AUFFREMD(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1034)] double m_AUFFREMD { get; set; }
		[DispId(1035)] double x_AUFFREMD { get; set; }
		[DispId(2034)] object o_AUFFREMD { set; }
		/// <summary>
		/// AUFLOHN(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1036)] double m_AUFLOHN { get; set; }
		[DispId(1037)] double x_AUFLOHN { get; set; }
		[DispId(2036)] object o_AUFLOHN { set; }
		/// <summary>
		/// AUFMAT(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1038)] double m_AUFMAT { get; set; }
		[DispId(1039)] double x_AUFMAT { get; set; }
		[DispId(2038)] object o_AUFMAT { set; }
		/// <summary>
		/// BAUBEGINN(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1040)] string m_BAUBEGINN { get; set; }
		[DispId(1041)] string x_BAUBEGINN { get; set; }
		[DispId(2040)] object o_BAUBEGINN { set; }
		/// <summary>
		/// BAUFERTIG(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1042)] string m_BAUFERTIG { get; set; }
		[DispId(1043)] string x_BAUFERTIG { get; set; }
		[DispId(2042)] object o_BAUFERTIG { set; }
		/// <summary>
		/// FERTIGJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1044)] bool m_FERTIGJN { get; set; }
		[DispId(1045)] bool x_FERTIGJN { get; set; }
		[DispId(2044)] object o_FERTIGJN { set; }
		/// <summary>
		/// BAUPHAAKT(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1046)] int m_BAUPHAAKT { get; set; }
		[DispId(1047)] int x_BAUPHAAKT { get; set; }
		[DispId(2046)] object o_BAUPHAAKT { set; }
		/// <summary>
		/// BELARTTEXT(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1048)] string m_BELARTTEXT { get; set; }
		[DispId(1049)] string x_BELARTTEXT { get; set; }
		[DispId(2048)] object o_BELARTTEXT { set; }
		/// <summary>
		/// BETREFF2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1050)] string m_BETREFF2 { get; set; }
		[DispId(1051)] string x_BETREFF2 { get; set; }
		[DispId(2050)] object o_BETREFF2 { set; }
		/// <summary>
		/// BETREFF3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1052)] string m_BETREFF3 { get; set; }
		[DispId(1053)] string x_BETREFF3 { get; set; }
		[DispId(2052)] object o_BETREFF3 { set; }
		/// <summary>
		/// BLNR(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1054)] string m_BLNR { get; set; }
		[DispId(1055)] string x_BLNR { get; set; }
		[DispId(2054)] object o_BLNR { set; }
		/// <summary>
		/// BRANREDE(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1056)] string m_BRANREDE { get; set; }
		[DispId(1057)] string x_BRANREDE { get; set; }
		[DispId(2056)] object o_BRANREDE { set; }
		/// <summary>
		/// BRUTTO(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1058)] double m_BRUTTO { get; set; }
		[DispId(1059)] double x_BRUTTO { get; set; }
		[DispId(2058)] object o_BRUTTO { set; }
		/// <summary>
		/// DEBKONTO(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1060)] string m_DEBKONTO { get; set; }
		[DispId(1061)] string x_DEBKONTO { get; set; }
		[DispId(2060)] object o_DEBKONTO { set; }
		/// <summary>
		/// DRKARTNR(L,1,0) SQL: bit
		/// </summary>
		[DispId(1062)] bool m_DRKARTNR { get; set; }
		[DispId(1063)] bool x_DRKARTNR { get; set; }
		[DispId(2062)] object o_DRKARTNR { set; }
		/// <summary>
		/// DRKAUFMASS(L,1,0) SQL: bit
		/// </summary>
		[DispId(1064)] bool m_DRKAUFMASS { get; set; }
		[DispId(1065)] bool x_DRKAUFMASS { get; set; }
		[DispId(2064)] object o_DRKAUFMASS { set; }
		/// <summary>
		/// DRKBANK(L,1,0) SQL: bit
		/// </summary>
		[DispId(1066)] bool m_DRKBANK { get; set; }
		[DispId(1067)] bool x_DRKBANK { get; set; }
		[DispId(2066)] object o_DRKBANK { set; }
		/// <summary>
		/// DRKBRANRE(L,1,0) SQL: bit
		/// </summary>
		[DispId(1068)] bool m_DRKBRANRE { get; set; }
		[DispId(1069)] bool x_DRKBRANRE { get; set; }
		[DispId(2068)] object o_DRKBRANRE { set; }
		/// <summary>
		/// DRKDMRAB(L,1,0) SQL: bit
		/// </summary>
		[DispId(1070)] bool m_DRKDMRAB { get; set; }
		[DispId(1071)] bool x_DRKDMRAB { get; set; }
		[DispId(2070)] object o_DRKDMRAB { set; }
		/// <summary>
		/// DRKFFTITEL(L,1,0) SQL: bit
		/// </summary>
		[DispId(1072)] bool m_DRKFFTITEL { get; set; }
		[DispId(1073)] bool x_DRKFFTITEL { get; set; }
		[DispId(2072)] object o_DRKFFTITEL { set; }
		/// <summary>
		/// DRKINCMWST(L,1,0) SQL: bit
		/// </summary>
		[DispId(1074)] bool m_DRKINCMWST { get; set; }
		[DispId(1075)] bool x_DRKINCMWST { get; set; }
		[DispId(2074)] object o_DRKINCMWST { set; }
		/// <summary>
		/// DRKLM(L,1,0) SQL: bit
		/// </summary>
		[DispId(1076)] bool m_DRKLM { get; set; }
		[DispId(1077)] bool x_DRKLM { get; set; }
		[DispId(2076)] object o_DRKLM { set; }
		/// <summary>
		/// DRKNACTEXT(L,1,0) SQL: bit
		/// </summary>
		[DispId(1078)] bool m_DRKNACTEXT { get; set; }
		[DispId(1079)] bool x_DRKNACTEXT { get; set; }
		[DispId(2078)] object o_DRKNACTEXT { set; }
		/// <summary>
		/// DRKNETTO(L,1,0) SQL: bit
		/// </summary>
		[DispId(1080)] bool m_DRKNETTO { get; set; }
		[DispId(1081)] bool x_DRKNETTO { get; set; }
		[DispId(2080)] object o_DRKNETTO { set; }
		/// <summary>
		/// DRKNULLWER(L,1,0) SQL: bit
		/// </summary>
		[DispId(1082)] bool m_DRKNULLWER { get; set; }
		[DispId(1083)] bool x_DRKNULLWER { get; set; }
		[DispId(2082)] object o_DRKNULLWER { set; }
		/// <summary>
		/// DRKRABATT(L,1,0) SQL: bit
		/// </summary>
		[DispId(1084)] bool m_DRKRABATT { get; set; }
		[DispId(1085)] bool x_DRKRABATT { get; set; }
		[DispId(2084)] object o_DRKRABATT { set; }
		/// <summary>
		/// DRKTEXT(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1086)] int m_DRKTEXT { get; set; }
		[DispId(1087)] int x_DRKTEXT { get; set; }
		[DispId(2086)] object o_DRKTEXT { set; }
		/// <summary>
		/// DRKTITSUMM(L,1,0) SQL: bit
		/// </summary>
		[DispId(1088)] bool m_DRKTITSUMM { get; set; }
		[DispId(1089)] bool x_DRKTITSUMM { get; set; }
		[DispId(2088)] object o_DRKTITSUMM { set; }
		/// <summary>
		/// DRKUPOS(L,1,0) SQL: bit
		/// </summary>
		[DispId(1090)] bool m_DRKUPOS { get; set; }
		[DispId(1091)] bool x_DRKUPOS { get; set; }
		[DispId(2090)] object o_DRKUPOS { set; }
		/// <summary>
		/// DRKUPOSPR(L,1,0) SQL: bit
		/// </summary>
		[DispId(1092)] bool m_DRKUPOSPR { get; set; }
		[DispId(1093)] bool x_DRKUPOSPR { get; set; }
		[DispId(2092)] object o_DRKUPOSPR { set; }
		/// <summary>
		/// DRKVORTEXT(L,1,0) SQL: bit
		/// </summary>
		[DispId(1094)] bool m_DRKVORTEXT { get; set; }
		[DispId(1095)] bool x_DRKVORTEXT { get; set; }
		[DispId(2094)] object o_DRKVORTEXT { set; }
		/// <summary>
		/// DRKZUBEHOE(L,1,0) SQL: bit
		/// </summary>
		[DispId(1096)] bool m_DRKZUBEHOE { get; set; }
		[DispId(1097)] bool x_DRKZUBEHOE { get; set; }
		[DispId(2096)] object o_DRKZUBEHOE { set; }
		/// <summary>
		/// EDARTNR(L,1,0) SQL: bit
		/// </summary>
		[DispId(1098)] bool m_EDARTNR { get; set; }
		[DispId(1099)] bool x_EDARTNR { get; set; }
		[DispId(2098)] object o_EDARTNR { set; }
		/// <summary>
		/// EDFAKTOR(L,1,0) SQL: bit
		/// </summary>
		[DispId(1100)] bool m_EDFAKTOR { get; set; }
		[DispId(1101)] bool x_EDFAKTOR { get; set; }
		[DispId(2100)] object o_EDFAKTOR { set; }
		/// <summary>
		/// EDLPOSNR(L,1,0) SQL: bit
		/// </summary>
		[DispId(1102)] bool m_EDLPOSNR { get; set; }
		[DispId(1103)] bool x_EDLPOSNR { get; set; }
		[DispId(2102)] object o_EDLPOSNR { set; }
		/// <summary>
		/// EDMENGEN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1104)] bool m_EDMENGEN { get; set; }
		[DispId(1105)] bool x_EDMENGEN { get; set; }
		[DispId(2104)] object o_EDMENGEN { set; }
		/// <summary>
		/// EDocType(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1106)] string m_EDocType { get; set; }
		[DispId(1107)] string x_EDocType { get; set; }
		[DispId(2106)] object o_EDocType { set; }
		/// <summary>
		/// EGRUFREMD(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1108)] int m_EGRUFREMD { get; set; }
		[DispId(1109)] int x_EGRUFREMD { get; set; }
		[DispId(2108)] object o_EGRUFREMD { set; }
		/// <summary>
		/// EGRUGEMEIN(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1110)] int m_EGRUGEMEIN { get; set; }
		[DispId(1111)] int x_EGRUGEMEIN { get; set; }
		[DispId(2110)] object o_EGRUGEMEIN { set; }
		/// <summary>
		/// EGRULOHN(N,3,0) SQL: numeric(3,0)
		/// </summary>
		[DispId(1112)] int m_EGRULOHN { get; set; }
		[DispId(1113)] int x_EGRULOHN { get; set; }
		[DispId(2112)] object o_EGRULOHN { set; }
		/// <summary>
		/// VORHABEN(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1114)] string m_VORHABEN { get; set; }
		[DispId(1115)] string x_VORHABEN { get; set; }
		[DispId(2114)] object o_VORHABEN { set; }
		/// <summary>
		/// EGRUMAT(N,3,0) SQL: numeric(3,0)
		/// </summary>
		[DispId(1116)] int m_EGRUMAT { get; set; }
		[DispId(1117)] int x_EGRUMAT { get; set; }
		[DispId(2116)] object o_EGRUMAT { set; }
		/// <summary>
		/// EIGANSCH(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1118)] string m_EIGANSCH { get; set; }
		[DispId(1119)] string x_EIGANSCH { get; set; }
		[DispId(2118)] object o_EIGANSCH { set; }
		/// <summary>
		/// EXACT(L,1,0) SQL: bit
		/// </summary>
		[DispId(1120)] bool m_EXACT { get; set; }
		[DispId(1121)] bool x_EXACT { get; set; }
		[DispId(2120)] object o_EXACT { set; }
		/// <summary>
		/// FAELLTAGE(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1122)] int m_FAELLTAGE { get; set; }
		[DispId(1123)] int x_FAELLTAGE { get; set; }
		[DispId(2122)] object o_FAELLTAGE { set; }
		/// <summary>
		/// FREMDPROJ(L,1,0) SQL: bit
		/// </summary>
		[DispId(1124)] bool m_FREMDPROJ { get; set; }
		[DispId(1125)] bool x_FREMDPROJ { get; set; }
		[DispId(2124)] object o_FREMDPROJ { set; }
		/// <summary>
		/// GAEBJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1126)] bool m_GAEBJN { get; set; }
		[DispId(1127)] bool x_GAEBJN { get; set; }
		[DispId(2126)] object o_GAEBJN { set; }
		/// <summary>
		/// GAEBNAME(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1128)] string m_GAEBNAME { get; set; }
		[DispId(1129)] string x_GAEBNAME { get; set; }
		[DispId(2128)] object o_GAEBNAME { set; }
		/// <summary>
		/// GAEBPHASE(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1130)] int m_GAEBPHASE { get; set; }
		[DispId(1131)] int x_GAEBPHASE { get; set; }
		[DispId(2130)] object o_GAEBPHASE { set; }
		/// <summary>
		/// GEMEINK(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1132)] double m_GEMEINK { get; set; }
		[DispId(1133)] double x_GEMEINK { get; set; }
		[DispId(2132)] object o_GEMEINK { set; }
		/// <summary>
		/// GEMEINKVH(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1134)] double m_GEMEINKVH { get; set; }
		[DispId(1135)] double x_GEMEINKVH { get; set; }
		[DispId(2134)] object o_GEMEINKVH { set; }
		/// <summary>
		/// JOURNAL(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1136)] int m_JOURNAL { get; set; }
		[DispId(1137)] int x_JOURNAL { get; set; }
		[DispId(2136)] object o_JOURNAL { set; }
		/// <summary>
		/// KGRPS(L,1,0) SQL: bit
		/// </summary>
		[DispId(1138)] bool m_KGRPS { get; set; }
		[DispId(1139)] bool x_KGRPS { get; set; }
		[DispId(2138)] object o_KGRPS { set; }
		/// <summary>
		/// KST(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1140)] string m_KST { get; set; }
		[DispId(1141)] string x_KST { get; set; }
		[DispId(2140)] object o_KST { set; }
		/// <summary>
		/// KTR(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1142)] string m_KTR { get; set; }
		[DispId(1143)] string x_KTR { get; set; }
		[DispId(2142)] object o_KTR { set; }
		/// <summary>
		/// KURSZUEURO(N,14,6) SQL: numeric(14,6)
		/// </summary>
		[DispId(1144)] double m_KURSZUEURO { get; set; }
		[DispId(1145)] double x_KURSZUEURO { get; set; }
		[DispId(2144)] object o_KURSZUEURO { set; }
		/// <summary>
		/// KZVK2(L,1,0) SQL: bit
		/// </summary>
		[DispId(1146)] bool m_KZVK2 { get; set; }
		[DispId(1147)] bool x_KZVK2 { get; set; }
		[DispId(2146)] object o_KZVK2 { set; }
		/// <summary>
		/// KZZUBEHOER(L,1,0) SQL: bit
		/// </summary>
		[DispId(1148)] bool m_KZZUBEHOER { get; set; }
		[DispId(1149)] bool x_KZZUBEHOER { get; set; }
		[DispId(2148)] object o_KZZUBEHOER { set; }
		/// <summary>
		/// LAND(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1150)] string m_LAND { get; set; }
		[DispId(1151)] string x_LAND { get; set; }
		[DispId(2150)] object o_LAND { set; }
		/// <summary>
		/// LFDNR(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1152)] string m_LFDNR { get; set; }
		[DispId(1153)] string x_LFDNR { get; set; }
		[DispId(2152)] object o_LFDNR { set; }
		/// <summary>
		/// LOHNANTEIL(L,1,0) SQL: bit
		/// </summary>
		[DispId(1154)] bool m_LOHNANTEIL { get; set; }
		[DispId(1155)] bool x_LOHNANTEIL { get; set; }
		[DispId(2154)] object o_LOHNANTEIL { set; }
		/// <summary>
		/// MAHNENJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1156)] bool m_MAHNENJN { get; set; }
		[DispId(1157)] bool x_MAHNENJN { get; set; }
		[DispId(2156)] object o_MAHNENJN { set; }
		/// <summary>
		/// MAHNSTUFE(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1158)] int m_MAHNSTUFE { get; set; }
		[DispId(1159)] int x_MAHNSTUFE { get; set; }
		[DispId(2158)] object o_MAHNSTUFE { set; }
		/// <summary>
		/// MANUELL(L,1,0) SQL: bit
		/// </summary>
		[DispId(1160)] bool m_MANUELL { get; set; }
		[DispId(1161)] bool x_MANUELL { get; set; }
		[DispId(2160)] object o_MANUELL { set; }
		/// <summary>
		/// MITTLOHN(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1162)] double m_MITTLOHN { get; set; }
		[DispId(1163)] double x_MITTLOHN { get; set; }
		[DispId(2162)] object o_MITTLOHN { set; }
		/// <summary>
		/// MONDUMMY(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1164)] string m_MONDUMMY { get; set; }
		[DispId(1165)] string x_MONDUMMY { get; set; }
		[DispId(2164)] object o_MONDUMMY { set; }
		/// <summary>
		/// MWST(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1166)] double m_MWST { get; set; }
		[DispId(1167)] double x_MWST { get; set; }
		[DispId(2166)] object o_MWST { set; }
		/// <summary>
		/// MWSTSATZ(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1168)] double m_MWSTSATZ { get; set; }
		[DispId(1169)] double x_MWSTSATZ { get; set; }
		[DispId(2168)] object o_MWSTSATZ { set; }
		/// <summary>
		/// NAME2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1170)] string m_NAME2 { get; set; }
		[DispId(1171)] string x_NAME2 { get; set; }
		[DispId(2170)] object o_NAME2 { set; }
		/// <summary>
		/// NEAUSCHLAG(L,1,0) SQL: bit
		/// </summary>
		[DispId(1172)] bool m_NEAUSCHLAG { get; set; }
		[DispId(1173)] bool x_NEAUSCHLAG { get; set; }
		[DispId(2172)] object o_NEAUSCHLAG { set; }
		/// <summary>
		/// NERECHNEN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1174)] bool m_NERECHNEN { get; set; }
		[DispId(1175)] bool x_NERECHNEN { get; set; }
		[DispId(2174)] object o_NERECHNEN { set; }
		/// <summary>
		/// NETRENNEN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1176)] bool m_NETRENNEN { get; set; }
		[DispId(1177)] bool x_NETRENNEN { get; set; }
		[DispId(2176)] object o_NETRENNEN { set; }
		/// <summary>
		/// NETTO(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1178)] double m_NETTO { get; set; }
		[DispId(1179)] double x_NETTO { get; set; }
		[DispId(2178)] object o_NETTO { set; }
		/// <summary>
		/// NETTO1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1180)] double m_NETTO1 { get; set; }
		[DispId(1181)] double x_NETTO1 { get; set; }
		[DispId(2180)] object o_NETTO1 { set; }
		/// <summary>
		/// NETTO2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1182)] double m_NETTO2 { get; set; }
		[DispId(1183)] double x_NETTO2 { get; set; }
		[DispId(2182)] object o_NETTO2 { set; }
		/// <summary>
		/// NRKREIS(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1184)] string m_NRKREIS { get; set; }
		[DispId(1185)] string x_NRKREIS { get; set; }
		[DispId(2184)] object o_NRKREIS { set; }
		/// <summary>
		/// NUMRECS(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1186)] string m_NUMRECS { get; set; }
		[DispId(1187)] string x_NUMRECS { get; set; }
		[DispId(2186)] object o_NUMRECS { set; }
		/// <summary>
		/// OZMASKE(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1188)] string m_OZMASKE { get; set; }
		[DispId(1189)] string x_OZMASKE { get; set; }
		[DispId(2188)] object o_OZMASKE { set; }
		/// <summary>
		/// RES4NG2(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1190)] string m_RES4NG2 { get; set; }
		[DispId(1191)] string x_RES4NG2 { get; set; }
		[DispId(2190)] object o_RES4NG2 { set; }
		/// <summary>
		/// SICHBEHALT(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1192)] string m_SICHBEHALT { get; set; }
		[DispId(1193)] string x_SICHBEHALT { get; set; }
		[DispId(2192)] object o_SICHBEHALT { set; }
		/// <summary>
		/// BEZAHLT(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1194)] double m_BEZAHLT { get; set; }
		[DispId(1195)] double x_BEZAHLT { get; set; }
		[DispId(2194)] object o_BEZAHLT { set; }
		/// <summary>
		/// SKONTOSATZ(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1196)] double m_SKONTOSATZ { get; set; }
		[DispId(1197)] double x_SKONTOSATZ { get; set; }
		[DispId(2196)] object o_SKONTOSATZ { set; }
		/// <summary>
		/// ZAHLDATUM(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1198)] string m_ZAHLDATUM { get; set; }
		[DispId(1199)] string x_ZAHLDATUM { get; set; }
		[DispId(2198)] object o_ZAHLDATUM { set; }
		/// <summary>
		/// SKONTOTAGE(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1200)] int m_SKONTOTAGE { get; set; }
		[DispId(1201)] int x_SKONTOTAGE { get; set; }
		[DispId(2200)] object o_SKONTOTAGE { set; }
		/// <summary>
		/// STRASSE(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1202)] string m_STRASSE { get; set; }
		[DispId(1203)] string x_STRASSE { get; set; }
		[DispId(2202)] object o_STRASSE { set; }
		/// <summary>
		/// SUBMISSION(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1204)] string m_SUBMISSION { get; set; }
		[DispId(1205)] string x_SUBMISSION { get; set; }
		[DispId(2204)] object o_SUBMISSION { set; }
		/// <summary>
		/// SUMMEEKFR(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1206)] double m_SUMMEEKFR { get; set; }
		[DispId(1207)] double x_SUMMEEKFR { get; set; }
		[DispId(2206)] object o_SUMMEEKFR { set; }
		/// <summary>
		/// SUMMEEKM(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1208)] double m_SUMMEEKM { get; set; }
		[DispId(1209)] double x_SUMMEEKM { get; set; }
		[DispId(2208)] object o_SUMMEEKM { set; }
		/// <summary>
		/// SUMMEFREMD(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1210)] double m_SUMMEFREMD { get; set; }
		[DispId(1211)] double x_SUMMEFREMD { get; set; }
		[DispId(2210)] object o_SUMMEFREMD { set; }
		/// <summary>
		/// SUMMELOHN(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1212)] double m_SUMMELOHN { get; set; }
		[DispId(1213)] double x_SUMMELOHN { get; set; }
		[DispId(2212)] object o_SUMMELOHN { set; }
		/// <summary>
		/// SUMMEMAT(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1214)] double m_SUMMEMAT { get; set; }
		[DispId(1215)] double x_SUMMEMAT { get; set; }
		[DispId(2214)] object o_SUMMEMAT { set; }
		/// <summary>
		/// SUMMEZEIT(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1216)] double m_SUMMEZEIT { get; set; }
		[DispId(1217)] double x_SUMMEZEIT { get; set; }
		[DispId(2216)] object o_SUMMEZEIT { set; }
		/// <summary>
		/// TAGDUMMY(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1218)] string m_TAGDUMMY { get; set; }
		[DispId(1219)] string x_TAGDUMMY { get; set; }
		[DispId(2218)] object o_TAGDUMMY { set; }
		/// <summary>
		/// TITEL(L,1,0) SQL: bit
		/// </summary>
		[DispId(1220)] bool m_TITEL { get; set; }
		[DispId(1221)] bool x_TITEL { get; set; }
		[DispId(2220)] object o_TITEL { set; }
		/// <summary>
		/// TITELZUS(L,1,0) SQL: bit
		/// </summary>
		[DispId(1222)] bool m_TITELZUS { get; set; }
		[DispId(1223)] bool x_TITELZUS { get; set; }
		[DispId(2222)] object o_TITELZUS { set; }
		/// <summary>
		/// UEBERTRAG(L,1,0) SQL: bit
		/// </summary>
		[DispId(1224)] bool m_UEBERTRAG { get; set; }
		[DispId(1225)] bool x_UEBERTRAG { get; set; }
		[DispId(2224)] object o_UEBERTRAG { set; }
		/// <summary>
		/// UNSERZEI(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1226)] string m_UNSERZEI { get; set; }
		[DispId(1227)] string x_UNSERZEI { get; set; }
		[DispId(2226)] object o_UNSERZEI { set; }
		/// <summary>
		/// UST1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1228)] double m_UST1 { get; set; }
		[DispId(1229)] double x_UST1 { get; set; }
		[DispId(2228)] object o_UST1 { set; }
		/// <summary>
		/// UST2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1230)] double m_UST2 { get; set; }
		[DispId(1231)] double x_UST2 { get; set; }
		[DispId(2230)] object o_UST2 { set; }
		/// <summary>
		/// USTVH2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1232)] double m_USTVH2 { get; set; }
		[DispId(1233)] double x_USTVH2 { get; set; }
		[DispId(2232)] object o_USTVH2 { set; }
		/// <summary>
		/// VERBUCHT(L,1,0) SQL: bit
		/// </summary>
		[DispId(1234)] bool m_VERBUCHT { get; set; }
		[DispId(1235)] bool x_VERBUCHT { get; set; }
		[DispId(2234)] object o_VERBUCHT { set; }
		/// <summary>
		/// VERBUCHTDM(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1236)] double m_VERBUCHTDM { get; set; }
		[DispId(1237)] double x_VERBUCHTDM { get; set; }
		[DispId(2236)] object o_VERBUCHTDM { set; }
		/// <summary>
		/// VERSION(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1238)] int m_VERSION { get; set; }
		[DispId(1239)] int x_VERSION { get; set; }
		[DispId(2238)] object o_VERSION { set; }
		/// <summary>
		/// VORNAME(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1240)] string m_VORNAME { get; set; }
		[DispId(1241)] string x_VORNAME { get; set; }
		[DispId(2240)] object o_VORNAME { set; }
		/// <summary>
		/// WAEHRUNG(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1242)] string m_WAEHRUNG { get; set; }
		[DispId(1243)] string x_WAEHRUNG { get; set; }
		[DispId(2242)] object o_WAEHRUNG { set; }
		/// <summary>
		/// ZUHAENDEN(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1244)] string m_ZUHAENDEN { get; set; }
		[DispId(1245)] string x_ZUHAENDEN { get; set; }
		[DispId(2244)] object o_ZUHAENDEN { set; }
		/// <summary>
		/// ZULETZTBEZ(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1246)] string m_ZULETZTBEZ { get; set; }
		[DispId(1247)] string x_ZULETZTBEZ { get; set; }
		[DispId(2246)] object o_ZULETZTBEZ { set; }
		/// <summary>
		/// ZUVERBUCH(L,1,0) SQL: bit
		/// </summary>
		[DispId(1248)] bool m_ZUVERBUCH { get; set; }
		[DispId(1249)] bool x_ZUVERBUCH { get; set; }
		[DispId(2248)] object o_ZUVERBUCH { set; }

		[DispId(10001)] IBelege CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelege : IBelege
	{
		protected IsaRecord m_rec;
		public CBelege(IsaRecord rec) { m_rec = rec; }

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

		#region IBelege Datenfelder

		public string m_PRJNR { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PRJNR { set { _SetI(1, value); } }
		public string x_PRJNR { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BELEGART { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BELEGART { set { _SetI(2, value); } }
		public string x_BELEGART { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BELEGNR { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BELEGNR { set { _SetI(3, value); } }
		public string x_BELEGNR { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_KDNR { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_KDNR { set { _SetI(4, value); } }
		public string x_KDNR { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_BETREFF1 { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_BETREFF1 { set { _SetI(5, value); } }
		public string x_BETREFF1 { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_JAHR { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_JAHR { set { _SetI(6, value); } }
		public string x_JAHR { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_MONAT { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_MONAT { set { _SetI(7, value); } }
		public string x_MONAT { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_TAG { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_TAG { set { _SetI(8, value); } }
		public string x_TAG { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_NAME1 { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_NAME1 { set { _SetI(9, value); } }
		public string x_NAME1 { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_PHASE { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_PHASE { set { _SetI(10, value); } }
		public string x_PHASE { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_ORT { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_ORT { set { _SetI(11, value); } }
		public string x_ORT { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_PLZ { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_PLZ { set { _SetI(12, value); } }
		public string x_PLZ { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_ANREDE { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_ANREDE { set { _SetI(13, value); } }
		public string x_ANREDE { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public int m_ANZBAUPHA { get { return (int)_GetI(14); } set { _SetI(14, value); } }
		public object o_ANZBAUPHA { set { _SetI(14, value); } }
		public int x_ANZBAUPHA { get { return (int)_xGetI(14); } set { _xSetI(14, value); } }

		public int m_ANZNACHTR { get { return (int)_GetI(15); } set { _SetI(15, value); } }
		public object o_ANZNACHTR { set { _SetI(15, value); } }
		public int x_ANZNACHTR { get { return (int)_xGetI(15); } set { _xSetI(15, value); } }

		public int m_ANZRAEUME { get { return (int)_GetI(16); } set { _SetI(16, value); } }
		public object o_ANZRAEUME { set { _SetI(16, value); } }
		public int x_ANZRAEUME { get { return (int)_xGetI(16); } set { _xSetI(16, value); } }

		public double m_AUFFREMD { get { return (double)_GetI(17); } set { _SetI(17, value); } }
		public object o_AUFFREMD { set { _SetI(17, value); } }
		public double x_AUFFREMD { get { return (double)_xGetI(17); } set { _xSetI(17, value); } }

		public double m_AUFLOHN { get { return (double)_GetI(18); } set { _SetI(18, value); } }
		public object o_AUFLOHN { set { _SetI(18, value); } }
		public double x_AUFLOHN { get { return (double)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_AUFMAT { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_AUFMAT { set { _SetI(19, value); } }
		public double x_AUFMAT { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_BAUBEGINN { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_BAUBEGINN { set { _SetI(20, value); } }
		public string x_BAUBEGINN { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_BAUFERTIG { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_BAUFERTIG { set { _SetI(21, value); } }
		public string x_BAUFERTIG { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public bool m_FERTIGJN { get { return (bool)_GetI(22); } set { _SetI(22, value); } }
		public object o_FERTIGJN { set { _SetI(22, value); } }
		public bool x_FERTIGJN { get { return (bool)_xGetI(22); } set { _xSetI(22, value); } }

		public int m_BAUPHAAKT { get { return (int)_GetI(23); } set { _SetI(23, value); } }
		public object o_BAUPHAAKT { set { _SetI(23, value); } }
		public int x_BAUPHAAKT { get { return (int)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_BELARTTEXT { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_BELARTTEXT { set { _SetI(24, value); } }
		public string x_BELARTTEXT { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public string m_BETREFF2 { get { return (string)_GetI(25); } set { _SetI(25, value); } }
		public object o_BETREFF2 { set { _SetI(25, value); } }
		public string x_BETREFF2 { get { return (string)_xGetI(25); } set { _xSetI(25, value); } }

		public string m_BETREFF3 { get { return (string)_GetI(26); } set { _SetI(26, value); } }
		public object o_BETREFF3 { set { _SetI(26, value); } }
		public string x_BETREFF3 { get { return (string)_xGetI(26); } set { _xSetI(26, value); } }

		public string m_BLNR { get { return (string)_GetI(27); } set { _SetI(27, value); } }
		public object o_BLNR { set { _SetI(27, value); } }
		public string x_BLNR { get { return (string)_xGetI(27); } set { _xSetI(27, value); } }

		public string m_BRANREDE { get { return (string)_GetI(28); } set { _SetI(28, value); } }
		public object o_BRANREDE { set { _SetI(28, value); } }
		public string x_BRANREDE { get { return (string)_xGetI(28); } set { _xSetI(28, value); } }

		public double m_BRUTTO { get { return (double)_GetI(29); } set { _SetI(29, value); } }
		public object o_BRUTTO { set { _SetI(29, value); } }
		public double x_BRUTTO { get { return (double)_xGetI(29); } set { _xSetI(29, value); } }

		public string m_DEBKONTO { get { return (string)_GetI(30); } set { _SetI(30, value); } }
		public object o_DEBKONTO { set { _SetI(30, value); } }
		public string x_DEBKONTO { get { return (string)_xGetI(30); } set { _xSetI(30, value); } }

		public bool m_DRKARTNR { get { return (bool)_GetI(31); } set { _SetI(31, value); } }
		public object o_DRKARTNR { set { _SetI(31, value); } }
		public bool x_DRKARTNR { get { return (bool)_xGetI(31); } set { _xSetI(31, value); } }

		public bool m_DRKAUFMASS { get { return (bool)_GetI(32); } set { _SetI(32, value); } }
		public object o_DRKAUFMASS { set { _SetI(32, value); } }
		public bool x_DRKAUFMASS { get { return (bool)_xGetI(32); } set { _xSetI(32, value); } }

		public bool m_DRKBANK { get { return (bool)_GetI(33); } set { _SetI(33, value); } }
		public object o_DRKBANK { set { _SetI(33, value); } }
		public bool x_DRKBANK { get { return (bool)_xGetI(33); } set { _xSetI(33, value); } }

		public bool m_DRKBRANRE { get { return (bool)_GetI(34); } set { _SetI(34, value); } }
		public object o_DRKBRANRE { set { _SetI(34, value); } }
		public bool x_DRKBRANRE { get { return (bool)_xGetI(34); } set { _xSetI(34, value); } }

		public bool m_DRKDMRAB { get { return (bool)_GetI(35); } set { _SetI(35, value); } }
		public object o_DRKDMRAB { set { _SetI(35, value); } }
		public bool x_DRKDMRAB { get { return (bool)_xGetI(35); } set { _xSetI(35, value); } }

		public bool m_DRKFFTITEL { get { return (bool)_GetI(36); } set { _SetI(36, value); } }
		public object o_DRKFFTITEL { set { _SetI(36, value); } }
		public bool x_DRKFFTITEL { get { return (bool)_xGetI(36); } set { _xSetI(36, value); } }

		public bool m_DRKINCMWST { get { return (bool)_GetI(37); } set { _SetI(37, value); } }
		public object o_DRKINCMWST { set { _SetI(37, value); } }
		public bool x_DRKINCMWST { get { return (bool)_xGetI(37); } set { _xSetI(37, value); } }

		public bool m_DRKLM { get { return (bool)_GetI(38); } set { _SetI(38, value); } }
		public object o_DRKLM { set { _SetI(38, value); } }
		public bool x_DRKLM { get { return (bool)_xGetI(38); } set { _xSetI(38, value); } }

		public bool m_DRKNACTEXT { get { return (bool)_GetI(39); } set { _SetI(39, value); } }
		public object o_DRKNACTEXT { set { _SetI(39, value); } }
		public bool x_DRKNACTEXT { get { return (bool)_xGetI(39); } set { _xSetI(39, value); } }

		public bool m_DRKNETTO { get { return (bool)_GetI(40); } set { _SetI(40, value); } }
		public object o_DRKNETTO { set { _SetI(40, value); } }
		public bool x_DRKNETTO { get { return (bool)_xGetI(40); } set { _xSetI(40, value); } }

		public bool m_DRKNULLWER { get { return (bool)_GetI(41); } set { _SetI(41, value); } }
		public object o_DRKNULLWER { set { _SetI(41, value); } }
		public bool x_DRKNULLWER { get { return (bool)_xGetI(41); } set { _xSetI(41, value); } }

		public bool m_DRKRABATT { get { return (bool)_GetI(42); } set { _SetI(42, value); } }
		public object o_DRKRABATT { set { _SetI(42, value); } }
		public bool x_DRKRABATT { get { return (bool)_xGetI(42); } set { _xSetI(42, value); } }

		public int m_DRKTEXT { get { return (int)_GetI(43); } set { _SetI(43, value); } }
		public object o_DRKTEXT { set { _SetI(43, value); } }
		public int x_DRKTEXT { get { return (int)_xGetI(43); } set { _xSetI(43, value); } }

		public bool m_DRKTITSUMM { get { return (bool)_GetI(44); } set { _SetI(44, value); } }
		public object o_DRKTITSUMM { set { _SetI(44, value); } }
		public bool x_DRKTITSUMM { get { return (bool)_xGetI(44); } set { _xSetI(44, value); } }

		public bool m_DRKUPOS { get { return (bool)_GetI(45); } set { _SetI(45, value); } }
		public object o_DRKUPOS { set { _SetI(45, value); } }
		public bool x_DRKUPOS { get { return (bool)_xGetI(45); } set { _xSetI(45, value); } }

		public bool m_DRKUPOSPR { get { return (bool)_GetI(46); } set { _SetI(46, value); } }
		public object o_DRKUPOSPR { set { _SetI(46, value); } }
		public bool x_DRKUPOSPR { get { return (bool)_xGetI(46); } set { _xSetI(46, value); } }

		public bool m_DRKVORTEXT { get { return (bool)_GetI(47); } set { _SetI(47, value); } }
		public object o_DRKVORTEXT { set { _SetI(47, value); } }
		public bool x_DRKVORTEXT { get { return (bool)_xGetI(47); } set { _xSetI(47, value); } }

		public bool m_DRKZUBEHOE { get { return (bool)_GetI(48); } set { _SetI(48, value); } }
		public object o_DRKZUBEHOE { set { _SetI(48, value); } }
		public bool x_DRKZUBEHOE { get { return (bool)_xGetI(48); } set { _xSetI(48, value); } }

		public bool m_EDARTNR { get { return (bool)_GetI(49); } set { _SetI(49, value); } }
		public object o_EDARTNR { set { _SetI(49, value); } }
		public bool x_EDARTNR { get { return (bool)_xGetI(49); } set { _xSetI(49, value); } }

		public bool m_EDFAKTOR { get { return (bool)_GetI(50); } set { _SetI(50, value); } }
		public object o_EDFAKTOR { set { _SetI(50, value); } }
		public bool x_EDFAKTOR { get { return (bool)_xGetI(50); } set { _xSetI(50, value); } }

		public bool m_EDLPOSNR { get { return (bool)_GetI(51); } set { _SetI(51, value); } }
		public object o_EDLPOSNR { set { _SetI(51, value); } }
		public bool x_EDLPOSNR { get { return (bool)_xGetI(51); } set { _xSetI(51, value); } }

		public bool m_EDMENGEN { get { return (bool)_GetI(52); } set { _SetI(52, value); } }
		public object o_EDMENGEN { set { _SetI(52, value); } }
		public bool x_EDMENGEN { get { return (bool)_xGetI(52); } set { _xSetI(52, value); } }

		public string m_EDocType { get { return (string)_GetI(53); } set { _SetI(53, value); } }
		public object o_EDocType { set { _SetI(53, value); } }
		public string x_EDocType { get { return (string)_xGetI(53); } set { _xSetI(53, value); } }

		public int m_EGRUFREMD { get { return (int)_GetI(54); } set { _SetI(54, value); } }
		public object o_EGRUFREMD { set { _SetI(54, value); } }
		public int x_EGRUFREMD { get { return (int)_xGetI(54); } set { _xSetI(54, value); } }

		public int m_EGRUGEMEIN { get { return (int)_GetI(55); } set { _SetI(55, value); } }
		public object o_EGRUGEMEIN { set { _SetI(55, value); } }
		public int x_EGRUGEMEIN { get { return (int)_xGetI(55); } set { _xSetI(55, value); } }

		public int m_EGRULOHN { get { return (int)_GetI(56); } set { _SetI(56, value); } }
		public object o_EGRULOHN { set { _SetI(56, value); } }
		public int x_EGRULOHN { get { return (int)_xGetI(56); } set { _xSetI(56, value); } }

		public string m_VORHABEN { get { return (string)_GetI(57); } set { _SetI(57, value); } }
		public object o_VORHABEN { set { _SetI(57, value); } }
		public string x_VORHABEN { get { return (string)_xGetI(57); } set { _xSetI(57, value); } }

		public int m_EGRUMAT { get { return (int)_GetI(58); } set { _SetI(58, value); } }
		public object o_EGRUMAT { set { _SetI(58, value); } }
		public int x_EGRUMAT { get { return (int)_xGetI(58); } set { _xSetI(58, value); } }

		public string m_EIGANSCH { get { return (string)_GetI(59); } set { _SetI(59, value); } }
		public object o_EIGANSCH { set { _SetI(59, value); } }
		public string x_EIGANSCH { get { return (string)_xGetI(59); } set { _xSetI(59, value); } }

		public bool m_EXACT { get { return (bool)_GetI(60); } set { _SetI(60, value); } }
		public object o_EXACT { set { _SetI(60, value); } }
		public bool x_EXACT { get { return (bool)_xGetI(60); } set { _xSetI(60, value); } }

		public int m_FAELLTAGE { get { return (int)_GetI(61); } set { _SetI(61, value); } }
		public object o_FAELLTAGE { set { _SetI(61, value); } }
		public int x_FAELLTAGE { get { return (int)_xGetI(61); } set { _xSetI(61, value); } }

		public bool m_FREMDPROJ { get { return (bool)_GetI(62); } set { _SetI(62, value); } }
		public object o_FREMDPROJ { set { _SetI(62, value); } }
		public bool x_FREMDPROJ { get { return (bool)_xGetI(62); } set { _xSetI(62, value); } }

		public bool m_GAEBJN { get { return (bool)_GetI(63); } set { _SetI(63, value); } }
		public object o_GAEBJN { set { _SetI(63, value); } }
		public bool x_GAEBJN { get { return (bool)_xGetI(63); } set { _xSetI(63, value); } }

		public string m_GAEBNAME { get { return (string)_GetI(64); } set { _SetI(64, value); } }
		public object o_GAEBNAME { set { _SetI(64, value); } }
		public string x_GAEBNAME { get { return (string)_xGetI(64); } set { _xSetI(64, value); } }

		public int m_GAEBPHASE { get { return (int)_GetI(65); } set { _SetI(65, value); } }
		public object o_GAEBPHASE { set { _SetI(65, value); } }
		public int x_GAEBPHASE { get { return (int)_xGetI(65); } set { _xSetI(65, value); } }

		public double m_GEMEINK { get { return (double)_GetI(66); } set { _SetI(66, value); } }
		public object o_GEMEINK { set { _SetI(66, value); } }
		public double x_GEMEINK { get { return (double)_xGetI(66); } set { _xSetI(66, value); } }

		public double m_GEMEINKVH { get { return (double)_GetI(67); } set { _SetI(67, value); } }
		public object o_GEMEINKVH { set { _SetI(67, value); } }
		public double x_GEMEINKVH { get { return (double)_xGetI(67); } set { _xSetI(67, value); } }

		public int m_JOURNAL { get { return (int)_GetI(68); } set { _SetI(68, value); } }
		public object o_JOURNAL { set { _SetI(68, value); } }
		public int x_JOURNAL { get { return (int)_xGetI(68); } set { _xSetI(68, value); } }

		public bool m_KGRPS { get { return (bool)_GetI(69); } set { _SetI(69, value); } }
		public object o_KGRPS { set { _SetI(69, value); } }
		public bool x_KGRPS { get { return (bool)_xGetI(69); } set { _xSetI(69, value); } }

		public string m_KST { get { return (string)_GetI(70); } set { _SetI(70, value); } }
		public object o_KST { set { _SetI(70, value); } }
		public string x_KST { get { return (string)_xGetI(70); } set { _xSetI(70, value); } }

		public string m_KTR { get { return (string)_GetI(71); } set { _SetI(71, value); } }
		public object o_KTR { set { _SetI(71, value); } }
		public string x_KTR { get { return (string)_xGetI(71); } set { _xSetI(71, value); } }

		public double m_KURSZUEURO { get { return (double)_GetI(72); } set { _SetI(72, value); } }
		public object o_KURSZUEURO { set { _SetI(72, value); } }
		public double x_KURSZUEURO { get { return (double)_xGetI(72); } set { _xSetI(72, value); } }

		public bool m_KZVK2 { get { return (bool)_GetI(73); } set { _SetI(73, value); } }
		public object o_KZVK2 { set { _SetI(73, value); } }
		public bool x_KZVK2 { get { return (bool)_xGetI(73); } set { _xSetI(73, value); } }

		public bool m_KZZUBEHOER { get { return (bool)_GetI(74); } set { _SetI(74, value); } }
		public object o_KZZUBEHOER { set { _SetI(74, value); } }
		public bool x_KZZUBEHOER { get { return (bool)_xGetI(74); } set { _xSetI(74, value); } }

		public string m_LAND { get { return (string)_GetI(75); } set { _SetI(75, value); } }
		public object o_LAND { set { _SetI(75, value); } }
		public string x_LAND { get { return (string)_xGetI(75); } set { _xSetI(75, value); } }

		public string m_LFDNR { get { return (string)_GetI(76); } set { _SetI(76, value); } }
		public object o_LFDNR { set { _SetI(76, value); } }
		public string x_LFDNR { get { return (string)_xGetI(76); } set { _xSetI(76, value); } }

		public bool m_LOHNANTEIL { get { return (bool)_GetI(77); } set { _SetI(77, value); } }
		public object o_LOHNANTEIL { set { _SetI(77, value); } }
		public bool x_LOHNANTEIL { get { return (bool)_xGetI(77); } set { _xSetI(77, value); } }

		public bool m_MAHNENJN { get { return (bool)_GetI(78); } set { _SetI(78, value); } }
		public object o_MAHNENJN { set { _SetI(78, value); } }
		public bool x_MAHNENJN { get { return (bool)_xGetI(78); } set { _xSetI(78, value); } }

		public int m_MAHNSTUFE { get { return (int)_GetI(79); } set { _SetI(79, value); } }
		public object o_MAHNSTUFE { set { _SetI(79, value); } }
		public int x_MAHNSTUFE { get { return (int)_xGetI(79); } set { _xSetI(79, value); } }

		public bool m_MANUELL { get { return (bool)_GetI(80); } set { _SetI(80, value); } }
		public object o_MANUELL { set { _SetI(80, value); } }
		public bool x_MANUELL { get { return (bool)_xGetI(80); } set { _xSetI(80, value); } }

		public double m_MITTLOHN { get { return (double)_GetI(81); } set { _SetI(81, value); } }
		public object o_MITTLOHN { set { _SetI(81, value); } }
		public double x_MITTLOHN { get { return (double)_xGetI(81); } set { _xSetI(81, value); } }

		public string m_MONDUMMY { get { return (string)_GetI(82); } set { _SetI(82, value); } }
		public object o_MONDUMMY { set { _SetI(82, value); } }
		public string x_MONDUMMY { get { return (string)_xGetI(82); } set { _xSetI(82, value); } }

		public double m_MWST { get { return (double)_GetI(83); } set { _SetI(83, value); } }
		public object o_MWST { set { _SetI(83, value); } }
		public double x_MWST { get { return (double)_xGetI(83); } set { _xSetI(83, value); } }

		public double m_MWSTSATZ { get { return (double)_GetI(84); } set { _SetI(84, value); } }
		public object o_MWSTSATZ { set { _SetI(84, value); } }
		public double x_MWSTSATZ { get { return (double)_xGetI(84); } set { _xSetI(84, value); } }

		public string m_NAME2 { get { return (string)_GetI(85); } set { _SetI(85, value); } }
		public object o_NAME2 { set { _SetI(85, value); } }
		public string x_NAME2 { get { return (string)_xGetI(85); } set { _xSetI(85, value); } }

		public bool m_NEAUSCHLAG { get { return (bool)_GetI(86); } set { _SetI(86, value); } }
		public object o_NEAUSCHLAG { set { _SetI(86, value); } }
		public bool x_NEAUSCHLAG { get { return (bool)_xGetI(86); } set { _xSetI(86, value); } }

		public bool m_NERECHNEN { get { return (bool)_GetI(87); } set { _SetI(87, value); } }
		public object o_NERECHNEN { set { _SetI(87, value); } }
		public bool x_NERECHNEN { get { return (bool)_xGetI(87); } set { _xSetI(87, value); } }

		public bool m_NETRENNEN { get { return (bool)_GetI(88); } set { _SetI(88, value); } }
		public object o_NETRENNEN { set { _SetI(88, value); } }
		public bool x_NETRENNEN { get { return (bool)_xGetI(88); } set { _xSetI(88, value); } }

		public double m_NETTO { get { return (double)_GetI(89); } set { _SetI(89, value); } }
		public object o_NETTO { set { _SetI(89, value); } }
		public double x_NETTO { get { return (double)_xGetI(89); } set { _xSetI(89, value); } }

		public double m_NETTO1 { get { return (double)_GetI(90); } set { _SetI(90, value); } }
		public object o_NETTO1 { set { _SetI(90, value); } }
		public double x_NETTO1 { get { return (double)_xGetI(90); } set { _xSetI(90, value); } }

		public double m_NETTO2 { get { return (double)_GetI(91); } set { _SetI(91, value); } }
		public object o_NETTO2 { set { _SetI(91, value); } }
		public double x_NETTO2 { get { return (double)_xGetI(91); } set { _xSetI(91, value); } }

		public string m_NRKREIS { get { return (string)_GetI(92); } set { _SetI(92, value); } }
		public object o_NRKREIS { set { _SetI(92, value); } }
		public string x_NRKREIS { get { return (string)_xGetI(92); } set { _xSetI(92, value); } }

		public string m_NUMRECS { get { return (string)_GetI(93); } set { _SetI(93, value); } }
		public object o_NUMRECS { set { _SetI(93, value); } }
		public string x_NUMRECS { get { return (string)_xGetI(93); } set { _xSetI(93, value); } }

		public string m_OZMASKE { get { return (string)_GetI(94); } set { _SetI(94, value); } }
		public object o_OZMASKE { set { _SetI(94, value); } }
		public string x_OZMASKE { get { return (string)_xGetI(94); } set { _xSetI(94, value); } }

		public string m_RES4NG2 { get { return (string)_GetI(95); } set { _SetI(95, value); } }
		public object o_RES4NG2 { set { _SetI(95, value); } }
		public string x_RES4NG2 { get { return (string)_xGetI(95); } set { _xSetI(95, value); } }

		public string m_SICHBEHALT { get { return (string)_GetI(96); } set { _SetI(96, value); } }
		public object o_SICHBEHALT { set { _SetI(96, value); } }
		public string x_SICHBEHALT { get { return (string)_xGetI(96); } set { _xSetI(96, value); } }

		public double m_BEZAHLT { get { return (double)_GetI(97); } set { _SetI(97, value); } }
		public object o_BEZAHLT { set { _SetI(97, value); } }
		public double x_BEZAHLT { get { return (double)_xGetI(97); } set { _xSetI(97, value); } }

		public double m_SKONTOSATZ { get { return (double)_GetI(98); } set { _SetI(98, value); } }
		public object o_SKONTOSATZ { set { _SetI(98, value); } }
		public double x_SKONTOSATZ { get { return (double)_xGetI(98); } set { _xSetI(98, value); } }

		public string m_ZAHLDATUM { get { return (string)_GetI(99); } set { _SetI(99, value); } }
		public object o_ZAHLDATUM { set { _SetI(99, value); } }
		public string x_ZAHLDATUM { get { return (string)_xGetI(99); } set { _xSetI(99, value); } }

		public int m_SKONTOTAGE { get { return (int)_GetI(100); } set { _SetI(100, value); } }
		public object o_SKONTOTAGE { set { _SetI(100, value); } }
		public int x_SKONTOTAGE { get { return (int)_xGetI(100); } set { _xSetI(100, value); } }

		public string m_STRASSE { get { return (string)_GetI(101); } set { _SetI(101, value); } }
		public object o_STRASSE { set { _SetI(101, value); } }
		public string x_STRASSE { get { return (string)_xGetI(101); } set { _xSetI(101, value); } }

		public string m_SUBMISSION { get { return (string)_GetI(102); } set { _SetI(102, value); } }
		public object o_SUBMISSION { set { _SetI(102, value); } }
		public string x_SUBMISSION { get { return (string)_xGetI(102); } set { _xSetI(102, value); } }

		public double m_SUMMEEKFR { get { return (double)_GetI(103); } set { _SetI(103, value); } }
		public object o_SUMMEEKFR { set { _SetI(103, value); } }
		public double x_SUMMEEKFR { get { return (double)_xGetI(103); } set { _xSetI(103, value); } }

		public double m_SUMMEEKM { get { return (double)_GetI(104); } set { _SetI(104, value); } }
		public object o_SUMMEEKM { set { _SetI(104, value); } }
		public double x_SUMMEEKM { get { return (double)_xGetI(104); } set { _xSetI(104, value); } }

		public double m_SUMMEFREMD { get { return (double)_GetI(105); } set { _SetI(105, value); } }
		public object o_SUMMEFREMD { set { _SetI(105, value); } }
		public double x_SUMMEFREMD { get { return (double)_xGetI(105); } set { _xSetI(105, value); } }

		public double m_SUMMELOHN { get { return (double)_GetI(106); } set { _SetI(106, value); } }
		public object o_SUMMELOHN { set { _SetI(106, value); } }
		public double x_SUMMELOHN { get { return (double)_xGetI(106); } set { _xSetI(106, value); } }

		public double m_SUMMEMAT { get { return (double)_GetI(107); } set { _SetI(107, value); } }
		public object o_SUMMEMAT { set { _SetI(107, value); } }
		public double x_SUMMEMAT { get { return (double)_xGetI(107); } set { _xSetI(107, value); } }

		public double m_SUMMEZEIT { get { return (double)_GetI(108); } set { _SetI(108, value); } }
		public object o_SUMMEZEIT { set { _SetI(108, value); } }
		public double x_SUMMEZEIT { get { return (double)_xGetI(108); } set { _xSetI(108, value); } }

		public string m_TAGDUMMY { get { return (string)_GetI(109); } set { _SetI(109, value); } }
		public object o_TAGDUMMY { set { _SetI(109, value); } }
		public string x_TAGDUMMY { get { return (string)_xGetI(109); } set { _xSetI(109, value); } }

		public bool m_TITEL { get { return (bool)_GetI(110); } set { _SetI(110, value); } }
		public object o_TITEL { set { _SetI(110, value); } }
		public bool x_TITEL { get { return (bool)_xGetI(110); } set { _xSetI(110, value); } }

		public bool m_TITELZUS { get { return (bool)_GetI(111); } set { _SetI(111, value); } }
		public object o_TITELZUS { set { _SetI(111, value); } }
		public bool x_TITELZUS { get { return (bool)_xGetI(111); } set { _xSetI(111, value); } }

		public bool m_UEBERTRAG { get { return (bool)_GetI(112); } set { _SetI(112, value); } }
		public object o_UEBERTRAG { set { _SetI(112, value); } }
		public bool x_UEBERTRAG { get { return (bool)_xGetI(112); } set { _xSetI(112, value); } }

		public string m_UNSERZEI { get { return (string)_GetI(113); } set { _SetI(113, value); } }
		public object o_UNSERZEI { set { _SetI(113, value); } }
		public string x_UNSERZEI { get { return (string)_xGetI(113); } set { _xSetI(113, value); } }

		public double m_UST1 { get { return (double)_GetI(114); } set { _SetI(114, value); } }
		public object o_UST1 { set { _SetI(114, value); } }
		public double x_UST1 { get { return (double)_xGetI(114); } set { _xSetI(114, value); } }

		public double m_UST2 { get { return (double)_GetI(115); } set { _SetI(115, value); } }
		public object o_UST2 { set { _SetI(115, value); } }
		public double x_UST2 { get { return (double)_xGetI(115); } set { _xSetI(115, value); } }

		public double m_USTVH2 { get { return (double)_GetI(116); } set { _SetI(116, value); } }
		public object o_USTVH2 { set { _SetI(116, value); } }
		public double x_USTVH2 { get { return (double)_xGetI(116); } set { _xSetI(116, value); } }

		public bool m_VERBUCHT { get { return (bool)_GetI(117); } set { _SetI(117, value); } }
		public object o_VERBUCHT { set { _SetI(117, value); } }
		public bool x_VERBUCHT { get { return (bool)_xGetI(117); } set { _xSetI(117, value); } }

		public double m_VERBUCHTDM { get { return (double)_GetI(118); } set { _SetI(118, value); } }
		public object o_VERBUCHTDM { set { _SetI(118, value); } }
		public double x_VERBUCHTDM { get { return (double)_xGetI(118); } set { _xSetI(118, value); } }

		public int m_VERSION { get { return (int)_GetI(119); } set { _SetI(119, value); } }
		public object o_VERSION { set { _SetI(119, value); } }
		public int x_VERSION { get { return (int)_xGetI(119); } set { _xSetI(119, value); } }

		public string m_VORNAME { get { return (string)_GetI(120); } set { _SetI(120, value); } }
		public object o_VORNAME { set { _SetI(120, value); } }
		public string x_VORNAME { get { return (string)_xGetI(120); } set { _xSetI(120, value); } }

		public string m_WAEHRUNG { get { return (string)_GetI(121); } set { _SetI(121, value); } }
		public object o_WAEHRUNG { set { _SetI(121, value); } }
		public string x_WAEHRUNG { get { return (string)_xGetI(121); } set { _xSetI(121, value); } }

		public string m_ZUHAENDEN { get { return (string)_GetI(122); } set { _SetI(122, value); } }
		public object o_ZUHAENDEN { set { _SetI(122, value); } }
		public string x_ZUHAENDEN { get { return (string)_xGetI(122); } set { _xSetI(122, value); } }

		public string m_ZULETZTBEZ { get { return (string)_GetI(123); } set { _SetI(123, value); } }
		public object o_ZULETZTBEZ { set { _SetI(123, value); } }
		public string x_ZULETZTBEZ { get { return (string)_xGetI(123); } set { _xSetI(123, value); } }

		public bool m_ZUVERBUCH { get { return (bool)_GetI(124); } set { _SetI(124, value); } }
		public object o_ZUVERBUCH { set { _SetI(124, value); } }
		public bool x_ZUVERBUCH { get { return (bool)_xGetI(124); } set { _xSetI(124, value); } }
		#endregion

		#region IBelege Funktionen
		public IBelege CreateNewInstance() { return new CBelege(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelege_Csv : SqlCsvResult
	{
		public CBelege_Csv() : base() { Attach("RecId;PRJNR;BELEGART;BELEGNR;KDNR;BETREFF1;JAHR;MONAT;TAG;NAME1;PHASE;ORT;PLZ;ANREDE;ANZBAUPHA;ANZNACHTR;ANZRAEUME;AUFFREMD;AUFLOHN;AUFMAT;BAUBEGINN;BAUFERTIG;FERTIGJN;BAUPHAAKT;BELARTTEXT;BETREFF2;BETREFF3;BLNR;BRANREDE;BRUTTO;DEBKONTO;DRKARTNR;DRKAUFMASS;DRKBANK;DRKBRANRE;DRKDMRAB;DRKFFTITEL;DRKINCMWST;DRKLM;DRKNACTEXT;DRKNETTO;DRKNULLWER;DRKRABATT;DRKTEXT;DRKTITSUMM;DRKUPOS;DRKUPOSPR;DRKVORTEXT;DRKZUBEHOE;EDARTNR;EDFAKTOR;EDLPOSNR;EDMENGEN;EDocType;EGRUFREMD;EGRUGEMEIN;EGRULOHN;VORHABEN;EGRUMAT;EIGANSCH;EXACT;FAELLTAGE;FREMDPROJ;GAEBJN;GAEBNAME;GAEBPHASE;GEMEINK;GEMEINKVH;JOURNAL;KGRPS;KST;KTR;KURSZUEURO;KZVK2;KZZUBEHOER;LAND;LFDNR;LOHNANTEIL;MAHNENJN;MAHNSTUFE;MANUELL;MITTLOHN;MONDUMMY;MWST;MWSTSATZ;NAME2;NEAUSCHLAG;NERECHNEN;NETRENNEN;NETTO;NETTO1;NETTO2;NRKREIS;NUMRECS;OZMASKE;RES4NG2;SICHBEHALT;BEZAHLT;SKONTOSATZ;ZAHLDATUM;SKONTOTAGE;STRASSE;SUBMISSION;SUMMEEKFR;SUMMEEKM;SUMMEFREMD;SUMMELOHN;SUMMEMAT;SUMMEZEIT;TAGDUMMY;TITEL;TITELZUS;UEBERTRAG;UNSERZEI;UST1;UST2;USTVH2;VERBUCHT;VERBUCHTDM;VERSION;VORNAME;WAEHRUNG;ZUHAENDEN;ZULETZTBEZ;ZUVERBUCH"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PRJNR { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PRJNR { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BELEGART { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BELEGART { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BELEGNR { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BELEGNR { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_KDNR { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_KDNR { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_BETREFF1 { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_BETREFF1 { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_JAHR { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_JAHR { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_MONAT { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_MONAT { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_TAG { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_TAG { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_NAME1 { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_NAME1 { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_PHASE { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_PHASE { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_ORT { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_ORT { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_PLZ { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_PLZ { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_ANREDE { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_ANREDE { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public int m_ANZBAUPHA { get { return craftsMgtTools.StringToInt(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.ObjectToString(value)); } }
		public string core_ANZBAUPHA { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public int m_ANZNACHTR { get { return craftsMgtTools.StringToInt(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.ObjectToString(value)); } }
		public string core_ANZNACHTR { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public int m_ANZRAEUME { get { return craftsMgtTools.StringToInt(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.ObjectToString(value)); } }
		public string core_ANZRAEUME { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public double m_AUFFREMD { get { return craftsMgtTools.StringToDouble(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AUFFREMD { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public double m_AUFLOHN { get { return craftsMgtTools.StringToDouble(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AUFLOHN { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_AUFMAT { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AUFMAT { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_BAUBEGINN { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_BAUBEGINN { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_BAUFERTIG { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_BAUFERTIG { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public bool m_FERTIGJN { get { return craftsMgtTools.StringToBool(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.ObjectToString(value)); } }
		public string core_FERTIGJN { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public int m_BAUPHAAKT { get { return craftsMgtTools.StringToInt(getFieldValue(23)); } set { setFieldValue(23, craftsMgtTools.ObjectToString(value)); } }
		public string core_BAUPHAAKT { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_BELARTTEXT { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_BELARTTEXT { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public string m_BETREFF2 { get { return (getFieldValue(25)); } set { setFieldValue(25, (value)); } }
		public string core_BETREFF2 { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public string m_BETREFF3 { get { return (getFieldValue(26)); } set { setFieldValue(26, (value)); } }
		public string core_BETREFF3 { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public string m_BLNR { get { return (getFieldValue(27)); } set { setFieldValue(27, (value)); } }
		public string core_BLNR { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public string m_BRANREDE { get { return (getFieldValue(28)); } set { setFieldValue(28, (value)); } }
		public string core_BRANREDE { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public double m_BRUTTO { get { return craftsMgtTools.StringToDouble(getFieldValue(29)); } set { setFieldValue(29, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_BRUTTO { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public string m_DEBKONTO { get { return (getFieldValue(30)); } set { setFieldValue(30, (value)); } }
		public string core_DEBKONTO { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public bool m_DRKARTNR { get { return craftsMgtTools.StringToBool(getFieldValue(31)); } set { setFieldValue(31, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKARTNR { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public bool m_DRKAUFMASS { get { return craftsMgtTools.StringToBool(getFieldValue(32)); } set { setFieldValue(32, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKAUFMASS { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public bool m_DRKBANK { get { return craftsMgtTools.StringToBool(getFieldValue(33)); } set { setFieldValue(33, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKBANK { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

		public bool m_DRKBRANRE { get { return craftsMgtTools.StringToBool(getFieldValue(34)); } set { setFieldValue(34, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKBRANRE { get { return getFieldValue(34); } set { setFieldValue(34, value); } }

		public bool m_DRKDMRAB { get { return craftsMgtTools.StringToBool(getFieldValue(35)); } set { setFieldValue(35, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKDMRAB { get { return getFieldValue(35); } set { setFieldValue(35, value); } }

		public bool m_DRKFFTITEL { get { return craftsMgtTools.StringToBool(getFieldValue(36)); } set { setFieldValue(36, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKFFTITEL { get { return getFieldValue(36); } set { setFieldValue(36, value); } }

		public bool m_DRKINCMWST { get { return craftsMgtTools.StringToBool(getFieldValue(37)); } set { setFieldValue(37, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKINCMWST { get { return getFieldValue(37); } set { setFieldValue(37, value); } }

		public bool m_DRKLM { get { return craftsMgtTools.StringToBool(getFieldValue(38)); } set { setFieldValue(38, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKLM { get { return getFieldValue(38); } set { setFieldValue(38, value); } }

		public bool m_DRKNACTEXT { get { return craftsMgtTools.StringToBool(getFieldValue(39)); } set { setFieldValue(39, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKNACTEXT { get { return getFieldValue(39); } set { setFieldValue(39, value); } }

		public bool m_DRKNETTO { get { return craftsMgtTools.StringToBool(getFieldValue(40)); } set { setFieldValue(40, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKNETTO { get { return getFieldValue(40); } set { setFieldValue(40, value); } }

		public bool m_DRKNULLWER { get { return craftsMgtTools.StringToBool(getFieldValue(41)); } set { setFieldValue(41, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKNULLWER { get { return getFieldValue(41); } set { setFieldValue(41, value); } }

		public bool m_DRKRABATT { get { return craftsMgtTools.StringToBool(getFieldValue(42)); } set { setFieldValue(42, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKRABATT { get { return getFieldValue(42); } set { setFieldValue(42, value); } }

		public int m_DRKTEXT { get { return craftsMgtTools.StringToInt(getFieldValue(43)); } set { setFieldValue(43, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKTEXT { get { return getFieldValue(43); } set { setFieldValue(43, value); } }

		public bool m_DRKTITSUMM { get { return craftsMgtTools.StringToBool(getFieldValue(44)); } set { setFieldValue(44, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKTITSUMM { get { return getFieldValue(44); } set { setFieldValue(44, value); } }

		public bool m_DRKUPOS { get { return craftsMgtTools.StringToBool(getFieldValue(45)); } set { setFieldValue(45, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKUPOS { get { return getFieldValue(45); } set { setFieldValue(45, value); } }

		public bool m_DRKUPOSPR { get { return craftsMgtTools.StringToBool(getFieldValue(46)); } set { setFieldValue(46, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKUPOSPR { get { return getFieldValue(46); } set { setFieldValue(46, value); } }

		public bool m_DRKVORTEXT { get { return craftsMgtTools.StringToBool(getFieldValue(47)); } set { setFieldValue(47, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKVORTEXT { get { return getFieldValue(47); } set { setFieldValue(47, value); } }

		public bool m_DRKZUBEHOE { get { return craftsMgtTools.StringToBool(getFieldValue(48)); } set { setFieldValue(48, craftsMgtTools.ObjectToString(value)); } }
		public string core_DRKZUBEHOE { get { return getFieldValue(48); } set { setFieldValue(48, value); } }

		public bool m_EDARTNR { get { return craftsMgtTools.StringToBool(getFieldValue(49)); } set { setFieldValue(49, craftsMgtTools.ObjectToString(value)); } }
		public string core_EDARTNR { get { return getFieldValue(49); } set { setFieldValue(49, value); } }

		public bool m_EDFAKTOR { get { return craftsMgtTools.StringToBool(getFieldValue(50)); } set { setFieldValue(50, craftsMgtTools.ObjectToString(value)); } }
		public string core_EDFAKTOR { get { return getFieldValue(50); } set { setFieldValue(50, value); } }

		public bool m_EDLPOSNR { get { return craftsMgtTools.StringToBool(getFieldValue(51)); } set { setFieldValue(51, craftsMgtTools.ObjectToString(value)); } }
		public string core_EDLPOSNR { get { return getFieldValue(51); } set { setFieldValue(51, value); } }

		public bool m_EDMENGEN { get { return craftsMgtTools.StringToBool(getFieldValue(52)); } set { setFieldValue(52, craftsMgtTools.ObjectToString(value)); } }
		public string core_EDMENGEN { get { return getFieldValue(52); } set { setFieldValue(52, value); } }

		public string m_EDocType { get { return (getFieldValue(53)); } set { setFieldValue(53, (value)); } }
		public string core_EDocType { get { return getFieldValue(53); } set { setFieldValue(53, value); } }

		public int m_EGRUFREMD { get { return craftsMgtTools.StringToInt(getFieldValue(54)); } set { setFieldValue(54, craftsMgtTools.ObjectToString(value)); } }
		public string core_EGRUFREMD { get { return getFieldValue(54); } set { setFieldValue(54, value); } }

		public int m_EGRUGEMEIN { get { return craftsMgtTools.StringToInt(getFieldValue(55)); } set { setFieldValue(55, craftsMgtTools.ObjectToString(value)); } }
		public string core_EGRUGEMEIN { get { return getFieldValue(55); } set { setFieldValue(55, value); } }

		public int m_EGRULOHN { get { return craftsMgtTools.StringToInt(getFieldValue(56)); } set { setFieldValue(56, craftsMgtTools.ObjectToString(value)); } }
		public string core_EGRULOHN { get { return getFieldValue(56); } set { setFieldValue(56, value); } }

		public string m_VORHABEN { get { return (getFieldValue(57)); } set { setFieldValue(57, (value)); } }
		public string core_VORHABEN { get { return getFieldValue(57); } set { setFieldValue(57, value); } }

		public int m_EGRUMAT { get { return craftsMgtTools.StringToInt(getFieldValue(58)); } set { setFieldValue(58, craftsMgtTools.ObjectToString(value)); } }
		public string core_EGRUMAT { get { return getFieldValue(58); } set { setFieldValue(58, value); } }

		public string m_EIGANSCH { get { return (getFieldValue(59)); } set { setFieldValue(59, (value)); } }
		public string core_EIGANSCH { get { return getFieldValue(59); } set { setFieldValue(59, value); } }

		public bool m_EXACT { get { return craftsMgtTools.StringToBool(getFieldValue(60)); } set { setFieldValue(60, craftsMgtTools.ObjectToString(value)); } }
		public string core_EXACT { get { return getFieldValue(60); } set { setFieldValue(60, value); } }

		public int m_FAELLTAGE { get { return craftsMgtTools.StringToInt(getFieldValue(61)); } set { setFieldValue(61, craftsMgtTools.ObjectToString(value)); } }
		public string core_FAELLTAGE { get { return getFieldValue(61); } set { setFieldValue(61, value); } }

		public bool m_FREMDPROJ { get { return craftsMgtTools.StringToBool(getFieldValue(62)); } set { setFieldValue(62, craftsMgtTools.ObjectToString(value)); } }
		public string core_FREMDPROJ { get { return getFieldValue(62); } set { setFieldValue(62, value); } }

		public bool m_GAEBJN { get { return craftsMgtTools.StringToBool(getFieldValue(63)); } set { setFieldValue(63, craftsMgtTools.ObjectToString(value)); } }
		public string core_GAEBJN { get { return getFieldValue(63); } set { setFieldValue(63, value); } }

		public string m_GAEBNAME { get { return (getFieldValue(64)); } set { setFieldValue(64, (value)); } }
		public string core_GAEBNAME { get { return getFieldValue(64); } set { setFieldValue(64, value); } }

		public int m_GAEBPHASE { get { return craftsMgtTools.StringToInt(getFieldValue(65)); } set { setFieldValue(65, craftsMgtTools.ObjectToString(value)); } }
		public string core_GAEBPHASE { get { return getFieldValue(65); } set { setFieldValue(65, value); } }

		public double m_GEMEINK { get { return craftsMgtTools.StringToDouble(getFieldValue(66)); } set { setFieldValue(66, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_GEMEINK { get { return getFieldValue(66); } set { setFieldValue(66, value); } }

		public double m_GEMEINKVH { get { return craftsMgtTools.StringToDouble(getFieldValue(67)); } set { setFieldValue(67, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_GEMEINKVH { get { return getFieldValue(67); } set { setFieldValue(67, value); } }

		public int m_JOURNAL { get { return craftsMgtTools.StringToInt(getFieldValue(68)); } set { setFieldValue(68, craftsMgtTools.ObjectToString(value)); } }
		public string core_JOURNAL { get { return getFieldValue(68); } set { setFieldValue(68, value); } }

		public bool m_KGRPS { get { return craftsMgtTools.StringToBool(getFieldValue(69)); } set { setFieldValue(69, craftsMgtTools.ObjectToString(value)); } }
		public string core_KGRPS { get { return getFieldValue(69); } set { setFieldValue(69, value); } }

		public string m_KST { get { return (getFieldValue(70)); } set { setFieldValue(70, (value)); } }
		public string core_KST { get { return getFieldValue(70); } set { setFieldValue(70, value); } }

		public string m_KTR { get { return (getFieldValue(71)); } set { setFieldValue(71, (value)); } }
		public string core_KTR { get { return getFieldValue(71); } set { setFieldValue(71, value); } }

		public double m_KURSZUEURO { get { return craftsMgtTools.StringToDouble(getFieldValue(72)); } set { setFieldValue(72, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_KURSZUEURO { get { return getFieldValue(72); } set { setFieldValue(72, value); } }

		public bool m_KZVK2 { get { return craftsMgtTools.StringToBool(getFieldValue(73)); } set { setFieldValue(73, craftsMgtTools.ObjectToString(value)); } }
		public string core_KZVK2 { get { return getFieldValue(73); } set { setFieldValue(73, value); } }

		public bool m_KZZUBEHOER { get { return craftsMgtTools.StringToBool(getFieldValue(74)); } set { setFieldValue(74, craftsMgtTools.ObjectToString(value)); } }
		public string core_KZZUBEHOER { get { return getFieldValue(74); } set { setFieldValue(74, value); } }

		public string m_LAND { get { return (getFieldValue(75)); } set { setFieldValue(75, (value)); } }
		public string core_LAND { get { return getFieldValue(75); } set { setFieldValue(75, value); } }

		public string m_LFDNR { get { return (getFieldValue(76)); } set { setFieldValue(76, (value)); } }
		public string core_LFDNR { get { return getFieldValue(76); } set { setFieldValue(76, value); } }

		public bool m_LOHNANTEIL { get { return craftsMgtTools.StringToBool(getFieldValue(77)); } set { setFieldValue(77, craftsMgtTools.ObjectToString(value)); } }
		public string core_LOHNANTEIL { get { return getFieldValue(77); } set { setFieldValue(77, value); } }

		public bool m_MAHNENJN { get { return craftsMgtTools.StringToBool(getFieldValue(78)); } set { setFieldValue(78, craftsMgtTools.ObjectToString(value)); } }
		public string core_MAHNENJN { get { return getFieldValue(78); } set { setFieldValue(78, value); } }

		public int m_MAHNSTUFE { get { return craftsMgtTools.StringToInt(getFieldValue(79)); } set { setFieldValue(79, craftsMgtTools.ObjectToString(value)); } }
		public string core_MAHNSTUFE { get { return getFieldValue(79); } set { setFieldValue(79, value); } }

		public bool m_MANUELL { get { return craftsMgtTools.StringToBool(getFieldValue(80)); } set { setFieldValue(80, craftsMgtTools.ObjectToString(value)); } }
		public string core_MANUELL { get { return getFieldValue(80); } set { setFieldValue(80, value); } }

		public double m_MITTLOHN { get { return craftsMgtTools.StringToDouble(getFieldValue(81)); } set { setFieldValue(81, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MITTLOHN { get { return getFieldValue(81); } set { setFieldValue(81, value); } }

		public string m_MONDUMMY { get { return (getFieldValue(82)); } set { setFieldValue(82, (value)); } }
		public string core_MONDUMMY { get { return getFieldValue(82); } set { setFieldValue(82, value); } }

		public double m_MWST { get { return craftsMgtTools.StringToDouble(getFieldValue(83)); } set { setFieldValue(83, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MWST { get { return getFieldValue(83); } set { setFieldValue(83, value); } }

		public double m_MWSTSATZ { get { return craftsMgtTools.StringToDouble(getFieldValue(84)); } set { setFieldValue(84, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MWSTSATZ { get { return getFieldValue(84); } set { setFieldValue(84, value); } }

		public string m_NAME2 { get { return (getFieldValue(85)); } set { setFieldValue(85, (value)); } }
		public string core_NAME2 { get { return getFieldValue(85); } set { setFieldValue(85, value); } }

		public bool m_NEAUSCHLAG { get { return craftsMgtTools.StringToBool(getFieldValue(86)); } set { setFieldValue(86, craftsMgtTools.ObjectToString(value)); } }
		public string core_NEAUSCHLAG { get { return getFieldValue(86); } set { setFieldValue(86, value); } }

		public bool m_NERECHNEN { get { return craftsMgtTools.StringToBool(getFieldValue(87)); } set { setFieldValue(87, craftsMgtTools.ObjectToString(value)); } }
		public string core_NERECHNEN { get { return getFieldValue(87); } set { setFieldValue(87, value); } }

		public bool m_NETRENNEN { get { return craftsMgtTools.StringToBool(getFieldValue(88)); } set { setFieldValue(88, craftsMgtTools.ObjectToString(value)); } }
		public string core_NETRENNEN { get { return getFieldValue(88); } set { setFieldValue(88, value); } }

		public double m_NETTO { get { return craftsMgtTools.StringToDouble(getFieldValue(89)); } set { setFieldValue(89, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_NETTO { get { return getFieldValue(89); } set { setFieldValue(89, value); } }

		public double m_NETTO1 { get { return craftsMgtTools.StringToDouble(getFieldValue(90)); } set { setFieldValue(90, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_NETTO1 { get { return getFieldValue(90); } set { setFieldValue(90, value); } }

		public double m_NETTO2 { get { return craftsMgtTools.StringToDouble(getFieldValue(91)); } set { setFieldValue(91, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_NETTO2 { get { return getFieldValue(91); } set { setFieldValue(91, value); } }

		public string m_NRKREIS { get { return (getFieldValue(92)); } set { setFieldValue(92, (value)); } }
		public string core_NRKREIS { get { return getFieldValue(92); } set { setFieldValue(92, value); } }

		public string m_NUMRECS { get { return (getFieldValue(93)); } set { setFieldValue(93, (value)); } }
		public string core_NUMRECS { get { return getFieldValue(93); } set { setFieldValue(93, value); } }

		public string m_OZMASKE { get { return (getFieldValue(94)); } set { setFieldValue(94, (value)); } }
		public string core_OZMASKE { get { return getFieldValue(94); } set { setFieldValue(94, value); } }

		public string m_RES4NG2 { get { return (getFieldValue(95)); } set { setFieldValue(95, (value)); } }
		public string core_RES4NG2 { get { return getFieldValue(95); } set { setFieldValue(95, value); } }

		public string m_SICHBEHALT { get { return (getFieldValue(96)); } set { setFieldValue(96, (value)); } }
		public string core_SICHBEHALT { get { return getFieldValue(96); } set { setFieldValue(96, value); } }

		public double m_BEZAHLT { get { return craftsMgtTools.StringToDouble(getFieldValue(97)); } set { setFieldValue(97, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_BEZAHLT { get { return getFieldValue(97); } set { setFieldValue(97, value); } }

		public double m_SKONTOSATZ { get { return craftsMgtTools.StringToDouble(getFieldValue(98)); } set { setFieldValue(98, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SKONTOSATZ { get { return getFieldValue(98); } set { setFieldValue(98, value); } }

		public string m_ZAHLDATUM { get { return (getFieldValue(99)); } set { setFieldValue(99, (value)); } }
		public string core_ZAHLDATUM { get { return getFieldValue(99); } set { setFieldValue(99, value); } }

		public int m_SKONTOTAGE { get { return craftsMgtTools.StringToInt(getFieldValue(100)); } set { setFieldValue(100, craftsMgtTools.ObjectToString(value)); } }
		public string core_SKONTOTAGE { get { return getFieldValue(100); } set { setFieldValue(100, value); } }

		public string m_STRASSE { get { return (getFieldValue(101)); } set { setFieldValue(101, (value)); } }
		public string core_STRASSE { get { return getFieldValue(101); } set { setFieldValue(101, value); } }

		public string m_SUBMISSION { get { return (getFieldValue(102)); } set { setFieldValue(102, (value)); } }
		public string core_SUBMISSION { get { return getFieldValue(102); } set { setFieldValue(102, value); } }

		public double m_SUMMEEKFR { get { return craftsMgtTools.StringToDouble(getFieldValue(103)); } set { setFieldValue(103, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SUMMEEKFR { get { return getFieldValue(103); } set { setFieldValue(103, value); } }

		public double m_SUMMEEKM { get { return craftsMgtTools.StringToDouble(getFieldValue(104)); } set { setFieldValue(104, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SUMMEEKM { get { return getFieldValue(104); } set { setFieldValue(104, value); } }

		public double m_SUMMEFREMD { get { return craftsMgtTools.StringToDouble(getFieldValue(105)); } set { setFieldValue(105, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SUMMEFREMD { get { return getFieldValue(105); } set { setFieldValue(105, value); } }

		public double m_SUMMELOHN { get { return craftsMgtTools.StringToDouble(getFieldValue(106)); } set { setFieldValue(106, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SUMMELOHN { get { return getFieldValue(106); } set { setFieldValue(106, value); } }

		public double m_SUMMEMAT { get { return craftsMgtTools.StringToDouble(getFieldValue(107)); } set { setFieldValue(107, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SUMMEMAT { get { return getFieldValue(107); } set { setFieldValue(107, value); } }

		public double m_SUMMEZEIT { get { return craftsMgtTools.StringToDouble(getFieldValue(108)); } set { setFieldValue(108, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SUMMEZEIT { get { return getFieldValue(108); } set { setFieldValue(108, value); } }

		public string m_TAGDUMMY { get { return (getFieldValue(109)); } set { setFieldValue(109, (value)); } }
		public string core_TAGDUMMY { get { return getFieldValue(109); } set { setFieldValue(109, value); } }

		public bool m_TITEL { get { return craftsMgtTools.StringToBool(getFieldValue(110)); } set { setFieldValue(110, craftsMgtTools.ObjectToString(value)); } }
		public string core_TITEL { get { return getFieldValue(110); } set { setFieldValue(110, value); } }

		public bool m_TITELZUS { get { return craftsMgtTools.StringToBool(getFieldValue(111)); } set { setFieldValue(111, craftsMgtTools.ObjectToString(value)); } }
		public string core_TITELZUS { get { return getFieldValue(111); } set { setFieldValue(111, value); } }

		public bool m_UEBERTRAG { get { return craftsMgtTools.StringToBool(getFieldValue(112)); } set { setFieldValue(112, craftsMgtTools.ObjectToString(value)); } }
		public string core_UEBERTRAG { get { return getFieldValue(112); } set { setFieldValue(112, value); } }

		public string m_UNSERZEI { get { return (getFieldValue(113)); } set { setFieldValue(113, (value)); } }
		public string core_UNSERZEI { get { return getFieldValue(113); } set { setFieldValue(113, value); } }

		public double m_UST1 { get { return craftsMgtTools.StringToDouble(getFieldValue(114)); } set { setFieldValue(114, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_UST1 { get { return getFieldValue(114); } set { setFieldValue(114, value); } }

		public double m_UST2 { get { return craftsMgtTools.StringToDouble(getFieldValue(115)); } set { setFieldValue(115, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_UST2 { get { return getFieldValue(115); } set { setFieldValue(115, value); } }

		public double m_USTVH2 { get { return craftsMgtTools.StringToDouble(getFieldValue(116)); } set { setFieldValue(116, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_USTVH2 { get { return getFieldValue(116); } set { setFieldValue(116, value); } }

		public bool m_VERBUCHT { get { return craftsMgtTools.StringToBool(getFieldValue(117)); } set { setFieldValue(117, craftsMgtTools.ObjectToString(value)); } }
		public string core_VERBUCHT { get { return getFieldValue(117); } set { setFieldValue(117, value); } }

		public double m_VERBUCHTDM { get { return craftsMgtTools.StringToDouble(getFieldValue(118)); } set { setFieldValue(118, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VERBUCHTDM { get { return getFieldValue(118); } set { setFieldValue(118, value); } }

		public int m_VERSION { get { return craftsMgtTools.StringToInt(getFieldValue(119)); } set { setFieldValue(119, craftsMgtTools.ObjectToString(value)); } }
		public string core_VERSION { get { return getFieldValue(119); } set { setFieldValue(119, value); } }

		public string m_VORNAME { get { return (getFieldValue(120)); } set { setFieldValue(120, (value)); } }
		public string core_VORNAME { get { return getFieldValue(120); } set { setFieldValue(120, value); } }

		public string m_WAEHRUNG { get { return (getFieldValue(121)); } set { setFieldValue(121, (value)); } }
		public string core_WAEHRUNG { get { return getFieldValue(121); } set { setFieldValue(121, value); } }

		public string m_ZUHAENDEN { get { return (getFieldValue(122)); } set { setFieldValue(122, (value)); } }
		public string core_ZUHAENDEN { get { return getFieldValue(122); } set { setFieldValue(122, value); } }

		public string m_ZULETZTBEZ { get { return (getFieldValue(123)); } set { setFieldValue(123, (value)); } }
		public string core_ZULETZTBEZ { get { return getFieldValue(123); } set { setFieldValue(123, value); } }

		public bool m_ZUVERBUCH { get { return craftsMgtTools.StringToBool(getFieldValue(124)); } set { setFieldValue(124, craftsMgtTools.ObjectToString(value)); } }
		public string core_ZUVERBUCH { get { return getFieldValue(124); } set { setFieldValue(124, value); } }

	}
}

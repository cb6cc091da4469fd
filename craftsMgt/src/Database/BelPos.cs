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
		public CBelPos BelPos()
		{
			IsaRecord rec = CreateRecord(MapAlias("BelPos"));
			return rec != null ? new CBelPos(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000054830")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelPos : IsaRecord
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
		/// ParentRef(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1008)] string m_ParentRef { get; set; }
		[DispId(1009)] string x_ParentRef { get; set; }
		[DispId(2008)] object o_ParentRef { set; }
		/// <summary>
		/// LfdNr(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1010)] string m_LfdNr { get; set; }
		[DispId(1011)] string x_LfdNr { get; set; }
		[DispId(2010)] object o_LfdNr { set; }
		/// <summary>
		/// PosNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1012)] string m_PosNr { get; set; }
		[DispId(1013)] string x_PosNr { get; set; }
		[DispId(2012)] object o_PosNr { set; }
		/// <summary>
		/// ArtNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1014)] string m_ArtNr { get; set; }
		[DispId(1015)] string x_ArtNr { get; set; }
		[DispId(2014)] object o_ArtNr { set; }
		/// <summary>
		/// RefKey(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1016)] string m_RefKey { get; set; }
		[DispId(1017)] string x_RefKey { get; set; }
		[DispId(2016)] object o_RefKey { set; }
		/// <summary>
		/// SatzArt(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1018)] int m_SatzArt { get; set; }
		[DispId(1019)] int x_SatzArt { get; set; }
		[DispId(2018)] object o_SatzArt { set; }
		/// <summary>
		/// SuSp(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1020)] string m_SuSp { get; set; }
		[DispId(1021)] string x_SuSp { get; set; }
		[DispId(2020)] object o_SuSp { set; }
		/// <summary>
		/// TxtNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1022)] string m_TxtNr { get; set; }
		[DispId(1023)] string x_TxtNr { get; set; }
		[DispId(2022)] object o_TxtNr { set; }
		/// <summary>
		/// KGruppe(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1024)] int m_KGruppe { get; set; }
		[DispId(1025)] int x_KGruppe { get; set; }
		[DispId(2024)] object o_KGruppe { set; }
		/// <summary>
		/// GAEBxOZ(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1026)] string m_GAEBxOZ { get; set; }
		[DispId(1027)] string x_GAEBxOZ { get; set; }
		[DispId(2026)] object o_GAEBxOZ { set; }
		/// <summary>
		/// Ebene(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1028)] int m_Ebene { get; set; }
		[DispId(1029)] int x_Ebene { get; set; }
		[DispId(2028)] object o_Ebene { set; }
		/// <summary>
		/// EkAnteile(C,168,0) SQL: varchar(168)
		/// </summary>
		[DispId(1030)] string m_EkAnteile { get; set; }
		[DispId(1031)] string x_EkAnteile { get; set; }
		[DispId(2030)] object o_EkAnteile { set; }
		/// <summary>
		/// EpAnteile(C,168,0) SQL: varchar(168)
		/// </summary>
		[DispId(1032)] string m_EpAnteile { get; set; }
		[DispId(1033)] string x_EpAnteile { get; set; }
		[DispId(2032)] object o_EpAnteile { set; }
		/// <summary>
		/// Ktxt1(C,42,0) SQL: varchar(42)
		/// </summary>
		[DispId(1034)] string m_Ktxt1 { get; set; }
		[DispId(1035)] string x_Ktxt1 { get; set; }
		[DispId(2034)] object o_Ktxt1 { set; }
		/// <summary>
		/// Ktxt2(C,42,0) SQL: varchar(42)
		/// </summary>
		[DispId(1036)] string m_Ktxt2 { get; set; }
		[DispId(1037)] string x_Ktxt2 { get; set; }
		[DispId(2036)] object o_Ktxt2 { set; }
		/// <summary>
		/// Ktxt3(C,42,0) SQL: varchar(42)
		/// </summary>
		[DispId(1038)] string m_Ktxt3 { get; set; }
		[DispId(1039)] string x_Ktxt3 { get; set; }
		[DispId(2038)] object o_Ktxt3 { set; }
		/// <summary>
		/// Me(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1040)] string m_Me { get; set; }
		[DispId(1041)] string x_Me { get; set; }
		[DispId(2040)] object o_Me { set; }
		/// <summary>
		/// Pe(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1042)] string m_Pe { get; set; }
		[DispId(1043)] string x_Pe { get; set; }
		[DispId(2042)] object o_Pe { set; }
		/// <summary>
		/// AbsGP(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1044)] double m_AbsGP { get; set; }
		[DispId(1045)] double x_AbsGP { get; set; }
		[DispId(2044)] object o_AbsGP { set; }
		/// <summary>
		/// AbsMenge(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1046)] double m_AbsMenge { get; set; }
		[DispId(1047)] double x_AbsMenge { get; set; }
		[DispId(2046)] object o_AbsMenge { set; }
		/// <summary>
		/// AlGewicht(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1048)] double m_AlGewicht { get; set; }
		[DispId(1049)] double x_AlGewicht { get; set; }
		[DispId(2048)] object o_AlGewicht { set; }
		/// <summary>
		/// Alternativ(L,1,0) SQL: bit
		/// </summary>
		[DispId(1050)] bool m_Alternativ { get; set; }
		[DispId(1051)] bool x_Alternativ { get; set; }
		[DispId(2050)] object o_Alternativ { set; }
		/// <summary>
		/// AufLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1052)] double m_AufLohn { get; set; }
		[DispId(1053)] double x_AufLohn { get; set; }
		[DispId(2052)] object o_AufLohn { set; }
		/// <summary>
		/// AufMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1054)] double m_AufMat { get; set; }
		[DispId(1055)] double x_AufMat { get; set; }
		[DispId(2054)] object o_AufMat { set; }
		/// <summary>
		/// Aufwand(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1056)] double m_Aufwand { get; set; }
		[DispId(1057)] double x_Aufwand { get; set; }
		[DispId(2056)] object o_Aufwand { set; }
		/// <summary>
		/// Bedarf(L,1,0) SQL: bit
		/// </summary>
		[DispId(1058)] bool m_Bedarf { get; set; }
		[DispId(1059)] bool x_Bedarf { get; set; }
		[DispId(2058)] object o_Bedarf { set; }
		/// <summary>
		/// BezugAuf(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1060)] string m_BezugAuf { get; set; }
		[DispId(1061)] string x_BezugAuf { get; set; }
		[DispId(2060)] object o_BezugAuf { set; }
		/// <summary>
		/// BezugBis(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1062)] string m_BezugBis { get; set; }
		[DispId(1063)] string x_BezugBis { get; set; }
		[DispId(2062)] object o_BezugBis { set; }
		/// <summary>
		/// Brutto(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1064)] double m_Brutto { get; set; }
		[DispId(1065)] double x_Brutto { get; set; }
		[DispId(2064)] object o_Brutto { set; }
		/// <summary>
		/// BuchGrp(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1066)] string m_BuchGrp { get; set; }
		[DispId(1067)] string x_BuchGrp { get; set; }
		[DispId(2066)] object o_BuchGrp { set; }
		/// <summary>
		/// CuGewicht(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1068)] double m_CuGewicht { get; set; }
		[DispId(1069)] double x_CuGewicht { get; set; }
		[DispId(2068)] object o_CuGewicht { set; }
		/// <summary>
		/// CVkAnt1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1070)] double m_CVkAnt1 { get; set; }
		[DispId(1071)] double x_CVkAnt1 { get; set; }
		[DispId(2070)] object o_CVkAnt1 { set; }
		/// <summary>
		/// CVkAnt2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1072)] double m_CVkAnt2 { get; set; }
		[DispId(1073)] double x_CVkAnt2 { get; set; }
		[DispId(2072)] object o_CVkAnt2 { set; }
		/// <summary>
		/// CVkAnt3(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1074)] double m_CVkAnt3 { get; set; }
		[DispId(1075)] double x_CVkAnt3 { get; set; }
		[DispId(2074)] object o_CVkAnt3 { set; }
		/// <summary>
		/// CVkAnt4(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1076)] double m_CVkAnt4 { get; set; }
		[DispId(1077)] double x_CVkAnt4 { get; set; }
		[DispId(2076)] object o_CVkAnt4 { set; }
		/// <summary>
		/// CVkAnt5(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1078)] double m_CVkAnt5 { get; set; }
		[DispId(1079)] double x_CVkAnt5 { get; set; }
		[DispId(2078)] object o_CVkAnt5 { set; }
		/// <summary>
		/// CVkAnt6(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1080)] double m_CVkAnt6 { get; set; }
		[DispId(1081)] double x_CVkAnt6 { get; set; }
		[DispId(2080)] object o_CVkAnt6 { set; }
		/// <summary>
		/// DrkEP(L,1,0) SQL: bit
		/// </summary>
		[DispId(1082)] bool m_DrkEP { get; set; }
		[DispId(1083)] bool x_DrkEP { get; set; }
		[DispId(2082)] object o_DrkEP { set; }
		/// <summary>
		/// DrkFett(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1084)] string m_DrkFett { get; set; }
		[DispId(1085)] string x_DrkFett { get; set; }
		[DispId(2084)] object o_DrkFett { set; }
		/// <summary>
		/// DrkFF(L,1,0) SQL: bit
		/// </summary>
		[DispId(1086)] bool m_DrkFF { get; set; }
		[DispId(1087)] bool x_DrkFF { get; set; }
		[DispId(2086)] object o_DrkFF { set; }
		/// <summary>
		/// DrkGP(L,1,0) SQL: bit
		/// </summary>
		[DispId(1088)] bool m_DrkGP { get; set; }
		[DispId(1089)] bool x_DrkGP { get; set; }
		[DispId(2088)] object o_DrkGP { set; }
		/// <summary>
		/// DrkIndi(L,1,0) SQL: bit
		/// </summary>
		[DispId(1090)] bool m_DrkIndi { get; set; }
		[DispId(1091)] bool x_DrkIndi { get; set; }
		[DispId(2090)] object o_DrkIndi { set; }
		/// <summary>
		/// DrkLF(L,1,0) SQL: bit
		/// </summary>
		[DispId(1092)] bool m_DrkLF { get; set; }
		[DispId(1093)] bool x_DrkLF { get; set; }
		[DispId(2092)] object o_DrkLF { set; }
		/// <summary>
		/// DrkLM(L,1,0) SQL: bit
		/// </summary>
		[DispId(1094)] bool m_DrkLM { get; set; }
		[DispId(1095)] bool x_DrkLM { get; set; }
		[DispId(2094)] object o_DrkLM { set; }
		/// <summary>
		/// DrkMenge(L,1,0) SQL: bit
		/// </summary>
		[DispId(1096)] bool m_DrkMenge { get; set; }
		[DispId(1097)] bool x_DrkMenge { get; set; }
		[DispId(2096)] object o_DrkMenge { set; }
		/// <summary>
		/// DrkUpos(L,1,0) SQL: bit
		/// </summary>
		[DispId(1098)] bool m_DrkUpos { get; set; }
		[DispId(1099)] bool x_DrkUpos { get; set; }
		[DispId(2098)] object o_DrkUpos { set; }
		/// <summary>
		/// DrkUposAbs(L,1,0) SQL: bit
		/// </summary>
		[DispId(1100)] bool m_DrkUposAbs { get; set; }
		[DispId(1101)] bool x_DrkUposAbs { get; set; }
		[DispId(2100)] object o_DrkUposAbs { set; }
		/// <summary>
		/// DrkUposPr(L,1,0) SQL: bit
		/// </summary>
		[DispId(1102)] bool m_DrkUposPr { get; set; }
		[DispId(1103)] bool x_DrkUposPr { get; set; }
		[DispId(2102)] object o_DrkUposPr { set; }
		/// <summary>
		/// Dropped(L,1,0) SQL: bit
		/// </summary>
		[DispId(1104)] bool m_Dropped { get; set; }
		[DispId(1105)] bool x_Dropped { get; set; }
		[DispId(2104)] object o_Dropped { set; }
		/// <summary>
		/// EGruLohn(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1106)] string m_EGruLohn { get; set; }
		[DispId(1107)] string x_EGruLohn { get; set; }
		[DispId(2106)] object o_EGruLohn { set; }
		/// <summary>
		/// EGruMat(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1108)] string m_EGruMat { get; set; }
		[DispId(1109)] string x_EGruMat { get; set; }
		[DispId(2108)] object o_EGruMat { set; }
		/// <summary>
		/// EkFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1110)] double m_EkFremd { get; set; }
		[DispId(1111)] double x_EkFremd { get; set; }
		[DispId(2110)] object o_EkFremd { set; }
		/// <summary>
		/// EkLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1112)] double m_EkLohn { get; set; }
		[DispId(1113)] double x_EkLohn { get; set; }
		[DispId(2112)] object o_EkLohn { set; }
		/// <summary>
		/// EkMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1114)] double m_EkMat { get; set; }
		[DispId(1115)] double x_EkMat { get; set; }
		[DispId(2114)] object o_EkMat { set; }
		/// <summary>
		/// EkNe(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1116)] double m_EkNe { get; set; }
		[DispId(1117)] double x_EkNe { get; set; }
		[DispId(2116)] object o_EkNe { set; }
		/// <summary>
		/// EkSonstig(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1118)] double m_EkSonstig { get; set; }
		[DispId(1119)] double x_EkSonstig { get; set; }
		[DispId(2118)] object o_EkSonstig { set; }
		/// <summary>
		/// EkZube(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1120)] double m_EkZube { get; set; }
		[DispId(1121)] double x_EkZube { get; set; }
		[DispId(2120)] object o_EkZube { set; }
		/// <summary>
		/// Entfaellt(L,1,0) SQL: bit
		/// </summary>
		[DispId(1122)] bool m_Entfaellt { get; set; }
		[DispId(1123)] bool x_Entfaellt { get; set; }
		[DispId(2122)] object o_Entfaellt { set; }
		/// <summary>
		/// EPAufgl(L,1,0) SQL: bit
		/// </summary>
		[DispId(1124)] bool m_EPAufgl { get; set; }
		[DispId(1125)] bool x_EPAufgl { get; set; }
		[DispId(2124)] object o_EPAufgl { set; }
		/// <summary>
		/// EPLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1126)] double m_EPLohn { get; set; }
		[DispId(1127)] double x_EPLohn { get; set; }
		[DispId(2126)] object o_EPLohn { set; }
		/// <summary>
		/// EPMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1128)] double m_EPMat { get; set; }
		[DispId(1129)] double x_EPMat { get; set; }
		[DispId(2128)] object o_EPMat { set; }
		/// <summary>
		/// EPPos(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1130)] double m_EPPos { get; set; }
		[DispId(1131)] double x_EPPos { get; set; }
		[DispId(2130)] object o_EPPos { set; }
		/// <summary>
		/// Expanded(L,1,0) SQL: bit
		/// </summary>
		[DispId(1132)] bool m_Expanded { get; set; }
		[DispId(1133)] bool x_Expanded { get; set; }
		[DispId(2132)] object o_Expanded { set; }
		/// <summary>
		/// Faktor1(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1134)] double m_Faktor1 { get; set; }
		[DispId(1135)] double x_Faktor1 { get; set; }
		[DispId(2134)] object o_Faktor1 { set; }
		/// <summary>
		/// Faktor2(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1136)] double m_Faktor2 { get; set; }
		[DispId(1137)] double x_Faktor2 { get; set; }
		[DispId(2136)] object o_Faktor2 { set; }
		/// <summary>
		/// Faktor3(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1138)] double m_Faktor3 { get; set; }
		[DispId(1139)] double x_Faktor3 { get; set; }
		[DispId(2138)] object o_Faktor3 { set; }
		/// <summary>
		/// Fixed(L,1,0) SQL: bit
		/// </summary>
		[DispId(1140)] bool m_Fixed { get; set; }
		[DispId(1141)] bool x_Fixed { get; set; }
		[DispId(2140)] object o_Fixed { set; }
		/// <summary>
		/// Flags(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1142)] int m_Flags { get; set; }
		[DispId(1143)] int x_Flags { get; set; }
		[DispId(2142)] object o_Flags { set; }
		/// <summary>
		/// FloskelJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1144)] bool m_FloskelJN { get; set; }
		[DispId(1145)] bool x_FloskelJN { get; set; }
		[DispId(2144)] object o_FloskelJN { set; }
		/// <summary>
		/// Fremd(L,1,0) SQL: bit
		/// </summary>
		[DispId(1146)] bool m_Fremd { get; set; }
		[DispId(1147)] bool x_Fremd { get; set; }
		[DispId(2146)] object o_Fremd { set; }
		/// <summary>
		/// GAEBxFrM(L,1,0) SQL: bit
		/// </summary>
		[DispId(1148)] bool m_GAEBxFrM { get; set; }
		[DispId(1149)] bool x_GAEBxFrM { get; set; }
		[DispId(2148)] object o_GAEBxFrM { set; }
		/// <summary>
		/// GAEBxTyp(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1150)] int m_GAEBxTyp { get; set; }
		[DispId(1151)] int x_GAEBxTyp { get; set; }
		[DispId(2150)] object o_GAEBxTyp { set; }
		/// <summary>
		/// Gebinde(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1152)] double m_Gebinde { get; set; }
		[DispId(1153)] double x_Gebinde { get; set; }
		[DispId(2152)] object o_Gebinde { set; }
		/// <summary>
		/// GPPos(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1154)] double m_GPPos { get; set; }
		[DispId(1155)] double x_GPPos { get; set; }
		[DispId(2154)] object o_GPPos { set; }
		/// <summary>
		/// Herkunft(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1156)] int m_Herkunft { get; set; }
		[DispId(1157)] int x_Herkunft { get; set; }
		[DispId(2156)] object o_Herkunft { set; }
		/// <summary>
		/// Kst(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1158)] string m_Kst { get; set; }
		[DispId(1159)] string x_Kst { get; set; }
		[DispId(2158)] object o_Kst { set; }
		/// <summary>
		/// Ktr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1160)] string m_Ktr { get; set; }
		[DispId(1161)] string x_Ktr { get; set; }
		[DispId(2160)] object o_Ktr { set; }
		/// <summary>
		/// KzDrk1(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1162)] int m_KzDrk1 { get; set; }
		[DispId(1163)] int x_KzDrk1 { get; set; }
		[DispId(2162)] object o_KzDrk1 { set; }
		/// <summary>
		/// KzDrk2(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1164)] int m_KzDrk2 { get; set; }
		[DispId(1165)] int x_KzDrk2 { get; set; }
		[DispId(2164)] object o_KzDrk2 { set; }
		/// <summary>
		/// KzMwst(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1166)] int m_KzMwst { get; set; }
		[DispId(1167)] int x_KzMwst { get; set; }
		[DispId(2166)] object o_KzMwst { set; }
		/// <summary>
		/// LohnJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1168)] bool m_LohnJN { get; set; }
		[DispId(1169)] bool x_LohnJN { get; set; }
		[DispId(2168)] object o_LohnJN { set; }
		/// <summary>
		/// Marked(L,1,0) SQL: bit
		/// </summary>
		[DispId(1170)] bool m_Marked { get; set; }
		[DispId(1171)] bool x_Marked { get; set; }
		[DispId(2170)] object o_Marked { set; }
		/// <summary>
		/// MatJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1172)] bool m_MatJN { get; set; }
		[DispId(1173)] bool x_MatJN { get; set; }
		[DispId(2172)] object o_MatJN { set; }
		/// <summary>
		/// Menge(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1174)] double m_Menge { get; set; }
		[DispId(1175)] double x_Menge { get; set; }
		[DispId(2174)] object o_Menge { set; }
		/// <summary>
		/// MengeVA(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1176)] double m_MengeVA { get; set; }
		[DispId(1177)] double x_MengeVA { get; set; }
		[DispId(2176)] object o_MengeVA { set; }
		/// <summary>
		/// MittelLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1178)] double m_MittelLohn { get; set; }
		[DispId(1179)] double x_MittelLohn { get; set; }
		[DispId(2178)] object o_MittelLohn { set; }
		/// <summary>
		/// Nachtrag(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1180)] int m_Nachtrag { get; set; }
		[DispId(1181)] int x_Nachtrag { get; set; }
		[DispId(2180)] object o_Nachtrag { set; }
		/// <summary>
		/// NeFlag(L,1,0) SQL: bit
		/// </summary>
		[DispId(1182)] bool m_NeFlag { get; set; }
		[DispId(1183)] bool x_NeFlag { get; set; }
		[DispId(2182)] object o_NeFlag { set; }
		/// <summary>
		/// OldMLohn(L,1,0) SQL: bit
		/// </summary>
		[DispId(1184)] bool m_OldMLohn { get; set; }
		[DispId(1185)] bool x_OldMLohn { get; set; }
		[DispId(2184)] object o_OldMLohn { set; }
		/// <summary>
		/// Rab1(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1186)] double m_Rab1 { get; set; }
		[DispId(1187)] double x_Rab1 { get; set; }
		[DispId(2186)] object o_Rab1 { set; }
		/// <summary>
		/// Rab2(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1188)] double m_Rab2 { get; set; }
		[DispId(1189)] double x_Rab2 { get; set; }
		[DispId(2188)] object o_Rab2 { set; }
		/// <summary>
		/// RabattDM(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1190)] double m_RabattDM { get; set; }
		[DispId(1191)] double x_RabattDM { get; set; }
		[DispId(2190)] object o_RabattDM { set; }
		/// <summary>
		/// RabattVH(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1192)] double m_RabattVH { get; set; }
		[DispId(1193)] double x_RabattVH { get; set; }
		[DispId(2192)] object o_RabattVH { set; }
		/// <summary>
		/// RWegNe(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1194)] int m_RWegNe { get; set; }
		[DispId(1195)] int x_RWegNe { get; set; }
		[DispId(2194)] object o_RWegNe { set; }
		/// <summary>
		/// RWegZube(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1196)] int m_RWegZube { get; set; }
		[DispId(1197)] int x_RWegZube { get; set; }
		[DispId(2196)] object o_RWegZube { set; }
		/// <summary>
		/// Saved(L,1,0) SQL: bit
		/// </summary>
		[DispId(1198)] bool m_Saved { get; set; }
		[DispId(1199)] bool x_Saved { get; set; }
		[DispId(2198)] object o_Saved { set; }
		/// <summary>
		/// SumBrutto(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1200)] double m_SumBrutto { get; set; }
		[DispId(1201)] double x_SumBrutto { get; set; }
		[DispId(2200)] object o_SumBrutto { set; }
		/// <summary>
		/// SuSpTyp(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1202)] int m_SuSpTyp { get; set; }
		[DispId(1203)] int x_SuSpTyp { get; set; }
		[DispId(2202)] object o_SuSpTyp { set; }
		/// <summary>
		/// SuSpValid(L,1,0) SQL: bit
		/// </summary>
		[DispId(1204)] bool m_SuSpValid { get; set; }
		[DispId(1205)] bool x_SuSpValid { get; set; }
		[DispId(2204)] object o_SuSpValid { set; }
		/// <summary>
		/// Visible(L,1,0) SQL: bit
		/// </summary>
		[DispId(1206)] bool m_Visible { get; set; }
		[DispId(1207)] bool x_Visible { get; set; }
		[DispId(2206)] object o_Visible { set; }
		/// <summary>
		/// Vk2JN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1208)] bool m_Vk2JN { get; set; }
		[DispId(1209)] bool x_Vk2JN { get; set; }
		[DispId(2208)] object o_Vk2JN { set; }
		/// <summary>
		/// Vk2Lohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1210)] double m_Vk2Lohn { get; set; }
		[DispId(1211)] double x_Vk2Lohn { get; set; }
		[DispId(2210)] object o_Vk2Lohn { set; }
		/// <summary>
		/// Vk2Mat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1212)] double m_Vk2Mat { get; set; }
		[DispId(1213)] double x_Vk2Mat { get; set; }
		[DispId(2212)] object o_Vk2Mat { set; }
		/// <summary>
		/// VkAnt1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1214)] double m_VkAnt1 { get; set; }
		[DispId(1215)] double x_VkAnt1 { get; set; }
		[DispId(2214)] object o_VkAnt1 { set; }
		/// <summary>
		/// VkAnt2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1216)] double m_VkAnt2 { get; set; }
		[DispId(1217)] double x_VkAnt2 { get; set; }
		[DispId(2216)] object o_VkAnt2 { set; }
		/// <summary>
		/// VkAnt3(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1218)] double m_VkAnt3 { get; set; }
		[DispId(1219)] double x_VkAnt3 { get; set; }
		[DispId(2218)] object o_VkAnt3 { set; }
		/// <summary>
		/// VkAnt4(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1220)] double m_VkAnt4 { get; set; }
		[DispId(1221)] double x_VkAnt4 { get; set; }
		[DispId(2220)] object o_VkAnt4 { set; }
		/// <summary>
		/// VkAnt5(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1222)] double m_VkAnt5 { get; set; }
		[DispId(1223)] double x_VkAnt5 { get; set; }
		[DispId(2222)] object o_VkAnt5 { set; }
		/// <summary>
		/// VkAnt6(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1224)] double m_VkAnt6 { get; set; }
		[DispId(1225)] double x_VkAnt6 { get; set; }
		[DispId(2224)] object o_VkAnt6 { set; }
		/// <summary>
		/// VkBedarf(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1226)] double m_VkBedarf { get; set; }
		[DispId(1227)] double x_VkBedarf { get; set; }
		[DispId(2226)] object o_VkBedarf { set; }
		/// <summary>
		/// VkFremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1228)] double m_VkFremd { get; set; }
		[DispId(1229)] double x_VkFremd { get; set; }
		[DispId(2228)] object o_VkFremd { set; }
		/// <summary>
		/// VkLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1230)] double m_VkLohn { get; set; }
		[DispId(1231)] double x_VkLohn { get; set; }
		[DispId(2230)] object o_VkLohn { set; }
		/// <summary>
		/// VkMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1232)] double m_VkMat { get; set; }
		[DispId(1233)] double x_VkMat { get; set; }
		[DispId(2232)] object o_VkMat { set; }
		/// <summary>
		/// Zeit(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1234)] double m_Zeit { get; set; }
		[DispId(1235)] double x_Zeit { get; set; }
		[DispId(2234)] object o_Zeit { set; }
		/// <summary>
		/// ZSAbStart(L,1,0) SQL: bit
		/// </summary>
		[DispId(1236)] bool m_ZSAbStart { get; set; }
		[DispId(1237)] bool x_ZSAbStart { get; set; }
		[DispId(2236)] object o_ZSAbStart { set; }
		/// <summary>
		/// ZSNeutral(L,1,0) SQL: bit
		/// </summary>
		[DispId(1238)] bool m_ZSNeutral { get; set; }
		[DispId(1239)] bool x_ZSNeutral { get; set; }
		[DispId(2238)] object o_ZSNeutral { set; }
		/// <summary>
		/// ZSWieVor(L,1,0) SQL: bit
		/// </summary>
		[DispId(1240)] bool m_ZSWieVor { get; set; }
		[DispId(1241)] bool x_ZSWieVor { get; set; }
		[DispId(2240)] object o_ZSWieVor { set; }
		/// <summary>
		/// ZZGrpNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1242)] int m_ZZGrpNr { get; set; }
		[DispId(1243)] int x_ZZGrpNr { get; set; }
		[DispId(2242)] object o_ZZGrpNr { set; }
		/// <summary>
		/// ZZLfdNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1244)] int m_ZZLfdNr { get; set; }
		[DispId(1245)] int x_ZZLfdNr { get; set; }
		[DispId(2244)] object o_ZZLfdNr { set; }

		[DispId(10001)] IBelPos CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelPos : IBelPos
	{
		protected IsaRecord m_rec;
		public CBelPos(IsaRecord rec) { m_rec = rec; }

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

		#region IBelPos Datenfelder

		public string m_PrjNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PrjNr { set { _SetI(1, value); } }
		public string x_PrjNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelNr { set { _SetI(3, value); } }
		public string x_BelNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_ParentRef { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_ParentRef { set { _SetI(4, value); } }
		public string x_ParentRef { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_LfdNr { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_LfdNr { set { _SetI(5, value); } }
		public string x_LfdNr { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_PosNr { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_PosNr { set { _SetI(6, value); } }
		public string x_PosNr { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_ArtNr { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_ArtNr { set { _SetI(7, value); } }
		public string x_ArtNr { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_RefKey { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_RefKey { set { _SetI(8, value); } }
		public string x_RefKey { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public int m_SatzArt { get { return (int)_GetI(9); } set { _SetI(9, value); } }
		public object o_SatzArt { set { _SetI(9, value); } }
		public int x_SatzArt { get { return (int)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_SuSp { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_SuSp { set { _SetI(10, value); } }
		public string x_SuSp { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_TxtNr { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_TxtNr { set { _SetI(11, value); } }
		public string x_TxtNr { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public int m_KGruppe { get { return (int)_GetI(12); } set { _SetI(12, value); } }
		public object o_KGruppe { set { _SetI(12, value); } }
		public int x_KGruppe { get { return (int)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_GAEBxOZ { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_GAEBxOZ { set { _SetI(13, value); } }
		public string x_GAEBxOZ { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public int m_Ebene { get { return (int)_GetI(14); } set { _SetI(14, value); } }
		public object o_Ebene { set { _SetI(14, value); } }
		public int x_Ebene { get { return (int)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_EkAnteile { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_EkAnteile { set { _SetI(15, value); } }
		public string x_EkAnteile { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_EpAnteile { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_EpAnteile { set { _SetI(16, value); } }
		public string x_EpAnteile { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_Ktxt1 { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_Ktxt1 { set { _SetI(17, value); } }
		public string x_Ktxt1 { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_Ktxt2 { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_Ktxt2 { set { _SetI(18, value); } }
		public string x_Ktxt2 { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_Ktxt3 { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_Ktxt3 { set { _SetI(19, value); } }
		public string x_Ktxt3 { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_Me { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_Me { set { _SetI(20, value); } }
		public string x_Me { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_Pe { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_Pe { set { _SetI(21, value); } }
		public string x_Pe { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public double m_AbsGP { get { return (double)_GetI(22); } set { _SetI(22, value); } }
		public object o_AbsGP { set { _SetI(22, value); } }
		public double x_AbsGP { get { return (double)_xGetI(22); } set { _xSetI(22, value); } }

		public double m_AbsMenge { get { return (double)_GetI(23); } set { _SetI(23, value); } }
		public object o_AbsMenge { set { _SetI(23, value); } }
		public double x_AbsMenge { get { return (double)_xGetI(23); } set { _xSetI(23, value); } }

		public double m_AlGewicht { get { return (double)_GetI(24); } set { _SetI(24, value); } }
		public object o_AlGewicht { set { _SetI(24, value); } }
		public double x_AlGewicht { get { return (double)_xGetI(24); } set { _xSetI(24, value); } }

		public bool m_Alternativ { get { return (bool)_GetI(25); } set { _SetI(25, value); } }
		public object o_Alternativ { set { _SetI(25, value); } }
		public bool x_Alternativ { get { return (bool)_xGetI(25); } set { _xSetI(25, value); } }

		public double m_AufLohn { get { return (double)_GetI(26); } set { _SetI(26, value); } }
		public object o_AufLohn { set { _SetI(26, value); } }
		public double x_AufLohn { get { return (double)_xGetI(26); } set { _xSetI(26, value); } }

		public double m_AufMat { get { return (double)_GetI(27); } set { _SetI(27, value); } }
		public object o_AufMat { set { _SetI(27, value); } }
		public double x_AufMat { get { return (double)_xGetI(27); } set { _xSetI(27, value); } }

		public double m_Aufwand { get { return (double)_GetI(28); } set { _SetI(28, value); } }
		public object o_Aufwand { set { _SetI(28, value); } }
		public double x_Aufwand { get { return (double)_xGetI(28); } set { _xSetI(28, value); } }

		public bool m_Bedarf { get { return (bool)_GetI(29); } set { _SetI(29, value); } }
		public object o_Bedarf { set { _SetI(29, value); } }
		public bool x_Bedarf { get { return (bool)_xGetI(29); } set { _xSetI(29, value); } }

		public string m_BezugAuf { get { return (string)_GetI(30); } set { _SetI(30, value); } }
		public object o_BezugAuf { set { _SetI(30, value); } }
		public string x_BezugAuf { get { return (string)_xGetI(30); } set { _xSetI(30, value); } }

		public string m_BezugBis { get { return (string)_GetI(31); } set { _SetI(31, value); } }
		public object o_BezugBis { set { _SetI(31, value); } }
		public string x_BezugBis { get { return (string)_xGetI(31); } set { _xSetI(31, value); } }

		public double m_Brutto { get { return (double)_GetI(32); } set { _SetI(32, value); } }
		public object o_Brutto { set { _SetI(32, value); } }
		public double x_Brutto { get { return (double)_xGetI(32); } set { _xSetI(32, value); } }

		public string m_BuchGrp { get { return (string)_GetI(33); } set { _SetI(33, value); } }
		public object o_BuchGrp { set { _SetI(33, value); } }
		public string x_BuchGrp { get { return (string)_xGetI(33); } set { _xSetI(33, value); } }

		public double m_CuGewicht { get { return (double)_GetI(34); } set { _SetI(34, value); } }
		public object o_CuGewicht { set { _SetI(34, value); } }
		public double x_CuGewicht { get { return (double)_xGetI(34); } set { _xSetI(34, value); } }

		public double m_CVkAnt1 { get { return (double)_GetI(35); } set { _SetI(35, value); } }
		public object o_CVkAnt1 { set { _SetI(35, value); } }
		public double x_CVkAnt1 { get { return (double)_xGetI(35); } set { _xSetI(35, value); } }

		public double m_CVkAnt2 { get { return (double)_GetI(36); } set { _SetI(36, value); } }
		public object o_CVkAnt2 { set { _SetI(36, value); } }
		public double x_CVkAnt2 { get { return (double)_xGetI(36); } set { _xSetI(36, value); } }

		public double m_CVkAnt3 { get { return (double)_GetI(37); } set { _SetI(37, value); } }
		public object o_CVkAnt3 { set { _SetI(37, value); } }
		public double x_CVkAnt3 { get { return (double)_xGetI(37); } set { _xSetI(37, value); } }

		public double m_CVkAnt4 { get { return (double)_GetI(38); } set { _SetI(38, value); } }
		public object o_CVkAnt4 { set { _SetI(38, value); } }
		public double x_CVkAnt4 { get { return (double)_xGetI(38); } set { _xSetI(38, value); } }

		public double m_CVkAnt5 { get { return (double)_GetI(39); } set { _SetI(39, value); } }
		public object o_CVkAnt5 { set { _SetI(39, value); } }
		public double x_CVkAnt5 { get { return (double)_xGetI(39); } set { _xSetI(39, value); } }

		public double m_CVkAnt6 { get { return (double)_GetI(40); } set { _SetI(40, value); } }
		public object o_CVkAnt6 { set { _SetI(40, value); } }
		public double x_CVkAnt6 { get { return (double)_xGetI(40); } set { _xSetI(40, value); } }

		public bool m_DrkEP { get { return (bool)_GetI(41); } set { _SetI(41, value); } }
		public object o_DrkEP { set { _SetI(41, value); } }
		public bool x_DrkEP { get { return (bool)_xGetI(41); } set { _xSetI(41, value); } }

		public string m_DrkFett { get { return (string)_GetI(42); } set { _SetI(42, value); } }
		public object o_DrkFett { set { _SetI(42, value); } }
		public string x_DrkFett { get { return (string)_xGetI(42); } set { _xSetI(42, value); } }

		public bool m_DrkFF { get { return (bool)_GetI(43); } set { _SetI(43, value); } }
		public object o_DrkFF { set { _SetI(43, value); } }
		public bool x_DrkFF { get { return (bool)_xGetI(43); } set { _xSetI(43, value); } }

		public bool m_DrkGP { get { return (bool)_GetI(44); } set { _SetI(44, value); } }
		public object o_DrkGP { set { _SetI(44, value); } }
		public bool x_DrkGP { get { return (bool)_xGetI(44); } set { _xSetI(44, value); } }

		public bool m_DrkIndi { get { return (bool)_GetI(45); } set { _SetI(45, value); } }
		public object o_DrkIndi { set { _SetI(45, value); } }
		public bool x_DrkIndi { get { return (bool)_xGetI(45); } set { _xSetI(45, value); } }

		public bool m_DrkLF { get { return (bool)_GetI(46); } set { _SetI(46, value); } }
		public object o_DrkLF { set { _SetI(46, value); } }
		public bool x_DrkLF { get { return (bool)_xGetI(46); } set { _xSetI(46, value); } }

		public bool m_DrkLM { get { return (bool)_GetI(47); } set { _SetI(47, value); } }
		public object o_DrkLM { set { _SetI(47, value); } }
		public bool x_DrkLM { get { return (bool)_xGetI(47); } set { _xSetI(47, value); } }

		public bool m_DrkMenge { get { return (bool)_GetI(48); } set { _SetI(48, value); } }
		public object o_DrkMenge { set { _SetI(48, value); } }
		public bool x_DrkMenge { get { return (bool)_xGetI(48); } set { _xSetI(48, value); } }

		public bool m_DrkUpos { get { return (bool)_GetI(49); } set { _SetI(49, value); } }
		public object o_DrkUpos { set { _SetI(49, value); } }
		public bool x_DrkUpos { get { return (bool)_xGetI(49); } set { _xSetI(49, value); } }

		public bool m_DrkUposAbs { get { return (bool)_GetI(50); } set { _SetI(50, value); } }
		public object o_DrkUposAbs { set { _SetI(50, value); } }
		public bool x_DrkUposAbs { get { return (bool)_xGetI(50); } set { _xSetI(50, value); } }

		public bool m_DrkUposPr { get { return (bool)_GetI(51); } set { _SetI(51, value); } }
		public object o_DrkUposPr { set { _SetI(51, value); } }
		public bool x_DrkUposPr { get { return (bool)_xGetI(51); } set { _xSetI(51, value); } }

		public bool m_Dropped { get { return (bool)_GetI(52); } set { _SetI(52, value); } }
		public object o_Dropped { set { _SetI(52, value); } }
		public bool x_Dropped { get { return (bool)_xGetI(52); } set { _xSetI(52, value); } }

		public string m_EGruLohn { get { return (string)_GetI(53); } set { _SetI(53, value); } }
		public object o_EGruLohn { set { _SetI(53, value); } }
		public string x_EGruLohn { get { return (string)_xGetI(53); } set { _xSetI(53, value); } }

		public string m_EGruMat { get { return (string)_GetI(54); } set { _SetI(54, value); } }
		public object o_EGruMat { set { _SetI(54, value); } }
		public string x_EGruMat { get { return (string)_xGetI(54); } set { _xSetI(54, value); } }

		public double m_EkFremd { get { return (double)_GetI(55); } set { _SetI(55, value); } }
		public object o_EkFremd { set { _SetI(55, value); } }
		public double x_EkFremd { get { return (double)_xGetI(55); } set { _xSetI(55, value); } }

		public double m_EkLohn { get { return (double)_GetI(56); } set { _SetI(56, value); } }
		public object o_EkLohn { set { _SetI(56, value); } }
		public double x_EkLohn { get { return (double)_xGetI(56); } set { _xSetI(56, value); } }

		public double m_EkMat { get { return (double)_GetI(57); } set { _SetI(57, value); } }
		public object o_EkMat { set { _SetI(57, value); } }
		public double x_EkMat { get { return (double)_xGetI(57); } set { _xSetI(57, value); } }

		public double m_EkNe { get { return (double)_GetI(58); } set { _SetI(58, value); } }
		public object o_EkNe { set { _SetI(58, value); } }
		public double x_EkNe { get { return (double)_xGetI(58); } set { _xSetI(58, value); } }

		public double m_EkSonstig { get { return (double)_GetI(59); } set { _SetI(59, value); } }
		public object o_EkSonstig { set { _SetI(59, value); } }
		public double x_EkSonstig { get { return (double)_xGetI(59); } set { _xSetI(59, value); } }

		public double m_EkZube { get { return (double)_GetI(60); } set { _SetI(60, value); } }
		public object o_EkZube { set { _SetI(60, value); } }
		public double x_EkZube { get { return (double)_xGetI(60); } set { _xSetI(60, value); } }

		public bool m_Entfaellt { get { return (bool)_GetI(61); } set { _SetI(61, value); } }
		public object o_Entfaellt { set { _SetI(61, value); } }
		public bool x_Entfaellt { get { return (bool)_xGetI(61); } set { _xSetI(61, value); } }

		public bool m_EPAufgl { get { return (bool)_GetI(62); } set { _SetI(62, value); } }
		public object o_EPAufgl { set { _SetI(62, value); } }
		public bool x_EPAufgl { get { return (bool)_xGetI(62); } set { _xSetI(62, value); } }

		public double m_EPLohn { get { return (double)_GetI(63); } set { _SetI(63, value); } }
		public object o_EPLohn { set { _SetI(63, value); } }
		public double x_EPLohn { get { return (double)_xGetI(63); } set { _xSetI(63, value); } }

		public double m_EPMat { get { return (double)_GetI(64); } set { _SetI(64, value); } }
		public object o_EPMat { set { _SetI(64, value); } }
		public double x_EPMat { get { return (double)_xGetI(64); } set { _xSetI(64, value); } }

		public double m_EPPos { get { return (double)_GetI(65); } set { _SetI(65, value); } }
		public object o_EPPos { set { _SetI(65, value); } }
		public double x_EPPos { get { return (double)_xGetI(65); } set { _xSetI(65, value); } }

		public bool m_Expanded { get { return (bool)_GetI(66); } set { _SetI(66, value); } }
		public object o_Expanded { set { _SetI(66, value); } }
		public bool x_Expanded { get { return (bool)_xGetI(66); } set { _xSetI(66, value); } }

		public double m_Faktor1 { get { return (double)_GetI(67); } set { _SetI(67, value); } }
		public object o_Faktor1 { set { _SetI(67, value); } }
		public double x_Faktor1 { get { return (double)_xGetI(67); } set { _xSetI(67, value); } }

		public double m_Faktor2 { get { return (double)_GetI(68); } set { _SetI(68, value); } }
		public object o_Faktor2 { set { _SetI(68, value); } }
		public double x_Faktor2 { get { return (double)_xGetI(68); } set { _xSetI(68, value); } }

		public double m_Faktor3 { get { return (double)_GetI(69); } set { _SetI(69, value); } }
		public object o_Faktor3 { set { _SetI(69, value); } }
		public double x_Faktor3 { get { return (double)_xGetI(69); } set { _xSetI(69, value); } }

		public bool m_Fixed { get { return (bool)_GetI(70); } set { _SetI(70, value); } }
		public object o_Fixed { set { _SetI(70, value); } }
		public bool x_Fixed { get { return (bool)_xGetI(70); } set { _xSetI(70, value); } }

		public int m_Flags { get { return (int)_GetI(71); } set { _SetI(71, value); } }
		public object o_Flags { set { _SetI(71, value); } }
		public int x_Flags { get { return (int)_xGetI(71); } set { _xSetI(71, value); } }

		public bool m_FloskelJN { get { return (bool)_GetI(72); } set { _SetI(72, value); } }
		public object o_FloskelJN { set { _SetI(72, value); } }
		public bool x_FloskelJN { get { return (bool)_xGetI(72); } set { _xSetI(72, value); } }

		public bool m_Fremd { get { return (bool)_GetI(73); } set { _SetI(73, value); } }
		public object o_Fremd { set { _SetI(73, value); } }
		public bool x_Fremd { get { return (bool)_xGetI(73); } set { _xSetI(73, value); } }

		public bool m_GAEBxFrM { get { return (bool)_GetI(74); } set { _SetI(74, value); } }
		public object o_GAEBxFrM { set { _SetI(74, value); } }
		public bool x_GAEBxFrM { get { return (bool)_xGetI(74); } set { _xSetI(74, value); } }

		public int m_GAEBxTyp { get { return (int)_GetI(75); } set { _SetI(75, value); } }
		public object o_GAEBxTyp { set { _SetI(75, value); } }
		public int x_GAEBxTyp { get { return (int)_xGetI(75); } set { _xSetI(75, value); } }

		public double m_Gebinde { get { return (double)_GetI(76); } set { _SetI(76, value); } }
		public object o_Gebinde { set { _SetI(76, value); } }
		public double x_Gebinde { get { return (double)_xGetI(76); } set { _xSetI(76, value); } }

		public double m_GPPos { get { return (double)_GetI(77); } set { _SetI(77, value); } }
		public object o_GPPos { set { _SetI(77, value); } }
		public double x_GPPos { get { return (double)_xGetI(77); } set { _xSetI(77, value); } }

		public int m_Herkunft { get { return (int)_GetI(78); } set { _SetI(78, value); } }
		public object o_Herkunft { set { _SetI(78, value); } }
		public int x_Herkunft { get { return (int)_xGetI(78); } set { _xSetI(78, value); } }

		public string m_Kst { get { return (string)_GetI(79); } set { _SetI(79, value); } }
		public object o_Kst { set { _SetI(79, value); } }
		public string x_Kst { get { return (string)_xGetI(79); } set { _xSetI(79, value); } }

		public string m_Ktr { get { return (string)_GetI(80); } set { _SetI(80, value); } }
		public object o_Ktr { set { _SetI(80, value); } }
		public string x_Ktr { get { return (string)_xGetI(80); } set { _xSetI(80, value); } }

		public int m_KzDrk1 { get { return (int)_GetI(81); } set { _SetI(81, value); } }
		public object o_KzDrk1 { set { _SetI(81, value); } }
		public int x_KzDrk1 { get { return (int)_xGetI(81); } set { _xSetI(81, value); } }

		public int m_KzDrk2 { get { return (int)_GetI(82); } set { _SetI(82, value); } }
		public object o_KzDrk2 { set { _SetI(82, value); } }
		public int x_KzDrk2 { get { return (int)_xGetI(82); } set { _xSetI(82, value); } }

		public int m_KzMwst { get { return (int)_GetI(83); } set { _SetI(83, value); } }
		public object o_KzMwst { set { _SetI(83, value); } }
		public int x_KzMwst { get { return (int)_xGetI(83); } set { _xSetI(83, value); } }

		public bool m_LohnJN { get { return (bool)_GetI(84); } set { _SetI(84, value); } }
		public object o_LohnJN { set { _SetI(84, value); } }
		public bool x_LohnJN { get { return (bool)_xGetI(84); } set { _xSetI(84, value); } }

		public bool m_Marked { get { return (bool)_GetI(85); } set { _SetI(85, value); } }
		public object o_Marked { set { _SetI(85, value); } }
		public bool x_Marked { get { return (bool)_xGetI(85); } set { _xSetI(85, value); } }

		public bool m_MatJN { get { return (bool)_GetI(86); } set { _SetI(86, value); } }
		public object o_MatJN { set { _SetI(86, value); } }
		public bool x_MatJN { get { return (bool)_xGetI(86); } set { _xSetI(86, value); } }

		public double m_Menge { get { return (double)_GetI(87); } set { _SetI(87, value); } }
		public object o_Menge { set { _SetI(87, value); } }
		public double x_Menge { get { return (double)_xGetI(87); } set { _xSetI(87, value); } }

		public double m_MengeVA { get { return (double)_GetI(88); } set { _SetI(88, value); } }
		public object o_MengeVA { set { _SetI(88, value); } }
		public double x_MengeVA { get { return (double)_xGetI(88); } set { _xSetI(88, value); } }

		public double m_MittelLohn { get { return (double)_GetI(89); } set { _SetI(89, value); } }
		public object o_MittelLohn { set { _SetI(89, value); } }
		public double x_MittelLohn { get { return (double)_xGetI(89); } set { _xSetI(89, value); } }

		public int m_Nachtrag { get { return (int)_GetI(90); } set { _SetI(90, value); } }
		public object o_Nachtrag { set { _SetI(90, value); } }
		public int x_Nachtrag { get { return (int)_xGetI(90); } set { _xSetI(90, value); } }

		public bool m_NeFlag { get { return (bool)_GetI(91); } set { _SetI(91, value); } }
		public object o_NeFlag { set { _SetI(91, value); } }
		public bool x_NeFlag { get { return (bool)_xGetI(91); } set { _xSetI(91, value); } }

		public bool m_OldMLohn { get { return (bool)_GetI(92); } set { _SetI(92, value); } }
		public object o_OldMLohn { set { _SetI(92, value); } }
		public bool x_OldMLohn { get { return (bool)_xGetI(92); } set { _xSetI(92, value); } }

		public double m_Rab1 { get { return (double)_GetI(93); } set { _SetI(93, value); } }
		public object o_Rab1 { set { _SetI(93, value); } }
		public double x_Rab1 { get { return (double)_xGetI(93); } set { _xSetI(93, value); } }

		public double m_Rab2 { get { return (double)_GetI(94); } set { _SetI(94, value); } }
		public object o_Rab2 { set { _SetI(94, value); } }
		public double x_Rab2 { get { return (double)_xGetI(94); } set { _xSetI(94, value); } }

		public double m_RabattDM { get { return (double)_GetI(95); } set { _SetI(95, value); } }
		public object o_RabattDM { set { _SetI(95, value); } }
		public double x_RabattDM { get { return (double)_xGetI(95); } set { _xSetI(95, value); } }

		public double m_RabattVH { get { return (double)_GetI(96); } set { _SetI(96, value); } }
		public object o_RabattVH { set { _SetI(96, value); } }
		public double x_RabattVH { get { return (double)_xGetI(96); } set { _xSetI(96, value); } }

		public int m_RWegNe { get { return (int)_GetI(97); } set { _SetI(97, value); } }
		public object o_RWegNe { set { _SetI(97, value); } }
		public int x_RWegNe { get { return (int)_xGetI(97); } set { _xSetI(97, value); } }

		public int m_RWegZube { get { return (int)_GetI(98); } set { _SetI(98, value); } }
		public object o_RWegZube { set { _SetI(98, value); } }
		public int x_RWegZube { get { return (int)_xGetI(98); } set { _xSetI(98, value); } }

		public bool m_Saved { get { return (bool)_GetI(99); } set { _SetI(99, value); } }
		public object o_Saved { set { _SetI(99, value); } }
		public bool x_Saved { get { return (bool)_xGetI(99); } set { _xSetI(99, value); } }

		public double m_SumBrutto { get { return (double)_GetI(100); } set { _SetI(100, value); } }
		public object o_SumBrutto { set { _SetI(100, value); } }
		public double x_SumBrutto { get { return (double)_xGetI(100); } set { _xSetI(100, value); } }

		public int m_SuSpTyp { get { return (int)_GetI(101); } set { _SetI(101, value); } }
		public object o_SuSpTyp { set { _SetI(101, value); } }
		public int x_SuSpTyp { get { return (int)_xGetI(101); } set { _xSetI(101, value); } }

		public bool m_SuSpValid { get { return (bool)_GetI(102); } set { _SetI(102, value); } }
		public object o_SuSpValid { set { _SetI(102, value); } }
		public bool x_SuSpValid { get { return (bool)_xGetI(102); } set { _xSetI(102, value); } }

		public bool m_Visible { get { return (bool)_GetI(103); } set { _SetI(103, value); } }
		public object o_Visible { set { _SetI(103, value); } }
		public bool x_Visible { get { return (bool)_xGetI(103); } set { _xSetI(103, value); } }

		public bool m_Vk2JN { get { return (bool)_GetI(104); } set { _SetI(104, value); } }
		public object o_Vk2JN { set { _SetI(104, value); } }
		public bool x_Vk2JN { get { return (bool)_xGetI(104); } set { _xSetI(104, value); } }

		public double m_Vk2Lohn { get { return (double)_GetI(105); } set { _SetI(105, value); } }
		public object o_Vk2Lohn { set { _SetI(105, value); } }
		public double x_Vk2Lohn { get { return (double)_xGetI(105); } set { _xSetI(105, value); } }

		public double m_Vk2Mat { get { return (double)_GetI(106); } set { _SetI(106, value); } }
		public object o_Vk2Mat { set { _SetI(106, value); } }
		public double x_Vk2Mat { get { return (double)_xGetI(106); } set { _xSetI(106, value); } }

		public double m_VkAnt1 { get { return (double)_GetI(107); } set { _SetI(107, value); } }
		public object o_VkAnt1 { set { _SetI(107, value); } }
		public double x_VkAnt1 { get { return (double)_xGetI(107); } set { _xSetI(107, value); } }

		public double m_VkAnt2 { get { return (double)_GetI(108); } set { _SetI(108, value); } }
		public object o_VkAnt2 { set { _SetI(108, value); } }
		public double x_VkAnt2 { get { return (double)_xGetI(108); } set { _xSetI(108, value); } }

		public double m_VkAnt3 { get { return (double)_GetI(109); } set { _SetI(109, value); } }
		public object o_VkAnt3 { set { _SetI(109, value); } }
		public double x_VkAnt3 { get { return (double)_xGetI(109); } set { _xSetI(109, value); } }

		public double m_VkAnt4 { get { return (double)_GetI(110); } set { _SetI(110, value); } }
		public object o_VkAnt4 { set { _SetI(110, value); } }
		public double x_VkAnt4 { get { return (double)_xGetI(110); } set { _xSetI(110, value); } }

		public double m_VkAnt5 { get { return (double)_GetI(111); } set { _SetI(111, value); } }
		public object o_VkAnt5 { set { _SetI(111, value); } }
		public double x_VkAnt5 { get { return (double)_xGetI(111); } set { _xSetI(111, value); } }

		public double m_VkAnt6 { get { return (double)_GetI(112); } set { _SetI(112, value); } }
		public object o_VkAnt6 { set { _SetI(112, value); } }
		public double x_VkAnt6 { get { return (double)_xGetI(112); } set { _xSetI(112, value); } }

		public double m_VkBedarf { get { return (double)_GetI(113); } set { _SetI(113, value); } }
		public object o_VkBedarf { set { _SetI(113, value); } }
		public double x_VkBedarf { get { return (double)_xGetI(113); } set { _xSetI(113, value); } }

		public double m_VkFremd { get { return (double)_GetI(114); } set { _SetI(114, value); } }
		public object o_VkFremd { set { _SetI(114, value); } }
		public double x_VkFremd { get { return (double)_xGetI(114); } set { _xSetI(114, value); } }

		public double m_VkLohn { get { return (double)_GetI(115); } set { _SetI(115, value); } }
		public object o_VkLohn { set { _SetI(115, value); } }
		public double x_VkLohn { get { return (double)_xGetI(115); } set { _xSetI(115, value); } }

		public double m_VkMat { get { return (double)_GetI(116); } set { _SetI(116, value); } }
		public object o_VkMat { set { _SetI(116, value); } }
		public double x_VkMat { get { return (double)_xGetI(116); } set { _xSetI(116, value); } }

		public double m_Zeit { get { return (double)_GetI(117); } set { _SetI(117, value); } }
		public object o_Zeit { set { _SetI(117, value); } }
		public double x_Zeit { get { return (double)_xGetI(117); } set { _xSetI(117, value); } }

		public bool m_ZSAbStart { get { return (bool)_GetI(118); } set { _SetI(118, value); } }
		public object o_ZSAbStart { set { _SetI(118, value); } }
		public bool x_ZSAbStart { get { return (bool)_xGetI(118); } set { _xSetI(118, value); } }

		public bool m_ZSNeutral { get { return (bool)_GetI(119); } set { _SetI(119, value); } }
		public object o_ZSNeutral { set { _SetI(119, value); } }
		public bool x_ZSNeutral { get { return (bool)_xGetI(119); } set { _xSetI(119, value); } }

		public bool m_ZSWieVor { get { return (bool)_GetI(120); } set { _SetI(120, value); } }
		public object o_ZSWieVor { set { _SetI(120, value); } }
		public bool x_ZSWieVor { get { return (bool)_xGetI(120); } set { _xSetI(120, value); } }

		public int m_ZZGrpNr { get { return (int)_GetI(121); } set { _SetI(121, value); } }
		public object o_ZZGrpNr { set { _SetI(121, value); } }
		public int x_ZZGrpNr { get { return (int)_xGetI(121); } set { _xSetI(121, value); } }

		public int m_ZZLfdNr { get { return (int)_GetI(122); } set { _SetI(122, value); } }
		public object o_ZZLfdNr { set { _SetI(122, value); } }
		public int x_ZZLfdNr { get { return (int)_xGetI(122); } set { _xSetI(122, value); } }
		#endregion

		#region IBelPos Funktionen
		public IBelPos CreateNewInstance() { return new CBelPos(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelPos_Csv : SqlCsvResult
	{
		public CBelPos_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;ParentRef;LfdNr;PosNr;ArtNr;RefKey;SatzArt;SuSp;TxtNr;KGruppe;GAEBxOZ;Ebene;EkAnteile;EpAnteile;Ktxt1;Ktxt2;Ktxt3;Me;Pe;AbsGP;AbsMenge;AlGewicht;Alternativ;AufLohn;AufMat;Aufwand;Bedarf;BezugAuf;BezugBis;Brutto;BuchGrp;CuGewicht;CVkAnt1;CVkAnt2;CVkAnt3;CVkAnt4;CVkAnt5;CVkAnt6;DrkEP;DrkFett;DrkFF;DrkGP;DrkIndi;DrkLF;DrkLM;DrkMenge;DrkUpos;DrkUposAbs;DrkUposPr;Dropped;EGruLohn;EGruMat;EkFremd;EkLohn;EkMat;EkNe;EkSonstig;EkZube;Entfaellt;EPAufgl;EPLohn;EPMat;EPPos;Expanded;Faktor1;Faktor2;Faktor3;Fixed;Flags;FloskelJN;Fremd;GAEBxFrM;GAEBxTyp;Gebinde;GPPos;Herkunft;Kst;Ktr;KzDrk1;KzDrk2;KzMwst;LohnJN;Marked;MatJN;Menge;MengeVA;MittelLohn;Nachtrag;NeFlag;OldMLohn;Rab1;Rab2;RabattDM;RabattVH;RWegNe;RWegZube;Saved;SumBrutto;SuSpTyp;SuSpValid;Visible;Vk2JN;Vk2Lohn;Vk2Mat;VkAnt1;VkAnt2;VkAnt3;VkAnt4;VkAnt5;VkAnt6;VkBedarf;VkFremd;VkLohn;VkMat;Zeit;ZSAbStart;ZSNeutral;ZSWieVor;ZZGrpNr;ZZLfdNr"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_ParentRef { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_ParentRef { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_LfdNr { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_LfdNr { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_PosNr { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_PosNr { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_ArtNr { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_ArtNr { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_RefKey { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_RefKey { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public int m_SatzArt { get { return craftsMgtTools.StringToInt(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_SatzArt { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_SuSp { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_SuSp { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_TxtNr { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_TxtNr { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public int m_KGruppe { get { return craftsMgtTools.StringToInt(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.ObjectToString(value)); } }
		public string core_KGruppe { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_GAEBxOZ { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_GAEBxOZ { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public int m_Ebene { get { return craftsMgtTools.StringToInt(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ebene { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_EkAnteile { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_EkAnteile { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_EpAnteile { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_EpAnteile { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_Ktxt1 { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_Ktxt1 { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_Ktxt2 { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_Ktxt2 { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_Ktxt3 { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_Ktxt3 { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_Me { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_Me { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_Pe { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_Pe { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public double m_AbsGP { get { return craftsMgtTools.StringToDouble(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AbsGP { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public double m_AbsMenge { get { return craftsMgtTools.StringToDouble(getFieldValue(23)); } set { setFieldValue(23, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AbsMenge { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public double m_AlGewicht { get { return craftsMgtTools.StringToDouble(getFieldValue(24)); } set { setFieldValue(24, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AlGewicht { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public bool m_Alternativ { get { return craftsMgtTools.StringToBool(getFieldValue(25)); } set { setFieldValue(25, craftsMgtTools.ObjectToString(value)); } }
		public string core_Alternativ { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public double m_AufLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(26)); } set { setFieldValue(26, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufLohn { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public double m_AufMat { get { return craftsMgtTools.StringToDouble(getFieldValue(27)); } set { setFieldValue(27, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufMat { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public double m_Aufwand { get { return craftsMgtTools.StringToDouble(getFieldValue(28)); } set { setFieldValue(28, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Aufwand { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public bool m_Bedarf { get { return craftsMgtTools.StringToBool(getFieldValue(29)); } set { setFieldValue(29, craftsMgtTools.ObjectToString(value)); } }
		public string core_Bedarf { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public string m_BezugAuf { get { return (getFieldValue(30)); } set { setFieldValue(30, (value)); } }
		public string core_BezugAuf { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public string m_BezugBis { get { return (getFieldValue(31)); } set { setFieldValue(31, (value)); } }
		public string core_BezugBis { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public double m_Brutto { get { return craftsMgtTools.StringToDouble(getFieldValue(32)); } set { setFieldValue(32, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Brutto { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public string m_BuchGrp { get { return (getFieldValue(33)); } set { setFieldValue(33, (value)); } }
		public string core_BuchGrp { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

		public double m_CuGewicht { get { return craftsMgtTools.StringToDouble(getFieldValue(34)); } set { setFieldValue(34, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_CuGewicht { get { return getFieldValue(34); } set { setFieldValue(34, value); } }

		public double m_CVkAnt1 { get { return craftsMgtTools.StringToDouble(getFieldValue(35)); } set { setFieldValue(35, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_CVkAnt1 { get { return getFieldValue(35); } set { setFieldValue(35, value); } }

		public double m_CVkAnt2 { get { return craftsMgtTools.StringToDouble(getFieldValue(36)); } set { setFieldValue(36, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_CVkAnt2 { get { return getFieldValue(36); } set { setFieldValue(36, value); } }

		public double m_CVkAnt3 { get { return craftsMgtTools.StringToDouble(getFieldValue(37)); } set { setFieldValue(37, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_CVkAnt3 { get { return getFieldValue(37); } set { setFieldValue(37, value); } }

		public double m_CVkAnt4 { get { return craftsMgtTools.StringToDouble(getFieldValue(38)); } set { setFieldValue(38, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_CVkAnt4 { get { return getFieldValue(38); } set { setFieldValue(38, value); } }

		public double m_CVkAnt5 { get { return craftsMgtTools.StringToDouble(getFieldValue(39)); } set { setFieldValue(39, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_CVkAnt5 { get { return getFieldValue(39); } set { setFieldValue(39, value); } }

		public double m_CVkAnt6 { get { return craftsMgtTools.StringToDouble(getFieldValue(40)); } set { setFieldValue(40, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_CVkAnt6 { get { return getFieldValue(40); } set { setFieldValue(40, value); } }

		public bool m_DrkEP { get { return craftsMgtTools.StringToBool(getFieldValue(41)); } set { setFieldValue(41, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkEP { get { return getFieldValue(41); } set { setFieldValue(41, value); } }

		public string m_DrkFett { get { return (getFieldValue(42)); } set { setFieldValue(42, (value)); } }
		public string core_DrkFett { get { return getFieldValue(42); } set { setFieldValue(42, value); } }

		public bool m_DrkFF { get { return craftsMgtTools.StringToBool(getFieldValue(43)); } set { setFieldValue(43, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkFF { get { return getFieldValue(43); } set { setFieldValue(43, value); } }

		public bool m_DrkGP { get { return craftsMgtTools.StringToBool(getFieldValue(44)); } set { setFieldValue(44, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkGP { get { return getFieldValue(44); } set { setFieldValue(44, value); } }

		public bool m_DrkIndi { get { return craftsMgtTools.StringToBool(getFieldValue(45)); } set { setFieldValue(45, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkIndi { get { return getFieldValue(45); } set { setFieldValue(45, value); } }

		public bool m_DrkLF { get { return craftsMgtTools.StringToBool(getFieldValue(46)); } set { setFieldValue(46, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkLF { get { return getFieldValue(46); } set { setFieldValue(46, value); } }

		public bool m_DrkLM { get { return craftsMgtTools.StringToBool(getFieldValue(47)); } set { setFieldValue(47, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkLM { get { return getFieldValue(47); } set { setFieldValue(47, value); } }

		public bool m_DrkMenge { get { return craftsMgtTools.StringToBool(getFieldValue(48)); } set { setFieldValue(48, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkMenge { get { return getFieldValue(48); } set { setFieldValue(48, value); } }

		public bool m_DrkUpos { get { return craftsMgtTools.StringToBool(getFieldValue(49)); } set { setFieldValue(49, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkUpos { get { return getFieldValue(49); } set { setFieldValue(49, value); } }

		public bool m_DrkUposAbs { get { return craftsMgtTools.StringToBool(getFieldValue(50)); } set { setFieldValue(50, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkUposAbs { get { return getFieldValue(50); } set { setFieldValue(50, value); } }

		public bool m_DrkUposPr { get { return craftsMgtTools.StringToBool(getFieldValue(51)); } set { setFieldValue(51, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkUposPr { get { return getFieldValue(51); } set { setFieldValue(51, value); } }

		public bool m_Dropped { get { return craftsMgtTools.StringToBool(getFieldValue(52)); } set { setFieldValue(52, craftsMgtTools.ObjectToString(value)); } }
		public string core_Dropped { get { return getFieldValue(52); } set { setFieldValue(52, value); } }

		public string m_EGruLohn { get { return (getFieldValue(53)); } set { setFieldValue(53, (value)); } }
		public string core_EGruLohn { get { return getFieldValue(53); } set { setFieldValue(53, value); } }

		public string m_EGruMat { get { return (getFieldValue(54)); } set { setFieldValue(54, (value)); } }
		public string core_EGruMat { get { return getFieldValue(54); } set { setFieldValue(54, value); } }

		public double m_EkFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(55)); } set { setFieldValue(55, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkFremd { get { return getFieldValue(55); } set { setFieldValue(55, value); } }

		public double m_EkLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(56)); } set { setFieldValue(56, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkLohn { get { return getFieldValue(56); } set { setFieldValue(56, value); } }

		public double m_EkMat { get { return craftsMgtTools.StringToDouble(getFieldValue(57)); } set { setFieldValue(57, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkMat { get { return getFieldValue(57); } set { setFieldValue(57, value); } }

		public double m_EkNe { get { return craftsMgtTools.StringToDouble(getFieldValue(58)); } set { setFieldValue(58, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkNe { get { return getFieldValue(58); } set { setFieldValue(58, value); } }

		public double m_EkSonstig { get { return craftsMgtTools.StringToDouble(getFieldValue(59)); } set { setFieldValue(59, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkSonstig { get { return getFieldValue(59); } set { setFieldValue(59, value); } }

		public double m_EkZube { get { return craftsMgtTools.StringToDouble(getFieldValue(60)); } set { setFieldValue(60, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkZube { get { return getFieldValue(60); } set { setFieldValue(60, value); } }

		public bool m_Entfaellt { get { return craftsMgtTools.StringToBool(getFieldValue(61)); } set { setFieldValue(61, craftsMgtTools.ObjectToString(value)); } }
		public string core_Entfaellt { get { return getFieldValue(61); } set { setFieldValue(61, value); } }

		public bool m_EPAufgl { get { return craftsMgtTools.StringToBool(getFieldValue(62)); } set { setFieldValue(62, craftsMgtTools.ObjectToString(value)); } }
		public string core_EPAufgl { get { return getFieldValue(62); } set { setFieldValue(62, value); } }

		public double m_EPLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(63)); } set { setFieldValue(63, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EPLohn { get { return getFieldValue(63); } set { setFieldValue(63, value); } }

		public double m_EPMat { get { return craftsMgtTools.StringToDouble(getFieldValue(64)); } set { setFieldValue(64, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EPMat { get { return getFieldValue(64); } set { setFieldValue(64, value); } }

		public double m_EPPos { get { return craftsMgtTools.StringToDouble(getFieldValue(65)); } set { setFieldValue(65, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EPPos { get { return getFieldValue(65); } set { setFieldValue(65, value); } }

		public bool m_Expanded { get { return craftsMgtTools.StringToBool(getFieldValue(66)); } set { setFieldValue(66, craftsMgtTools.ObjectToString(value)); } }
		public string core_Expanded { get { return getFieldValue(66); } set { setFieldValue(66, value); } }

		public double m_Faktor1 { get { return craftsMgtTools.StringToDouble(getFieldValue(67)); } set { setFieldValue(67, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Faktor1 { get { return getFieldValue(67); } set { setFieldValue(67, value); } }

		public double m_Faktor2 { get { return craftsMgtTools.StringToDouble(getFieldValue(68)); } set { setFieldValue(68, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Faktor2 { get { return getFieldValue(68); } set { setFieldValue(68, value); } }

		public double m_Faktor3 { get { return craftsMgtTools.StringToDouble(getFieldValue(69)); } set { setFieldValue(69, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Faktor3 { get { return getFieldValue(69); } set { setFieldValue(69, value); } }

		public bool m_Fixed { get { return craftsMgtTools.StringToBool(getFieldValue(70)); } set { setFieldValue(70, craftsMgtTools.ObjectToString(value)); } }
		public string core_Fixed { get { return getFieldValue(70); } set { setFieldValue(70, value); } }

		public int m_Flags { get { return craftsMgtTools.StringToInt(getFieldValue(71)); } set { setFieldValue(71, craftsMgtTools.ObjectToString(value)); } }
		public string core_Flags { get { return getFieldValue(71); } set { setFieldValue(71, value); } }

		public bool m_FloskelJN { get { return craftsMgtTools.StringToBool(getFieldValue(72)); } set { setFieldValue(72, craftsMgtTools.ObjectToString(value)); } }
		public string core_FloskelJN { get { return getFieldValue(72); } set { setFieldValue(72, value); } }

		public bool m_Fremd { get { return craftsMgtTools.StringToBool(getFieldValue(73)); } set { setFieldValue(73, craftsMgtTools.ObjectToString(value)); } }
		public string core_Fremd { get { return getFieldValue(73); } set { setFieldValue(73, value); } }

		public bool m_GAEBxFrM { get { return craftsMgtTools.StringToBool(getFieldValue(74)); } set { setFieldValue(74, craftsMgtTools.ObjectToString(value)); } }
		public string core_GAEBxFrM { get { return getFieldValue(74); } set { setFieldValue(74, value); } }

		public int m_GAEBxTyp { get { return craftsMgtTools.StringToInt(getFieldValue(75)); } set { setFieldValue(75, craftsMgtTools.ObjectToString(value)); } }
		public string core_GAEBxTyp { get { return getFieldValue(75); } set { setFieldValue(75, value); } }

		public double m_Gebinde { get { return craftsMgtTools.StringToDouble(getFieldValue(76)); } set { setFieldValue(76, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Gebinde { get { return getFieldValue(76); } set { setFieldValue(76, value); } }

		public double m_GPPos { get { return craftsMgtTools.StringToDouble(getFieldValue(77)); } set { setFieldValue(77, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_GPPos { get { return getFieldValue(77); } set { setFieldValue(77, value); } }

		public int m_Herkunft { get { return craftsMgtTools.StringToInt(getFieldValue(78)); } set { setFieldValue(78, craftsMgtTools.ObjectToString(value)); } }
		public string core_Herkunft { get { return getFieldValue(78); } set { setFieldValue(78, value); } }

		public string m_Kst { get { return (getFieldValue(79)); } set { setFieldValue(79, (value)); } }
		public string core_Kst { get { return getFieldValue(79); } set { setFieldValue(79, value); } }

		public string m_Ktr { get { return (getFieldValue(80)); } set { setFieldValue(80, (value)); } }
		public string core_Ktr { get { return getFieldValue(80); } set { setFieldValue(80, value); } }

		public int m_KzDrk1 { get { return craftsMgtTools.StringToInt(getFieldValue(81)); } set { setFieldValue(81, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzDrk1 { get { return getFieldValue(81); } set { setFieldValue(81, value); } }

		public int m_KzDrk2 { get { return craftsMgtTools.StringToInt(getFieldValue(82)); } set { setFieldValue(82, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzDrk2 { get { return getFieldValue(82); } set { setFieldValue(82, value); } }

		public int m_KzMwst { get { return craftsMgtTools.StringToInt(getFieldValue(83)); } set { setFieldValue(83, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzMwst { get { return getFieldValue(83); } set { setFieldValue(83, value); } }

		public bool m_LohnJN { get { return craftsMgtTools.StringToBool(getFieldValue(84)); } set { setFieldValue(84, craftsMgtTools.ObjectToString(value)); } }
		public string core_LohnJN { get { return getFieldValue(84); } set { setFieldValue(84, value); } }

		public bool m_Marked { get { return craftsMgtTools.StringToBool(getFieldValue(85)); } set { setFieldValue(85, craftsMgtTools.ObjectToString(value)); } }
		public string core_Marked { get { return getFieldValue(85); } set { setFieldValue(85, value); } }

		public bool m_MatJN { get { return craftsMgtTools.StringToBool(getFieldValue(86)); } set { setFieldValue(86, craftsMgtTools.ObjectToString(value)); } }
		public string core_MatJN { get { return getFieldValue(86); } set { setFieldValue(86, value); } }

		public double m_Menge { get { return craftsMgtTools.StringToDouble(getFieldValue(87)); } set { setFieldValue(87, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Menge { get { return getFieldValue(87); } set { setFieldValue(87, value); } }

		public double m_MengeVA { get { return craftsMgtTools.StringToDouble(getFieldValue(88)); } set { setFieldValue(88, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MengeVA { get { return getFieldValue(88); } set { setFieldValue(88, value); } }

		public double m_MittelLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(89)); } set { setFieldValue(89, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MittelLohn { get { return getFieldValue(89); } set { setFieldValue(89, value); } }

		public int m_Nachtrag { get { return craftsMgtTools.StringToInt(getFieldValue(90)); } set { setFieldValue(90, craftsMgtTools.ObjectToString(value)); } }
		public string core_Nachtrag { get { return getFieldValue(90); } set { setFieldValue(90, value); } }

		public bool m_NeFlag { get { return craftsMgtTools.StringToBool(getFieldValue(91)); } set { setFieldValue(91, craftsMgtTools.ObjectToString(value)); } }
		public string core_NeFlag { get { return getFieldValue(91); } set { setFieldValue(91, value); } }

		public bool m_OldMLohn { get { return craftsMgtTools.StringToBool(getFieldValue(92)); } set { setFieldValue(92, craftsMgtTools.ObjectToString(value)); } }
		public string core_OldMLohn { get { return getFieldValue(92); } set { setFieldValue(92, value); } }

		public double m_Rab1 { get { return craftsMgtTools.StringToDouble(getFieldValue(93)); } set { setFieldValue(93, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Rab1 { get { return getFieldValue(93); } set { setFieldValue(93, value); } }

		public double m_Rab2 { get { return craftsMgtTools.StringToDouble(getFieldValue(94)); } set { setFieldValue(94, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Rab2 { get { return getFieldValue(94); } set { setFieldValue(94, value); } }

		public double m_RabattDM { get { return craftsMgtTools.StringToDouble(getFieldValue(95)); } set { setFieldValue(95, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RabattDM { get { return getFieldValue(95); } set { setFieldValue(95, value); } }

		public double m_RabattVH { get { return craftsMgtTools.StringToDouble(getFieldValue(96)); } set { setFieldValue(96, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RabattVH { get { return getFieldValue(96); } set { setFieldValue(96, value); } }

		public int m_RWegNe { get { return craftsMgtTools.StringToInt(getFieldValue(97)); } set { setFieldValue(97, craftsMgtTools.ObjectToString(value)); } }
		public string core_RWegNe { get { return getFieldValue(97); } set { setFieldValue(97, value); } }

		public int m_RWegZube { get { return craftsMgtTools.StringToInt(getFieldValue(98)); } set { setFieldValue(98, craftsMgtTools.ObjectToString(value)); } }
		public string core_RWegZube { get { return getFieldValue(98); } set { setFieldValue(98, value); } }

		public bool m_Saved { get { return craftsMgtTools.StringToBool(getFieldValue(99)); } set { setFieldValue(99, craftsMgtTools.ObjectToString(value)); } }
		public string core_Saved { get { return getFieldValue(99); } set { setFieldValue(99, value); } }

		public double m_SumBrutto { get { return craftsMgtTools.StringToDouble(getFieldValue(100)); } set { setFieldValue(100, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SumBrutto { get { return getFieldValue(100); } set { setFieldValue(100, value); } }

		public int m_SuSpTyp { get { return craftsMgtTools.StringToInt(getFieldValue(101)); } set { setFieldValue(101, craftsMgtTools.ObjectToString(value)); } }
		public string core_SuSpTyp { get { return getFieldValue(101); } set { setFieldValue(101, value); } }

		public bool m_SuSpValid { get { return craftsMgtTools.StringToBool(getFieldValue(102)); } set { setFieldValue(102, craftsMgtTools.ObjectToString(value)); } }
		public string core_SuSpValid { get { return getFieldValue(102); } set { setFieldValue(102, value); } }

		public bool m_Visible { get { return craftsMgtTools.StringToBool(getFieldValue(103)); } set { setFieldValue(103, craftsMgtTools.ObjectToString(value)); } }
		public string core_Visible { get { return getFieldValue(103); } set { setFieldValue(103, value); } }

		public bool m_Vk2JN { get { return craftsMgtTools.StringToBool(getFieldValue(104)); } set { setFieldValue(104, craftsMgtTools.ObjectToString(value)); } }
		public string core_Vk2JN { get { return getFieldValue(104); } set { setFieldValue(104, value); } }

		public double m_Vk2Lohn { get { return craftsMgtTools.StringToDouble(getFieldValue(105)); } set { setFieldValue(105, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Vk2Lohn { get { return getFieldValue(105); } set { setFieldValue(105, value); } }

		public double m_Vk2Mat { get { return craftsMgtTools.StringToDouble(getFieldValue(106)); } set { setFieldValue(106, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Vk2Mat { get { return getFieldValue(106); } set { setFieldValue(106, value); } }

		public double m_VkAnt1 { get { return craftsMgtTools.StringToDouble(getFieldValue(107)); } set { setFieldValue(107, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkAnt1 { get { return getFieldValue(107); } set { setFieldValue(107, value); } }

		public double m_VkAnt2 { get { return craftsMgtTools.StringToDouble(getFieldValue(108)); } set { setFieldValue(108, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkAnt2 { get { return getFieldValue(108); } set { setFieldValue(108, value); } }

		public double m_VkAnt3 { get { return craftsMgtTools.StringToDouble(getFieldValue(109)); } set { setFieldValue(109, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkAnt3 { get { return getFieldValue(109); } set { setFieldValue(109, value); } }

		public double m_VkAnt4 { get { return craftsMgtTools.StringToDouble(getFieldValue(110)); } set { setFieldValue(110, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkAnt4 { get { return getFieldValue(110); } set { setFieldValue(110, value); } }

		public double m_VkAnt5 { get { return craftsMgtTools.StringToDouble(getFieldValue(111)); } set { setFieldValue(111, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkAnt5 { get { return getFieldValue(111); } set { setFieldValue(111, value); } }

		public double m_VkAnt6 { get { return craftsMgtTools.StringToDouble(getFieldValue(112)); } set { setFieldValue(112, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkAnt6 { get { return getFieldValue(112); } set { setFieldValue(112, value); } }

		public double m_VkBedarf { get { return craftsMgtTools.StringToDouble(getFieldValue(113)); } set { setFieldValue(113, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkBedarf { get { return getFieldValue(113); } set { setFieldValue(113, value); } }

		public double m_VkFremd { get { return craftsMgtTools.StringToDouble(getFieldValue(114)); } set { setFieldValue(114, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkFremd { get { return getFieldValue(114); } set { setFieldValue(114, value); } }

		public double m_VkLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(115)); } set { setFieldValue(115, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkLohn { get { return getFieldValue(115); } set { setFieldValue(115, value); } }

		public double m_VkMat { get { return craftsMgtTools.StringToDouble(getFieldValue(116)); } set { setFieldValue(116, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkMat { get { return getFieldValue(116); } set { setFieldValue(116, value); } }

		public double m_Zeit { get { return craftsMgtTools.StringToDouble(getFieldValue(117)); } set { setFieldValue(117, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Zeit { get { return getFieldValue(117); } set { setFieldValue(117, value); } }

		public bool m_ZSAbStart { get { return craftsMgtTools.StringToBool(getFieldValue(118)); } set { setFieldValue(118, craftsMgtTools.ObjectToString(value)); } }
		public string core_ZSAbStart { get { return getFieldValue(118); } set { setFieldValue(118, value); } }

		public bool m_ZSNeutral { get { return craftsMgtTools.StringToBool(getFieldValue(119)); } set { setFieldValue(119, craftsMgtTools.ObjectToString(value)); } }
		public string core_ZSNeutral { get { return getFieldValue(119); } set { setFieldValue(119, value); } }

		public bool m_ZSWieVor { get { return craftsMgtTools.StringToBool(getFieldValue(120)); } set { setFieldValue(120, craftsMgtTools.ObjectToString(value)); } }
		public string core_ZSWieVor { get { return getFieldValue(120); } set { setFieldValue(120, value); } }

		public int m_ZZGrpNr { get { return craftsMgtTools.StringToInt(getFieldValue(121)); } set { setFieldValue(121, craftsMgtTools.ObjectToString(value)); } }
		public string core_ZZGrpNr { get { return getFieldValue(121); } set { setFieldValue(121, value); } }

		public int m_ZZLfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(122)); } set { setFieldValue(122, craftsMgtTools.ObjectToString(value)); } }
		public string core_ZZLfdNr { get { return getFieldValue(122); } set { setFieldValue(122, value); } }

	}
}

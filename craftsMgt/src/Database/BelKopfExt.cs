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
		public CBelKopfExt BelKopfExt()
		{
			IsaRecord rec = CreateRecord(MapAlias("BelKopfExt"));
			return rec != null ? new CBelKopfExt(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000150890")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelKopfExt : IsaRecord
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
		/// SuSpOpts(C,140,0) SQL: varchar(140)
		/// </summary>
		[DispId(1008)] string m_SuSpOpts { get; set; }
		[DispId(1009)] string x_SuSpOpts { get; set; }
		[DispId(2008)] object o_SuSpOpts { set; }
		/// <summary>
		/// EpAnteile(C,12,0) SQL: varchar(12)
		/// </summary>
		[DispId(1010)] string m_EpAnteile { get; set; }
		[DispId(1011)] string x_EpAnteile { get; set; }
		[DispId(2010)] object o_EpAnteile { set; }
		/// <summary>
		/// GaebOz(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1012)] string m_GaebOz { get; set; }
		[DispId(1013)] string x_GaebOz { get; set; }
		[DispId(2012)] object o_GaebOz { set; }
		/// <summary>
		/// AbwFaktor1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1014)] double m_AbwFaktor1 { get; set; }
		[DispId(1015)] double x_AbwFaktor1 { get; set; }
		[DispId(2014)] object o_AbwFaktor1 { set; }
		/// <summary>
		/// AbwVK2LH(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1016)] double m_AbwVK2LH { get; set; }
		[DispId(1017)] double x_AbwVK2LH { get; set; }
		[DispId(2016)] object o_AbwVK2LH { set; }
		/// <summary>
		/// Additional(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1018)] string m_Additional { get; set; }
		[DispId(1019)] string x_Additional { get; set; }
		[DispId(2018)] object o_Additional { set; }
		/// <summary>
		/// AnzEPAnt(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1020)] int m_AnzEPAnt { get; set; }
		[DispId(1021)] int x_AnzEPAnt { get; set; }
		[DispId(2020)] object o_AnzEPAnt { set; }
		/// <summary>
		/// BezEPAnt1(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1022)] string m_BezEPAnt1 { get; set; }
		[DispId(1023)] string x_BezEPAnt1 { get; set; }
		[DispId(2022)] object o_BezEPAnt1 { set; }
		/// <summary>
		/// BezEPAnt2(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1024)] string m_BezEPAnt2 { get; set; }
		[DispId(1025)] string x_BezEPAnt2 { get; set; }
		[DispId(2024)] object o_BezEPAnt2 { set; }
		/// <summary>
		/// BezEPAnt3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1026)] string m_BezEPAnt3 { get; set; }
		[DispId(1027)] string x_BezEPAnt3 { get; set; }
		[DispId(2026)] object o_BezEPAnt3 { set; }
		/// <summary>
		/// BezEPAnt4(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1028)] string m_BezEPAnt4 { get; set; }
		[DispId(1029)] string x_BezEPAnt4 { get; set; }
		[DispId(2028)] object o_BezEPAnt4 { set; }
		/// <summary>
		/// BezEPAnt5(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1030)] string m_BezEPAnt5 { get; set; }
		[DispId(1031)] string x_BezEPAnt5 { get; set; }
		[DispId(2030)] object o_BezEPAnt5 { set; }
		/// <summary>
		/// BezEPAnt6(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1032)] string m_BezEPAnt6 { get; set; }
		[DispId(1033)] string x_BezEPAnt6 { get; set; }
		[DispId(2032)] object o_BezEPAnt6 { set; }
		/// <summary>
		/// BezZeit(C,7,0) SQL: varchar(7)
		/// </summary>
		[DispId(1034)] string m_BezZeit { get; set; }
		[DispId(1035)] string x_BezZeit { get; set; }
		[DispId(2034)] object o_BezZeit { set; }
		/// <summary>
		/// bFormKeys(L,1,0) SQL: bit
		/// </summary>
		[DispId(1036)] bool m_bFormKeys { get; set; }
		[DispId(1037)] bool x_bFormKeys { get; set; }
		[DispId(2036)] object o_bFormKeys { set; }
		/// <summary>
		/// BT10(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1038)] string m_BT10 { get; set; }
		[DispId(1039)] string x_BT10 { get; set; }
		[DispId(2038)] object o_BT10 { set; }
		/// <summary>
		/// BT11(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1040)] string m_BT11 { get; set; }
		[DispId(1041)] string x_BT11 { get; set; }
		[DispId(2040)] object o_BT11 { set; }
		/// <summary>
		/// BT12(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1042)] string m_BT12 { get; set; }
		[DispId(1043)] string x_BT12 { get; set; }
		[DispId(2042)] object o_BT12 { set; }
		/// <summary>
		/// BT13(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1044)] string m_BT13 { get; set; }
		[DispId(1045)] string x_BT13 { get; set; }
		[DispId(2044)] object o_BT13 { set; }
		/// <summary>
		/// BT14(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1046)] string m_BT14 { get; set; }
		[DispId(1047)] string x_BT14 { get; set; }
		[DispId(2046)] object o_BT14 { set; }
		/// <summary>
		/// BT17(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1048)] string m_BT17 { get; set; }
		[DispId(1049)] string x_BT17 { get; set; }
		[DispId(2048)] object o_BT17 { set; }
		/// <summary>
		/// BT18(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1050)] string m_BT18 { get; set; }
		[DispId(1051)] string x_BT18 { get; set; }
		[DispId(2050)] object o_BT18 { set; }
		/// <summary>
		/// BT19(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1052)] string m_BT19 { get; set; }
		[DispId(1053)] string x_BT19 { get; set; }
		[DispId(2052)] object o_BT19 { set; }
		/// <summary>
		/// BT71(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1054)] string m_BT71 { get; set; }
		[DispId(1055)] string x_BT71 { get; set; }
		[DispId(2054)] object o_BT71 { set; }
		/// <summary>
		/// CalcAuf2Vk(L,1,0) SQL: bit
		/// </summary>
		[DispId(1056)] bool m_CalcAuf2Vk { get; set; }
		[DispId(1057)] bool x_CalcAuf2Vk { get; set; }
		[DispId(2056)] object o_CalcAuf2Vk { set; }
		/// <summary>
		/// CalcEk2Vk(L,1,0) SQL: bit
		/// </summary>
		[DispId(1058)] bool m_CalcEk2Vk { get; set; }
		[DispId(1059)] bool x_CalcEk2Vk { get; set; }
		[DispId(2058)] object o_CalcEk2Vk { set; }
		/// <summary>
		/// CalcNEP(L,1,0) SQL: bit
		/// </summary>
		[DispId(1060)] bool m_CalcNEP { get; set; }
		[DispId(1061)] bool x_CalcNEP { get; set; }
		[DispId(2060)] object o_CalcNEP { set; }
		/// <summary>
		/// CuPreis(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1062)] double m_CuPreis { get; set; }
		[DispId(1063)] double x_CuPreis { get; set; }
		[DispId(2062)] object o_CuPreis { set; }
		/// <summary>
		/// CxAufmass(N,3,0) SQL: numeric(3,0)
		/// </summary>
		[DispId(1064)] int m_CxAufmass { get; set; }
		[DispId(1065)] int x_CxAufmass { get; set; }
		[DispId(2064)] object o_CxAufmass { set; }
		/// <summary>
		/// CxLstgPos(N,3,0) SQL: numeric(3,0)
		/// </summary>
		[DispId(1066)] int m_CxLstgPos { get; set; }
		[DispId(1067)] int x_CxLstgPos { get; set; }
		[DispId(2066)] object o_CxLstgPos { set; }
		/// <summary>
		/// CxTextPos(N,3,0) SQL: numeric(3,0)
		/// </summary>
		[DispId(1068)] int m_CxTextPos { get; set; }
		[DispId(1069)] int x_CxTextPos { get; set; }
		[DispId(2068)] object o_CxTextPos { set; }
		/// <summary>
		/// CxVtNtPos(N,3,0) SQL: numeric(3,0)
		/// </summary>
		[DispId(1070)] int m_CxVtNtPos { get; set; }
		[DispId(1071)] int x_CxVtNtPos { get; set; }
		[DispId(2070)] object o_CxVtNtPos { set; }
		/// <summary>
		/// DestGruppe(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1072)] string m_DestGruppe { get; set; }
		[DispId(1073)] string x_DestGruppe { get; set; }
		[DispId(2072)] object o_DestGruppe { set; }
		/// <summary>
		/// DictPlane(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1074)] int m_DictPlane { get; set; }
		[DispId(1075)] int x_DictPlane { get; set; }
		[DispId(2074)] object o_DictPlane { set; }
		/// <summary>
		/// DrkFlags1(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1076)] int m_DrkFlags1 { get; set; }
		[DispId(1077)] int x_DrkFlags1 { get; set; }
		[DispId(2076)] object o_DrkFlags1 { set; }
		/// <summary>
		/// DrkFlags2(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1078)] int m_DrkFlags2 { get; set; }
		[DispId(1079)] int x_DrkFlags2 { get; set; }
		[DispId(2078)] object o_DrkFlags2 { set; }
		/// <summary>
		/// Floskeln(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1080)] string m_Floskeln { get; set; }
		[DispId(1081)] string x_Floskeln { get; set; }
		[DispId(2080)] object o_Floskeln { set; }
		/// <summary>
		/// GAEBArtMo(L,1,0) SQL: bit
		/// </summary>
		[DispId(1082)] bool m_GAEBArtMo { get; set; }
		[DispId(1083)] bool x_GAEBArtMo { get; set; }
		[DispId(2082)] object o_GAEBArtMo { set; }
		/// <summary>
		/// GaebBietNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1084)] string m_GaebBietNr { get; set; }
		[DispId(1085)] string x_GaebBietNr { get; set; }
		[DispId(2084)] object o_GaebBietNr { set; }
		/// <summary>
		/// GaebDvNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1086)] string m_GaebDvNr { get; set; }
		[DispId(1087)] string x_GaebDvNr { get; set; }
		[DispId(2086)] object o_GaebDvNr { set; }
		/// <summary>
		/// GaebLVBez(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1088)] string m_GaebLVBez { get; set; }
		[DispId(1089)] string x_GaebLVBez { get; set; }
		[DispId(2088)] object o_GaebLVBez { set; }
		/// <summary>
		/// GaebVergNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1090)] string m_GaebVergNr { get; set; }
		[DispId(1091)] string x_GaebVergNr { get; set; }
		[DispId(2090)] object o_GaebVergNr { set; }
		/// <summary>
		/// LagerVerbu(L,1,0) SQL: bit
		/// </summary>
		[DispId(1092)] bool m_LagerVerbu { get; set; }
		[DispId(1093)] bool x_LagerVerbu { get; set; }
		[DispId(2092)] object o_LagerVerbu { set; }
		/// <summary>
		/// LastFormNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1094)] int m_LastFormNr { get; set; }
		[DispId(1095)] int x_LastFormNr { get; set; }
		[DispId(2094)] object o_LastFormNr { set; }
		/// <summary>
		/// Lose(L,1,0) SQL: bit
		/// </summary>
		[DispId(1096)] bool m_Lose { get; set; }
		[DispId(1097)] bool x_Lose { get; set; }
		[DispId(2096)] object o_Lose { set; }
		/// <summary>
		/// LVBRUTTO(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1098)] double m_LVBRUTTO { get; set; }
		[DispId(1099)] double x_LVBRUTTO { get; set; }
		[DispId(2098)] object o_LVBRUTTO { set; }
		/// <summary>
		/// LVMWST(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1100)] double m_LVMWST { get; set; }
		[DispId(1101)] double x_LVMWST { get; set; }
		[DispId(2100)] object o_LVMWST { set; }
		/// <summary>
		/// LVNETTO(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1102)] double m_LVNETTO { get; set; }
		[DispId(1103)] double x_LVNETTO { get; set; }
		[DispId(2102)] object o_LVNETTO { set; }
		/// <summary>
		/// NavDocNo(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1104)] string m_NavDocNo { get; set; }
		[DispId(1105)] string x_NavDocNo { get; set; }
		[DispId(2104)] object o_NavDocNo { set; }
		/// <summary>
		/// NavDocNo2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1106)] string m_NavDocNo2 { get; set; }
		[DispId(1107)] string x_NavDocNo2 { get; set; }
		[DispId(2106)] object o_NavDocNo2 { set; }
		/// <summary>
		/// NavDocNo3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1108)] string m_NavDocNo3 { get; set; }
		[DispId(1109)] string x_NavDocNo3 { get; set; }
		[DispId(2108)] object o_NavDocNo3 { set; }
		/// <summary>
		/// NavDocType(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1110)] int m_NavDocType { get; set; }
		[DispId(1111)] int x_NavDocType { get; set; }
		[DispId(2110)] object o_NavDocType { set; }
		/// <summary>
		/// NavJobNo(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1112)] string m_NavJobNo { get; set; }
		[DispId(1113)] string x_NavJobNo { get; set; }
		[DispId(2112)] object o_NavJobNo { set; }
		/// <summary>
		/// NewRwSusp(L,1,0) SQL: bit
		/// </summary>
		[DispId(1114)] bool m_NewRwSusp { get; set; }
		[DispId(1115)] bool x_NewRwSusp { get; set; }
		[DispId(2114)] object o_NewRwSusp { set; }
		/// <summary>
		/// NkMengen(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1116)] int m_NkMengen { get; set; }
		[DispId(1117)] int x_NkMengen { get; set; }
		[DispId(2116)] object o_NkMengen { set; }
		/// <summary>
		/// NoSelect(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1118)] int m_NoSelect { get; set; }
		[DispId(1119)] int x_NoSelect { get; set; }
		[DispId(2118)] object o_NoSelect { set; }
		/// <summary>
		/// NrHwGC(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1120)] string m_NrHwGC { get; set; }
		[DispId(1121)] string x_NrHwGC { get; set; }
		[DispId(2120)] object o_NrHwGC { set; }
		/// <summary>
		/// ONLB_Bez(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1122)] string m_ONLB_Bez { get; set; }
		[DispId(1123)] string x_ONLB_Bez { get; set; }
		[DispId(2122)] object o_ONLB_Bez { set; }
		/// <summary>
		/// ONLB_Date(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1124)] string m_ONLB_Date { get; set; }
		[DispId(1125)] string x_ONLB_Date { get; set; }
		[DispId(2124)] object o_ONLB_Date { set; }
		/// <summary>
		/// ONLB_Frei(L,1,0) SQL: bit
		/// </summary>
		[DispId(1126)] bool m_ONLB_Frei { get; set; }
		[DispId(1127)] bool x_ONLB_Frei { get; set; }
		[DispId(2126)] object o_ONLB_Frei { set; }
		/// <summary>
		/// ONLB_Kenn(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1128)] string m_ONLB_Kenn { get; set; }
		[DispId(1129)] string x_ONLB_Kenn { get; set; }
		[DispId(2128)] object o_ONLB_Kenn { set; }
		/// <summary>
		/// ONLB_Name(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1130)] string m_ONLB_Name { get; set; }
		[DispId(1131)] string x_ONLB_Name { get; set; }
		[DispId(2130)] object o_ONLB_Name { set; }
		/// <summary>
		/// ONLB_Vers(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1132)] int m_ONLB_Vers { get; set; }
		[DispId(1133)] int x_ONLB_Vers { get; set; }
		[DispId(2132)] object o_ONLB_Vers { set; }
		/// <summary>
		/// OzFormel(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1134)] string m_OzFormel { get; set; }
		[DispId(1135)] string x_OzFormel { get; set; }
		[DispId(2134)] object o_OzFormel { set; }
		/// <summary>
		/// ProgVers(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1136)] int m_ProgVers { get; set; }
		[DispId(1137)] int x_ProgVers { get; set; }
		[DispId(2136)] object o_ProgVers { set; }
		/// <summary>
		/// RefDate1(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1138)] string m_RefDate1 { get; set; }
		[DispId(1139)] string x_RefDate1 { get; set; }
		[DispId(2138)] object o_RefDate1 { set; }
		/// <summary>
		/// RefDate2(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1140)] string m_RefDate2 { get; set; }
		[DispId(1141)] string x_RefDate2 { get; set; }
		[DispId(2140)] object o_RefDate2 { set; }
		/// <summary>
		/// RefDate3(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1142)] string m_RefDate3 { get; set; }
		[DispId(1143)] string x_RefDate3 { get; set; }
		[DispId(2142)] object o_RefDate3 { set; }
		/// <summary>
		/// RefDate4(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1144)] string m_RefDate4 { get; set; }
		[DispId(1145)] string x_RefDate4 { get; set; }
		[DispId(2144)] object o_RefDate4 { set; }
		/// <summary>
		/// RefNo1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1146)] string m_RefNo1 { get; set; }
		[DispId(1147)] string x_RefNo1 { get; set; }
		[DispId(2146)] object o_RefNo1 { set; }
		/// <summary>
		/// RefNo2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1148)] string m_RefNo2 { get; set; }
		[DispId(1149)] string x_RefNo2 { get; set; }
		[DispId(2148)] object o_RefNo2 { set; }
		/// <summary>
		/// RefNo3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1150)] string m_RefNo3 { get; set; }
		[DispId(1151)] string x_RefNo3 { get; set; }
		[DispId(2150)] object o_RefNo3 { set; }
		/// <summary>
		/// RefNo4(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1152)] string m_RefNo4 { get; set; }
		[DispId(1153)] string x_RefNo4 { get; set; }
		[DispId(2152)] object o_RefNo4 { set; }
		/// <summary>
		/// RefText1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1154)] string m_RefText1 { get; set; }
		[DispId(1155)] string x_RefText1 { get; set; }
		[DispId(2154)] object o_RefText1 { set; }
		/// <summary>
		/// RefText2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1156)] string m_RefText2 { get; set; }
		[DispId(1157)] string x_RefText2 { get; set; }
		[DispId(2156)] object o_RefText2 { set; }
		/// <summary>
		/// RefText3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1158)] string m_RefText3 { get; set; }
		[DispId(1159)] string x_RefText3 { get; set; }
		[DispId(2158)] object o_RefText3 { set; }
		/// <summary>
		/// RefText4(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1160)] string m_RefText4 { get; set; }
		[DispId(1161)] string x_RefText4 { get; set; }
		[DispId(2160)] object o_RefText4 { set; }
		/// <summary>
		/// Revision(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1162)] string m_Revision { get; set; }
		[DispId(1163)] string x_Revision { get; set; }
		[DispId(2162)] object o_Revision { set; }
		/// <summary>
		/// RndGPKfm(L,1,0) SQL: bit
		/// </summary>
		[DispId(1164)] bool m_RndGPKfm { get; set; }
		[DispId(1165)] bool x_RndGPKfm { get; set; }
		[DispId(2164)] object o_RndGPKfm { set; }
		/// <summary>
		/// RWegMwst(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1166)] double m_RWegMwst { get; set; }
		[DispId(1167)] double x_RWegMwst { get; set; }
		[DispId(2166)] object o_RWegMwst { set; }
		/// <summary>
		/// RWegRoot(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1168)] int m_RWegRoot { get; set; }
		[DispId(1169)] int x_RWegRoot { get; set; }
		[DispId(2168)] object o_RWegRoot { set; }
		/// <summary>
		/// RwegSkonto(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1170)] int m_RwegSkonto { get; set; }
		[DispId(1171)] int x_RwegSkonto { get; set; }
		[DispId(2170)] object o_RwegSkonto { set; }
		/// <summary>
		/// SkontoBasis(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1172)] double m_SkontoBasis { get; set; }
		[DispId(1173)] double x_SkontoBasis { get; set; }
		[DispId(2172)] object o_SkontoBasis { set; }
		/// <summary>
		/// StampHtml(C,32,0) SQL: varchar(32)
		/// </summary>
		[DispId(1174)] string m_StampHtml { get; set; }
		[DispId(1175)] string x_StampHtml { get; set; }
		[DispId(2174)] object o_StampHtml { set; }
		/// <summary>
		/// StampXml(C,32,0) SQL: varchar(32)
		/// </summary>
		[DispId(1176)] string m_StampXml { get; set; }
		[DispId(1177)] string x_StampXml { get; set; }
		[DispId(2176)] object o_StampXml { set; }
		/// <summary>
		/// Sum_Gesamt(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1178)] double m_Sum_Gesamt { get; set; }
		[DispId(1179)] double x_Sum_Gesamt { get; set; }
		[DispId(2178)] object o_Sum_Gesamt { set; }
		/// <summary>
		/// Sum_Mwst(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1180)] double m_Sum_Mwst { get; set; }
		[DispId(1181)] double x_Sum_Mwst { get; set; }
		[DispId(2180)] object o_Sum_Mwst { set; }
		/// <summary>
		/// Sum_Netto(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1182)] double m_Sum_Netto { get; set; }
		[DispId(1183)] double x_Sum_Netto { get; set; }
		[DispId(2182)] object o_Sum_Netto { set; }
		/// <summary>
		/// Sum_NettoB(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1184)] double m_Sum_NettoB { get; set; }
		[DispId(1185)] double x_Sum_NettoB { get; set; }
		[DispId(2184)] object o_Sum_NettoB { set; }
		/// <summary>
		/// TRBru(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1186)] double m_TRBru { get; set; }
		[DispId(1187)] double x_TRBru { get; set; }
		[DispId(2186)] object o_TRBru { set; }
		/// <summary>
		/// TRBru_BEZ(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1188)] double m_TRBru_BEZ { get; set; }
		[DispId(1189)] double x_TRBru_BEZ { get; set; }
		[DispId(2188)] object o_TRBru_BEZ { set; }
		/// <summary>
		/// TRMws(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1190)] double m_TRMws { get; set; }
		[DispId(1191)] double x_TRMws { get; set; }
		[DispId(2190)] object o_TRMws { set; }
		/// <summary>
		/// TRMws_BEZ(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1192)] double m_TRMws_BEZ { get; set; }
		[DispId(1193)] double x_TRMws_BEZ { get; set; }
		[DispId(2192)] object o_TRMws_BEZ { set; }
		/// <summary>
		/// TRNet(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1194)] double m_TRNet { get; set; }
		[DispId(1195)] double x_TRNet { get; set; }
		[DispId(2194)] object o_TRNet { set; }
		/// <summary>
		/// TRNet_BEZ(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1196)] double m_TRNet_BEZ { get; set; }
		[DispId(1197)] double x_TRNet_BEZ { get; set; }
		[DispId(2196)] object o_TRNet_BEZ { set; }
		/// <summary>
		/// Untertitel(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1198)] int m_Untertitel { get; set; }
		[DispId(1199)] int x_Untertitel { get; set; }
		[DispId(2198)] object o_Untertitel { set; }
		/// <summary>
		/// ZUAB_BRUTTO(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1200)] double m_ZUAB_BRUTTO { get; set; }
		[DispId(1201)] double x_ZUAB_BRUTTO { get; set; }
		[DispId(2200)] object o_ZUAB_BRUTTO { set; }
		/// <summary>
		/// ZuschFrist(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1202)] string m_ZuschFrist { get; set; }
		[DispId(1203)] string x_ZuschFrist { get; set; }
		[DispId(2202)] object o_ZuschFrist { set; }

		[DispId(10001)] IBelKopfExt CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelKopfExt : IBelKopfExt
	{
		protected IsaRecord m_rec;
		public CBelKopfExt(IsaRecord rec) { m_rec = rec; }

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

		#region IBelKopfExt Datenfelder

		public string m_PrjNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PrjNr { set { _SetI(1, value); } }
		public string x_PrjNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelNr { set { _SetI(3, value); } }
		public string x_BelNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_SuSpOpts { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_SuSpOpts { set { _SetI(4, value); } }
		public string x_SuSpOpts { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_EpAnteile { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_EpAnteile { set { _SetI(5, value); } }
		public string x_EpAnteile { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_GaebOz { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_GaebOz { set { _SetI(6, value); } }
		public string x_GaebOz { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public double m_AbwFaktor1 { get { return (double)_GetI(7); } set { _SetI(7, value); } }
		public object o_AbwFaktor1 { set { _SetI(7, value); } }
		public double x_AbwFaktor1 { get { return (double)_xGetI(7); } set { _xSetI(7, value); } }

		public double m_AbwVK2LH { get { return (double)_GetI(8); } set { _SetI(8, value); } }
		public object o_AbwVK2LH { set { _SetI(8, value); } }
		public double x_AbwVK2LH { get { return (double)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Additional { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Additional { set { _SetI(9, value); } }
		public string x_Additional { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public int m_AnzEPAnt { get { return (int)_GetI(10); } set { _SetI(10, value); } }
		public object o_AnzEPAnt { set { _SetI(10, value); } }
		public int x_AnzEPAnt { get { return (int)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_BezEPAnt1 { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_BezEPAnt1 { set { _SetI(11, value); } }
		public string x_BezEPAnt1 { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_BezEPAnt2 { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_BezEPAnt2 { set { _SetI(12, value); } }
		public string x_BezEPAnt2 { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_BezEPAnt3 { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_BezEPAnt3 { set { _SetI(13, value); } }
		public string x_BezEPAnt3 { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_BezEPAnt4 { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_BezEPAnt4 { set { _SetI(14, value); } }
		public string x_BezEPAnt4 { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_BezEPAnt5 { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_BezEPAnt5 { set { _SetI(15, value); } }
		public string x_BezEPAnt5 { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_BezEPAnt6 { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_BezEPAnt6 { set { _SetI(16, value); } }
		public string x_BezEPAnt6 { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_BezZeit { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_BezZeit { set { _SetI(17, value); } }
		public string x_BezZeit { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public bool m_bFormKeys { get { return (bool)_GetI(18); } set { _SetI(18, value); } }
		public object o_bFormKeys { set { _SetI(18, value); } }
		public bool x_bFormKeys { get { return (bool)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_BT10 { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_BT10 { set { _SetI(19, value); } }
		public string x_BT10 { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_BT11 { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_BT11 { set { _SetI(20, value); } }
		public string x_BT11 { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_BT12 { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_BT12 { set { _SetI(21, value); } }
		public string x_BT12 { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_BT13 { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_BT13 { set { _SetI(22, value); } }
		public string x_BT13 { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_BT14 { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_BT14 { set { _SetI(23, value); } }
		public string x_BT14 { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_BT17 { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_BT17 { set { _SetI(24, value); } }
		public string x_BT17 { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public string m_BT18 { get { return (string)_GetI(25); } set { _SetI(25, value); } }
		public object o_BT18 { set { _SetI(25, value); } }
		public string x_BT18 { get { return (string)_xGetI(25); } set { _xSetI(25, value); } }

		public string m_BT19 { get { return (string)_GetI(26); } set { _SetI(26, value); } }
		public object o_BT19 { set { _SetI(26, value); } }
		public string x_BT19 { get { return (string)_xGetI(26); } set { _xSetI(26, value); } }

		public string m_BT71 { get { return (string)_GetI(27); } set { _SetI(27, value); } }
		public object o_BT71 { set { _SetI(27, value); } }
		public string x_BT71 { get { return (string)_xGetI(27); } set { _xSetI(27, value); } }

		public bool m_CalcAuf2Vk { get { return (bool)_GetI(28); } set { _SetI(28, value); } }
		public object o_CalcAuf2Vk { set { _SetI(28, value); } }
		public bool x_CalcAuf2Vk { get { return (bool)_xGetI(28); } set { _xSetI(28, value); } }

		public bool m_CalcEk2Vk { get { return (bool)_GetI(29); } set { _SetI(29, value); } }
		public object o_CalcEk2Vk { set { _SetI(29, value); } }
		public bool x_CalcEk2Vk { get { return (bool)_xGetI(29); } set { _xSetI(29, value); } }

		public bool m_CalcNEP { get { return (bool)_GetI(30); } set { _SetI(30, value); } }
		public object o_CalcNEP { set { _SetI(30, value); } }
		public bool x_CalcNEP { get { return (bool)_xGetI(30); } set { _xSetI(30, value); } }

		public double m_CuPreis { get { return (double)_GetI(31); } set { _SetI(31, value); } }
		public object o_CuPreis { set { _SetI(31, value); } }
		public double x_CuPreis { get { return (double)_xGetI(31); } set { _xSetI(31, value); } }

		public int m_CxAufmass { get { return (int)_GetI(32); } set { _SetI(32, value); } }
		public object o_CxAufmass { set { _SetI(32, value); } }
		public int x_CxAufmass { get { return (int)_xGetI(32); } set { _xSetI(32, value); } }

		public int m_CxLstgPos { get { return (int)_GetI(33); } set { _SetI(33, value); } }
		public object o_CxLstgPos { set { _SetI(33, value); } }
		public int x_CxLstgPos { get { return (int)_xGetI(33); } set { _xSetI(33, value); } }

		public int m_CxTextPos { get { return (int)_GetI(34); } set { _SetI(34, value); } }
		public object o_CxTextPos { set { _SetI(34, value); } }
		public int x_CxTextPos { get { return (int)_xGetI(34); } set { _xSetI(34, value); } }

		public int m_CxVtNtPos { get { return (int)_GetI(35); } set { _SetI(35, value); } }
		public object o_CxVtNtPos { set { _SetI(35, value); } }
		public int x_CxVtNtPos { get { return (int)_xGetI(35); } set { _xSetI(35, value); } }

		public string m_DestGruppe { get { return (string)_GetI(36); } set { _SetI(36, value); } }
		public object o_DestGruppe { set { _SetI(36, value); } }
		public string x_DestGruppe { get { return (string)_xGetI(36); } set { _xSetI(36, value); } }

		public int m_DictPlane { get { return (int)_GetI(37); } set { _SetI(37, value); } }
		public object o_DictPlane { set { _SetI(37, value); } }
		public int x_DictPlane { get { return (int)_xGetI(37); } set { _xSetI(37, value); } }

		public int m_DrkFlags1 { get { return (int)_GetI(38); } set { _SetI(38, value); } }
		public object o_DrkFlags1 { set { _SetI(38, value); } }
		public int x_DrkFlags1 { get { return (int)_xGetI(38); } set { _xSetI(38, value); } }

		public int m_DrkFlags2 { get { return (int)_GetI(39); } set { _SetI(39, value); } }
		public object o_DrkFlags2 { set { _SetI(39, value); } }
		public int x_DrkFlags2 { get { return (int)_xGetI(39); } set { _xSetI(39, value); } }

		public string m_Floskeln { get { return (string)_GetI(40); } set { _SetI(40, value); } }
		public object o_Floskeln { set { _SetI(40, value); } }
		public string x_Floskeln { get { return (string)_xGetI(40); } set { _xSetI(40, value); } }

		public bool m_GAEBArtMo { get { return (bool)_GetI(41); } set { _SetI(41, value); } }
		public object o_GAEBArtMo { set { _SetI(41, value); } }
		public bool x_GAEBArtMo { get { return (bool)_xGetI(41); } set { _xSetI(41, value); } }

		public string m_GaebBietNr { get { return (string)_GetI(42); } set { _SetI(42, value); } }
		public object o_GaebBietNr { set { _SetI(42, value); } }
		public string x_GaebBietNr { get { return (string)_xGetI(42); } set { _xSetI(42, value); } }

		public string m_GaebDvNr { get { return (string)_GetI(43); } set { _SetI(43, value); } }
		public object o_GaebDvNr { set { _SetI(43, value); } }
		public string x_GaebDvNr { get { return (string)_xGetI(43); } set { _xSetI(43, value); } }

		public string m_GaebLVBez { get { return (string)_GetI(44); } set { _SetI(44, value); } }
		public object o_GaebLVBez { set { _SetI(44, value); } }
		public string x_GaebLVBez { get { return (string)_xGetI(44); } set { _xSetI(44, value); } }

		public string m_GaebVergNr { get { return (string)_GetI(45); } set { _SetI(45, value); } }
		public object o_GaebVergNr { set { _SetI(45, value); } }
		public string x_GaebVergNr { get { return (string)_xGetI(45); } set { _xSetI(45, value); } }

		public bool m_LagerVerbu { get { return (bool)_GetI(46); } set { _SetI(46, value); } }
		public object o_LagerVerbu { set { _SetI(46, value); } }
		public bool x_LagerVerbu { get { return (bool)_xGetI(46); } set { _xSetI(46, value); } }

		public int m_LastFormNr { get { return (int)_GetI(47); } set { _SetI(47, value); } }
		public object o_LastFormNr { set { _SetI(47, value); } }
		public int x_LastFormNr { get { return (int)_xGetI(47); } set { _xSetI(47, value); } }

		public bool m_Lose { get { return (bool)_GetI(48); } set { _SetI(48, value); } }
		public object o_Lose { set { _SetI(48, value); } }
		public bool x_Lose { get { return (bool)_xGetI(48); } set { _xSetI(48, value); } }

		public double m_LVBRUTTO { get { return (double)_GetI(49); } set { _SetI(49, value); } }
		public object o_LVBRUTTO { set { _SetI(49, value); } }
		public double x_LVBRUTTO { get { return (double)_xGetI(49); } set { _xSetI(49, value); } }

		public double m_LVMWST { get { return (double)_GetI(50); } set { _SetI(50, value); } }
		public object o_LVMWST { set { _SetI(50, value); } }
		public double x_LVMWST { get { return (double)_xGetI(50); } set { _xSetI(50, value); } }

		public double m_LVNETTO { get { return (double)_GetI(51); } set { _SetI(51, value); } }
		public object o_LVNETTO { set { _SetI(51, value); } }
		public double x_LVNETTO { get { return (double)_xGetI(51); } set { _xSetI(51, value); } }

		public string m_NavDocNo { get { return (string)_GetI(52); } set { _SetI(52, value); } }
		public object o_NavDocNo { set { _SetI(52, value); } }
		public string x_NavDocNo { get { return (string)_xGetI(52); } set { _xSetI(52, value); } }

		public string m_NavDocNo2 { get { return (string)_GetI(53); } set { _SetI(53, value); } }
		public object o_NavDocNo2 { set { _SetI(53, value); } }
		public string x_NavDocNo2 { get { return (string)_xGetI(53); } set { _xSetI(53, value); } }

		public string m_NavDocNo3 { get { return (string)_GetI(54); } set { _SetI(54, value); } }
		public object o_NavDocNo3 { set { _SetI(54, value); } }
		public string x_NavDocNo3 { get { return (string)_xGetI(54); } set { _xSetI(54, value); } }

		public int m_NavDocType { get { return (int)_GetI(55); } set { _SetI(55, value); } }
		public object o_NavDocType { set { _SetI(55, value); } }
		public int x_NavDocType { get { return (int)_xGetI(55); } set { _xSetI(55, value); } }

		public string m_NavJobNo { get { return (string)_GetI(56); } set { _SetI(56, value); } }
		public object o_NavJobNo { set { _SetI(56, value); } }
		public string x_NavJobNo { get { return (string)_xGetI(56); } set { _xSetI(56, value); } }

		public bool m_NewRwSusp { get { return (bool)_GetI(57); } set { _SetI(57, value); } }
		public object o_NewRwSusp { set { _SetI(57, value); } }
		public bool x_NewRwSusp { get { return (bool)_xGetI(57); } set { _xSetI(57, value); } }

		public int m_NkMengen { get { return (int)_GetI(58); } set { _SetI(58, value); } }
		public object o_NkMengen { set { _SetI(58, value); } }
		public int x_NkMengen { get { return (int)_xGetI(58); } set { _xSetI(58, value); } }

		public int m_NoSelect { get { return (int)_GetI(59); } set { _SetI(59, value); } }
		public object o_NoSelect { set { _SetI(59, value); } }
		public int x_NoSelect { get { return (int)_xGetI(59); } set { _xSetI(59, value); } }

		public string m_NrHwGC { get { return (string)_GetI(60); } set { _SetI(60, value); } }
		public object o_NrHwGC { set { _SetI(60, value); } }
		public string x_NrHwGC { get { return (string)_xGetI(60); } set { _xSetI(60, value); } }

		public string m_ONLB_Bez { get { return (string)_GetI(61); } set { _SetI(61, value); } }
		public object o_ONLB_Bez { set { _SetI(61, value); } }
		public string x_ONLB_Bez { get { return (string)_xGetI(61); } set { _xSetI(61, value); } }

		public string m_ONLB_Date { get { return (string)_GetI(62); } set { _SetI(62, value); } }
		public object o_ONLB_Date { set { _SetI(62, value); } }
		public string x_ONLB_Date { get { return (string)_xGetI(62); } set { _xSetI(62, value); } }

		public bool m_ONLB_Frei { get { return (bool)_GetI(63); } set { _SetI(63, value); } }
		public object o_ONLB_Frei { set { _SetI(63, value); } }
		public bool x_ONLB_Frei { get { return (bool)_xGetI(63); } set { _xSetI(63, value); } }

		public string m_ONLB_Kenn { get { return (string)_GetI(64); } set { _SetI(64, value); } }
		public object o_ONLB_Kenn { set { _SetI(64, value); } }
		public string x_ONLB_Kenn { get { return (string)_xGetI(64); } set { _xSetI(64, value); } }

		public string m_ONLB_Name { get { return (string)_GetI(65); } set { _SetI(65, value); } }
		public object o_ONLB_Name { set { _SetI(65, value); } }
		public string x_ONLB_Name { get { return (string)_xGetI(65); } set { _xSetI(65, value); } }

		public int m_ONLB_Vers { get { return (int)_GetI(66); } set { _SetI(66, value); } }
		public object o_ONLB_Vers { set { _SetI(66, value); } }
		public int x_ONLB_Vers { get { return (int)_xGetI(66); } set { _xSetI(66, value); } }

		public string m_OzFormel { get { return (string)_GetI(67); } set { _SetI(67, value); } }
		public object o_OzFormel { set { _SetI(67, value); } }
		public string x_OzFormel { get { return (string)_xGetI(67); } set { _xSetI(67, value); } }

		public int m_ProgVers { get { return (int)_GetI(68); } set { _SetI(68, value); } }
		public object o_ProgVers { set { _SetI(68, value); } }
		public int x_ProgVers { get { return (int)_xGetI(68); } set { _xSetI(68, value); } }

		public string m_RefDate1 { get { return (string)_GetI(69); } set { _SetI(69, value); } }
		public object o_RefDate1 { set { _SetI(69, value); } }
		public string x_RefDate1 { get { return (string)_xGetI(69); } set { _xSetI(69, value); } }

		public string m_RefDate2 { get { return (string)_GetI(70); } set { _SetI(70, value); } }
		public object o_RefDate2 { set { _SetI(70, value); } }
		public string x_RefDate2 { get { return (string)_xGetI(70); } set { _xSetI(70, value); } }

		public string m_RefDate3 { get { return (string)_GetI(71); } set { _SetI(71, value); } }
		public object o_RefDate3 { set { _SetI(71, value); } }
		public string x_RefDate3 { get { return (string)_xGetI(71); } set { _xSetI(71, value); } }

		public string m_RefDate4 { get { return (string)_GetI(72); } set { _SetI(72, value); } }
		public object o_RefDate4 { set { _SetI(72, value); } }
		public string x_RefDate4 { get { return (string)_xGetI(72); } set { _xSetI(72, value); } }

		public string m_RefNo1 { get { return (string)_GetI(73); } set { _SetI(73, value); } }
		public object o_RefNo1 { set { _SetI(73, value); } }
		public string x_RefNo1 { get { return (string)_xGetI(73); } set { _xSetI(73, value); } }

		public string m_RefNo2 { get { return (string)_GetI(74); } set { _SetI(74, value); } }
		public object o_RefNo2 { set { _SetI(74, value); } }
		public string x_RefNo2 { get { return (string)_xGetI(74); } set { _xSetI(74, value); } }

		public string m_RefNo3 { get { return (string)_GetI(75); } set { _SetI(75, value); } }
		public object o_RefNo3 { set { _SetI(75, value); } }
		public string x_RefNo3 { get { return (string)_xGetI(75); } set { _xSetI(75, value); } }

		public string m_RefNo4 { get { return (string)_GetI(76); } set { _SetI(76, value); } }
		public object o_RefNo4 { set { _SetI(76, value); } }
		public string x_RefNo4 { get { return (string)_xGetI(76); } set { _xSetI(76, value); } }

		public string m_RefText1 { get { return (string)_GetI(77); } set { _SetI(77, value); } }
		public object o_RefText1 { set { _SetI(77, value); } }
		public string x_RefText1 { get { return (string)_xGetI(77); } set { _xSetI(77, value); } }

		public string m_RefText2 { get { return (string)_GetI(78); } set { _SetI(78, value); } }
		public object o_RefText2 { set { _SetI(78, value); } }
		public string x_RefText2 { get { return (string)_xGetI(78); } set { _xSetI(78, value); } }

		public string m_RefText3 { get { return (string)_GetI(79); } set { _SetI(79, value); } }
		public object o_RefText3 { set { _SetI(79, value); } }
		public string x_RefText3 { get { return (string)_xGetI(79); } set { _xSetI(79, value); } }

		public string m_RefText4 { get { return (string)_GetI(80); } set { _SetI(80, value); } }
		public object o_RefText4 { set { _SetI(80, value); } }
		public string x_RefText4 { get { return (string)_xGetI(80); } set { _xSetI(80, value); } }

		public string m_Revision { get { return (string)_GetI(81); } set { _SetI(81, value); } }
		public object o_Revision { set { _SetI(81, value); } }
		public string x_Revision { get { return (string)_xGetI(81); } set { _xSetI(81, value); } }

		public bool m_RndGPKfm { get { return (bool)_GetI(82); } set { _SetI(82, value); } }
		public object o_RndGPKfm { set { _SetI(82, value); } }
		public bool x_RndGPKfm { get { return (bool)_xGetI(82); } set { _xSetI(82, value); } }

		public double m_RWegMwst { get { return (double)_GetI(83); } set { _SetI(83, value); } }
		public object o_RWegMwst { set { _SetI(83, value); } }
		public double x_RWegMwst { get { return (double)_xGetI(83); } set { _xSetI(83, value); } }

		public int m_RWegRoot { get { return (int)_GetI(84); } set { _SetI(84, value); } }
		public object o_RWegRoot { set { _SetI(84, value); } }
		public int x_RWegRoot { get { return (int)_xGetI(84); } set { _xSetI(84, value); } }

		public int m_RwegSkonto { get { return (int)_GetI(85); } set { _SetI(85, value); } }
		public object o_RwegSkonto { set { _SetI(85, value); } }
		public int x_RwegSkonto { get { return (int)_xGetI(85); } set { _xSetI(85, value); } }

		public double m_SkontoBasis { get { return (double)_GetI(86); } set { _SetI(86, value); } }
		public object o_SkontoBasis { set { _SetI(86, value); } }
		public double x_SkontoBasis { get { return (double)_xGetI(86); } set { _xSetI(86, value); } }

		public string m_StampHtml { get { return (string)_GetI(87); } set { _SetI(87, value); } }
		public object o_StampHtml { set { _SetI(87, value); } }
		public string x_StampHtml { get { return (string)_xGetI(87); } set { _xSetI(87, value); } }

		public string m_StampXml { get { return (string)_GetI(88); } set { _SetI(88, value); } }
		public object o_StampXml { set { _SetI(88, value); } }
		public string x_StampXml { get { return (string)_xGetI(88); } set { _xSetI(88, value); } }

		public double m_Sum_Gesamt { get { return (double)_GetI(89); } set { _SetI(89, value); } }
		public object o_Sum_Gesamt { set { _SetI(89, value); } }
		public double x_Sum_Gesamt { get { return (double)_xGetI(89); } set { _xSetI(89, value); } }

		public double m_Sum_Mwst { get { return (double)_GetI(90); } set { _SetI(90, value); } }
		public object o_Sum_Mwst { set { _SetI(90, value); } }
		public double x_Sum_Mwst { get { return (double)_xGetI(90); } set { _xSetI(90, value); } }

		public double m_Sum_Netto { get { return (double)_GetI(91); } set { _SetI(91, value); } }
		public object o_Sum_Netto { set { _SetI(91, value); } }
		public double x_Sum_Netto { get { return (double)_xGetI(91); } set { _xSetI(91, value); } }

		public double m_Sum_NettoB { get { return (double)_GetI(92); } set { _SetI(92, value); } }
		public object o_Sum_NettoB { set { _SetI(92, value); } }
		public double x_Sum_NettoB { get { return (double)_xGetI(92); } set { _xSetI(92, value); } }

		public double m_TRBru { get { return (double)_GetI(93); } set { _SetI(93, value); } }
		public object o_TRBru { set { _SetI(93, value); } }
		public double x_TRBru { get { return (double)_xGetI(93); } set { _xSetI(93, value); } }

		public double m_TRBru_BEZ { get { return (double)_GetI(94); } set { _SetI(94, value); } }
		public object o_TRBru_BEZ { set { _SetI(94, value); } }
		public double x_TRBru_BEZ { get { return (double)_xGetI(94); } set { _xSetI(94, value); } }

		public double m_TRMws { get { return (double)_GetI(95); } set { _SetI(95, value); } }
		public object o_TRMws { set { _SetI(95, value); } }
		public double x_TRMws { get { return (double)_xGetI(95); } set { _xSetI(95, value); } }

		public double m_TRMws_BEZ { get { return (double)_GetI(96); } set { _SetI(96, value); } }
		public object o_TRMws_BEZ { set { _SetI(96, value); } }
		public double x_TRMws_BEZ { get { return (double)_xGetI(96); } set { _xSetI(96, value); } }

		public double m_TRNet { get { return (double)_GetI(97); } set { _SetI(97, value); } }
		public object o_TRNet { set { _SetI(97, value); } }
		public double x_TRNet { get { return (double)_xGetI(97); } set { _xSetI(97, value); } }

		public double m_TRNet_BEZ { get { return (double)_GetI(98); } set { _SetI(98, value); } }
		public object o_TRNet_BEZ { set { _SetI(98, value); } }
		public double x_TRNet_BEZ { get { return (double)_xGetI(98); } set { _xSetI(98, value); } }

		public int m_Untertitel { get { return (int)_GetI(99); } set { _SetI(99, value); } }
		public object o_Untertitel { set { _SetI(99, value); } }
		public int x_Untertitel { get { return (int)_xGetI(99); } set { _xSetI(99, value); } }

		public double m_ZUAB_BRUTTO { get { return (double)_GetI(100); } set { _SetI(100, value); } }
		public object o_ZUAB_BRUTTO { set { _SetI(100, value); } }
		public double x_ZUAB_BRUTTO { get { return (double)_xGetI(100); } set { _xSetI(100, value); } }

		public string m_ZuschFrist { get { return (string)_GetI(101); } set { _SetI(101, value); } }
		public object o_ZuschFrist { set { _SetI(101, value); } }
		public string x_ZuschFrist { get { return (string)_xGetI(101); } set { _xSetI(101, value); } }
		#endregion

		#region IBelKopfExt Funktionen
		public IBelKopfExt CreateNewInstance() { return new CBelKopfExt(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelKopfExt_Csv : SqlCsvResult
	{
		public CBelKopfExt_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;SuSpOpts;EpAnteile;GaebOz;AbwFaktor1;AbwVK2LH;Additional;AnzEPAnt;BezEPAnt1;BezEPAnt2;BezEPAnt3;BezEPAnt4;BezEPAnt5;BezEPAnt6;BezZeit;bFormKeys;BT10;BT11;BT12;BT13;BT14;BT17;BT18;BT19;BT71;CalcAuf2Vk;CalcEk2Vk;CalcNEP;CuPreis;CxAufmass;CxLstgPos;CxTextPos;CxVtNtPos;DestGruppe;DictPlane;DrkFlags1;DrkFlags2;Floskeln;GAEBArtMo;GaebBietNr;GaebDvNr;GaebLVBez;GaebVergNr;LagerVerbu;LastFormNr;Lose;LVBRUTTO;LVMWST;LVNETTO;NavDocNo;NavDocNo2;NavDocNo3;NavDocType;NavJobNo;NewRwSusp;NkMengen;NoSelect;NrHwGC;ONLB_Bez;ONLB_Date;ONLB_Frei;ONLB_Kenn;ONLB_Name;ONLB_Vers;OzFormel;ProgVers;RefDate1;RefDate2;RefDate3;RefDate4;RefNo1;RefNo2;RefNo3;RefNo4;RefText1;RefText2;RefText3;RefText4;Revision;RndGPKfm;RWegMwst;RWegRoot;RwegSkonto;SkontoBasis;StampHtml;StampXml;Sum_Gesamt;Sum_Mwst;Sum_Netto;Sum_NettoB;TRBru;TRBru_BEZ;TRMws;TRMws_BEZ;TRNet;TRNet_BEZ;Untertitel;ZUAB_BRUTTO;ZuschFrist"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_SuSpOpts { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_SuSpOpts { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_EpAnteile { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_EpAnteile { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_GaebOz { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_GaebOz { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public double m_AbwFaktor1 { get { return craftsMgtTools.StringToDouble(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AbwFaktor1 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public double m_AbwVK2LH { get { return craftsMgtTools.StringToDouble(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AbwVK2LH { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Additional { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Additional { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public int m_AnzEPAnt { get { return craftsMgtTools.StringToInt(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_AnzEPAnt { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_BezEPAnt1 { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_BezEPAnt1 { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_BezEPAnt2 { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_BezEPAnt2 { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_BezEPAnt3 { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_BezEPAnt3 { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_BezEPAnt4 { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_BezEPAnt4 { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_BezEPAnt5 { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_BezEPAnt5 { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_BezEPAnt6 { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_BezEPAnt6 { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_BezZeit { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_BezZeit { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public bool m_bFormKeys { get { return craftsMgtTools.StringToBool(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_bFormKeys { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_BT10 { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_BT10 { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_BT11 { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_BT11 { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_BT12 { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_BT12 { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_BT13 { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_BT13 { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_BT14 { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_BT14 { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_BT17 { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_BT17 { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public string m_BT18 { get { return (getFieldValue(25)); } set { setFieldValue(25, (value)); } }
		public string core_BT18 { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public string m_BT19 { get { return (getFieldValue(26)); } set { setFieldValue(26, (value)); } }
		public string core_BT19 { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public string m_BT71 { get { return (getFieldValue(27)); } set { setFieldValue(27, (value)); } }
		public string core_BT71 { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public bool m_CalcAuf2Vk { get { return craftsMgtTools.StringToBool(getFieldValue(28)); } set { setFieldValue(28, craftsMgtTools.ObjectToString(value)); } }
		public string core_CalcAuf2Vk { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public bool m_CalcEk2Vk { get { return craftsMgtTools.StringToBool(getFieldValue(29)); } set { setFieldValue(29, craftsMgtTools.ObjectToString(value)); } }
		public string core_CalcEk2Vk { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public bool m_CalcNEP { get { return craftsMgtTools.StringToBool(getFieldValue(30)); } set { setFieldValue(30, craftsMgtTools.ObjectToString(value)); } }
		public string core_CalcNEP { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public double m_CuPreis { get { return craftsMgtTools.StringToDouble(getFieldValue(31)); } set { setFieldValue(31, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_CuPreis { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public int m_CxAufmass { get { return craftsMgtTools.StringToInt(getFieldValue(32)); } set { setFieldValue(32, craftsMgtTools.ObjectToString(value)); } }
		public string core_CxAufmass { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public int m_CxLstgPos { get { return craftsMgtTools.StringToInt(getFieldValue(33)); } set { setFieldValue(33, craftsMgtTools.ObjectToString(value)); } }
		public string core_CxLstgPos { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

		public int m_CxTextPos { get { return craftsMgtTools.StringToInt(getFieldValue(34)); } set { setFieldValue(34, craftsMgtTools.ObjectToString(value)); } }
		public string core_CxTextPos { get { return getFieldValue(34); } set { setFieldValue(34, value); } }

		public int m_CxVtNtPos { get { return craftsMgtTools.StringToInt(getFieldValue(35)); } set { setFieldValue(35, craftsMgtTools.ObjectToString(value)); } }
		public string core_CxVtNtPos { get { return getFieldValue(35); } set { setFieldValue(35, value); } }

		public string m_DestGruppe { get { return (getFieldValue(36)); } set { setFieldValue(36, (value)); } }
		public string core_DestGruppe { get { return getFieldValue(36); } set { setFieldValue(36, value); } }

		public int m_DictPlane { get { return craftsMgtTools.StringToInt(getFieldValue(37)); } set { setFieldValue(37, craftsMgtTools.ObjectToString(value)); } }
		public string core_DictPlane { get { return getFieldValue(37); } set { setFieldValue(37, value); } }

		public int m_DrkFlags1 { get { return craftsMgtTools.StringToInt(getFieldValue(38)); } set { setFieldValue(38, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkFlags1 { get { return getFieldValue(38); } set { setFieldValue(38, value); } }

		public int m_DrkFlags2 { get { return craftsMgtTools.StringToInt(getFieldValue(39)); } set { setFieldValue(39, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkFlags2 { get { return getFieldValue(39); } set { setFieldValue(39, value); } }

		public string m_Floskeln { get { return (getFieldValue(40)); } set { setFieldValue(40, (value)); } }
		public string core_Floskeln { get { return getFieldValue(40); } set { setFieldValue(40, value); } }

		public bool m_GAEBArtMo { get { return craftsMgtTools.StringToBool(getFieldValue(41)); } set { setFieldValue(41, craftsMgtTools.ObjectToString(value)); } }
		public string core_GAEBArtMo { get { return getFieldValue(41); } set { setFieldValue(41, value); } }

		public string m_GaebBietNr { get { return (getFieldValue(42)); } set { setFieldValue(42, (value)); } }
		public string core_GaebBietNr { get { return getFieldValue(42); } set { setFieldValue(42, value); } }

		public string m_GaebDvNr { get { return (getFieldValue(43)); } set { setFieldValue(43, (value)); } }
		public string core_GaebDvNr { get { return getFieldValue(43); } set { setFieldValue(43, value); } }

		public string m_GaebLVBez { get { return (getFieldValue(44)); } set { setFieldValue(44, (value)); } }
		public string core_GaebLVBez { get { return getFieldValue(44); } set { setFieldValue(44, value); } }

		public string m_GaebVergNr { get { return (getFieldValue(45)); } set { setFieldValue(45, (value)); } }
		public string core_GaebVergNr { get { return getFieldValue(45); } set { setFieldValue(45, value); } }

		public bool m_LagerVerbu { get { return craftsMgtTools.StringToBool(getFieldValue(46)); } set { setFieldValue(46, craftsMgtTools.ObjectToString(value)); } }
		public string core_LagerVerbu { get { return getFieldValue(46); } set { setFieldValue(46, value); } }

		public int m_LastFormNr { get { return craftsMgtTools.StringToInt(getFieldValue(47)); } set { setFieldValue(47, craftsMgtTools.ObjectToString(value)); } }
		public string core_LastFormNr { get { return getFieldValue(47); } set { setFieldValue(47, value); } }

		public bool m_Lose { get { return craftsMgtTools.StringToBool(getFieldValue(48)); } set { setFieldValue(48, craftsMgtTools.ObjectToString(value)); } }
		public string core_Lose { get { return getFieldValue(48); } set { setFieldValue(48, value); } }

		public double m_LVBRUTTO { get { return craftsMgtTools.StringToDouble(getFieldValue(49)); } set { setFieldValue(49, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_LVBRUTTO { get { return getFieldValue(49); } set { setFieldValue(49, value); } }

		public double m_LVMWST { get { return craftsMgtTools.StringToDouble(getFieldValue(50)); } set { setFieldValue(50, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_LVMWST { get { return getFieldValue(50); } set { setFieldValue(50, value); } }

		public double m_LVNETTO { get { return craftsMgtTools.StringToDouble(getFieldValue(51)); } set { setFieldValue(51, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_LVNETTO { get { return getFieldValue(51); } set { setFieldValue(51, value); } }

		public string m_NavDocNo { get { return (getFieldValue(52)); } set { setFieldValue(52, (value)); } }
		public string core_NavDocNo { get { return getFieldValue(52); } set { setFieldValue(52, value); } }

		public string m_NavDocNo2 { get { return (getFieldValue(53)); } set { setFieldValue(53, (value)); } }
		public string core_NavDocNo2 { get { return getFieldValue(53); } set { setFieldValue(53, value); } }

		public string m_NavDocNo3 { get { return (getFieldValue(54)); } set { setFieldValue(54, (value)); } }
		public string core_NavDocNo3 { get { return getFieldValue(54); } set { setFieldValue(54, value); } }

		public int m_NavDocType { get { return craftsMgtTools.StringToInt(getFieldValue(55)); } set { setFieldValue(55, craftsMgtTools.ObjectToString(value)); } }
		public string core_NavDocType { get { return getFieldValue(55); } set { setFieldValue(55, value); } }

		public string m_NavJobNo { get { return (getFieldValue(56)); } set { setFieldValue(56, (value)); } }
		public string core_NavJobNo { get { return getFieldValue(56); } set { setFieldValue(56, value); } }

		public bool m_NewRwSusp { get { return craftsMgtTools.StringToBool(getFieldValue(57)); } set { setFieldValue(57, craftsMgtTools.ObjectToString(value)); } }
		public string core_NewRwSusp { get { return getFieldValue(57); } set { setFieldValue(57, value); } }

		public int m_NkMengen { get { return craftsMgtTools.StringToInt(getFieldValue(58)); } set { setFieldValue(58, craftsMgtTools.ObjectToString(value)); } }
		public string core_NkMengen { get { return getFieldValue(58); } set { setFieldValue(58, value); } }

		public int m_NoSelect { get { return craftsMgtTools.StringToInt(getFieldValue(59)); } set { setFieldValue(59, craftsMgtTools.ObjectToString(value)); } }
		public string core_NoSelect { get { return getFieldValue(59); } set { setFieldValue(59, value); } }

		public string m_NrHwGC { get { return (getFieldValue(60)); } set { setFieldValue(60, (value)); } }
		public string core_NrHwGC { get { return getFieldValue(60); } set { setFieldValue(60, value); } }

		public string m_ONLB_Bez { get { return (getFieldValue(61)); } set { setFieldValue(61, (value)); } }
		public string core_ONLB_Bez { get { return getFieldValue(61); } set { setFieldValue(61, value); } }

		public string m_ONLB_Date { get { return (getFieldValue(62)); } set { setFieldValue(62, (value)); } }
		public string core_ONLB_Date { get { return getFieldValue(62); } set { setFieldValue(62, value); } }

		public bool m_ONLB_Frei { get { return craftsMgtTools.StringToBool(getFieldValue(63)); } set { setFieldValue(63, craftsMgtTools.ObjectToString(value)); } }
		public string core_ONLB_Frei { get { return getFieldValue(63); } set { setFieldValue(63, value); } }

		public string m_ONLB_Kenn { get { return (getFieldValue(64)); } set { setFieldValue(64, (value)); } }
		public string core_ONLB_Kenn { get { return getFieldValue(64); } set { setFieldValue(64, value); } }

		public string m_ONLB_Name { get { return (getFieldValue(65)); } set { setFieldValue(65, (value)); } }
		public string core_ONLB_Name { get { return getFieldValue(65); } set { setFieldValue(65, value); } }

		public int m_ONLB_Vers { get { return craftsMgtTools.StringToInt(getFieldValue(66)); } set { setFieldValue(66, craftsMgtTools.ObjectToString(value)); } }
		public string core_ONLB_Vers { get { return getFieldValue(66); } set { setFieldValue(66, value); } }

		public string m_OzFormel { get { return (getFieldValue(67)); } set { setFieldValue(67, (value)); } }
		public string core_OzFormel { get { return getFieldValue(67); } set { setFieldValue(67, value); } }

		public int m_ProgVers { get { return craftsMgtTools.StringToInt(getFieldValue(68)); } set { setFieldValue(68, craftsMgtTools.ObjectToString(value)); } }
		public string core_ProgVers { get { return getFieldValue(68); } set { setFieldValue(68, value); } }

		public string m_RefDate1 { get { return (getFieldValue(69)); } set { setFieldValue(69, (value)); } }
		public string core_RefDate1 { get { return getFieldValue(69); } set { setFieldValue(69, value); } }

		public string m_RefDate2 { get { return (getFieldValue(70)); } set { setFieldValue(70, (value)); } }
		public string core_RefDate2 { get { return getFieldValue(70); } set { setFieldValue(70, value); } }

		public string m_RefDate3 { get { return (getFieldValue(71)); } set { setFieldValue(71, (value)); } }
		public string core_RefDate3 { get { return getFieldValue(71); } set { setFieldValue(71, value); } }

		public string m_RefDate4 { get { return (getFieldValue(72)); } set { setFieldValue(72, (value)); } }
		public string core_RefDate4 { get { return getFieldValue(72); } set { setFieldValue(72, value); } }

		public string m_RefNo1 { get { return (getFieldValue(73)); } set { setFieldValue(73, (value)); } }
		public string core_RefNo1 { get { return getFieldValue(73); } set { setFieldValue(73, value); } }

		public string m_RefNo2 { get { return (getFieldValue(74)); } set { setFieldValue(74, (value)); } }
		public string core_RefNo2 { get { return getFieldValue(74); } set { setFieldValue(74, value); } }

		public string m_RefNo3 { get { return (getFieldValue(75)); } set { setFieldValue(75, (value)); } }
		public string core_RefNo3 { get { return getFieldValue(75); } set { setFieldValue(75, value); } }

		public string m_RefNo4 { get { return (getFieldValue(76)); } set { setFieldValue(76, (value)); } }
		public string core_RefNo4 { get { return getFieldValue(76); } set { setFieldValue(76, value); } }

		public string m_RefText1 { get { return (getFieldValue(77)); } set { setFieldValue(77, (value)); } }
		public string core_RefText1 { get { return getFieldValue(77); } set { setFieldValue(77, value); } }

		public string m_RefText2 { get { return (getFieldValue(78)); } set { setFieldValue(78, (value)); } }
		public string core_RefText2 { get { return getFieldValue(78); } set { setFieldValue(78, value); } }

		public string m_RefText3 { get { return (getFieldValue(79)); } set { setFieldValue(79, (value)); } }
		public string core_RefText3 { get { return getFieldValue(79); } set { setFieldValue(79, value); } }

		public string m_RefText4 { get { return (getFieldValue(80)); } set { setFieldValue(80, (value)); } }
		public string core_RefText4 { get { return getFieldValue(80); } set { setFieldValue(80, value); } }

		public string m_Revision { get { return (getFieldValue(81)); } set { setFieldValue(81, (value)); } }
		public string core_Revision { get { return getFieldValue(81); } set { setFieldValue(81, value); } }

		public bool m_RndGPKfm { get { return craftsMgtTools.StringToBool(getFieldValue(82)); } set { setFieldValue(82, craftsMgtTools.ObjectToString(value)); } }
		public string core_RndGPKfm { get { return getFieldValue(82); } set { setFieldValue(82, value); } }

		public double m_RWegMwst { get { return craftsMgtTools.StringToDouble(getFieldValue(83)); } set { setFieldValue(83, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RWegMwst { get { return getFieldValue(83); } set { setFieldValue(83, value); } }

		public int m_RWegRoot { get { return craftsMgtTools.StringToInt(getFieldValue(84)); } set { setFieldValue(84, craftsMgtTools.ObjectToString(value)); } }
		public string core_RWegRoot { get { return getFieldValue(84); } set { setFieldValue(84, value); } }

		public int m_RwegSkonto { get { return craftsMgtTools.StringToInt(getFieldValue(85)); } set { setFieldValue(85, craftsMgtTools.ObjectToString(value)); } }
		public string core_RwegSkonto { get { return getFieldValue(85); } set { setFieldValue(85, value); } }

		public double m_SkontoBasis { get { return craftsMgtTools.StringToDouble(getFieldValue(86)); } set { setFieldValue(86, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SkontoBasis { get { return getFieldValue(86); } set { setFieldValue(86, value); } }

		public string m_StampHtml { get { return (getFieldValue(87)); } set { setFieldValue(87, (value)); } }
		public string core_StampHtml { get { return getFieldValue(87); } set { setFieldValue(87, value); } }

		public string m_StampXml { get { return (getFieldValue(88)); } set { setFieldValue(88, (value)); } }
		public string core_StampXml { get { return getFieldValue(88); } set { setFieldValue(88, value); } }

		public double m_Sum_Gesamt { get { return craftsMgtTools.StringToDouble(getFieldValue(89)); } set { setFieldValue(89, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Sum_Gesamt { get { return getFieldValue(89); } set { setFieldValue(89, value); } }

		public double m_Sum_Mwst { get { return craftsMgtTools.StringToDouble(getFieldValue(90)); } set { setFieldValue(90, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Sum_Mwst { get { return getFieldValue(90); } set { setFieldValue(90, value); } }

		public double m_Sum_Netto { get { return craftsMgtTools.StringToDouble(getFieldValue(91)); } set { setFieldValue(91, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Sum_Netto { get { return getFieldValue(91); } set { setFieldValue(91, value); } }

		public double m_Sum_NettoB { get { return craftsMgtTools.StringToDouble(getFieldValue(92)); } set { setFieldValue(92, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Sum_NettoB { get { return getFieldValue(92); } set { setFieldValue(92, value); } }

		public double m_TRBru { get { return craftsMgtTools.StringToDouble(getFieldValue(93)); } set { setFieldValue(93, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_TRBru { get { return getFieldValue(93); } set { setFieldValue(93, value); } }

		public double m_TRBru_BEZ { get { return craftsMgtTools.StringToDouble(getFieldValue(94)); } set { setFieldValue(94, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_TRBru_BEZ { get { return getFieldValue(94); } set { setFieldValue(94, value); } }

		public double m_TRMws { get { return craftsMgtTools.StringToDouble(getFieldValue(95)); } set { setFieldValue(95, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_TRMws { get { return getFieldValue(95); } set { setFieldValue(95, value); } }

		public double m_TRMws_BEZ { get { return craftsMgtTools.StringToDouble(getFieldValue(96)); } set { setFieldValue(96, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_TRMws_BEZ { get { return getFieldValue(96); } set { setFieldValue(96, value); } }

		public double m_TRNet { get { return craftsMgtTools.StringToDouble(getFieldValue(97)); } set { setFieldValue(97, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_TRNet { get { return getFieldValue(97); } set { setFieldValue(97, value); } }

		public double m_TRNet_BEZ { get { return craftsMgtTools.StringToDouble(getFieldValue(98)); } set { setFieldValue(98, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_TRNet_BEZ { get { return getFieldValue(98); } set { setFieldValue(98, value); } }

		public int m_Untertitel { get { return craftsMgtTools.StringToInt(getFieldValue(99)); } set { setFieldValue(99, craftsMgtTools.ObjectToString(value)); } }
		public string core_Untertitel { get { return getFieldValue(99); } set { setFieldValue(99, value); } }

		public double m_ZUAB_BRUTTO { get { return craftsMgtTools.StringToDouble(getFieldValue(100)); } set { setFieldValue(100, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_ZUAB_BRUTTO { get { return getFieldValue(100); } set { setFieldValue(100, value); } }

		public string m_ZuschFrist { get { return (getFieldValue(101)); } set { setFieldValue(101, (value)); } }
		public string core_ZuschFrist { get { return getFieldValue(101); } set { setFieldValue(101, value); } }

	}
}

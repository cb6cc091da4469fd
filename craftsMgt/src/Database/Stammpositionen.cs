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
		public CStammpositionen Stammpositionen()
		{
			IsaRecord rec = CreateRecord(MapAlias("Stammpositionen"));
			return rec != null ? new CStammpositionen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000360800")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IStammpositionen : IsaRecord
	{
		/// <summary>
		/// Lkz(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1002)] string m_Lkz { get; set; }
		[DispId(1003)] string x_Lkz { get; set; }
		[DispId(2002)] object o_Lkz { set; }
		/// <summary>
		/// Artnr(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1004)] string m_Artnr { get; set; }
		[DispId(1005)] string x_Artnr { get; set; }
		[DispId(2004)] object o_Artnr { set; }
		/// <summary>
		/// Suchen(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1006)] string m_Suchen { get; set; }
		[DispId(1007)] string x_Suchen { get; set; }
		[DispId(2006)] object o_Suchen { set; }
		/// <summary>
		/// Bez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1008)] string m_Bez1 { get; set; }
		[DispId(1009)] string x_Bez1 { get; set; }
		[DispId(2008)] object o_Bez1 { set; }
		/// <summary>
		/// Lkzlager(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1010)] string m_Lkzlager { get; set; }
		[DispId(1011)] string x_Lkzlager { get; set; }
		[DispId(2010)] object o_Lkzlager { set; }
		/// <summary>
		/// Artnrlager(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1012)] string m_Artnrlager { get; set; }
		[DispId(1013)] string x_Artnrlager { get; set; }
		[DispId(2012)] object o_Artnrlager { set; }
		/// <summary>
		/// Textnr(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1014)] string m_Textnr { get; set; }
		[DispId(1015)] string x_Textnr { get; set; }
		[DispId(2014)] object o_Textnr { set; }
		/// <summary>
		/// Lkztextnr(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1016)] string m_Lkztextnr { get; set; }
		[DispId(1017)] string x_Lkztextnr { get; set; }
		[DispId(2016)] object o_Lkztextnr { set; }
		/// <summary>
		/// Bez2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1018)] string m_Bez2 { get; set; }
		[DispId(1019)] string x_Bez2 { get; set; }
		[DispId(2018)] object o_Bez2 { set; }
		/// <summary>
		/// Bildnummer(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_Bildnummer { get; set; }
		[DispId(1021)] string x_Bildnummer { get; set; }
		[DispId(2020)] object o_Bildnummer { set; }
		/// <summary>
		/// Bruttoek(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1022)] double m_Bruttoek { get; set; }
		[DispId(1023)] double x_Bruttoek { get; set; }
		[DispId(2022)] object o_Bruttoek { set; }
		/// <summary>
		/// Bstnr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1024)] string m_Bstnr { get; set; }
		[DispId(1025)] string x_Bstnr { get; set; }
		[DispId(2024)] object o_Bstnr { set; }
		/// <summary>
		/// D6(C,5,0) SQL: varchar(5)
		/// </summary>
		[DispId(1026)] string m_D6 { get; set; }
		[DispId(1027)] string x_D6 { get; set; }
		[DispId(2026)] object o_D6 { set; }
		/// <summary>
		/// Datumlager(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1028)] string m_Datumlager { get; set; }
		[DispId(1029)] string x_Datumlager { get; set; }
		[DispId(2028)] object o_Datumlager { set; }
		/// <summary>
		/// Datumpreis(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1030)] string m_Datumpreis { get; set; }
		[DispId(1031)] string x_Datumpreis { get; set; }
		[DispId(2030)] object o_Datumpreis { set; }
		/// <summary>
		/// Durchek(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1032)] double m_Durchek { get; set; }
		[DispId(1033)] double x_Durchek { get; set; }
		[DispId(2032)] object o_Durchek { set; }
		/// <summary>
		/// Einheit(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1034)] int m_Einheit { get; set; }
		[DispId(1035)] int x_Einheit { get; set; }
		[DispId(2034)] object o_Einheit { set; }
		/// <summary>
		/// Eklohnh(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1036)] double m_Eklohnh { get; set; }
		[DispId(1037)] double x_Eklohnh { get; set; }
		[DispId(2036)] object o_Eklohnh { set; }
		/// <summary>
		/// Ekmat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1038)] double m_Ekmat { get; set; }
		[DispId(1039)] double x_Ekmat { get; set; }
		[DispId(2038)] object o_Ekmat { set; }
		/// <summary>
		/// Gebinde(N,14,3) SQL: numeric(14,3)
		/// </summary>
		[DispId(1040)] double m_Gebinde { get; set; }
		[DispId(1041)] double x_Gebinde { get; set; }
		[DispId(2040)] object o_Gebinde { set; }
		/// <summary>
		/// Wargru(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1042)] string m_Wargru { get; set; }
		[DispId(1043)] string x_Wargru { get; set; }
		[DispId(2042)] object o_Wargru { set; }
		/// <summary>
		/// Rabgru(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1044)] string m_Rabgru { get; set; }
		[DispId(1045)] string x_Rabgru { get; set; }
		[DispId(2044)] object o_Rabgru { set; }
		/// <summary>
		/// Gruppe(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1046)] string m_Gruppe { get; set; }
		[DispId(1047)] string x_Gruppe { get; set; }
		[DispId(2046)] object o_Gruppe { set; }
		/// <summary>
		/// Invbest(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1048)] double m_Invbest { get; set; }
		[DispId(1049)] double x_Invbest { get; set; }
		[DispId(2048)] object o_Invbest { set; }
		/// <summary>
		/// Katalogseite(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1050)] string m_Katalogseite { get; set; }
		[DispId(1051)] string x_Katalogseite { get; set; }
		[DispId(2050)] object o_Katalogseite { set; }
		/// <summary>
		/// Kglohn(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1052)] int m_Kglohn { get; set; }
		[DispId(1053)] int x_Kglohn { get; set; }
		[DispId(2052)] object o_Kglohn { set; }
		/// <summary>
		/// Kgmat(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1054)] int m_Kgmat { get; set; }
		[DispId(1055)] int x_Kgmat { get; set; }
		[DispId(2054)] object o_Kgmat { set; }
		/// <summary>
		/// Kzdrk1(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1056)] int m_Kzdrk1 { get; set; }
		[DispId(1057)] int x_Kzdrk1 { get; set; }
		[DispId(2056)] object o_Kzdrk1 { set; }
		/// <summary>
		/// Kzdrk2(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1058)] int m_Kzdrk2 { get; set; }
		[DispId(1059)] int x_Kzdrk2 { get; set; }
		[DispId(2058)] object o_Kzdrk2 { set; }
		/// <summary>
		/// KzFremdJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1060)] bool m_KzFremdJN { get; set; }
		[DispId(1061)] bool x_KzFremdJN { get; set; }
		[DispId(2060)] object o_KzFremdJN { set; }
		/// <summary>
		/// Kzlager(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1062)] string m_Kzlager { get; set; }
		[DispId(1063)] string x_Kzlager { get; set; }
		[DispId(2062)] object o_Kzlager { set; }
		/// <summary>
		/// Kzmwst(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1064)] int m_Kzmwst { get; set; }
		[DispId(1065)] int x_Kzmwst { get; set; }
		[DispId(2064)] object o_Kzmwst { set; }
		/// <summary>
		/// Kzpos(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1066)] string m_Kzpos { get; set; }
		[DispId(1067)] string x_Kzpos { get; set; }
		[DispId(2066)] object o_Kzpos { set; }
		/// <summary>
		/// KzVk2JN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1068)] bool m_KzVk2JN { get; set; }
		[DispId(1069)] bool x_KzVk2JN { get; set; }
		[DispId(2068)] object o_KzVk2JN { set; }
		/// <summary>
		/// Lagbest(N,14,3) SQL: numeric(14,3)
		/// </summary>
		[DispId(1070)] double m_Lagbest { get; set; }
		[DispId(1071)] double x_Lagbest { get; set; }
		[DispId(2070)] object o_Lagbest { set; }
		/// <summary>
		/// Lagerort(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1072)] string m_Lagerort { get; set; }
		[DispId(1073)] string x_Lagerort { get; set; }
		[DispId(2072)] object o_Lagerort { set; }
		/// <summary>
		/// Lagerwert(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1074)] double m_Lagerwert { get; set; }
		[DispId(1075)] double x_Lagerwert { get; set; }
		[DispId(2074)] object o_Lagerwert { set; }
		/// <summary>
		/// Menge(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1076)] double m_Menge { get; set; }
		[DispId(1077)] double x_Menge { get; set; }
		[DispId(2076)] object o_Menge { set; }
		/// <summary>
		/// Merkmal(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1078)] string m_Merkmal { get; set; }
		[DispId(1079)] string x_Merkmal { get; set; }
		[DispId(2078)] object o_Merkmal { set; }
		/// <summary>
		/// NeAnteil(L,1,0) SQL: bit
		/// </summary>
		[DispId(1080)] bool m_NeAnteil { get; set; }
		[DispId(1081)] bool x_NeAnteil { get; set; }
		[DispId(2080)] object o_NeAnteil { set; }
		/// <summary>
		/// OmdDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1082)] string m_OmdDatum { get; set; }
		[DispId(1083)] string x_OmdDatum { get; set; }
		[DispId(2082)] object o_OmdDatum { set; }
		/// <summary>
		/// Pe(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1084)] int m_Pe { get; set; }
		[DispId(1085)] int x_Pe { get; set; }
		[DispId(2084)] object o_Pe { set; }
		/// <summary>
		/// Preiskz(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1086)] int m_Preiskz { get; set; }
		[DispId(1087)] int x_Preiskz { get; set; }
		[DispId(2086)] object o_Preiskz { set; }
		/// <summary>
		/// Rabatt1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1088)] double m_Rabatt1 { get; set; }
		[DispId(1089)] double x_Rabatt1 { get; set; }
		[DispId(2088)] object o_Rabatt1 { set; }
		/// <summary>
		/// Rabatt2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1090)] double m_Rabatt2 { get; set; }
		[DispId(1091)] double x_Rabatt2 { get; set; }
		[DispId(2090)] object o_Rabatt2 { set; }
		/// <summary>
		/// Resbest(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1092)] double m_Resbest { get; set; }
		[DispId(1093)] double x_Resbest { get; set; }
		[DispId(2092)] object o_Resbest { set; }
		/// <summary>
		/// SollEkJe1(N,14,4) SQL: numeric(14,4)
		/// </summary>
		[DispId(1094)] double m_SollEkJe1 { get; set; }
		[DispId(1095)] double x_SollEkJe1 { get; set; }
		[DispId(2094)] object o_SollEkJe1 { set; }
		/// <summary>
		/// Textkz(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1096)] int m_Textkz { get; set; }
		[DispId(1097)] int x_Textkz { get; set; }
		[DispId(2096)] object o_Textkz { set; }
		/// <summary>
		/// Vkl2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1098)] double m_Vkl2 { get; set; }
		[DispId(1099)] double x_Vkl2 { get; set; }
		[DispId(2098)] object o_Vkl2 { set; }
		/// <summary>
		/// Vkm2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1100)] double m_Vkm2 { get; set; }
		[DispId(1101)] double x_Vkm2 { get; set; }
		[DispId(2100)] object o_Vkm2 { set; }
		/// <summary>
		/// Wakum(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1102)] double m_Wakum { get; set; }
		[DispId(1103)] double x_Wakum { get; set; }
		[DispId(2102)] object o_Wakum { set; }
		/// <summary>
		/// Wekum(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1104)] double m_Wekum { get; set; }
		[DispId(1105)] double x_Wekum { get; set; }
		[DispId(2104)] object o_Wekum { set; }
		/// <summary>
		/// Zeit(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1106)] double m_Zeit { get; set; }
		[DispId(1107)] double x_Zeit { get; set; }
		[DispId(2106)] object o_Zeit { set; }
		/// <summary>
		/// Zubehoerdm(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1108)] double m_Zubehoerdm { get; set; }
		[DispId(1109)] double x_Zubehoerdm { get; set; }
		[DispId(2108)] object o_Zubehoerdm { set; }
		/// <summary>
		/// EANcode(C,14,0) SQL: varchar(14)
		/// </summary>
		[DispId(1110)] string m_EANcode { get; set; }
		[DispId(1111)] string x_EANcode { get; set; }
		[DispId(2110)] object o_EANcode { set; }

		[DispId(10001)] IStammpositionen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CStammpositionen : IStammpositionen
	{
		protected IsaRecord m_rec;
		public CStammpositionen(IsaRecord rec) { m_rec = rec; }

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

		#region IStammpositionen Datenfelder

		public string m_Lkz { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Lkz { set { _SetI(1, value); } }
		public string x_Lkz { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Artnr { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Artnr { set { _SetI(2, value); } }
		public string x_Artnr { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Suchen { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Suchen { set { _SetI(3, value); } }
		public string x_Suchen { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Bez1 { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Bez1 { set { _SetI(4, value); } }
		public string x_Bez1 { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_Lkzlager { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_Lkzlager { set { _SetI(5, value); } }
		public string x_Lkzlager { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Artnrlager { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Artnrlager { set { _SetI(6, value); } }
		public string x_Artnrlager { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Textnr { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Textnr { set { _SetI(7, value); } }
		public string x_Textnr { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_Lkztextnr { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_Lkztextnr { set { _SetI(8, value); } }
		public string x_Lkztextnr { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Bez2 { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Bez2 { set { _SetI(9, value); } }
		public string x_Bez2 { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Bildnummer { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Bildnummer { set { _SetI(10, value); } }
		public string x_Bildnummer { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public double m_Bruttoek { get { return (double)_GetI(11); } set { _SetI(11, value); } }
		public object o_Bruttoek { set { _SetI(11, value); } }
		public double x_Bruttoek { get { return (double)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Bstnr { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Bstnr { set { _SetI(12, value); } }
		public string x_Bstnr { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_D6 { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_D6 { set { _SetI(13, value); } }
		public string x_D6 { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_Datumlager { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_Datumlager { set { _SetI(14, value); } }
		public string x_Datumlager { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_Datumpreis { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_Datumpreis { set { _SetI(15, value); } }
		public string x_Datumpreis { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_Durchek { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_Durchek { set { _SetI(16, value); } }
		public double x_Durchek { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }

		public int m_Einheit { get { return (int)_GetI(17); } set { _SetI(17, value); } }
		public object o_Einheit { set { _SetI(17, value); } }
		public int x_Einheit { get { return (int)_xGetI(17); } set { _xSetI(17, value); } }

		public double m_Eklohnh { get { return (double)_GetI(18); } set { _SetI(18, value); } }
		public object o_Eklohnh { set { _SetI(18, value); } }
		public double x_Eklohnh { get { return (double)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_Ekmat { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_Ekmat { set { _SetI(19, value); } }
		public double x_Ekmat { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public double m_Gebinde { get { return (double)_GetI(20); } set { _SetI(20, value); } }
		public object o_Gebinde { set { _SetI(20, value); } }
		public double x_Gebinde { get { return (double)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_Wargru { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_Wargru { set { _SetI(21, value); } }
		public string x_Wargru { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_Rabgru { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_Rabgru { set { _SetI(22, value); } }
		public string x_Rabgru { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_Gruppe { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_Gruppe { set { _SetI(23, value); } }
		public string x_Gruppe { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public double m_Invbest { get { return (double)_GetI(24); } set { _SetI(24, value); } }
		public object o_Invbest { set { _SetI(24, value); } }
		public double x_Invbest { get { return (double)_xGetI(24); } set { _xSetI(24, value); } }

		public string m_Katalogseite { get { return (string)_GetI(25); } set { _SetI(25, value); } }
		public object o_Katalogseite { set { _SetI(25, value); } }
		public string x_Katalogseite { get { return (string)_xGetI(25); } set { _xSetI(25, value); } }

		public int m_Kglohn { get { return (int)_GetI(26); } set { _SetI(26, value); } }
		public object o_Kglohn { set { _SetI(26, value); } }
		public int x_Kglohn { get { return (int)_xGetI(26); } set { _xSetI(26, value); } }

		public int m_Kgmat { get { return (int)_GetI(27); } set { _SetI(27, value); } }
		public object o_Kgmat { set { _SetI(27, value); } }
		public int x_Kgmat { get { return (int)_xGetI(27); } set { _xSetI(27, value); } }

		public int m_Kzdrk1 { get { return (int)_GetI(28); } set { _SetI(28, value); } }
		public object o_Kzdrk1 { set { _SetI(28, value); } }
		public int x_Kzdrk1 { get { return (int)_xGetI(28); } set { _xSetI(28, value); } }

		public int m_Kzdrk2 { get { return (int)_GetI(29); } set { _SetI(29, value); } }
		public object o_Kzdrk2 { set { _SetI(29, value); } }
		public int x_Kzdrk2 { get { return (int)_xGetI(29); } set { _xSetI(29, value); } }

		public bool m_KzFremdJN { get { return (bool)_GetI(30); } set { _SetI(30, value); } }
		public object o_KzFremdJN { set { _SetI(30, value); } }
		public bool x_KzFremdJN { get { return (bool)_xGetI(30); } set { _xSetI(30, value); } }

		public string m_Kzlager { get { return (string)_GetI(31); } set { _SetI(31, value); } }
		public object o_Kzlager { set { _SetI(31, value); } }
		public string x_Kzlager { get { return (string)_xGetI(31); } set { _xSetI(31, value); } }

		public int m_Kzmwst { get { return (int)_GetI(32); } set { _SetI(32, value); } }
		public object o_Kzmwst { set { _SetI(32, value); } }
		public int x_Kzmwst { get { return (int)_xGetI(32); } set { _xSetI(32, value); } }

		public string m_Kzpos { get { return (string)_GetI(33); } set { _SetI(33, value); } }
		public object o_Kzpos { set { _SetI(33, value); } }
		public string x_Kzpos { get { return (string)_xGetI(33); } set { _xSetI(33, value); } }

		public bool m_KzVk2JN { get { return (bool)_GetI(34); } set { _SetI(34, value); } }
		public object o_KzVk2JN { set { _SetI(34, value); } }
		public bool x_KzVk2JN { get { return (bool)_xGetI(34); } set { _xSetI(34, value); } }

		public double m_Lagbest { get { return (double)_GetI(35); } set { _SetI(35, value); } }
		public object o_Lagbest { set { _SetI(35, value); } }
		public double x_Lagbest { get { return (double)_xGetI(35); } set { _xSetI(35, value); } }

		public string m_Lagerort { get { return (string)_GetI(36); } set { _SetI(36, value); } }
		public object o_Lagerort { set { _SetI(36, value); } }
		public string x_Lagerort { get { return (string)_xGetI(36); } set { _xSetI(36, value); } }

		public double m_Lagerwert { get { return (double)_GetI(37); } set { _SetI(37, value); } }
		public object o_Lagerwert { set { _SetI(37, value); } }
		public double x_Lagerwert { get { return (double)_xGetI(37); } set { _xSetI(37, value); } }

		public double m_Menge { get { return (double)_GetI(38); } set { _SetI(38, value); } }
		public object o_Menge { set { _SetI(38, value); } }
		public double x_Menge { get { return (double)_xGetI(38); } set { _xSetI(38, value); } }

		public string m_Merkmal { get { return (string)_GetI(39); } set { _SetI(39, value); } }
		public object o_Merkmal { set { _SetI(39, value); } }
		public string x_Merkmal { get { return (string)_xGetI(39); } set { _xSetI(39, value); } }

		public bool m_NeAnteil { get { return (bool)_GetI(40); } set { _SetI(40, value); } }
		public object o_NeAnteil { set { _SetI(40, value); } }
		public bool x_NeAnteil { get { return (bool)_xGetI(40); } set { _xSetI(40, value); } }

		public string m_OmdDatum { get { return (string)_GetI(41); } set { _SetI(41, value); } }
		public object o_OmdDatum { set { _SetI(41, value); } }
		public string x_OmdDatum { get { return (string)_xGetI(41); } set { _xSetI(41, value); } }

		public int m_Pe { get { return (int)_GetI(42); } set { _SetI(42, value); } }
		public object o_Pe { set { _SetI(42, value); } }
		public int x_Pe { get { return (int)_xGetI(42); } set { _xSetI(42, value); } }

		public int m_Preiskz { get { return (int)_GetI(43); } set { _SetI(43, value); } }
		public object o_Preiskz { set { _SetI(43, value); } }
		public int x_Preiskz { get { return (int)_xGetI(43); } set { _xSetI(43, value); } }

		public double m_Rabatt1 { get { return (double)_GetI(44); } set { _SetI(44, value); } }
		public object o_Rabatt1 { set { _SetI(44, value); } }
		public double x_Rabatt1 { get { return (double)_xGetI(44); } set { _xSetI(44, value); } }

		public double m_Rabatt2 { get { return (double)_GetI(45); } set { _SetI(45, value); } }
		public object o_Rabatt2 { set { _SetI(45, value); } }
		public double x_Rabatt2 { get { return (double)_xGetI(45); } set { _xSetI(45, value); } }

		public double m_Resbest { get { return (double)_GetI(46); } set { _SetI(46, value); } }
		public object o_Resbest { set { _SetI(46, value); } }
		public double x_Resbest { get { return (double)_xGetI(46); } set { _xSetI(46, value); } }

		public double m_SollEkJe1 { get { return (double)_GetI(47); } set { _SetI(47, value); } }
		public object o_SollEkJe1 { set { _SetI(47, value); } }
		public double x_SollEkJe1 { get { return (double)_xGetI(47); } set { _xSetI(47, value); } }

		public int m_Textkz { get { return (int)_GetI(48); } set { _SetI(48, value); } }
		public object o_Textkz { set { _SetI(48, value); } }
		public int x_Textkz { get { return (int)_xGetI(48); } set { _xSetI(48, value); } }

		public double m_Vkl2 { get { return (double)_GetI(49); } set { _SetI(49, value); } }
		public object o_Vkl2 { set { _SetI(49, value); } }
		public double x_Vkl2 { get { return (double)_xGetI(49); } set { _xSetI(49, value); } }

		public double m_Vkm2 { get { return (double)_GetI(50); } set { _SetI(50, value); } }
		public object o_Vkm2 { set { _SetI(50, value); } }
		public double x_Vkm2 { get { return (double)_xGetI(50); } set { _xSetI(50, value); } }

		public double m_Wakum { get { return (double)_GetI(51); } set { _SetI(51, value); } }
		public object o_Wakum { set { _SetI(51, value); } }
		public double x_Wakum { get { return (double)_xGetI(51); } set { _xSetI(51, value); } }

		public double m_Wekum { get { return (double)_GetI(52); } set { _SetI(52, value); } }
		public object o_Wekum { set { _SetI(52, value); } }
		public double x_Wekum { get { return (double)_xGetI(52); } set { _xSetI(52, value); } }

		public double m_Zeit { get { return (double)_GetI(53); } set { _SetI(53, value); } }
		public object o_Zeit { set { _SetI(53, value); } }
		public double x_Zeit { get { return (double)_xGetI(53); } set { _xSetI(53, value); } }

		public double m_Zubehoerdm { get { return (double)_GetI(54); } set { _SetI(54, value); } }
		public object o_Zubehoerdm { set { _SetI(54, value); } }
		public double x_Zubehoerdm { get { return (double)_xGetI(54); } set { _xSetI(54, value); } }

		public string m_EANcode { get { return (string)_GetI(55); } set { _SetI(55, value); } }
		public object o_EANcode { set { _SetI(55, value); } }
		public string x_EANcode { get { return (string)_xGetI(55); } set { _xSetI(55, value); } }
		#endregion

		#region IStammpositionen Funktionen
		public IStammpositionen CreateNewInstance() { return new CStammpositionen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CStammpositionen_Csv : SqlCsvResult
	{
		public CStammpositionen_Csv() : base() { Attach("RecId;Lkz;Artnr;Suchen;Bez1;Lkzlager;Artnrlager;Textnr;Lkztextnr;Bez2;Bildnummer;Bruttoek;Bstnr;D6;Datumlager;Datumpreis;Durchek;Einheit;Eklohnh;Ekmat;Gebinde;Wargru;Rabgru;Gruppe;Invbest;Katalogseite;Kglohn;Kgmat;Kzdrk1;Kzdrk2;KzFremdJN;Kzlager;Kzmwst;Kzpos;KzVk2JN;Lagbest;Lagerort;Lagerwert;Menge;Merkmal;NeAnteil;OmdDatum;Pe;Preiskz;Rabatt1;Rabatt2;Resbest;SollEkJe1;Textkz;Vkl2;Vkm2;Wakum;Wekum;Zeit;Zubehoerdm;EANcode"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Lkz { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Lkz { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Artnr { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Artnr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Suchen { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Suchen { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Bez1 { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Bez1 { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_Lkzlager { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_Lkzlager { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Artnrlager { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Artnrlager { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Textnr { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Textnr { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_Lkztextnr { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_Lkztextnr { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Bez2 { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Bez2 { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Bildnummer { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Bildnummer { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public double m_Bruttoek { get { return craftsMgtTools.StringToDouble(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Bruttoek { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Bstnr { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Bstnr { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_D6 { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_D6 { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_Datumlager { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_Datumlager { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_Datumpreis { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_Datumpreis { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_Durchek { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Durchek { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public int m_Einheit { get { return craftsMgtTools.StringToInt(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.ObjectToString(value)); } }
		public string core_Einheit { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public double m_Eklohnh { get { return craftsMgtTools.StringToDouble(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Eklohnh { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_Ekmat { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Ekmat { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public double m_Gebinde { get { return craftsMgtTools.StringToDouble(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Gebinde { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_Wargru { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_Wargru { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_Rabgru { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_Rabgru { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_Gruppe { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_Gruppe { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public double m_Invbest { get { return craftsMgtTools.StringToDouble(getFieldValue(24)); } set { setFieldValue(24, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Invbest { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public string m_Katalogseite { get { return (getFieldValue(25)); } set { setFieldValue(25, (value)); } }
		public string core_Katalogseite { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public int m_Kglohn { get { return craftsMgtTools.StringToInt(getFieldValue(26)); } set { setFieldValue(26, craftsMgtTools.ObjectToString(value)); } }
		public string core_Kglohn { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public int m_Kgmat { get { return craftsMgtTools.StringToInt(getFieldValue(27)); } set { setFieldValue(27, craftsMgtTools.ObjectToString(value)); } }
		public string core_Kgmat { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public int m_Kzdrk1 { get { return craftsMgtTools.StringToInt(getFieldValue(28)); } set { setFieldValue(28, craftsMgtTools.ObjectToString(value)); } }
		public string core_Kzdrk1 { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public int m_Kzdrk2 { get { return craftsMgtTools.StringToInt(getFieldValue(29)); } set { setFieldValue(29, craftsMgtTools.ObjectToString(value)); } }
		public string core_Kzdrk2 { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public bool m_KzFremdJN { get { return craftsMgtTools.StringToBool(getFieldValue(30)); } set { setFieldValue(30, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzFremdJN { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public string m_Kzlager { get { return (getFieldValue(31)); } set { setFieldValue(31, (value)); } }
		public string core_Kzlager { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public int m_Kzmwst { get { return craftsMgtTools.StringToInt(getFieldValue(32)); } set { setFieldValue(32, craftsMgtTools.ObjectToString(value)); } }
		public string core_Kzmwst { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public string m_Kzpos { get { return (getFieldValue(33)); } set { setFieldValue(33, (value)); } }
		public string core_Kzpos { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

		public bool m_KzVk2JN { get { return craftsMgtTools.StringToBool(getFieldValue(34)); } set { setFieldValue(34, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzVk2JN { get { return getFieldValue(34); } set { setFieldValue(34, value); } }

		public double m_Lagbest { get { return craftsMgtTools.StringToDouble(getFieldValue(35)); } set { setFieldValue(35, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Lagbest { get { return getFieldValue(35); } set { setFieldValue(35, value); } }

		public string m_Lagerort { get { return (getFieldValue(36)); } set { setFieldValue(36, (value)); } }
		public string core_Lagerort { get { return getFieldValue(36); } set { setFieldValue(36, value); } }

		public double m_Lagerwert { get { return craftsMgtTools.StringToDouble(getFieldValue(37)); } set { setFieldValue(37, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Lagerwert { get { return getFieldValue(37); } set { setFieldValue(37, value); } }

		public double m_Menge { get { return craftsMgtTools.StringToDouble(getFieldValue(38)); } set { setFieldValue(38, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Menge { get { return getFieldValue(38); } set { setFieldValue(38, value); } }

		public string m_Merkmal { get { return (getFieldValue(39)); } set { setFieldValue(39, (value)); } }
		public string core_Merkmal { get { return getFieldValue(39); } set { setFieldValue(39, value); } }

		public bool m_NeAnteil { get { return craftsMgtTools.StringToBool(getFieldValue(40)); } set { setFieldValue(40, craftsMgtTools.ObjectToString(value)); } }
		public string core_NeAnteil { get { return getFieldValue(40); } set { setFieldValue(40, value); } }

		public string m_OmdDatum { get { return (getFieldValue(41)); } set { setFieldValue(41, (value)); } }
		public string core_OmdDatum { get { return getFieldValue(41); } set { setFieldValue(41, value); } }

		public int m_Pe { get { return craftsMgtTools.StringToInt(getFieldValue(42)); } set { setFieldValue(42, craftsMgtTools.ObjectToString(value)); } }
		public string core_Pe { get { return getFieldValue(42); } set { setFieldValue(42, value); } }

		public int m_Preiskz { get { return craftsMgtTools.StringToInt(getFieldValue(43)); } set { setFieldValue(43, craftsMgtTools.ObjectToString(value)); } }
		public string core_Preiskz { get { return getFieldValue(43); } set { setFieldValue(43, value); } }

		public double m_Rabatt1 { get { return craftsMgtTools.StringToDouble(getFieldValue(44)); } set { setFieldValue(44, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Rabatt1 { get { return getFieldValue(44); } set { setFieldValue(44, value); } }

		public double m_Rabatt2 { get { return craftsMgtTools.StringToDouble(getFieldValue(45)); } set { setFieldValue(45, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Rabatt2 { get { return getFieldValue(45); } set { setFieldValue(45, value); } }

		public double m_Resbest { get { return craftsMgtTools.StringToDouble(getFieldValue(46)); } set { setFieldValue(46, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Resbest { get { return getFieldValue(46); } set { setFieldValue(46, value); } }

		public double m_SollEkJe1 { get { return craftsMgtTools.StringToDouble(getFieldValue(47)); } set { setFieldValue(47, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SollEkJe1 { get { return getFieldValue(47); } set { setFieldValue(47, value); } }

		public int m_Textkz { get { return craftsMgtTools.StringToInt(getFieldValue(48)); } set { setFieldValue(48, craftsMgtTools.ObjectToString(value)); } }
		public string core_Textkz { get { return getFieldValue(48); } set { setFieldValue(48, value); } }

		public double m_Vkl2 { get { return craftsMgtTools.StringToDouble(getFieldValue(49)); } set { setFieldValue(49, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Vkl2 { get { return getFieldValue(49); } set { setFieldValue(49, value); } }

		public double m_Vkm2 { get { return craftsMgtTools.StringToDouble(getFieldValue(50)); } set { setFieldValue(50, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Vkm2 { get { return getFieldValue(50); } set { setFieldValue(50, value); } }

		public double m_Wakum { get { return craftsMgtTools.StringToDouble(getFieldValue(51)); } set { setFieldValue(51, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Wakum { get { return getFieldValue(51); } set { setFieldValue(51, value); } }

		public double m_Wekum { get { return craftsMgtTools.StringToDouble(getFieldValue(52)); } set { setFieldValue(52, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Wekum { get { return getFieldValue(52); } set { setFieldValue(52, value); } }

		public double m_Zeit { get { return craftsMgtTools.StringToDouble(getFieldValue(53)); } set { setFieldValue(53, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Zeit { get { return getFieldValue(53); } set { setFieldValue(53, value); } }

		public double m_Zubehoerdm { get { return craftsMgtTools.StringToDouble(getFieldValue(54)); } set { setFieldValue(54, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Zubehoerdm { get { return getFieldValue(54); } set { setFieldValue(54, value); } }

		public string m_EANcode { get { return (getFieldValue(55)); } set { setFieldValue(55, (value)); } }
		public string core_EANcode { get { return getFieldValue(55); } set { setFieldValue(55, value); } }

	}
}

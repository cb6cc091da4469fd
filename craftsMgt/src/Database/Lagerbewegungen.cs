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
		public CLagerbewegungen Lagerbewegungen()
		{
			IsaRecord rec = CreateRecord(MapAlias("Lagerbewegungen"));
			return rec != null ? new CLagerbewegungen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000353130")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ILagerbewegungen : IsaRecord
	{
		/// <summary>
		/// ARTNR(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1002)] string m_ARTNR { get; set; }
		[DispId(1003)] string x_ARTNR { get; set; }
		[DispId(2002)] object o_ARTNR { set; }
		/// <summary>
		/// JAHR(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1004)] string m_JAHR { get; set; }
		[DispId(1005)] string x_JAHR { get; set; }
		[DispId(2004)] object o_JAHR { set; }
		/// <summary>
		/// MONAT(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1006)] string m_MONAT { get; set; }
		[DispId(1007)] string x_MONAT { get; set; }
		[DispId(2006)] object o_MONAT { set; }
		/// <summary>
		/// TAG(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1008)] string m_TAG { get; set; }
		[DispId(1009)] string x_TAG { get; set; }
		[DispId(2008)] object o_TAG { set; }
		/// <summary>
		/// KZ_ZA(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1010)] string m_KZ_ZA { get; set; }
		[DispId(1011)] string x_KZ_ZA { get; set; }
		[DispId(2010)] object o_KZ_ZA { set; }
		/// <summary>
		/// TAGDUMMY(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1012)] string m_TAGDUMMY { get; set; }
		[DispId(1013)] string x_TAGDUMMY { get; set; }
		[DispId(2012)] object o_TAGDUMMY { set; }
		/// <summary>
		/// MONDUMMY(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1014)] string m_MONDUMMY { get; set; }
		[DispId(1015)] string x_MONDUMMY { get; set; }
		[DispId(2014)] object o_MONDUMMY { set; }
		/// <summary>
		/// INFO(C,9,0) SQL: varchar(9)
		/// </summary>
		[DispId(1016)] string m_INFO { get; set; }
		[DispId(1017)] string x_INFO { get; set; }
		[DispId(2016)] object o_INFO { set; }
		/// <summary>
		/// MENGE(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1018)] double m_MENGE { get; set; }
		[DispId(1019)] double x_MENGE { get; set; }
		[DispId(2018)] object o_MENGE { set; }
		/// <summary>
		/// VERBUCHT(L,1,0) SQL: bit
		/// </summary>
		[DispId(1020)] bool m_VERBUCHT { get; set; }
		[DispId(1021)] bool x_VERBUCHT { get; set; }
		[DispId(2020)] object o_VERBUCHT { set; }
		/// <summary>
		/// EKPREIS(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1022)] double m_EKPREIS { get; set; }
		[DispId(1023)] double x_EKPREIS { get; set; }
		[DispId(2022)] object o_EKPREIS { set; }
		/// <summary>
		/// GEBINDE(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1024)] double m_GEBINDE { get; set; }
		[DispId(1025)] double x_GEBINDE { get; set; }
		[DispId(2024)] object o_GEBINDE { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1026)] string m_PrjNr { get; set; }
		[DispId(1027)] string x_PrjNr { get; set; }
		[DispId(2026)] object o_PrjNr { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1028)] string m_BelArt { get; set; }
		[DispId(1029)] string x_BelArt { get; set; }
		[DispId(2028)] object o_BelArt { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1030)] string m_BelNr { get; set; }
		[DispId(1031)] string x_BelNr { get; set; }
		[DispId(2030)] object o_BelNr { set; }
		/// <summary>
		/// Wert(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1032)] double m_Wert { get; set; }
		[DispId(1033)] double x_Wert { get; set; }
		[DispId(2032)] object o_Wert { set; }
		/// <summary>
		/// Bez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1034)] string m_Bez1 { get; set; }
		[DispId(1035)] string x_Bez1 { get; set; }
		[DispId(2034)] object o_Bez1 { set; }
		/// <summary>
		/// Merkmal(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1036)] string m_Merkmal { get; set; }
		[DispId(1037)] string x_Merkmal { get; set; }
		[DispId(2036)] object o_Merkmal { set; }
		/// <summary>
		/// Einheit(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1038)] string m_Einheit { get; set; }
		[DispId(1039)] string x_Einheit { get; set; }
		[DispId(2038)] object o_Einheit { set; }
		/// <summary>
		/// Bemerkung(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1040)] string m_Bemerkung { get; set; }
		[DispId(1041)] string x_Bemerkung { get; set; }
		[DispId(2040)] object o_Bemerkung { set; }
		/// <summary>
		/// BuchDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1042)] string m_BuchDatum { get; set; }
		[DispId(1043)] string x_BuchDatum { get; set; }
		[DispId(2042)] object o_BuchDatum { set; }
		/// <summary>
		/// Kladde(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1044)] string m_Kladde { get; set; }
		[DispId(1045)] string x_Kladde { get; set; }
		[DispId(2044)] object o_Kladde { set; }
		/// <summary>
		/// PosRefKey(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1046)] string m_PosRefKey { get; set; }
		[DispId(1047)] string x_PosRefKey { get; set; }
		[DispId(2046)] object o_PosRefKey { set; }
		/// <summary>
		/// NRHW(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1048)] string m_NRHW { get; set; }
		[DispId(1049)] string x_NRHW { get; set; }
		[DispId(2048)] object o_NRHW { set; }
		/// <summary>
		/// Lagerort(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1050)] string m_Lagerort { get; set; }
		[DispId(1051)] string x_Lagerort { get; set; }
		[DispId(2050)] object o_Lagerort { set; }
		/// <summary>
		/// UrsprMenge(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1052)] double m_UrsprMenge { get; set; }
		[DispId(1053)] double x_UrsprMenge { get; set; }
		[DispId(2052)] object o_UrsprMenge { set; }
		/// <summary>
		/// ZuBuchen(L,1,0) SQL: bit
		/// </summary>
		[DispId(1054)] bool m_ZuBuchen { get; set; }
		[DispId(1055)] bool x_ZuBuchen { get; set; }
		[DispId(2054)] object o_ZuBuchen { set; }
		/// <summary>
		/// VerbFibu(L,1,0) SQL: bit
		/// </summary>
		[DispId(1056)] bool m_VerbFibu { get; set; }
		[DispId(1057)] bool x_VerbFibu { get; set; }
		[DispId(2056)] object o_VerbFibu { set; }
		/// <summary>
		/// Reserve1(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1058)] string m_Reserve1 { get; set; }
		[DispId(1059)] string x_Reserve1 { get; set; }
		[DispId(2058)] object o_Reserve1 { set; }
		/// <summary>
		/// Reserve2(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1060)] string m_Reserve2 { get; set; }
		[DispId(1061)] string x_Reserve2 { get; set; }
		[DispId(2060)] object o_Reserve2 { set; }
		/// <summary>
		/// Reserve3(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1062)] string m_Reserve3 { get; set; }
		[DispId(1063)] string x_Reserve3 { get; set; }
		[DispId(2062)] object o_Reserve3 { set; }
		/// <summary>
		/// Konto(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1064)] string m_Konto { get; set; }
		[DispId(1065)] string x_Konto { get; set; }
		[DispId(2064)] object o_Konto { set; }
		/// <summary>
		/// GKonto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1066)] string m_GKonto { get; set; }
		[DispId(1067)] string x_GKonto { get; set; }
		[DispId(2066)] object o_GKonto { set; }

		[DispId(10001)] ILagerbewegungen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CLagerbewegungen : ILagerbewegungen
	{
		protected IsaRecord m_rec;
		public CLagerbewegungen(IsaRecord rec) { m_rec = rec; }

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

		#region ILagerbewegungen Datenfelder

		public string m_ARTNR { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_ARTNR { set { _SetI(1, value); } }
		public string x_ARTNR { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_JAHR { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_JAHR { set { _SetI(2, value); } }
		public string x_JAHR { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_MONAT { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_MONAT { set { _SetI(3, value); } }
		public string x_MONAT { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_TAG { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_TAG { set { _SetI(4, value); } }
		public string x_TAG { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_KZ_ZA { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_KZ_ZA { set { _SetI(5, value); } }
		public string x_KZ_ZA { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_TAGDUMMY { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_TAGDUMMY { set { _SetI(6, value); } }
		public string x_TAGDUMMY { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_MONDUMMY { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_MONDUMMY { set { _SetI(7, value); } }
		public string x_MONDUMMY { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_INFO { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_INFO { set { _SetI(8, value); } }
		public string x_INFO { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_MENGE { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_MENGE { set { _SetI(9, value); } }
		public double x_MENGE { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public bool m_VERBUCHT { get { return (bool)_GetI(10); } set { _SetI(10, value); } }
		public object o_VERBUCHT { set { _SetI(10, value); } }
		public bool x_VERBUCHT { get { return (bool)_xGetI(10); } set { _xSetI(10, value); } }

		public double m_EKPREIS { get { return (double)_GetI(11); } set { _SetI(11, value); } }
		public object o_EKPREIS { set { _SetI(11, value); } }
		public double x_EKPREIS { get { return (double)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_GEBINDE { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_GEBINDE { set { _SetI(12, value); } }
		public double x_GEBINDE { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_PrjNr { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_PrjNr { set { _SetI(13, value); } }
		public string x_PrjNr { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_BelArt { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_BelArt { set { _SetI(14, value); } }
		public string x_BelArt { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_BelNr { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_BelNr { set { _SetI(15, value); } }
		public string x_BelNr { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_Wert { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_Wert { set { _SetI(16, value); } }
		public double x_Wert { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_Bez1 { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_Bez1 { set { _SetI(17, value); } }
		public string x_Bez1 { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_Merkmal { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_Merkmal { set { _SetI(18, value); } }
		public string x_Merkmal { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_Einheit { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_Einheit { set { _SetI(19, value); } }
		public string x_Einheit { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_Bemerkung { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_Bemerkung { set { _SetI(20, value); } }
		public string x_Bemerkung { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_BuchDatum { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_BuchDatum { set { _SetI(21, value); } }
		public string x_BuchDatum { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_Kladde { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_Kladde { set { _SetI(22, value); } }
		public string x_Kladde { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_PosRefKey { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_PosRefKey { set { _SetI(23, value); } }
		public string x_PosRefKey { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_NRHW { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_NRHW { set { _SetI(24, value); } }
		public string x_NRHW { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public string m_Lagerort { get { return (string)_GetI(25); } set { _SetI(25, value); } }
		public object o_Lagerort { set { _SetI(25, value); } }
		public string x_Lagerort { get { return (string)_xGetI(25); } set { _xSetI(25, value); } }

		public double m_UrsprMenge { get { return (double)_GetI(26); } set { _SetI(26, value); } }
		public object o_UrsprMenge { set { _SetI(26, value); } }
		public double x_UrsprMenge { get { return (double)_xGetI(26); } set { _xSetI(26, value); } }

		public bool m_ZuBuchen { get { return (bool)_GetI(27); } set { _SetI(27, value); } }
		public object o_ZuBuchen { set { _SetI(27, value); } }
		public bool x_ZuBuchen { get { return (bool)_xGetI(27); } set { _xSetI(27, value); } }

		public bool m_VerbFibu { get { return (bool)_GetI(28); } set { _SetI(28, value); } }
		public object o_VerbFibu { set { _SetI(28, value); } }
		public bool x_VerbFibu { get { return (bool)_xGetI(28); } set { _xSetI(28, value); } }

		public string m_Reserve1 { get { return (string)_GetI(29); } set { _SetI(29, value); } }
		public object o_Reserve1 { set { _SetI(29, value); } }
		public string x_Reserve1 { get { return (string)_xGetI(29); } set { _xSetI(29, value); } }

		public string m_Reserve2 { get { return (string)_GetI(30); } set { _SetI(30, value); } }
		public object o_Reserve2 { set { _SetI(30, value); } }
		public string x_Reserve2 { get { return (string)_xGetI(30); } set { _xSetI(30, value); } }

		public string m_Reserve3 { get { return (string)_GetI(31); } set { _SetI(31, value); } }
		public object o_Reserve3 { set { _SetI(31, value); } }
		public string x_Reserve3 { get { return (string)_xGetI(31); } set { _xSetI(31, value); } }

		public string m_Konto { get { return (string)_GetI(32); } set { _SetI(32, value); } }
		public object o_Konto { set { _SetI(32, value); } }
		public string x_Konto { get { return (string)_xGetI(32); } set { _xSetI(32, value); } }

		public string m_GKonto { get { return (string)_GetI(33); } set { _SetI(33, value); } }
		public object o_GKonto { set { _SetI(33, value); } }
		public string x_GKonto { get { return (string)_xGetI(33); } set { _xSetI(33, value); } }
		#endregion

		#region ILagerbewegungen Funktionen
		public ILagerbewegungen CreateNewInstance() { return new CLagerbewegungen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CLagerbewegungen_Csv : SqlCsvResult
	{
		public CLagerbewegungen_Csv() : base() { Attach("RecId;ARTNR;JAHR;MONAT;TAG;KZ_ZA;TAGDUMMY;MONDUMMY;INFO;MENGE;VERBUCHT;EKPREIS;GEBINDE;PrjNr;BelArt;BelNr;Wert;Bez1;Merkmal;Einheit;Bemerkung;BuchDatum;Kladde;PosRefKey;NRHW;Lagerort;UrsprMenge;ZuBuchen;VerbFibu;Reserve1;Reserve2;Reserve3;Konto;GKonto"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_ARTNR { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_ARTNR { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_JAHR { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_JAHR { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_MONAT { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_MONAT { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_TAG { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_TAG { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_KZ_ZA { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_KZ_ZA { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_TAGDUMMY { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_TAGDUMMY { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_MONDUMMY { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_MONDUMMY { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_INFO { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_INFO { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_MENGE { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MENGE { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public bool m_VERBUCHT { get { return craftsMgtTools.StringToBool(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_VERBUCHT { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public double m_EKPREIS { get { return craftsMgtTools.StringToDouble(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EKPREIS { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_GEBINDE { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_GEBINDE { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_PrjNr { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_PrjNr { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_BelArt { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_BelArt { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_BelNr { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_BelNr { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_Wert { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Wert { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_Bez1 { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_Bez1 { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_Merkmal { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_Merkmal { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_Einheit { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_Einheit { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_Bemerkung { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_Bemerkung { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_BuchDatum { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_BuchDatum { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_Kladde { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_Kladde { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_PosRefKey { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_PosRefKey { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_NRHW { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_NRHW { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public string m_Lagerort { get { return (getFieldValue(25)); } set { setFieldValue(25, (value)); } }
		public string core_Lagerort { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public double m_UrsprMenge { get { return craftsMgtTools.StringToDouble(getFieldValue(26)); } set { setFieldValue(26, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_UrsprMenge { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public bool m_ZuBuchen { get { return craftsMgtTools.StringToBool(getFieldValue(27)); } set { setFieldValue(27, craftsMgtTools.ObjectToString(value)); } }
		public string core_ZuBuchen { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public bool m_VerbFibu { get { return craftsMgtTools.StringToBool(getFieldValue(28)); } set { setFieldValue(28, craftsMgtTools.ObjectToString(value)); } }
		public string core_VerbFibu { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public string m_Reserve1 { get { return (getFieldValue(29)); } set { setFieldValue(29, (value)); } }
		public string core_Reserve1 { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public string m_Reserve2 { get { return (getFieldValue(30)); } set { setFieldValue(30, (value)); } }
		public string core_Reserve2 { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public string m_Reserve3 { get { return (getFieldValue(31)); } set { setFieldValue(31, (value)); } }
		public string core_Reserve3 { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public string m_Konto { get { return (getFieldValue(32)); } set { setFieldValue(32, (value)); } }
		public string core_Konto { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public string m_GKonto { get { return (getFieldValue(33)); } set { setFieldValue(33, (value)); } }
		public string core_GKonto { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

	}
}

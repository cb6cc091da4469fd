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
		public CTalbeto_Benutzer Talbeto_Benutzer()
		{
			IsaRecord rec = CreateRecord(MapAlias("Talbeto_Benutzer"));
			return rec != null ? new CTalbeto_Benutzer(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000403750")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ITalbeto_Benutzer : IsaRecord
	{
		/// <summary>
		/// LogName(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1002)] string m_LogName { get; set; }
		[DispId(1003)] string x_LogName { get; set; }
		[DispId(2002)] object o_LogName { set; }
		/// <summary>
		/// WebPwd(C,64,0) SQL: varchar(64)
		/// </summary>
		[DispId(1004)] string m_WebPwd { get; set; }
		[DispId(1005)] string x_WebPwd { get; set; }
		[DispId(2004)] object o_WebPwd { set; }
		/// <summary>
		/// Admin(L,1,0) SQL: bit
		/// </summary>
		[DispId(1006)] bool m_Admin { get; set; }
		[DispId(1007)] bool x_Admin { get; set; }
		[DispId(2006)] object o_Admin { set; }
		/// <summary>
		/// Adr_Listen(L,1,0) SQL: bit
		/// </summary>
		[DispId(1008)] bool m_Adr_Listen { get; set; }
		[DispId(1009)] bool x_Adr_Listen { get; set; }
		[DispId(2008)] object o_Adr_Listen { set; }
		/// <summary>
		/// Adr_Loe(L,1,0) SQL: bit
		/// </summary>
		[DispId(1010)] bool m_Adr_Loe { get; set; }
		[DispId(1011)] bool x_Adr_Loe { get; set; }
		[DispId(2010)] object o_Adr_Loe { set; }
		/// <summary>
		/// Adr_Neu(L,1,0) SQL: bit
		/// </summary>
		[DispId(1012)] bool m_Adr_Neu { get; set; }
		[DispId(1013)] bool x_Adr_Neu { get; set; }
		[DispId(2012)] object o_Adr_Neu { set; }
		/// <summary>
		/// Ang_Loe(L,1,0) SQL: bit
		/// </summary>
		[DispId(1014)] bool m_Ang_Loe { get; set; }
		[DispId(1015)] bool x_Ang_Loe { get; set; }
		[DispId(2014)] object o_Ang_Loe { set; }
		/// <summary>
		/// Ang_Neu(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_Ang_Neu { get; set; }
		[DispId(1017)] bool x_Ang_Neu { get; set; }
		[DispId(2016)] object o_Ang_Neu { set; }
		/// <summary>
		/// Ang_Verw(L,1,0) SQL: bit
		/// </summary>
		[DispId(1018)] bool m_Ang_Verw { get; set; }
		[DispId(1019)] bool x_Ang_Verw { get; set; }
		[DispId(2018)] object o_Ang_Verw { set; }
		/// <summary>
		/// Aufmass(L,1,0) SQL: bit
		/// </summary>
		[DispId(1020)] bool m_Aufmass { get; set; }
		[DispId(1021)] bool x_Aufmass { get; set; }
		[DispId(2020)] object o_Aufmass { set; }
		/// <summary>
		/// Auftr_Loe(L,1,0) SQL: bit
		/// </summary>
		[DispId(1022)] bool m_Auftr_Loe { get; set; }
		[DispId(1023)] bool x_Auftr_Loe { get; set; }
		[DispId(2022)] object o_Auftr_Loe { set; }
		/// <summary>
		/// Auftr_Neu(L,1,0) SQL: bit
		/// </summary>
		[DispId(1024)] bool m_Auftr_Neu { get; set; }
		[DispId(1025)] bool x_Auftr_Neu { get; set; }
		[DispId(2024)] object o_Auftr_Neu { set; }
		/// <summary>
		/// Auftr_Verw(L,1,0) SQL: bit
		/// </summary>
		[DispId(1026)] bool m_Auftr_Verw { get; set; }
		[DispId(1027)] bool x_Auftr_Verw { get; set; }
		[DispId(2026)] object o_Auftr_Verw { set; }
		/// <summary>
		/// Beleg_Verarb(L,1,0) SQL: bit
		/// </summary>
		[DispId(1028)] bool m_Beleg_Verarb { get; set; }
		[DispId(1029)] bool x_Beleg_Verarb { get; set; }
		[DispId(2028)] object o_Beleg_Verarb { set; }
		/// <summary>
		/// Datanorm(L,1,0) SQL: bit
		/// </summary>
		[DispId(1030)] bool m_Datanorm { get; set; }
		[DispId(1031)] bool x_Datanorm { get; set; }
		[DispId(2030)] object o_Datanorm { set; }
		/// <summary>
		/// Gaeb(L,1,0) SQL: bit
		/// </summary>
		[DispId(1032)] bool m_Gaeb { get; set; }
		[DispId(1033)] bool x_Gaeb { get; set; }
		[DispId(2032)] object o_Gaeb { set; }
		/// <summary>
		/// Gruppe(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1034)] string m_Gruppe { get; set; }
		[DispId(1035)] string x_Gruppe { get; set; }
		[DispId(2034)] object o_Gruppe { set; }
		/// <summary>
		/// Kalkulation(L,1,0) SQL: bit
		/// </summary>
		[DispId(1036)] bool m_Kalkulation { get; set; }
		[DispId(1037)] bool x_Kalkulation { get; set; }
		[DispId(2036)] object o_Kalkulation { set; }
		/// <summary>
		/// Kassenbuch(L,1,0) SQL: bit
		/// </summary>
		[DispId(1038)] bool m_Kassenbuch { get; set; }
		[DispId(1039)] bool x_Kassenbuch { get; set; }
		[DispId(2038)] object o_Kassenbuch { set; }
		/// <summary>
		/// Lager(L,1,0) SQL: bit
		/// </summary>
		[DispId(1040)] bool m_Lager { get; set; }
		[DispId(1041)] bool x_Lager { get; set; }
		[DispId(2040)] object o_Lager { set; }
		/// <summary>
		/// Lieferanten(L,1,0) SQL: bit
		/// </summary>
		[DispId(1042)] bool m_Lieferanten { get; set; }
		[DispId(1043)] bool x_Lieferanten { get; set; }
		[DispId(2042)] object o_Lieferanten { set; }
		/// <summary>
		/// LogCheck1(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1044)] int m_LogCheck1 { get; set; }
		[DispId(1045)] int x_LogCheck1 { get; set; }
		[DispId(2044)] object o_LogCheck1 { set; }
		/// <summary>
		/// LogCheck2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1046)] string m_LogCheck2 { get; set; }
		[DispId(1047)] string x_LogCheck2 { get; set; }
		[DispId(2046)] object o_LogCheck2 { set; }
		/// <summary>
		/// Mahnwesen(L,1,0) SQL: bit
		/// </summary>
		[DispId(1048)] bool m_Mahnwesen { get; set; }
		[DispId(1049)] bool x_Mahnwesen { get; set; }
		[DispId(2048)] object o_Mahnwesen { set; }
		/// <summary>
		/// Mitarbeiter(L,1,0) SQL: bit
		/// </summary>
		[DispId(1050)] bool m_Mitarbeiter { get; set; }
		[DispId(1051)] bool x_Mitarbeiter { get; set; }
		[DispId(2050)] object o_Mitarbeiter { set; }
		/// <summary>
		/// Prj_Loe(L,1,0) SQL: bit
		/// </summary>
		[DispId(1052)] bool m_Prj_Loe { get; set; }
		[DispId(1053)] bool x_Prj_Loe { get; set; }
		[DispId(2052)] object o_Prj_Loe { set; }
		/// <summary>
		/// Prj_Neu(L,1,0) SQL: bit
		/// </summary>
		[DispId(1054)] bool m_Prj_Neu { get; set; }
		[DispId(1055)] bool x_Prj_Neu { get; set; }
		[DispId(2054)] object o_Prj_Neu { set; }
		/// <summary>
		/// Prj_Verw(L,1,0) SQL: bit
		/// </summary>
		[DispId(1056)] bool m_Prj_Verw { get; set; }
		[DispId(1057)] bool x_Prj_Verw { get; set; }
		[DispId(2056)] object o_Prj_Verw { set; }
		/// <summary>
		/// Rng_Loe(L,1,0) SQL: bit
		/// </summary>
		[DispId(1058)] bool m_Rng_Loe { get; set; }
		[DispId(1059)] bool x_Rng_Loe { get; set; }
		[DispId(2058)] object o_Rng_Loe { set; }
		/// <summary>
		/// Rng_Neu(L,1,0) SQL: bit
		/// </summary>
		[DispId(1060)] bool m_Rng_Neu { get; set; }
		[DispId(1061)] bool x_Rng_Neu { get; set; }
		[DispId(2060)] object o_Rng_Neu { set; }
		/// <summary>
		/// Rng_Verw(L,1,0) SQL: bit
		/// </summary>
		[DispId(1062)] bool m_Rng_Verw { get; set; }
		[DispId(1063)] bool x_Rng_Verw { get; set; }
		[DispId(2062)] object o_Rng_Verw { set; }
		/// <summary>
		/// SCMenu(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1064)] int m_SCMenu { get; set; }
		[DispId(1065)] int x_SCMenu { get; set; }
		[DispId(2064)] object o_SCMenu { set; }
		/// <summary>
		/// Service(L,1,0) SQL: bit
		/// </summary>
		[DispId(1066)] bool m_Service { get; set; }
		[DispId(1067)] bool x_Service { get; set; }
		[DispId(2066)] object o_Service { set; }
		/// <summary>
		/// Stamm_Aend(L,1,0) SQL: bit
		/// </summary>
		[DispId(1068)] bool m_Stamm_Aend { get; set; }
		[DispId(1069)] bool x_Stamm_Aend { get; set; }
		[DispId(2068)] object o_Stamm_Aend { set; }
		/// <summary>
		/// Stamm_Loe(L,1,0) SQL: bit
		/// </summary>
		[DispId(1070)] bool m_Stamm_Loe { get; set; }
		[DispId(1071)] bool x_Stamm_Loe { get; set; }
		[DispId(2070)] object o_Stamm_Loe { set; }
		/// <summary>
		/// Stamm_Neu(L,1,0) SQL: bit
		/// </summary>
		[DispId(1072)] bool m_Stamm_Neu { get; set; }
		[DispId(1073)] bool x_Stamm_Neu { get; set; }
		[DispId(2072)] object o_Stamm_Neu { set; }
		/// <summary>
		/// StdExporte(L,1,0) SQL: bit
		/// </summary>
		[DispId(1074)] bool m_StdExporte { get; set; }
		[DispId(1075)] bool x_StdExporte { get; set; }
		[DispId(2074)] object o_StdExporte { set; }
		/// <summary>
		/// StdImporte(L,1,0) SQL: bit
		/// </summary>
		[DispId(1076)] bool m_StdImporte { get; set; }
		[DispId(1077)] bool x_StdImporte { get; set; }
		[DispId(2076)] object o_StdImporte { set; }
		/// <summary>
		/// Ueberwachung(L,1,0) SQL: bit
		/// </summary>
		[DispId(1078)] bool m_Ueberwachung { get; set; }
		[DispId(1079)] bool x_Ueberwachung { get; set; }
		[DispId(2078)] object o_Ueberwachung { set; }
		/// <summary>
		/// Wartung(L,1,0) SQL: bit
		/// </summary>
		[DispId(1080)] bool m_Wartung { get; set; }
		[DispId(1081)] bool x_Wartung { get; set; }
		[DispId(2080)] object o_Wartung { set; }
		/// <summary>
		/// Zeiterfassung(L,1,0) SQL: bit
		/// </summary>
		[DispId(1082)] bool m_Zeiterfassung { get; set; }
		[DispId(1083)] bool x_Zeiterfassung { get; set; }
		[DispId(2082)] object o_Zeiterfassung { set; }
		/// <summary>
		/// MailRng(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1084)] string m_MailRng { get; set; }
		[DispId(1085)] string x_MailRng { get; set; }
		[DispId(2084)] object o_MailRng { set; }

		[DispId(10001)] ITalbeto_Benutzer CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CTalbeto_Benutzer : ITalbeto_Benutzer
	{
		protected IsaRecord m_rec;
		public CTalbeto_Benutzer(IsaRecord rec) { m_rec = rec; }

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

		#region ITalbeto_Benutzer Datenfelder

		public string m_LogName { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_LogName { set { _SetI(1, value); } }
		public string x_LogName { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_WebPwd { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_WebPwd { set { _SetI(2, value); } }
		public string x_WebPwd { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public bool m_Admin { get { return (bool)_GetI(3); } set { _SetI(3, value); } }
		public object o_Admin { set { _SetI(3, value); } }
		public bool x_Admin { get { return (bool)_xGetI(3); } set { _xSetI(3, value); } }

		public bool m_Adr_Listen { get { return (bool)_GetI(4); } set { _SetI(4, value); } }
		public object o_Adr_Listen { set { _SetI(4, value); } }
		public bool x_Adr_Listen { get { return (bool)_xGetI(4); } set { _xSetI(4, value); } }

		public bool m_Adr_Loe { get { return (bool)_GetI(5); } set { _SetI(5, value); } }
		public object o_Adr_Loe { set { _SetI(5, value); } }
		public bool x_Adr_Loe { get { return (bool)_xGetI(5); } set { _xSetI(5, value); } }

		public bool m_Adr_Neu { get { return (bool)_GetI(6); } set { _SetI(6, value); } }
		public object o_Adr_Neu { set { _SetI(6, value); } }
		public bool x_Adr_Neu { get { return (bool)_xGetI(6); } set { _xSetI(6, value); } }

		public bool m_Ang_Loe { get { return (bool)_GetI(7); } set { _SetI(7, value); } }
		public object o_Ang_Loe { set { _SetI(7, value); } }
		public bool x_Ang_Loe { get { return (bool)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_Ang_Neu { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_Ang_Neu { set { _SetI(8, value); } }
		public bool x_Ang_Neu { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public bool m_Ang_Verw { get { return (bool)_GetI(9); } set { _SetI(9, value); } }
		public object o_Ang_Verw { set { _SetI(9, value); } }
		public bool x_Ang_Verw { get { return (bool)_xGetI(9); } set { _xSetI(9, value); } }

		public bool m_Aufmass { get { return (bool)_GetI(10); } set { _SetI(10, value); } }
		public object o_Aufmass { set { _SetI(10, value); } }
		public bool x_Aufmass { get { return (bool)_xGetI(10); } set { _xSetI(10, value); } }

		public bool m_Auftr_Loe { get { return (bool)_GetI(11); } set { _SetI(11, value); } }
		public object o_Auftr_Loe { set { _SetI(11, value); } }
		public bool x_Auftr_Loe { get { return (bool)_xGetI(11); } set { _xSetI(11, value); } }

		public bool m_Auftr_Neu { get { return (bool)_GetI(12); } set { _SetI(12, value); } }
		public object o_Auftr_Neu { set { _SetI(12, value); } }
		public bool x_Auftr_Neu { get { return (bool)_xGetI(12); } set { _xSetI(12, value); } }

		public bool m_Auftr_Verw { get { return (bool)_GetI(13); } set { _SetI(13, value); } }
		public object o_Auftr_Verw { set { _SetI(13, value); } }
		public bool x_Auftr_Verw { get { return (bool)_xGetI(13); } set { _xSetI(13, value); } }

		public bool m_Beleg_Verarb { get { return (bool)_GetI(14); } set { _SetI(14, value); } }
		public object o_Beleg_Verarb { set { _SetI(14, value); } }
		public bool x_Beleg_Verarb { get { return (bool)_xGetI(14); } set { _xSetI(14, value); } }

		public bool m_Datanorm { get { return (bool)_GetI(15); } set { _SetI(15, value); } }
		public object o_Datanorm { set { _SetI(15, value); } }
		public bool x_Datanorm { get { return (bool)_xGetI(15); } set { _xSetI(15, value); } }

		public bool m_Gaeb { get { return (bool)_GetI(16); } set { _SetI(16, value); } }
		public object o_Gaeb { set { _SetI(16, value); } }
		public bool x_Gaeb { get { return (bool)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_Gruppe { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_Gruppe { set { _SetI(17, value); } }
		public string x_Gruppe { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public bool m_Kalkulation { get { return (bool)_GetI(18); } set { _SetI(18, value); } }
		public object o_Kalkulation { set { _SetI(18, value); } }
		public bool x_Kalkulation { get { return (bool)_xGetI(18); } set { _xSetI(18, value); } }

		public bool m_Kassenbuch { get { return (bool)_GetI(19); } set { _SetI(19, value); } }
		public object o_Kassenbuch { set { _SetI(19, value); } }
		public bool x_Kassenbuch { get { return (bool)_xGetI(19); } set { _xSetI(19, value); } }

		public bool m_Lager { get { return (bool)_GetI(20); } set { _SetI(20, value); } }
		public object o_Lager { set { _SetI(20, value); } }
		public bool x_Lager { get { return (bool)_xGetI(20); } set { _xSetI(20, value); } }

		public bool m_Lieferanten { get { return (bool)_GetI(21); } set { _SetI(21, value); } }
		public object o_Lieferanten { set { _SetI(21, value); } }
		public bool x_Lieferanten { get { return (bool)_xGetI(21); } set { _xSetI(21, value); } }

		public int m_LogCheck1 { get { return (int)_GetI(22); } set { _SetI(22, value); } }
		public object o_LogCheck1 { set { _SetI(22, value); } }
		public int x_LogCheck1 { get { return (int)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_LogCheck2 { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_LogCheck2 { set { _SetI(23, value); } }
		public string x_LogCheck2 { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public bool m_Mahnwesen { get { return (bool)_GetI(24); } set { _SetI(24, value); } }
		public object o_Mahnwesen { set { _SetI(24, value); } }
		public bool x_Mahnwesen { get { return (bool)_xGetI(24); } set { _xSetI(24, value); } }

		public bool m_Mitarbeiter { get { return (bool)_GetI(25); } set { _SetI(25, value); } }
		public object o_Mitarbeiter { set { _SetI(25, value); } }
		public bool x_Mitarbeiter { get { return (bool)_xGetI(25); } set { _xSetI(25, value); } }

		public bool m_Prj_Loe { get { return (bool)_GetI(26); } set { _SetI(26, value); } }
		public object o_Prj_Loe { set { _SetI(26, value); } }
		public bool x_Prj_Loe { get { return (bool)_xGetI(26); } set { _xSetI(26, value); } }

		public bool m_Prj_Neu { get { return (bool)_GetI(27); } set { _SetI(27, value); } }
		public object o_Prj_Neu { set { _SetI(27, value); } }
		public bool x_Prj_Neu { get { return (bool)_xGetI(27); } set { _xSetI(27, value); } }

		public bool m_Prj_Verw { get { return (bool)_GetI(28); } set { _SetI(28, value); } }
		public object o_Prj_Verw { set { _SetI(28, value); } }
		public bool x_Prj_Verw { get { return (bool)_xGetI(28); } set { _xSetI(28, value); } }

		public bool m_Rng_Loe { get { return (bool)_GetI(29); } set { _SetI(29, value); } }
		public object o_Rng_Loe { set { _SetI(29, value); } }
		public bool x_Rng_Loe { get { return (bool)_xGetI(29); } set { _xSetI(29, value); } }

		public bool m_Rng_Neu { get { return (bool)_GetI(30); } set { _SetI(30, value); } }
		public object o_Rng_Neu { set { _SetI(30, value); } }
		public bool x_Rng_Neu { get { return (bool)_xGetI(30); } set { _xSetI(30, value); } }

		public bool m_Rng_Verw { get { return (bool)_GetI(31); } set { _SetI(31, value); } }
		public object o_Rng_Verw { set { _SetI(31, value); } }
		public bool x_Rng_Verw { get { return (bool)_xGetI(31); } set { _xSetI(31, value); } }

		public int m_SCMenu { get { return (int)_GetI(32); } set { _SetI(32, value); } }
		public object o_SCMenu { set { _SetI(32, value); } }
		public int x_SCMenu { get { return (int)_xGetI(32); } set { _xSetI(32, value); } }

		public bool m_Service { get { return (bool)_GetI(33); } set { _SetI(33, value); } }
		public object o_Service { set { _SetI(33, value); } }
		public bool x_Service { get { return (bool)_xGetI(33); } set { _xSetI(33, value); } }

		public bool m_Stamm_Aend { get { return (bool)_GetI(34); } set { _SetI(34, value); } }
		public object o_Stamm_Aend { set { _SetI(34, value); } }
		public bool x_Stamm_Aend { get { return (bool)_xGetI(34); } set { _xSetI(34, value); } }

		public bool m_Stamm_Loe { get { return (bool)_GetI(35); } set { _SetI(35, value); } }
		public object o_Stamm_Loe { set { _SetI(35, value); } }
		public bool x_Stamm_Loe { get { return (bool)_xGetI(35); } set { _xSetI(35, value); } }

		public bool m_Stamm_Neu { get { return (bool)_GetI(36); } set { _SetI(36, value); } }
		public object o_Stamm_Neu { set { _SetI(36, value); } }
		public bool x_Stamm_Neu { get { return (bool)_xGetI(36); } set { _xSetI(36, value); } }

		public bool m_StdExporte { get { return (bool)_GetI(37); } set { _SetI(37, value); } }
		public object o_StdExporte { set { _SetI(37, value); } }
		public bool x_StdExporte { get { return (bool)_xGetI(37); } set { _xSetI(37, value); } }

		public bool m_StdImporte { get { return (bool)_GetI(38); } set { _SetI(38, value); } }
		public object o_StdImporte { set { _SetI(38, value); } }
		public bool x_StdImporte { get { return (bool)_xGetI(38); } set { _xSetI(38, value); } }

		public bool m_Ueberwachung { get { return (bool)_GetI(39); } set { _SetI(39, value); } }
		public object o_Ueberwachung { set { _SetI(39, value); } }
		public bool x_Ueberwachung { get { return (bool)_xGetI(39); } set { _xSetI(39, value); } }

		public bool m_Wartung { get { return (bool)_GetI(40); } set { _SetI(40, value); } }
		public object o_Wartung { set { _SetI(40, value); } }
		public bool x_Wartung { get { return (bool)_xGetI(40); } set { _xSetI(40, value); } }

		public bool m_Zeiterfassung { get { return (bool)_GetI(41); } set { _SetI(41, value); } }
		public object o_Zeiterfassung { set { _SetI(41, value); } }
		public bool x_Zeiterfassung { get { return (bool)_xGetI(41); } set { _xSetI(41, value); } }

		public string m_MailRng { get { return (string)_GetI(42); } set { _SetI(42, value); } }
		public object o_MailRng { set { _SetI(42, value); } }
		public string x_MailRng { get { return (string)_xGetI(42); } set { _xSetI(42, value); } }
		#endregion

		#region ITalbeto_Benutzer Funktionen
		public ITalbeto_Benutzer CreateNewInstance() { return new CTalbeto_Benutzer(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CTalbeto_Benutzer_Csv : SqlCsvResult
	{
		public CTalbeto_Benutzer_Csv() : base() { Attach("RecId;LogName;WebPwd;Admin;Adr_Listen;Adr_Loe;Adr_Neu;Ang_Loe;Ang_Neu;Ang_Verw;Aufmass;Auftr_Loe;Auftr_Neu;Auftr_Verw;Beleg_Verarb;Datanorm;Gaeb;Gruppe;Kalkulation;Kassenbuch;Lager;Lieferanten;LogCheck1;LogCheck2;Mahnwesen;Mitarbeiter;Prj_Loe;Prj_Neu;Prj_Verw;Rng_Loe;Rng_Neu;Rng_Verw;SCMenu;Service;Stamm_Aend;Stamm_Loe;Stamm_Neu;StdExporte;StdImporte;Ueberwachung;Wartung;Zeiterfassung;MailRng"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_LogName { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_LogName { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_WebPwd { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_WebPwd { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public bool m_Admin { get { return craftsMgtTools.StringToBool(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_Admin { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public bool m_Adr_Listen { get { return craftsMgtTools.StringToBool(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_Adr_Listen { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public bool m_Adr_Loe { get { return craftsMgtTools.StringToBool(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_Adr_Loe { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public bool m_Adr_Neu { get { return craftsMgtTools.StringToBool(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_Adr_Neu { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public bool m_Ang_Loe { get { return craftsMgtTools.StringToBool(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ang_Loe { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_Ang_Neu { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ang_Neu { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public bool m_Ang_Verw { get { return craftsMgtTools.StringToBool(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ang_Verw { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public bool m_Aufmass { get { return craftsMgtTools.StringToBool(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_Aufmass { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public bool m_Auftr_Loe { get { return craftsMgtTools.StringToBool(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.ObjectToString(value)); } }
		public string core_Auftr_Loe { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public bool m_Auftr_Neu { get { return craftsMgtTools.StringToBool(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.ObjectToString(value)); } }
		public string core_Auftr_Neu { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public bool m_Auftr_Verw { get { return craftsMgtTools.StringToBool(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.ObjectToString(value)); } }
		public string core_Auftr_Verw { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public bool m_Beleg_Verarb { get { return craftsMgtTools.StringToBool(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.ObjectToString(value)); } }
		public string core_Beleg_Verarb { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public bool m_Datanorm { get { return craftsMgtTools.StringToBool(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.ObjectToString(value)); } }
		public string core_Datanorm { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public bool m_Gaeb { get { return craftsMgtTools.StringToBool(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.ObjectToString(value)); } }
		public string core_Gaeb { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_Gruppe { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_Gruppe { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public bool m_Kalkulation { get { return craftsMgtTools.StringToBool(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_Kalkulation { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public bool m_Kassenbuch { get { return craftsMgtTools.StringToBool(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.ObjectToString(value)); } }
		public string core_Kassenbuch { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public bool m_Lager { get { return craftsMgtTools.StringToBool(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.ObjectToString(value)); } }
		public string core_Lager { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public bool m_Lieferanten { get { return craftsMgtTools.StringToBool(getFieldValue(21)); } set { setFieldValue(21, craftsMgtTools.ObjectToString(value)); } }
		public string core_Lieferanten { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public int m_LogCheck1 { get { return craftsMgtTools.StringToInt(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.ObjectToString(value)); } }
		public string core_LogCheck1 { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_LogCheck2 { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_LogCheck2 { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public bool m_Mahnwesen { get { return craftsMgtTools.StringToBool(getFieldValue(24)); } set { setFieldValue(24, craftsMgtTools.ObjectToString(value)); } }
		public string core_Mahnwesen { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public bool m_Mitarbeiter { get { return craftsMgtTools.StringToBool(getFieldValue(25)); } set { setFieldValue(25, craftsMgtTools.ObjectToString(value)); } }
		public string core_Mitarbeiter { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public bool m_Prj_Loe { get { return craftsMgtTools.StringToBool(getFieldValue(26)); } set { setFieldValue(26, craftsMgtTools.ObjectToString(value)); } }
		public string core_Prj_Loe { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public bool m_Prj_Neu { get { return craftsMgtTools.StringToBool(getFieldValue(27)); } set { setFieldValue(27, craftsMgtTools.ObjectToString(value)); } }
		public string core_Prj_Neu { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public bool m_Prj_Verw { get { return craftsMgtTools.StringToBool(getFieldValue(28)); } set { setFieldValue(28, craftsMgtTools.ObjectToString(value)); } }
		public string core_Prj_Verw { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public bool m_Rng_Loe { get { return craftsMgtTools.StringToBool(getFieldValue(29)); } set { setFieldValue(29, craftsMgtTools.ObjectToString(value)); } }
		public string core_Rng_Loe { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public bool m_Rng_Neu { get { return craftsMgtTools.StringToBool(getFieldValue(30)); } set { setFieldValue(30, craftsMgtTools.ObjectToString(value)); } }
		public string core_Rng_Neu { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public bool m_Rng_Verw { get { return craftsMgtTools.StringToBool(getFieldValue(31)); } set { setFieldValue(31, craftsMgtTools.ObjectToString(value)); } }
		public string core_Rng_Verw { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public int m_SCMenu { get { return craftsMgtTools.StringToInt(getFieldValue(32)); } set { setFieldValue(32, craftsMgtTools.ObjectToString(value)); } }
		public string core_SCMenu { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public bool m_Service { get { return craftsMgtTools.StringToBool(getFieldValue(33)); } set { setFieldValue(33, craftsMgtTools.ObjectToString(value)); } }
		public string core_Service { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

		public bool m_Stamm_Aend { get { return craftsMgtTools.StringToBool(getFieldValue(34)); } set { setFieldValue(34, craftsMgtTools.ObjectToString(value)); } }
		public string core_Stamm_Aend { get { return getFieldValue(34); } set { setFieldValue(34, value); } }

		public bool m_Stamm_Loe { get { return craftsMgtTools.StringToBool(getFieldValue(35)); } set { setFieldValue(35, craftsMgtTools.ObjectToString(value)); } }
		public string core_Stamm_Loe { get { return getFieldValue(35); } set { setFieldValue(35, value); } }

		public bool m_Stamm_Neu { get { return craftsMgtTools.StringToBool(getFieldValue(36)); } set { setFieldValue(36, craftsMgtTools.ObjectToString(value)); } }
		public string core_Stamm_Neu { get { return getFieldValue(36); } set { setFieldValue(36, value); } }

		public bool m_StdExporte { get { return craftsMgtTools.StringToBool(getFieldValue(37)); } set { setFieldValue(37, craftsMgtTools.ObjectToString(value)); } }
		public string core_StdExporte { get { return getFieldValue(37); } set { setFieldValue(37, value); } }

		public bool m_StdImporte { get { return craftsMgtTools.StringToBool(getFieldValue(38)); } set { setFieldValue(38, craftsMgtTools.ObjectToString(value)); } }
		public string core_StdImporte { get { return getFieldValue(38); } set { setFieldValue(38, value); } }

		public bool m_Ueberwachung { get { return craftsMgtTools.StringToBool(getFieldValue(39)); } set { setFieldValue(39, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ueberwachung { get { return getFieldValue(39); } set { setFieldValue(39, value); } }

		public bool m_Wartung { get { return craftsMgtTools.StringToBool(getFieldValue(40)); } set { setFieldValue(40, craftsMgtTools.ObjectToString(value)); } }
		public string core_Wartung { get { return getFieldValue(40); } set { setFieldValue(40, value); } }

		public bool m_Zeiterfassung { get { return craftsMgtTools.StringToBool(getFieldValue(41)); } set { setFieldValue(41, craftsMgtTools.ObjectToString(value)); } }
		public string core_Zeiterfassung { get { return getFieldValue(41); } set { setFieldValue(41, value); } }

		public string m_MailRng { get { return (getFieldValue(42)); } set { setFieldValue(42, (value)); } }
		public string core_MailRng { get { return getFieldValue(42); } set { setFieldValue(42, value); } }

	}
}

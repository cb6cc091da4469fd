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
		public CBestellungen Bestellungen()
		{
			IsaRecord rec = CreateRecord(MapAlias("Bestellungen"));
			return rec != null ? new CBestellungen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000227810")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBestellungen : IsaRecord
	{
		/// <summary>
		/// NRHW(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1002)] string m_NRHW { get; set; }
		[DispId(1003)] string x_NRHW { get; set; }
		[DispId(2002)] object o_NRHW { set; }
		/// <summary>
		/// PRJNR(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1004)] string m_PRJNR { get; set; }
		[DispId(1005)] string x_PRJNR { get; set; }
		[DispId(2004)] object o_PRJNR { set; }
		/// <summary>
		/// AbgabeDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1006)] string m_AbgabeDatum { get; set; }
		[DispId(1007)] string x_AbgabeDatum { get; set; }
		[DispId(2006)] object o_AbgabeDatum { set; }
		/// <summary>
		/// ABNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1008)] string m_ABNr { get; set; }
		[DispId(1009)] string x_ABNr { get; set; }
		[DispId(2008)] object o_ABNr { set; }
		/// <summary>
		/// AlsZubehoer(L,1,0) SQL: bit
		/// </summary>
		[DispId(1010)] bool m_AlsZubehoer { get; set; }
		[DispId(1011)] bool x_AlsZubehoer { get; set; }
		[DispId(2010)] object o_AlsZubehoer { set; }
		/// <summary>
		/// AnfrArt(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1012)] string m_AnfrArt { get; set; }
		[DispId(1013)] string x_AnfrArt { get; set; }
		[DispId(2012)] object o_AnfrArt { set; }
		/// <summary>
		/// BEARB(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1014)] string m_BEARB { get; set; }
		[DispId(1015)] string x_BEARB { get; set; }
		[DispId(2014)] object o_BEARB { set; }
		/// <summary>
		/// BETREFF(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1016)] string m_BETREFF { get; set; }
		[DispId(1017)] string x_BETREFF { get; set; }
		[DispId(2016)] object o_BETREFF { set; }
		/// <summary>
		/// Datum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1018)] string m_Datum { get; set; }
		[DispId(1019)] string x_Datum { get; set; }
		[DispId(2018)] object o_Datum { set; }
		/// <summary>
		/// INFO1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_INFO1 { get; set; }
		[DispId(1021)] string x_INFO1 { get; set; }
		[DispId(2020)] object o_INFO1 { set; }
		/// <summary>
		/// INFO2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_INFO2 { get; set; }
		[DispId(1023)] string x_INFO2 { get; set; }
		[DispId(2022)] object o_INFO2 { set; }
		/// <summary>
		/// INFO3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1024)] string m_INFO3 { get; set; }
		[DispId(1025)] string x_INFO3 { get; set; }
		[DispId(2024)] object o_INFO3 { set; }
		/// <summary>
		/// INFO4(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1026)] string m_INFO4 { get; set; }
		[DispId(1027)] string x_INFO4 { get; set; }
		[DispId(2026)] object o_INFO4 { set; }
		/// <summary>
		/// KDNRGH(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1028)] string m_KDNRGH { get; set; }
		[DispId(1029)] string x_KDNRGH { get; set; }
		[DispId(2028)] object o_KDNRGH { set; }
		/// <summary>
		/// KDNRHW(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1030)] string m_KDNRHW { get; set; }
		[DispId(1031)] string x_KDNRHW { get; set; }
		[DispId(2030)] object o_KDNRHW { set; }
		/// <summary>
		/// KzGaeb(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1032)] int m_KzGaeb { get; set; }
		[DispId(1033)] int x_KzGaeb { get; set; }
		[DispId(2032)] object o_KzGaeb { set; }
		/// <summary>
		/// LADRNR(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1034)] string m_LADRNR { get; set; }
		[DispId(1035)] string x_LADRNR { get; set; }
		[DispId(2034)] object o_LADRNR { set; }
		/// <summary>
		/// LKZ(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1036)] string m_LKZ { get; set; }
		[DispId(1037)] string x_LKZ { get; set; }
		[DispId(2036)] object o_LKZ { set; }
		/// <summary>
		/// NettoSumme(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1038)] double m_NettoSumme { get; set; }
		[DispId(1039)] double x_NettoSumme { get; set; }
		[DispId(2038)] object o_NettoSumme { set; }
		/// <summary>
		/// NRGH(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1040)] string m_NRGH { get; set; }
		[DispId(1041)] string x_NRGH { get; set; }
		[DispId(2040)] object o_NRGH { set; }
		/// <summary>
		/// nTitel(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1042)] int m_nTitel { get; set; }
		[DispId(1043)] int x_nTitel { get; set; }
		[DispId(2042)] object o_nTitel { set; }
		/// <summary>
		/// OZMaske(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1044)] string m_OZMaske { get; set; }
		[DispId(1045)] string x_OZMaske { get; set; }
		[DispId(2044)] object o_OZMaske { set; }
		/// <summary>
		/// PrBindDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1046)] string m_PrBindDatum { get; set; }
		[DispId(1047)] string x_PrBindDatum { get; set; }
		[DispId(2046)] object o_PrBindDatum { set; }
		/// <summary>
		/// ReplArtNr(L,1,0) SQL: bit
		/// </summary>
		[DispId(1048)] bool m_ReplArtNr { get; set; }
		[DispId(1049)] bool x_ReplArtNr { get; set; }
		[DispId(2048)] object o_ReplArtNr { set; }
		/// <summary>
		/// ReplKtxt1(L,1,0) SQL: bit
		/// </summary>
		[DispId(1050)] bool m_ReplKtxt1 { get; set; }
		[DispId(1051)] bool x_ReplKtxt1 { get; set; }
		[DispId(2050)] object o_ReplKtxt1 { set; }
		/// <summary>
		/// ReplKtxt2(L,1,0) SQL: bit
		/// </summary>
		[DispId(1052)] bool m_ReplKtxt2 { get; set; }
		[DispId(1053)] bool x_ReplKtxt2 { get; set; }
		[DispId(2052)] object o_ReplKtxt2 { set; }
		/// <summary>
		/// ReplVk1M(L,1,0) SQL: bit
		/// </summary>
		[DispId(1054)] bool m_ReplVk1M { get; set; }
		[DispId(1055)] bool x_ReplVk1M { get; set; }
		[DispId(2054)] object o_ReplVk1M { set; }
		/// <summary>
		/// STATUS(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1056)] string m_STATUS { get; set; }
		[DispId(1057)] string x_STATUS { get; set; }
		[DispId(2056)] object o_STATUS { set; }
		/// <summary>
		/// TERMIN(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1058)] string m_TERMIN { get; set; }
		[DispId(1059)] string x_TERMIN { get; set; }
		[DispId(2058)] object o_TERMIN { set; }
		/// <summary>
		/// VersArt(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1060)] string m_VersArt { get; set; }
		[DispId(1061)] string x_VersArt { get; set; }
		[DispId(2060)] object o_VersArt { set; }
		/// <summary>
		/// WAEHR(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1062)] string m_WAEHR { get; set; }
		[DispId(1063)] string x_WAEHR { get; set; }
		[DispId(2062)] object o_WAEHR { set; }

		[DispId(10001)] IBestellungen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBestellungen : IBestellungen
	{
		protected IsaRecord m_rec;
		public CBestellungen(IsaRecord rec) { m_rec = rec; }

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

		#region IBestellungen Datenfelder

		public string m_NRHW { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_NRHW { set { _SetI(1, value); } }
		public string x_NRHW { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_PRJNR { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_PRJNR { set { _SetI(2, value); } }
		public string x_PRJNR { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_AbgabeDatum { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_AbgabeDatum { set { _SetI(3, value); } }
		public string x_AbgabeDatum { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_ABNr { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_ABNr { set { _SetI(4, value); } }
		public string x_ABNr { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public bool m_AlsZubehoer { get { return (bool)_GetI(5); } set { _SetI(5, value); } }
		public object o_AlsZubehoer { set { _SetI(5, value); } }
		public bool x_AlsZubehoer { get { return (bool)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_AnfrArt { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_AnfrArt { set { _SetI(6, value); } }
		public string x_AnfrArt { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_BEARB { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_BEARB { set { _SetI(7, value); } }
		public string x_BEARB { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_BETREFF { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_BETREFF { set { _SetI(8, value); } }
		public string x_BETREFF { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Datum { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Datum { set { _SetI(9, value); } }
		public string x_Datum { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_INFO1 { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_INFO1 { set { _SetI(10, value); } }
		public string x_INFO1 { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_INFO2 { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_INFO2 { set { _SetI(11, value); } }
		public string x_INFO2 { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_INFO3 { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_INFO3 { set { _SetI(12, value); } }
		public string x_INFO3 { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_INFO4 { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_INFO4 { set { _SetI(13, value); } }
		public string x_INFO4 { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_KDNRGH { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_KDNRGH { set { _SetI(14, value); } }
		public string x_KDNRGH { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_KDNRHW { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_KDNRHW { set { _SetI(15, value); } }
		public string x_KDNRHW { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public int m_KzGaeb { get { return (int)_GetI(16); } set { _SetI(16, value); } }
		public object o_KzGaeb { set { _SetI(16, value); } }
		public int x_KzGaeb { get { return (int)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_LADRNR { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_LADRNR { set { _SetI(17, value); } }
		public string x_LADRNR { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_LKZ { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_LKZ { set { _SetI(18, value); } }
		public string x_LKZ { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_NettoSumme { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_NettoSumme { set { _SetI(19, value); } }
		public double x_NettoSumme { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_NRGH { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_NRGH { set { _SetI(20, value); } }
		public string x_NRGH { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public int m_nTitel { get { return (int)_GetI(21); } set { _SetI(21, value); } }
		public object o_nTitel { set { _SetI(21, value); } }
		public int x_nTitel { get { return (int)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_OZMaske { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_OZMaske { set { _SetI(22, value); } }
		public string x_OZMaske { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_PrBindDatum { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_PrBindDatum { set { _SetI(23, value); } }
		public string x_PrBindDatum { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public bool m_ReplArtNr { get { return (bool)_GetI(24); } set { _SetI(24, value); } }
		public object o_ReplArtNr { set { _SetI(24, value); } }
		public bool x_ReplArtNr { get { return (bool)_xGetI(24); } set { _xSetI(24, value); } }

		public bool m_ReplKtxt1 { get { return (bool)_GetI(25); } set { _SetI(25, value); } }
		public object o_ReplKtxt1 { set { _SetI(25, value); } }
		public bool x_ReplKtxt1 { get { return (bool)_xGetI(25); } set { _xSetI(25, value); } }

		public bool m_ReplKtxt2 { get { return (bool)_GetI(26); } set { _SetI(26, value); } }
		public object o_ReplKtxt2 { set { _SetI(26, value); } }
		public bool x_ReplKtxt2 { get { return (bool)_xGetI(26); } set { _xSetI(26, value); } }

		public bool m_ReplVk1M { get { return (bool)_GetI(27); } set { _SetI(27, value); } }
		public object o_ReplVk1M { set { _SetI(27, value); } }
		public bool x_ReplVk1M { get { return (bool)_xGetI(27); } set { _xSetI(27, value); } }

		public string m_STATUS { get { return (string)_GetI(28); } set { _SetI(28, value); } }
		public object o_STATUS { set { _SetI(28, value); } }
		public string x_STATUS { get { return (string)_xGetI(28); } set { _xSetI(28, value); } }

		public string m_TERMIN { get { return (string)_GetI(29); } set { _SetI(29, value); } }
		public object o_TERMIN { set { _SetI(29, value); } }
		public string x_TERMIN { get { return (string)_xGetI(29); } set { _xSetI(29, value); } }

		public string m_VersArt { get { return (string)_GetI(30); } set { _SetI(30, value); } }
		public object o_VersArt { set { _SetI(30, value); } }
		public string x_VersArt { get { return (string)_xGetI(30); } set { _xSetI(30, value); } }

		public string m_WAEHR { get { return (string)_GetI(31); } set { _SetI(31, value); } }
		public object o_WAEHR { set { _SetI(31, value); } }
		public string x_WAEHR { get { return (string)_xGetI(31); } set { _xSetI(31, value); } }
		#endregion

		#region IBestellungen Funktionen
		public IBestellungen CreateNewInstance() { return new CBestellungen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBestellungen_Csv : SqlCsvResult
	{
		public CBestellungen_Csv() : base() { Attach("RecId;NRHW;PRJNR;AbgabeDatum;ABNr;AlsZubehoer;AnfrArt;BEARB;BETREFF;Datum;INFO1;INFO2;INFO3;INFO4;KDNRGH;KDNRHW;KzGaeb;LADRNR;LKZ;NettoSumme;NRGH;nTitel;OZMaske;PrBindDatum;ReplArtNr;ReplKtxt1;ReplKtxt2;ReplVk1M;STATUS;TERMIN;VersArt;WAEHR"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_NRHW { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_NRHW { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_PRJNR { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_PRJNR { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_AbgabeDatum { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_AbgabeDatum { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_ABNr { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_ABNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public bool m_AlsZubehoer { get { return craftsMgtTools.StringToBool(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_AlsZubehoer { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_AnfrArt { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_AnfrArt { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_BEARB { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_BEARB { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_BETREFF { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_BETREFF { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Datum { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Datum { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_INFO1 { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_INFO1 { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_INFO2 { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_INFO2 { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_INFO3 { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_INFO3 { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_INFO4 { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_INFO4 { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_KDNRGH { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_KDNRGH { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_KDNRHW { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_KDNRHW { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public int m_KzGaeb { get { return craftsMgtTools.StringToInt(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzGaeb { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_LADRNR { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_LADRNR { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_LKZ { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_LKZ { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_NettoSumme { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_NettoSumme { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_NRGH { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_NRGH { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public int m_nTitel { get { return craftsMgtTools.StringToInt(getFieldValue(21)); } set { setFieldValue(21, craftsMgtTools.ObjectToString(value)); } }
		public string core_nTitel { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_OZMaske { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_OZMaske { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_PrBindDatum { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_PrBindDatum { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public bool m_ReplArtNr { get { return craftsMgtTools.StringToBool(getFieldValue(24)); } set { setFieldValue(24, craftsMgtTools.ObjectToString(value)); } }
		public string core_ReplArtNr { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public bool m_ReplKtxt1 { get { return craftsMgtTools.StringToBool(getFieldValue(25)); } set { setFieldValue(25, craftsMgtTools.ObjectToString(value)); } }
		public string core_ReplKtxt1 { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public bool m_ReplKtxt2 { get { return craftsMgtTools.StringToBool(getFieldValue(26)); } set { setFieldValue(26, craftsMgtTools.ObjectToString(value)); } }
		public string core_ReplKtxt2 { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public bool m_ReplVk1M { get { return craftsMgtTools.StringToBool(getFieldValue(27)); } set { setFieldValue(27, craftsMgtTools.ObjectToString(value)); } }
		public string core_ReplVk1M { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public string m_STATUS { get { return (getFieldValue(28)); } set { setFieldValue(28, (value)); } }
		public string core_STATUS { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public string m_TERMIN { get { return (getFieldValue(29)); } set { setFieldValue(29, (value)); } }
		public string core_TERMIN { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public string m_VersArt { get { return (getFieldValue(30)); } set { setFieldValue(30, (value)); } }
		public string core_VersArt { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public string m_WAEHR { get { return (getFieldValue(31)); } set { setFieldValue(31, (value)); } }
		public string core_WAEHR { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

	}
}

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
		public CBuchungszeilen Buchungszeilen()
		{
			IsaRecord rec = CreateRecord(MapAlias("Buchungszeilen"));
			return rec != null ? new CBuchungszeilen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000311510")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBuchungszeilen : IsaRecord
	{
		/// <summary>
		/// Typ(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1002)] string m_Typ { get; set; }
		[DispId(1003)] string x_Typ { get; set; }
		[DispId(2002)] object o_Typ { set; }
		/// <summary>
		/// Konto(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1004)] string m_Konto { get; set; }
		[DispId(1005)] string x_Konto { get; set; }
		[DispId(2004)] object o_Konto { set; }
		/// <summary>
		/// Jahr(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1006)] string m_Jahr { get; set; }
		[DispId(1007)] string x_Jahr { get; set; }
		[DispId(2006)] object o_Jahr { set; }
		/// <summary>
		/// Monat(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1008)] string m_Monat { get; set; }
		[DispId(1009)] string x_Monat { get; set; }
		[DispId(2008)] object o_Monat { set; }
		/// <summary>
		/// Tag(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1010)] string m_Tag { get; set; }
		[DispId(1011)] string x_Tag { get; set; }
		[DispId(2010)] object o_Tag { set; }
		/// <summary>
		/// TransNo(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1012)] string m_TransNo { get; set; }
		[DispId(1013)] string x_TransNo { get; set; }
		[DispId(2012)] object o_TransNo { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1014)] string m_PrjNr { get; set; }
		[DispId(1015)] string x_PrjNr { get; set; }
		[DispId(2014)] object o_PrjNr { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1016)] string m_BelArt { get; set; }
		[DispId(1017)] string x_BelArt { get; set; }
		[DispId(2016)] object o_BelArt { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1018)] string m_BelNr { get; set; }
		[DispId(1019)] string x_BelNr { get; set; }
		[DispId(2018)] object o_BelNr { set; }
		/// <summary>
		/// BelNrExt(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1020)] string m_BelNrExt { get; set; }
		[DispId(1021)] string x_BelNrExt { get; set; }
		[DispId(2020)] object o_BelNrExt { set; }
		/// <summary>
		/// AusglTRN(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1022)] string m_AusglTRN { get; set; }
		[DispId(1023)] string x_AusglTRN { get; set; }
		[DispId(2022)] object o_AusglTRN { set; }
		/// <summary>
		/// AusglBtr(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1024)] double m_AusglBtr { get; set; }
		[DispId(1025)] double x_AusglBtr { get; set; }
		[DispId(2024)] object o_AusglBtr { set; }
		/// <summary>
		/// BelDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1026)] string m_BelDatum { get; set; }
		[DispId(1027)] string x_BelDatum { get; set; }
		[DispId(2026)] object o_BelDatum { set; }
		/// <summary>
		/// Haben(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1028)] double m_Haben { get; set; }
		[DispId(1029)] double x_Haben { get; set; }
		[DispId(2028)] object o_Haben { set; }
		/// <summary>
		/// Kst(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1030)] string m_Kst { get; set; }
		[DispId(1031)] string x_Kst { get; set; }
		[DispId(2030)] object o_Kst { set; }
		/// <summary>
		/// Ktr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1032)] string m_Ktr { get; set; }
		[DispId(1033)] string x_Ktr { get; set; }
		[DispId(2032)] object o_Ktr { set; }
		/// <summary>
		/// SaldoNeu(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1034)] double m_SaldoNeu { get; set; }
		[DispId(1035)] double x_SaldoNeu { get; set; }
		[DispId(2034)] object o_SaldoNeu { set; }
		/// <summary>
		/// SkoFrist(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1036)] int m_SkoFrist { get; set; }
		[DispId(1037)] int x_SkoFrist { get; set; }
		[DispId(2036)] object o_SkoFrist { set; }
		/// <summary>
		/// SkoSatz(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1038)] double m_SkoSatz { get; set; }
		[DispId(1039)] double x_SkoSatz { get; set; }
		[DispId(2038)] object o_SkoSatz { set; }
		/// <summary>
		/// Soll(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1040)] double m_Soll { get; set; }
		[DispId(1041)] double x_Soll { get; set; }
		[DispId(2040)] object o_Soll { set; }
		/// <summary>
		/// Vorgang(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1042)] string m_Vorgang { get; set; }
		[DispId(1043)] string x_Vorgang { get; set; }
		[DispId(2042)] object o_Vorgang { set; }

		[DispId(10001)] IBuchungszeilen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBuchungszeilen : IBuchungszeilen
	{
		protected IsaRecord m_rec;
		public CBuchungszeilen(IsaRecord rec) { m_rec = rec; }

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

		#region IBuchungszeilen Datenfelder

		public string m_Typ { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Typ { set { _SetI(1, value); } }
		public string x_Typ { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Konto { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Konto { set { _SetI(2, value); } }
		public string x_Konto { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Jahr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Jahr { set { _SetI(3, value); } }
		public string x_Jahr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Monat { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Monat { set { _SetI(4, value); } }
		public string x_Monat { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_Tag { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_Tag { set { _SetI(5, value); } }
		public string x_Tag { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_TransNo { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_TransNo { set { _SetI(6, value); } }
		public string x_TransNo { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_PrjNr { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_PrjNr { set { _SetI(7, value); } }
		public string x_PrjNr { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_BelArt { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_BelArt { set { _SetI(8, value); } }
		public string x_BelArt { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_BelNr { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_BelNr { set { _SetI(9, value); } }
		public string x_BelNr { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_BelNrExt { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_BelNrExt { set { _SetI(10, value); } }
		public string x_BelNrExt { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_AusglTRN { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_AusglTRN { set { _SetI(11, value); } }
		public string x_AusglTRN { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_AusglBtr { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_AusglBtr { set { _SetI(12, value); } }
		public double x_AusglBtr { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_BelDatum { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_BelDatum { set { _SetI(13, value); } }
		public string x_BelDatum { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public double m_Haben { get { return (double)_GetI(14); } set { _SetI(14, value); } }
		public object o_Haben { set { _SetI(14, value); } }
		public double x_Haben { get { return (double)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_Kst { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_Kst { set { _SetI(15, value); } }
		public string x_Kst { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_Ktr { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_Ktr { set { _SetI(16, value); } }
		public string x_Ktr { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public double m_SaldoNeu { get { return (double)_GetI(17); } set { _SetI(17, value); } }
		public object o_SaldoNeu { set { _SetI(17, value); } }
		public double x_SaldoNeu { get { return (double)_xGetI(17); } set { _xSetI(17, value); } }

		public int m_SkoFrist { get { return (int)_GetI(18); } set { _SetI(18, value); } }
		public object o_SkoFrist { set { _SetI(18, value); } }
		public int x_SkoFrist { get { return (int)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_SkoSatz { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_SkoSatz { set { _SetI(19, value); } }
		public double x_SkoSatz { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public double m_Soll { get { return (double)_GetI(20); } set { _SetI(20, value); } }
		public object o_Soll { set { _SetI(20, value); } }
		public double x_Soll { get { return (double)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_Vorgang { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_Vorgang { set { _SetI(21, value); } }
		public string x_Vorgang { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }
		#endregion

		#region IBuchungszeilen Funktionen
		public IBuchungszeilen CreateNewInstance() { return new CBuchungszeilen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBuchungszeilen_Csv : SqlCsvResult
	{
		public CBuchungszeilen_Csv() : base() { Attach("RecId;Typ;Konto;Jahr;Monat;Tag;TransNo;PrjNr;BelArt;BelNr;BelNrExt;AusglTRN;AusglBtr;BelDatum;Haben;Kst;Ktr;SaldoNeu;SkoFrist;SkoSatz;Soll;Vorgang"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Typ { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Typ { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Konto { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Konto { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Jahr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Jahr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Monat { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Monat { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_Tag { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_Tag { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_TransNo { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_TransNo { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_PrjNr { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_PrjNr { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_BelArt { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_BelArt { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_BelNr { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_BelNr { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_BelNrExt { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_BelNrExt { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_AusglTRN { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_AusglTRN { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_AusglBtr { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AusglBtr { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_BelDatum { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_BelDatum { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public double m_Haben { get { return craftsMgtTools.StringToDouble(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Haben { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_Kst { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_Kst { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_Ktr { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_Ktr { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public double m_SaldoNeu { get { return craftsMgtTools.StringToDouble(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SaldoNeu { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public int m_SkoFrist { get { return craftsMgtTools.StringToInt(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_SkoFrist { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_SkoSatz { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SkoSatz { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public double m_Soll { get { return craftsMgtTools.StringToDouble(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Soll { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_Vorgang { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_Vorgang { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

	}
}

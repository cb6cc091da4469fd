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
		public CLagerEinKopf LagerEinKopf()
		{
			IsaRecord rec = CreateRecord(MapAlias("LagerEinKopf"));
			return rec != null ? new CLagerEinKopf(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000212930")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ILagerEinKopf : IsaRecord
	{
		/// <summary>
		/// Typ(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1002)] string m_Typ { get; set; }
		[DispId(1003)] string x_Typ { get; set; }
		[DispId(2002)] object o_Typ { set; }
		/// <summary>
		/// BelNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1004)] int m_BelNr { get; set; }
		[DispId(1005)] int x_BelNr { get; set; }
		[DispId(2004)] object o_BelNr { set; }
		/// <summary>
		/// AdrNr(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1006)] string m_AdrNr { get; set; }
		[DispId(1007)] string x_AdrNr { get; set; }
		[DispId(2006)] object o_AdrNr { set; }
		/// <summary>
		/// Datum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1008)] string m_Datum { get; set; }
		[DispId(1009)] string x_Datum { get; set; }
		[DispId(2008)] object o_Datum { set; }
		/// <summary>
		/// KladCode(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1010)] string m_KladCode { get; set; }
		[DispId(1011)] string x_KladCode { get; set; }
		[DispId(2010)] object o_KladCode { set; }
		/// <summary>
		/// KladLfdNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1012)] int m_KladLfdNr { get; set; }
		[DispId(1013)] int x_KladLfdNr { get; set; }
		[DispId(2012)] object o_KladLfdNr { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1014)] string m_PrjNr { get; set; }
		[DispId(1015)] string x_PrjNr { get; set; }
		[DispId(2014)] object o_PrjNr { set; }
		/// <summary>
		/// ExtBelnr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1016)] string m_ExtBelnr { get; set; }
		[DispId(1017)] string x_ExtBelnr { get; set; }
		[DispId(2016)] object o_ExtBelnr { set; }
		/// <summary>
		/// ArtPosten(L,1,0) SQL: bit
		/// </summary>
		[DispId(1018)] bool m_ArtPosten { get; set; }
		[DispId(1019)] bool x_ArtPosten { get; set; }
		[DispId(2018)] object o_ArtPosten { set; }
		/// <summary>
		/// BuText(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_BuText { get; set; }
		[DispId(1021)] string x_BuText { get; set; }
		[DispId(2020)] object o_BuText { set; }
		/// <summary>
		/// ERDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1022)] string m_ERDatum { get; set; }
		[DispId(1023)] string x_ERDatum { get; set; }
		[DispId(2022)] object o_ERDatum { set; }
		/// <summary>
		/// Eurokurs(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1024)] double m_Eurokurs { get; set; }
		[DispId(1025)] double x_Eurokurs { get; set; }
		[DispId(2024)] object o_Eurokurs { set; }
		/// <summary>
		/// FaelligTage(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1026)] int m_FaelligTage { get; set; }
		[DispId(1027)] int x_FaelligTage { get; set; }
		[DispId(2026)] object o_FaelligTage { set; }
		/// <summary>
		/// KredKto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1028)] string m_KredKto { get; set; }
		[DispId(1029)] string x_KredKto { get; set; }
		[DispId(2028)] object o_KredKto { set; }
		/// <summary>
		/// LogName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1030)] string m_LogName { get; set; }
		[DispId(1031)] string x_LogName { get; set; }
		[DispId(2030)] object o_LogName { set; }
		/// <summary>
		/// Name1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1032)] string m_Name1 { get; set; }
		[DispId(1033)] string x_Name1 { get; set; }
		[DispId(2032)] object o_Name1 { set; }
		/// <summary>
		/// SkontoSatz(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1034)] double m_SkontoSatz { get; set; }
		[DispId(1035)] double x_SkontoSatz { get; set; }
		[DispId(2034)] object o_SkontoSatz { set; }
		/// <summary>
		/// SkontoTage(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1036)] int m_SkontoTage { get; set; }
		[DispId(1037)] int x_SkontoTage { get; set; }
		[DispId(2036)] object o_SkontoTage { set; }
		/// <summary>
		/// SummeExt(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1038)] double m_SummeExt { get; set; }
		[DispId(1039)] double x_SummeExt { get; set; }
		[DispId(2038)] object o_SummeExt { set; }
		/// <summary>
		/// TransNo(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1040)] string m_TransNo { get; set; }
		[DispId(1041)] string x_TransNo { get; set; }
		[DispId(2040)] object o_TransNo { set; }
		/// <summary>
		/// UZ(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1042)] string m_UZ { get; set; }
		[DispId(1043)] string x_UZ { get; set; }
		[DispId(2042)] object o_UZ { set; }
		/// <summary>
		/// Waehrung(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1044)] string m_Waehrung { get; set; }
		[DispId(1045)] string x_Waehrung { get; set; }
		[DispId(2044)] object o_Waehrung { set; }
		/// <summary>
		/// Reserve1(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1046)] string m_Reserve1 { get; set; }
		[DispId(1047)] string x_Reserve1 { get; set; }
		[DispId(2046)] object o_Reserve1 { set; }
		/// <summary>
		/// Reserve2(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1048)] string m_Reserve2 { get; set; }
		[DispId(1049)] string x_Reserve2 { get; set; }
		[DispId(2048)] object o_Reserve2 { set; }
		/// <summary>
		/// Reserve3(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1050)] string m_Reserve3 { get; set; }
		[DispId(1051)] string x_Reserve3 { get; set; }
		[DispId(2050)] object o_Reserve3 { set; }
		/// <summary>
		/// Reserve4(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1052)] string m_Reserve4 { get; set; }
		[DispId(1053)] string x_Reserve4 { get; set; }
		[DispId(2052)] object o_Reserve4 { set; }
		/// <summary>
		/// Hinweis(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1054)] string m_Hinweis { get; set; }
		[DispId(1055)] string x_Hinweis { get; set; }
		[DispId(2054)] object o_Hinweis { set; }

		[DispId(10001)] ILagerEinKopf CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CLagerEinKopf : ILagerEinKopf
	{
		protected IsaRecord m_rec;
		public CLagerEinKopf(IsaRecord rec) { m_rec = rec; }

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

		#region ILagerEinKopf Datenfelder

		public string m_Typ { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Typ { set { _SetI(1, value); } }
		public string x_Typ { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_BelNr { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelNr { set { _SetI(2, value); } }
		public int x_BelNr { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_AdrNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_AdrNr { set { _SetI(3, value); } }
		public string x_AdrNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Datum { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Datum { set { _SetI(4, value); } }
		public string x_Datum { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_KladCode { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_KladCode { set { _SetI(5, value); } }
		public string x_KladCode { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public int m_KladLfdNr { get { return (int)_GetI(6); } set { _SetI(6, value); } }
		public object o_KladLfdNr { set { _SetI(6, value); } }
		public int x_KladLfdNr { get { return (int)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_PrjNr { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_PrjNr { set { _SetI(7, value); } }
		public string x_PrjNr { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_ExtBelnr { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_ExtBelnr { set { _SetI(8, value); } }
		public string x_ExtBelnr { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public bool m_ArtPosten { get { return (bool)_GetI(9); } set { _SetI(9, value); } }
		public object o_ArtPosten { set { _SetI(9, value); } }
		public bool x_ArtPosten { get { return (bool)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_BuText { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_BuText { set { _SetI(10, value); } }
		public string x_BuText { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_ERDatum { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_ERDatum { set { _SetI(11, value); } }
		public string x_ERDatum { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_Eurokurs { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_Eurokurs { set { _SetI(12, value); } }
		public double x_Eurokurs { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public int m_FaelligTage { get { return (int)_GetI(13); } set { _SetI(13, value); } }
		public object o_FaelligTage { set { _SetI(13, value); } }
		public int x_FaelligTage { get { return (int)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_KredKto { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_KredKto { set { _SetI(14, value); } }
		public string x_KredKto { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_LogName { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_LogName { set { _SetI(15, value); } }
		public string x_LogName { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_Name1 { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_Name1 { set { _SetI(16, value); } }
		public string x_Name1 { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public double m_SkontoSatz { get { return (double)_GetI(17); } set { _SetI(17, value); } }
		public object o_SkontoSatz { set { _SetI(17, value); } }
		public double x_SkontoSatz { get { return (double)_xGetI(17); } set { _xSetI(17, value); } }

		public int m_SkontoTage { get { return (int)_GetI(18); } set { _SetI(18, value); } }
		public object o_SkontoTage { set { _SetI(18, value); } }
		public int x_SkontoTage { get { return (int)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_SummeExt { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_SummeExt { set { _SetI(19, value); } }
		public double x_SummeExt { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_TransNo { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_TransNo { set { _SetI(20, value); } }
		public string x_TransNo { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_UZ { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_UZ { set { _SetI(21, value); } }
		public string x_UZ { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_Waehrung { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_Waehrung { set { _SetI(22, value); } }
		public string x_Waehrung { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_Reserve1 { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_Reserve1 { set { _SetI(23, value); } }
		public string x_Reserve1 { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_Reserve2 { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_Reserve2 { set { _SetI(24, value); } }
		public string x_Reserve2 { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public string m_Reserve3 { get { return (string)_GetI(25); } set { _SetI(25, value); } }
		public object o_Reserve3 { set { _SetI(25, value); } }
		public string x_Reserve3 { get { return (string)_xGetI(25); } set { _xSetI(25, value); } }

		public string m_Reserve4 { get { return (string)_GetI(26); } set { _SetI(26, value); } }
		public object o_Reserve4 { set { _SetI(26, value); } }
		public string x_Reserve4 { get { return (string)_xGetI(26); } set { _xSetI(26, value); } }

		public string m_Hinweis { get { return (string)_GetI(27); } set { _SetI(27, value); } }
		public object o_Hinweis { set { _SetI(27, value); } }
		public string x_Hinweis { get { return (string)_xGetI(27); } set { _xSetI(27, value); } }
		#endregion

		#region ILagerEinKopf Funktionen
		public ILagerEinKopf CreateNewInstance() { return new CLagerEinKopf(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CLagerEinKopf_Csv : SqlCsvResult
	{
		public CLagerEinKopf_Csv() : base() { Attach("RecId;Typ;BelNr;AdrNr;Datum;KladCode;KladLfdNr;PrjNr;ExtBelnr;ArtPosten;BuText;ERDatum;Eurokurs;FaelligTage;KredKto;LogName;Name1;SkontoSatz;SkontoTage;SummeExt;TransNo;UZ;Waehrung;Reserve1;Reserve2;Reserve3;Reserve4;Hinweis"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Typ { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Typ { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_BelNr { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_BelNr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_AdrNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_AdrNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Datum { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Datum { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_KladCode { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_KladCode { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public int m_KladLfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_KladLfdNr { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_PrjNr { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_PrjNr { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_ExtBelnr { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_ExtBelnr { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public bool m_ArtPosten { get { return craftsMgtTools.StringToBool(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_ArtPosten { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_BuText { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_BuText { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_ERDatum { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_ERDatum { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_Eurokurs { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Eurokurs { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public int m_FaelligTage { get { return craftsMgtTools.StringToInt(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.ObjectToString(value)); } }
		public string core_FaelligTage { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_KredKto { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_KredKto { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_LogName { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_LogName { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_Name1 { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_Name1 { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public double m_SkontoSatz { get { return craftsMgtTools.StringToDouble(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SkontoSatz { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public int m_SkontoTage { get { return craftsMgtTools.StringToInt(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_SkontoTage { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_SummeExt { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SummeExt { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_TransNo { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_TransNo { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_UZ { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_UZ { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_Waehrung { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_Waehrung { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_Reserve1 { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_Reserve1 { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_Reserve2 { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_Reserve2 { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public string m_Reserve3 { get { return (getFieldValue(25)); } set { setFieldValue(25, (value)); } }
		public string core_Reserve3 { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public string m_Reserve4 { get { return (getFieldValue(26)); } set { setFieldValue(26, (value)); } }
		public string core_Reserve4 { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public string m_Hinweis { get { return (getFieldValue(27)); } set { setFieldValue(27, (value)); } }
		public string core_Hinweis { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

	}
}

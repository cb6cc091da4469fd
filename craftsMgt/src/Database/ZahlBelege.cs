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
		public CZahlBelege ZahlBelege()
		{
			IsaRecord rec = CreateRecord(MapAlias("ZahlBelege"));
			return rec != null ? new CZahlBelege(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000146110")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IZahlBelege : IsaRecord
	{
		/// <summary>
		/// BELART(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1002)] string m_BELART { get; set; }
		[DispId(1003)] string x_BELART { get; set; }
		[DispId(2002)] object o_BELART { set; }
		/// <summary>
		/// BELNR(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1004)] string m_BELNR { get; set; }
		[DispId(1005)] string x_BELNR { get; set; }
		[DispId(2004)] object o_BELNR { set; }
		/// <summary>
		/// ADRESSNR(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1006)] string m_ADRESSNR { get; set; }
		[DispId(1007)] string x_ADRESSNR { get; set; }
		[DispId(2006)] object o_ADRESSNR { set; }
		/// <summary>
		/// BELDATUM(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1008)] string m_BELDATUM { get; set; }
		[DispId(1009)] string x_BELDATUM { get; set; }
		[DispId(2008)] object o_BELDATUM { set; }
		/// <summary>
		/// PRJNR(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1010)] string m_PRJNR { get; set; }
		[DispId(1011)] string x_PRJNR { get; set; }
		[DispId(2010)] object o_PRJNR { set; }
		/// <summary>
		/// Status(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1012)] string m_Status { get; set; }
		[DispId(1013)] string x_Status { get; set; }
		[DispId(2012)] object o_Status { set; }
		/// <summary>
		/// Betreff1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1014)] string m_Betreff1 { get; set; }
		[DispId(1015)] string x_Betreff1 { get; set; }
		[DispId(2014)] object o_Betreff1 { set; }
		/// <summary>
		/// BezahltSum(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1016)] double m_BezahltSum { get; set; }
		[DispId(1017)] double x_BezahltSum { get; set; }
		[DispId(2016)] object o_BezahltSum { set; }
		/// <summary>
		/// Brutto(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1018)] double m_Brutto { get; set; }
		[DispId(1019)] double x_Brutto { get; set; }
		[DispId(2018)] object o_Brutto { set; }
		/// <summary>
		/// Eurokurs(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1020)] double m_Eurokurs { get; set; }
		[DispId(1021)] double x_Eurokurs { get; set; }
		[DispId(2020)] object o_Eurokurs { set; }
		/// <summary>
		/// SkontoSatz(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1022)] double m_SkontoSatz { get; set; }
		[DispId(1023)] double x_SkontoSatz { get; set; }
		[DispId(2022)] object o_SkontoSatz { set; }
		/// <summary>
		/// Faelligkeit(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1024)] int m_Faelligkeit { get; set; }
		[DispId(1025)] int x_Faelligkeit { get; set; }
		[DispId(2024)] object o_Faelligkeit { set; }
		/// <summary>
		/// MahnStufe(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1026)] int m_MahnStufe { get; set; }
		[DispId(1027)] int x_MahnStufe { get; set; }
		[DispId(2026)] object o_MahnStufe { set; }
		/// <summary>
		/// MahnPlan(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1028)] string m_MahnPlan { get; set; }
		[DispId(1029)] string x_MahnPlan { get; set; }
		[DispId(2028)] object o_MahnPlan { set; }
		/// <summary>
		/// Mwst(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1030)] double m_Mwst { get; set; }
		[DispId(1031)] double x_Mwst { get; set; }
		[DispId(2030)] object o_Mwst { set; }
		/// <summary>
		/// Name1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1032)] string m_Name1 { get; set; }
		[DispId(1033)] string x_Name1 { get; set; }
		[DispId(2032)] object o_Name1 { set; }
		/// <summary>
		/// MwstSatz(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1034)] double m_MwstSatz { get; set; }
		[DispId(1035)] double x_MwstSatz { get; set; }
		[DispId(2034)] object o_MwstSatz { set; }
		/// <summary>
		/// Netto(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1036)] double m_Netto { get; set; }
		[DispId(1037)] double x_Netto { get; set; }
		[DispId(2036)] object o_Netto { set; }
		/// <summary>
		/// SkontoTage(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1038)] int m_SkontoTage { get; set; }
		[DispId(1039)] int x_SkontoTage { get; set; }
		[DispId(2038)] object o_SkontoTage { set; }
		/// <summary>
		/// Vorhaben(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1040)] string m_Vorhaben { get; set; }
		[DispId(1041)] string x_Vorhaben { get; set; }
		[DispId(2040)] object o_Vorhaben { set; }
		/// <summary>
		/// FDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1042)] string m_FDatum { get; set; }
		[DispId(1043)] string x_FDatum { get; set; }
		[DispId(2042)] object o_FDatum { set; }
		/// <summary>
		/// SDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1044)] string m_SDatum { get; set; }
		[DispId(1045)] string x_SDatum { get; set; }
		[DispId(2044)] object o_SDatum { set; }
		/// <summary>
		/// Waehrung(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1046)] string m_Waehrung { get; set; }
		[DispId(1047)] string x_Waehrung { get; set; }
		[DispId(2046)] object o_Waehrung { set; }
		/// <summary>
		/// DebKonto(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1048)] string m_DebKonto { get; set; }
		[DispId(1049)] string x_DebKonto { get; set; }
		[DispId(2048)] object o_DebKonto { set; }

		[DispId(10001)] IZahlBelege CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CZahlBelege : IZahlBelege
	{
		protected IsaRecord m_rec;
		public CZahlBelege(IsaRecord rec) { m_rec = rec; }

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

		#region IZahlBelege Datenfelder

		public string m_BELART { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_BELART { set { _SetI(1, value); } }
		public string x_BELART { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BELNR { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BELNR { set { _SetI(2, value); } }
		public string x_BELNR { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_ADRESSNR { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_ADRESSNR { set { _SetI(3, value); } }
		public string x_ADRESSNR { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_BELDATUM { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_BELDATUM { set { _SetI(4, value); } }
		public string x_BELDATUM { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_PRJNR { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_PRJNR { set { _SetI(5, value); } }
		public string x_PRJNR { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Status { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Status { set { _SetI(6, value); } }
		public string x_Status { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Betreff1 { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Betreff1 { set { _SetI(7, value); } }
		public string x_Betreff1 { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public double m_BezahltSum { get { return (double)_GetI(8); } set { _SetI(8, value); } }
		public object o_BezahltSum { set { _SetI(8, value); } }
		public double x_BezahltSum { get { return (double)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_Brutto { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_Brutto { set { _SetI(9, value); } }
		public double x_Brutto { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public double m_Eurokurs { get { return (double)_GetI(10); } set { _SetI(10, value); } }
		public object o_Eurokurs { set { _SetI(10, value); } }
		public double x_Eurokurs { get { return (double)_xGetI(10); } set { _xSetI(10, value); } }

		public double m_SkontoSatz { get { return (double)_GetI(11); } set { _SetI(11, value); } }
		public object o_SkontoSatz { set { _SetI(11, value); } }
		public double x_SkontoSatz { get { return (double)_xGetI(11); } set { _xSetI(11, value); } }

		public int m_Faelligkeit { get { return (int)_GetI(12); } set { _SetI(12, value); } }
		public object o_Faelligkeit { set { _SetI(12, value); } }
		public int x_Faelligkeit { get { return (int)_xGetI(12); } set { _xSetI(12, value); } }

		public int m_MahnStufe { get { return (int)_GetI(13); } set { _SetI(13, value); } }
		public object o_MahnStufe { set { _SetI(13, value); } }
		public int x_MahnStufe { get { return (int)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_MahnPlan { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_MahnPlan { set { _SetI(14, value); } }
		public string x_MahnPlan { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public double m_Mwst { get { return (double)_GetI(15); } set { _SetI(15, value); } }
		public object o_Mwst { set { _SetI(15, value); } }
		public double x_Mwst { get { return (double)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_Name1 { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_Name1 { set { _SetI(16, value); } }
		public string x_Name1 { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public double m_MwstSatz { get { return (double)_GetI(17); } set { _SetI(17, value); } }
		public object o_MwstSatz { set { _SetI(17, value); } }
		public double x_MwstSatz { get { return (double)_xGetI(17); } set { _xSetI(17, value); } }

		public double m_Netto { get { return (double)_GetI(18); } set { _SetI(18, value); } }
		public object o_Netto { set { _SetI(18, value); } }
		public double x_Netto { get { return (double)_xGetI(18); } set { _xSetI(18, value); } }

		public int m_SkontoTage { get { return (int)_GetI(19); } set { _SetI(19, value); } }
		public object o_SkontoTage { set { _SetI(19, value); } }
		public int x_SkontoTage { get { return (int)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_Vorhaben { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_Vorhaben { set { _SetI(20, value); } }
		public string x_Vorhaben { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_FDatum { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_FDatum { set { _SetI(21, value); } }
		public string x_FDatum { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_SDatum { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_SDatum { set { _SetI(22, value); } }
		public string x_SDatum { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_Waehrung { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_Waehrung { set { _SetI(23, value); } }
		public string x_Waehrung { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_DebKonto { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_DebKonto { set { _SetI(24, value); } }
		public string x_DebKonto { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }
		#endregion

		#region IZahlBelege Funktionen
		public IZahlBelege CreateNewInstance() { return new CZahlBelege(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CZahlBelege_Csv : SqlCsvResult
	{
		public CZahlBelege_Csv() : base() { Attach("RecId;BELART;BELNR;ADRESSNR;BELDATUM;PRJNR;Status;Betreff1;BezahltSum;Brutto;Eurokurs;SkontoSatz;Faelligkeit;MahnStufe;MahnPlan;Mwst;Name1;MwstSatz;Netto;SkontoTage;Vorhaben;FDatum;SDatum;Waehrung;DebKonto"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_BELART { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_BELART { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BELNR { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BELNR { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_ADRESSNR { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_ADRESSNR { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_BELDATUM { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_BELDATUM { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_PRJNR { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_PRJNR { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Status { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Status { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Betreff1 { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Betreff1 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public double m_BezahltSum { get { return craftsMgtTools.StringToDouble(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_BezahltSum { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_Brutto { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Brutto { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public double m_Eurokurs { get { return craftsMgtTools.StringToDouble(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Eurokurs { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public double m_SkontoSatz { get { return craftsMgtTools.StringToDouble(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SkontoSatz { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public int m_Faelligkeit { get { return craftsMgtTools.StringToInt(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.ObjectToString(value)); } }
		public string core_Faelligkeit { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public int m_MahnStufe { get { return craftsMgtTools.StringToInt(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.ObjectToString(value)); } }
		public string core_MahnStufe { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_MahnPlan { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_MahnPlan { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public double m_Mwst { get { return craftsMgtTools.StringToDouble(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Mwst { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_Name1 { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_Name1 { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public double m_MwstSatz { get { return craftsMgtTools.StringToDouble(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MwstSatz { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public double m_Netto { get { return craftsMgtTools.StringToDouble(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Netto { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public int m_SkontoTage { get { return craftsMgtTools.StringToInt(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.ObjectToString(value)); } }
		public string core_SkontoTage { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_Vorhaben { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_Vorhaben { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_FDatum { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_FDatum { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_SDatum { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_SDatum { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_Waehrung { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_Waehrung { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_DebKonto { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_DebKonto { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

	}
}

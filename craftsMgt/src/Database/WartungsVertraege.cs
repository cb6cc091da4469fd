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
		public CWartungsVertraege WartungsVertraege()
		{
			IsaRecord rec = CreateRecord(MapAlias("WartungsVertraege"));
			return rec != null ? new CWartungsVertraege(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000449590")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IWartungsVertraege : IsaRecord
	{
		/// <summary>
		/// Ident(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_Ident { get; set; }
		[DispId(1003)] int x_Ident { get; set; }
		[DispId(2002)] object o_Ident { set; }
		/// <summary>
		/// Nr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1004)] string m_Nr { get; set; }
		[DispId(1005)] string x_Nr { get; set; }
		[DispId(2004)] object o_Nr { set; }
		/// <summary>
		/// VertrArt(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1006)] string m_VertrArt { get; set; }
		[DispId(1007)] string x_VertrArt { get; set; }
		[DispId(2006)] object o_VertrArt { set; }
		/// <summary>
		/// KdNr(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1008)] string m_KdNr { get; set; }
		[DispId(1009)] string x_KdNr { get; set; }
		[DispId(2008)] object o_KdNr { set; }
		/// <summary>
		/// AbgerBis(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1010)] string m_AbgerBis { get; set; }
		[DispId(1011)] string x_AbgerBis { get; set; }
		[DispId(2010)] object o_AbgerBis { set; }
		/// <summary>
		/// AbrPeriode(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1012)] int m_AbrPeriode { get; set; }
		[DispId(1013)] int x_AbrPeriode { get; set; }
		[DispId(2012)] object o_AbrPeriode { set; }
		/// <summary>
		/// AbrUnit(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1014)] string m_AbrUnit { get; set; }
		[DispId(1015)] string x_AbrUnit { get; set; }
		[DispId(2014)] object o_AbrUnit { set; }
		/// <summary>
		/// Aktiv(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_Aktiv { get; set; }
		[DispId(1017)] bool x_Aktiv { get; set; }
		[DispId(2016)] object o_Aktiv { set; }
		/// <summary>
		/// Artnr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1018)] string m_Artnr { get; set; }
		[DispId(1019)] string x_Artnr { get; set; }
		[DispId(2018)] object o_Artnr { set; }
		/// <summary>
		/// Beginn(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1020)] string m_Beginn { get; set; }
		[DispId(1021)] string x_Beginn { get; set; }
		[DispId(2020)] object o_Beginn { set; }
		/// <summary>
		/// Einheit(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_Einheit { get; set; }
		[DispId(1023)] string x_Einheit { get; set; }
		[DispId(2022)] object o_Einheit { set; }
		/// <summary>
		/// Ende(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1024)] string m_Ende { get; set; }
		[DispId(1025)] string x_Ende { get; set; }
		[DispId(2024)] object o_Ende { set; }
		/// <summary>
		/// EP(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1026)] double m_EP { get; set; }
		[DispId(1027)] double x_EP { get; set; }
		[DispId(2026)] object o_EP { set; }
		/// <summary>
		/// Freigabe(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1028)] string m_Freigabe { get; set; }
		[DispId(1029)] string x_Freigabe { get; set; }
		[DispId(2028)] object o_Freigabe { set; }
		/// <summary>
		/// Ktxt(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1030)] string m_Ktxt { get; set; }
		[DispId(1031)] string x_Ktxt { get; set; }
		[DispId(2030)] object o_Ktxt { set; }
		/// <summary>
		/// Menge(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1032)] double m_Menge { get; set; }
		[DispId(1033)] double x_Menge { get; set; }
		[DispId(2032)] object o_Menge { set; }
		/// <summary>
		/// PreisJe(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1034)] double m_PreisJe { get; set; }
		[DispId(1035)] double x_PreisJe { get; set; }
		[DispId(2034)] object o_PreisJe { set; }
		/// <summary>
		/// PrPeriode(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1036)] int m_PrPeriode { get; set; }
		[DispId(1037)] int x_PrPeriode { get; set; }
		[DispId(2036)] object o_PrPeriode { set; }
		/// <summary>
		/// RabattVH(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1038)] double m_RabattVH { get; set; }
		[DispId(1039)] double x_RabattVH { get; set; }
		[DispId(2038)] object o_RabattVH { set; }
		/// <summary>
		/// RechnAn(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1040)] string m_RechnAn { get; set; }
		[DispId(1041)] string x_RechnAn { get; set; }
		[DispId(2040)] object o_RechnAn { set; }
		/// <summary>
		/// SerienNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1042)] string m_SerienNr { get; set; }
		[DispId(1043)] string x_SerienNr { get; set; }
		[DispId(2042)] object o_SerienNr { set; }
		/// <summary>
		/// Summe(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1044)] double m_Summe { get; set; }
		[DispId(1045)] double x_Summe { get; set; }
		[DispId(2044)] object o_Summe { set; }
		/// <summary>
		/// VerlAm(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1046)] string m_VerlAm { get; set; }
		[DispId(1047)] string x_VerlAm { get; set; }
		[DispId(2046)] object o_VerlAm { set; }
		/// <summary>
		/// VerlUm(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1048)] int m_VerlUm { get; set; }
		[DispId(1049)] int x_VerlUm { get; set; }
		[DispId(2048)] object o_VerlUm { set; }
		/// <summary>
		/// VerlUnit(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1050)] string m_VerlUnit { get; set; }
		[DispId(1051)] string x_VerlUnit { get; set; }
		[DispId(2050)] object o_VerlUnit { set; }
		/// <summary>
		/// VertrDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1052)] string m_VertrDatum { get; set; }
		[DispId(1053)] string x_VertrDatum { get; set; }
		[DispId(2052)] object o_VertrDatum { set; }
		/// <summary>
		/// VkLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1054)] double m_VkLohn { get; set; }
		[DispId(1055)] double x_VkLohn { get; set; }
		[DispId(2054)] object o_VkLohn { set; }
		/// <summary>
		/// VkMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1056)] double m_VkMat { get; set; }
		[DispId(1057)] double x_VkMat { get; set; }
		[DispId(2056)] object o_VkMat { set; }

		[DispId(10001)] IWartungsVertraege CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CWartungsVertraege : IWartungsVertraege
	{
		protected IsaRecord m_rec;
		public CWartungsVertraege(IsaRecord rec) { m_rec = rec; }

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

		#region IWartungsVertraege Datenfelder

		public int m_Ident { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_Ident { set { _SetI(1, value); } }
		public int x_Ident { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Nr { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Nr { set { _SetI(2, value); } }
		public string x_Nr { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_VertrArt { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_VertrArt { set { _SetI(3, value); } }
		public string x_VertrArt { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_KdNr { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_KdNr { set { _SetI(4, value); } }
		public string x_KdNr { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_AbgerBis { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_AbgerBis { set { _SetI(5, value); } }
		public string x_AbgerBis { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public int m_AbrPeriode { get { return (int)_GetI(6); } set { _SetI(6, value); } }
		public object o_AbrPeriode { set { _SetI(6, value); } }
		public int x_AbrPeriode { get { return (int)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_AbrUnit { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_AbrUnit { set { _SetI(7, value); } }
		public string x_AbrUnit { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_Aktiv { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_Aktiv { set { _SetI(8, value); } }
		public bool x_Aktiv { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Artnr { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Artnr { set { _SetI(9, value); } }
		public string x_Artnr { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Beginn { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Beginn { set { _SetI(10, value); } }
		public string x_Beginn { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_Einheit { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_Einheit { set { _SetI(11, value); } }
		public string x_Einheit { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Ende { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Ende { set { _SetI(12, value); } }
		public string x_Ende { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public double m_EP { get { return (double)_GetI(13); } set { _SetI(13, value); } }
		public object o_EP { set { _SetI(13, value); } }
		public double x_EP { get { return (double)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_Freigabe { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_Freigabe { set { _SetI(14, value); } }
		public string x_Freigabe { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_Ktxt { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_Ktxt { set { _SetI(15, value); } }
		public string x_Ktxt { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_Menge { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_Menge { set { _SetI(16, value); } }
		public double x_Menge { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }

		public double m_PreisJe { get { return (double)_GetI(17); } set { _SetI(17, value); } }
		public object o_PreisJe { set { _SetI(17, value); } }
		public double x_PreisJe { get { return (double)_xGetI(17); } set { _xSetI(17, value); } }

		public int m_PrPeriode { get { return (int)_GetI(18); } set { _SetI(18, value); } }
		public object o_PrPeriode { set { _SetI(18, value); } }
		public int x_PrPeriode { get { return (int)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_RabattVH { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_RabattVH { set { _SetI(19, value); } }
		public double x_RabattVH { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_RechnAn { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_RechnAn { set { _SetI(20, value); } }
		public string x_RechnAn { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_SerienNr { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_SerienNr { set { _SetI(21, value); } }
		public string x_SerienNr { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public double m_Summe { get { return (double)_GetI(22); } set { _SetI(22, value); } }
		public object o_Summe { set { _SetI(22, value); } }
		public double x_Summe { get { return (double)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_VerlAm { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_VerlAm { set { _SetI(23, value); } }
		public string x_VerlAm { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public int m_VerlUm { get { return (int)_GetI(24); } set { _SetI(24, value); } }
		public object o_VerlUm { set { _SetI(24, value); } }
		public int x_VerlUm { get { return (int)_xGetI(24); } set { _xSetI(24, value); } }

		public string m_VerlUnit { get { return (string)_GetI(25); } set { _SetI(25, value); } }
		public object o_VerlUnit { set { _SetI(25, value); } }
		public string x_VerlUnit { get { return (string)_xGetI(25); } set { _xSetI(25, value); } }

		public string m_VertrDatum { get { return (string)_GetI(26); } set { _SetI(26, value); } }
		public object o_VertrDatum { set { _SetI(26, value); } }
		public string x_VertrDatum { get { return (string)_xGetI(26); } set { _xSetI(26, value); } }

		public double m_VkLohn { get { return (double)_GetI(27); } set { _SetI(27, value); } }
		public object o_VkLohn { set { _SetI(27, value); } }
		public double x_VkLohn { get { return (double)_xGetI(27); } set { _xSetI(27, value); } }

		public double m_VkMat { get { return (double)_GetI(28); } set { _SetI(28, value); } }
		public object o_VkMat { set { _SetI(28, value); } }
		public double x_VkMat { get { return (double)_xGetI(28); } set { _xSetI(28, value); } }
		#endregion

		#region IWartungsVertraege Funktionen
		public IWartungsVertraege CreateNewInstance() { return new CWartungsVertraege(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CWartungsVertraege_Csv : SqlCsvResult
	{
		public CWartungsVertraege_Csv() : base() { Attach("RecId;Ident;Nr;VertrArt;KdNr;AbgerBis;AbrPeriode;AbrUnit;Aktiv;Artnr;Beginn;Einheit;Ende;EP;Freigabe;Ktxt;Menge;PreisJe;PrPeriode;RabattVH;RechnAn;SerienNr;Summe;VerlAm;VerlUm;VerlUnit;VertrDatum;VkLohn;VkMat"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_Ident { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ident { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Nr { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Nr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_VertrArt { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_VertrArt { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_KdNr { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_KdNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_AbgerBis { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_AbgerBis { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public int m_AbrPeriode { get { return craftsMgtTools.StringToInt(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_AbrPeriode { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_AbrUnit { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_AbrUnit { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_Aktiv { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_Aktiv { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Artnr { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Artnr { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Beginn { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Beginn { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_Einheit { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_Einheit { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Ende { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Ende { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public double m_EP { get { return craftsMgtTools.StringToDouble(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EP { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_Freigabe { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_Freigabe { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_Ktxt { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_Ktxt { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_Menge { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Menge { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public double m_PreisJe { get { return craftsMgtTools.StringToDouble(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_PreisJe { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public int m_PrPeriode { get { return craftsMgtTools.StringToInt(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_PrPeriode { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_RabattVH { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RabattVH { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_RechnAn { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_RechnAn { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_SerienNr { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_SerienNr { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public double m_Summe { get { return craftsMgtTools.StringToDouble(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Summe { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_VerlAm { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_VerlAm { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public int m_VerlUm { get { return craftsMgtTools.StringToInt(getFieldValue(24)); } set { setFieldValue(24, craftsMgtTools.ObjectToString(value)); } }
		public string core_VerlUm { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public string m_VerlUnit { get { return (getFieldValue(25)); } set { setFieldValue(25, (value)); } }
		public string core_VerlUnit { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public string m_VertrDatum { get { return (getFieldValue(26)); } set { setFieldValue(26, (value)); } }
		public string core_VertrDatum { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public double m_VkLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(27)); } set { setFieldValue(27, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkLohn { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public double m_VkMat { get { return craftsMgtTools.StringToDouble(getFieldValue(28)); } set { setFieldValue(28, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkMat { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

	}
}

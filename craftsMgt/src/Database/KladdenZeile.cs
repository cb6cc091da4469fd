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
		public CKladdenZeile KladdenZeile()
		{
			IsaRecord rec = CreateRecord(MapAlias("KladdenZeile"));
			return rec != null ? new CKladdenZeile(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000215930")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IKladdenZeile : IsaRecord
	{
		/// <summary>
		/// Code(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1002)] string m_Code { get; set; }
		[DispId(1003)] string x_Code { get; set; }
		[DispId(2002)] object o_Code { set; }
		/// <summary>
		/// LfdNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1004)] int m_LfdNr { get; set; }
		[DispId(1005)] int x_LfdNr { get; set; }
		[DispId(2004)] object o_LfdNr { set; }
		/// <summary>
		/// TransNo(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1006)] string m_TransNo { get; set; }
		[DispId(1007)] string x_TransNo { get; set; }
		[DispId(2006)] object o_TransNo { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1008)] string m_PrjNr { get; set; }
		[DispId(1009)] string x_PrjNr { get; set; }
		[DispId(2008)] object o_PrjNr { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1010)] string m_BelArt { get; set; }
		[DispId(1011)] string x_BelArt { get; set; }
		[DispId(2010)] object o_BelArt { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1012)] string m_BelNr { get; set; }
		[DispId(1013)] string x_BelNr { get; set; }
		[DispId(2012)] object o_BelNr { set; }
		/// <summary>
		/// Joined(L,1,0) SQL: bit
		/// </summary>
		[DispId(1014)] bool m_Joined { get; set; }
		[DispId(1015)] bool x_Joined { get; set; }
		[DispId(2014)] object o_Joined { set; }
		/// <summary>
		/// BuchDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1016)] string m_BuchDatum { get; set; }
		[DispId(1017)] string x_BuchDatum { get; set; }
		[DispId(2016)] object o_BuchDatum { set; }
		/// <summary>
		/// AusglFuer(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1018)] string m_AusglFuer { get; set; }
		[DispId(1019)] string x_AusglFuer { get; set; }
		[DispId(2018)] object o_AusglFuer { set; }
		/// <summary>
		/// AttName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_AttName { get; set; }
		[DispId(1021)] string x_AttName { get; set; }
		[DispId(2020)] object o_AttName { set; }
		/// <summary>
		/// AttStamp(C,32,0) SQL: varchar(32)
		/// </summary>
		[DispId(1022)] string m_AttStamp { get; set; }
		[DispId(1023)] string x_AttStamp { get; set; }
		[DispId(2022)] object o_AttStamp { set; }
		/// <summary>
		/// AusglBetr(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1024)] double m_AusglBetr { get; set; }
		[DispId(1025)] double x_AusglBetr { get; set; }
		[DispId(2024)] object o_AusglBetr { set; }
		/// <summary>
		/// AusglKto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1026)] string m_AusglKto { get; set; }
		[DispId(1027)] string x_AusglKto { get; set; }
		[DispId(2026)] object o_AusglKto { set; }
		/// <summary>
		/// AusglSkon(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1028)] double m_AusglSkon { get; set; }
		[DispId(1029)] double x_AusglSkon { get; set; }
		[DispId(2028)] object o_AusglSkon { set; }
		/// <summary>
		/// AusglSKto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1030)] string m_AusglSKto { get; set; }
		[DispId(1031)] string x_AusglSKto { get; set; }
		[DispId(2030)] object o_AusglSKto { set; }
		/// <summary>
		/// BelegDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1032)] string m_BelegDatum { get; set; }
		[DispId(1033)] string x_BelegDatum { get; set; }
		[DispId(2032)] object o_BelegDatum { set; }
		/// <summary>
		/// Betrag(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1034)] double m_Betrag { get; set; }
		[DispId(1035)] double x_Betrag { get; set; }
		[DispId(2034)] object o_Betrag { set; }
		/// <summary>
		/// BuText(C,23,0) SQL: varchar(23)
		/// </summary>
		[DispId(1036)] string m_BuText { get; set; }
		[DispId(1037)] string x_BuText { get; set; }
		[DispId(2036)] object o_BuText { set; }
		/// <summary>
		/// DatumsTyp(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1038)] int m_DatumsTyp { get; set; }
		[DispId(1039)] int x_DatumsTyp { get; set; }
		[DispId(2038)] object o_DatumsTyp { set; }
		/// <summary>
		/// ExtBelNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1040)] string m_ExtBelNr { get; set; }
		[DispId(1041)] string x_ExtBelNr { get; set; }
		[DispId(2040)] object o_ExtBelNr { set; }
		/// <summary>
		/// Faellig(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1042)] int m_Faellig { get; set; }
		[DispId(1043)] int x_Faellig { get; set; }
		[DispId(2042)] object o_Faellig { set; }
		/// <summary>
		/// GK_Kto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1044)] string m_GK_Kto { get; set; }
		[DispId(1045)] string x_GK_Kto { get; set; }
		[DispId(2044)] object o_GK_Kto { set; }
		/// <summary>
		/// GK_KtoUSt(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1046)] string m_GK_KtoUSt { get; set; }
		[DispId(1047)] string x_GK_KtoUSt { get; set; }
		[DispId(2046)] object o_GK_KtoUSt { set; }
		/// <summary>
		/// GK_Typ(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1048)] string m_GK_Typ { get; set; }
		[DispId(1049)] string x_GK_Typ { get; set; }
		[DispId(2048)] object o_GK_Typ { set; }
		/// <summary>
		/// GK_UStSatz(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1050)] double m_GK_UStSatz { get; set; }
		[DispId(1051)] double x_GK_UStSatz { get; set; }
		[DispId(2050)] object o_GK_UStSatz { set; }
		/// <summary>
		/// Kst(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1052)] string m_Kst { get; set; }
		[DispId(1053)] string x_Kst { get; set; }
		[DispId(2052)] object o_Kst { set; }
		/// <summary>
		/// Kto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1054)] string m_Kto { get; set; }
		[DispId(1055)] string x_Kto { get; set; }
		[DispId(2054)] object o_Kto { set; }
		/// <summary>
		/// KtoUSt(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1056)] string m_KtoUSt { get; set; }
		[DispId(1057)] string x_KtoUSt { get; set; }
		[DispId(2056)] object o_KtoUSt { set; }
		/// <summary>
		/// Ktr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1058)] string m_Ktr { get; set; }
		[DispId(1059)] string x_Ktr { get; set; }
		[DispId(2058)] object o_Ktr { set; }
		/// <summary>
		/// MWSt(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1060)] double m_MWSt { get; set; }
		[DispId(1061)] double x_MWSt { get; set; }
		[DispId(2060)] object o_MWSt { set; }
		/// <summary>
		/// Name1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1062)] string m_Name1 { get; set; }
		[DispId(1063)] string x_Name1 { get; set; }
		[DispId(2062)] object o_Name1 { set; }
		/// <summary>
		/// Name2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1064)] string m_Name2 { get; set; }
		[DispId(1065)] string x_Name2 { get; set; }
		[DispId(2064)] object o_Name2 { set; }
		/// <summary>
		/// Netto(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1066)] double m_Netto { get; set; }
		[DispId(1067)] double x_Netto { get; set; }
		[DispId(2066)] object o_Netto { set; }
		/// <summary>
		/// Ort(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1068)] string m_Ort { get; set; }
		[DispId(1069)] string x_Ort { get; set; }
		[DispId(2068)] object o_Ort { set; }
		/// <summary>
		/// Plz(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1070)] string m_Plz { get; set; }
		[DispId(1071)] string x_Plz { get; set; }
		[DispId(2070)] object o_Plz { set; }
		/// <summary>
		/// Purpose(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1072)] int m_Purpose { get; set; }
		[DispId(1073)] int x_Purpose { get; set; }
		[DispId(2072)] object o_Purpose { set; }
		/// <summary>
		/// SchlDatev(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1074)] string m_SchlDatev { get; set; }
		[DispId(1075)] string x_SchlDatev { get; set; }
		[DispId(2074)] object o_SchlDatev { set; }
		/// <summary>
		/// SkoFrist(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1076)] int m_SkoFrist { get; set; }
		[DispId(1077)] int x_SkoFrist { get; set; }
		[DispId(2076)] object o_SkoFrist { set; }
		/// <summary>
		/// SkoSatz(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1078)] double m_SkoSatz { get; set; }
		[DispId(1079)] double x_SkoSatz { get; set; }
		[DispId(2078)] object o_SkoSatz { set; }
		/// <summary>
		/// Strasse(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1080)] string m_Strasse { get; set; }
		[DispId(1081)] string x_Strasse { get; set; }
		[DispId(2080)] object o_Strasse { set; }
		/// <summary>
		/// Typ(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1082)] string m_Typ { get; set; }
		[DispId(1083)] string x_Typ { get; set; }
		[DispId(2082)] object o_Typ { set; }
		/// <summary>
		/// UStSatz(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1084)] double m_UStSatz { get; set; }
		[DispId(1085)] double x_UStSatz { get; set; }
		[DispId(2084)] object o_UStSatz { set; }
		/// <summary>
		/// VkzExport(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1086)] int m_VkzExport { get; set; }
		[DispId(1087)] int x_VkzExport { get; set; }
		[DispId(2086)] object o_VkzExport { set; }
		/// <summary>
		/// Vorgang(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1088)] string m_Vorgang { get; set; }
		[DispId(1089)] string x_Vorgang { get; set; }
		[DispId(2088)] object o_Vorgang { set; }

		[DispId(10001)] IKladdenZeile CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CKladdenZeile : IKladdenZeile
	{
		protected IsaRecord m_rec;
		public CKladdenZeile(IsaRecord rec) { m_rec = rec; }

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

		#region IKladdenZeile Datenfelder

		public string m_Code { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Code { set { _SetI(1, value); } }
		public string x_Code { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_LfdNr { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_LfdNr { set { _SetI(2, value); } }
		public int x_LfdNr { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_TransNo { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_TransNo { set { _SetI(3, value); } }
		public string x_TransNo { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_PrjNr { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_PrjNr { set { _SetI(4, value); } }
		public string x_PrjNr { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_BelArt { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_BelArt { set { _SetI(5, value); } }
		public string x_BelArt { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_BelNr { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_BelNr { set { _SetI(6, value); } }
		public string x_BelNr { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public bool m_Joined { get { return (bool)_GetI(7); } set { _SetI(7, value); } }
		public object o_Joined { set { _SetI(7, value); } }
		public bool x_Joined { get { return (bool)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_BuchDatum { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_BuchDatum { set { _SetI(8, value); } }
		public string x_BuchDatum { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_AusglFuer { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_AusglFuer { set { _SetI(9, value); } }
		public string x_AusglFuer { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_AttName { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_AttName { set { _SetI(10, value); } }
		public string x_AttName { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_AttStamp { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_AttStamp { set { _SetI(11, value); } }
		public string x_AttStamp { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_AusglBetr { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_AusglBetr { set { _SetI(12, value); } }
		public double x_AusglBetr { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_AusglKto { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_AusglKto { set { _SetI(13, value); } }
		public string x_AusglKto { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public double m_AusglSkon { get { return (double)_GetI(14); } set { _SetI(14, value); } }
		public object o_AusglSkon { set { _SetI(14, value); } }
		public double x_AusglSkon { get { return (double)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_AusglSKto { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_AusglSKto { set { _SetI(15, value); } }
		public string x_AusglSKto { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_BelegDatum { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_BelegDatum { set { _SetI(16, value); } }
		public string x_BelegDatum { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public double m_Betrag { get { return (double)_GetI(17); } set { _SetI(17, value); } }
		public object o_Betrag { set { _SetI(17, value); } }
		public double x_Betrag { get { return (double)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_BuText { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_BuText { set { _SetI(18, value); } }
		public string x_BuText { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public int m_DatumsTyp { get { return (int)_GetI(19); } set { _SetI(19, value); } }
		public object o_DatumsTyp { set { _SetI(19, value); } }
		public int x_DatumsTyp { get { return (int)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_ExtBelNr { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_ExtBelNr { set { _SetI(20, value); } }
		public string x_ExtBelNr { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public int m_Faellig { get { return (int)_GetI(21); } set { _SetI(21, value); } }
		public object o_Faellig { set { _SetI(21, value); } }
		public int x_Faellig { get { return (int)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_GK_Kto { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_GK_Kto { set { _SetI(22, value); } }
		public string x_GK_Kto { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_GK_KtoUSt { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_GK_KtoUSt { set { _SetI(23, value); } }
		public string x_GK_KtoUSt { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_GK_Typ { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_GK_Typ { set { _SetI(24, value); } }
		public string x_GK_Typ { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public double m_GK_UStSatz { get { return (double)_GetI(25); } set { _SetI(25, value); } }
		public object o_GK_UStSatz { set { _SetI(25, value); } }
		public double x_GK_UStSatz { get { return (double)_xGetI(25); } set { _xSetI(25, value); } }

		public string m_Kst { get { return (string)_GetI(26); } set { _SetI(26, value); } }
		public object o_Kst { set { _SetI(26, value); } }
		public string x_Kst { get { return (string)_xGetI(26); } set { _xSetI(26, value); } }

		public string m_Kto { get { return (string)_GetI(27); } set { _SetI(27, value); } }
		public object o_Kto { set { _SetI(27, value); } }
		public string x_Kto { get { return (string)_xGetI(27); } set { _xSetI(27, value); } }

		public string m_KtoUSt { get { return (string)_GetI(28); } set { _SetI(28, value); } }
		public object o_KtoUSt { set { _SetI(28, value); } }
		public string x_KtoUSt { get { return (string)_xGetI(28); } set { _xSetI(28, value); } }

		public string m_Ktr { get { return (string)_GetI(29); } set { _SetI(29, value); } }
		public object o_Ktr { set { _SetI(29, value); } }
		public string x_Ktr { get { return (string)_xGetI(29); } set { _xSetI(29, value); } }

		public double m_MWSt { get { return (double)_GetI(30); } set { _SetI(30, value); } }
		public object o_MWSt { set { _SetI(30, value); } }
		public double x_MWSt { get { return (double)_xGetI(30); } set { _xSetI(30, value); } }

		public string m_Name1 { get { return (string)_GetI(31); } set { _SetI(31, value); } }
		public object o_Name1 { set { _SetI(31, value); } }
		public string x_Name1 { get { return (string)_xGetI(31); } set { _xSetI(31, value); } }

		public string m_Name2 { get { return (string)_GetI(32); } set { _SetI(32, value); } }
		public object o_Name2 { set { _SetI(32, value); } }
		public string x_Name2 { get { return (string)_xGetI(32); } set { _xSetI(32, value); } }

		public double m_Netto { get { return (double)_GetI(33); } set { _SetI(33, value); } }
		public object o_Netto { set { _SetI(33, value); } }
		public double x_Netto { get { return (double)_xGetI(33); } set { _xSetI(33, value); } }

		public string m_Ort { get { return (string)_GetI(34); } set { _SetI(34, value); } }
		public object o_Ort { set { _SetI(34, value); } }
		public string x_Ort { get { return (string)_xGetI(34); } set { _xSetI(34, value); } }

		public string m_Plz { get { return (string)_GetI(35); } set { _SetI(35, value); } }
		public object o_Plz { set { _SetI(35, value); } }
		public string x_Plz { get { return (string)_xGetI(35); } set { _xSetI(35, value); } }

		public int m_Purpose { get { return (int)_GetI(36); } set { _SetI(36, value); } }
		public object o_Purpose { set { _SetI(36, value); } }
		public int x_Purpose { get { return (int)_xGetI(36); } set { _xSetI(36, value); } }

		public string m_SchlDatev { get { return (string)_GetI(37); } set { _SetI(37, value); } }
		public object o_SchlDatev { set { _SetI(37, value); } }
		public string x_SchlDatev { get { return (string)_xGetI(37); } set { _xSetI(37, value); } }

		public int m_SkoFrist { get { return (int)_GetI(38); } set { _SetI(38, value); } }
		public object o_SkoFrist { set { _SetI(38, value); } }
		public int x_SkoFrist { get { return (int)_xGetI(38); } set { _xSetI(38, value); } }

		public double m_SkoSatz { get { return (double)_GetI(39); } set { _SetI(39, value); } }
		public object o_SkoSatz { set { _SetI(39, value); } }
		public double x_SkoSatz { get { return (double)_xGetI(39); } set { _xSetI(39, value); } }

		public string m_Strasse { get { return (string)_GetI(40); } set { _SetI(40, value); } }
		public object o_Strasse { set { _SetI(40, value); } }
		public string x_Strasse { get { return (string)_xGetI(40); } set { _xSetI(40, value); } }

		public string m_Typ { get { return (string)_GetI(41); } set { _SetI(41, value); } }
		public object o_Typ { set { _SetI(41, value); } }
		public string x_Typ { get { return (string)_xGetI(41); } set { _xSetI(41, value); } }

		public double m_UStSatz { get { return (double)_GetI(42); } set { _SetI(42, value); } }
		public object o_UStSatz { set { _SetI(42, value); } }
		public double x_UStSatz { get { return (double)_xGetI(42); } set { _xSetI(42, value); } }

		public int m_VkzExport { get { return (int)_GetI(43); } set { _SetI(43, value); } }
		public object o_VkzExport { set { _SetI(43, value); } }
		public int x_VkzExport { get { return (int)_xGetI(43); } set { _xSetI(43, value); } }

		public string m_Vorgang { get { return (string)_GetI(44); } set { _SetI(44, value); } }
		public object o_Vorgang { set { _SetI(44, value); } }
		public string x_Vorgang { get { return (string)_xGetI(44); } set { _xSetI(44, value); } }
		#endregion

		#region IKladdenZeile Funktionen
		public IKladdenZeile CreateNewInstance() { return new CKladdenZeile(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CKladdenZeile_Csv : SqlCsvResult
	{
		public CKladdenZeile_Csv() : base() { Attach("RecId;Code;LfdNr;TransNo;PrjNr;BelArt;BelNr;Joined;BuchDatum;AusglFuer;AttName;AttStamp;AusglBetr;AusglKto;AusglSkon;AusglSKto;BelegDatum;Betrag;BuText;DatumsTyp;ExtBelNr;Faellig;GK_Kto;GK_KtoUSt;GK_Typ;GK_UStSatz;Kst;Kto;KtoUSt;Ktr;MWSt;Name1;Name2;Netto;Ort;Plz;Purpose;SchlDatev;SkoFrist;SkoSatz;Strasse;Typ;UStSatz;VkzExport;Vorgang"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Code { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Code { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_LfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_LfdNr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_TransNo { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_TransNo { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_PrjNr { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_PrjNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_BelArt { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_BelArt { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_BelNr { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_BelNr { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public bool m_Joined { get { return craftsMgtTools.StringToBool(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_Joined { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_BuchDatum { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_BuchDatum { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_AusglFuer { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_AusglFuer { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_AttName { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_AttName { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_AttStamp { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_AttStamp { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_AusglBetr { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AusglBetr { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_AusglKto { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_AusglKto { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public double m_AusglSkon { get { return craftsMgtTools.StringToDouble(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AusglSkon { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_AusglSKto { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_AusglSKto { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_BelegDatum { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_BelegDatum { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public double m_Betrag { get { return craftsMgtTools.StringToDouble(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Betrag { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_BuText { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_BuText { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public int m_DatumsTyp { get { return craftsMgtTools.StringToInt(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.ObjectToString(value)); } }
		public string core_DatumsTyp { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_ExtBelNr { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_ExtBelNr { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public int m_Faellig { get { return craftsMgtTools.StringToInt(getFieldValue(21)); } set { setFieldValue(21, craftsMgtTools.ObjectToString(value)); } }
		public string core_Faellig { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_GK_Kto { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_GK_Kto { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_GK_KtoUSt { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_GK_KtoUSt { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_GK_Typ { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_GK_Typ { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public double m_GK_UStSatz { get { return craftsMgtTools.StringToDouble(getFieldValue(25)); } set { setFieldValue(25, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_GK_UStSatz { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public string m_Kst { get { return (getFieldValue(26)); } set { setFieldValue(26, (value)); } }
		public string core_Kst { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public string m_Kto { get { return (getFieldValue(27)); } set { setFieldValue(27, (value)); } }
		public string core_Kto { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public string m_KtoUSt { get { return (getFieldValue(28)); } set { setFieldValue(28, (value)); } }
		public string core_KtoUSt { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public string m_Ktr { get { return (getFieldValue(29)); } set { setFieldValue(29, (value)); } }
		public string core_Ktr { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public double m_MWSt { get { return craftsMgtTools.StringToDouble(getFieldValue(30)); } set { setFieldValue(30, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MWSt { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public string m_Name1 { get { return (getFieldValue(31)); } set { setFieldValue(31, (value)); } }
		public string core_Name1 { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public string m_Name2 { get { return (getFieldValue(32)); } set { setFieldValue(32, (value)); } }
		public string core_Name2 { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public double m_Netto { get { return craftsMgtTools.StringToDouble(getFieldValue(33)); } set { setFieldValue(33, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Netto { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

		public string m_Ort { get { return (getFieldValue(34)); } set { setFieldValue(34, (value)); } }
		public string core_Ort { get { return getFieldValue(34); } set { setFieldValue(34, value); } }

		public string m_Plz { get { return (getFieldValue(35)); } set { setFieldValue(35, (value)); } }
		public string core_Plz { get { return getFieldValue(35); } set { setFieldValue(35, value); } }

		public int m_Purpose { get { return craftsMgtTools.StringToInt(getFieldValue(36)); } set { setFieldValue(36, craftsMgtTools.ObjectToString(value)); } }
		public string core_Purpose { get { return getFieldValue(36); } set { setFieldValue(36, value); } }

		public string m_SchlDatev { get { return (getFieldValue(37)); } set { setFieldValue(37, (value)); } }
		public string core_SchlDatev { get { return getFieldValue(37); } set { setFieldValue(37, value); } }

		public int m_SkoFrist { get { return craftsMgtTools.StringToInt(getFieldValue(38)); } set { setFieldValue(38, craftsMgtTools.ObjectToString(value)); } }
		public string core_SkoFrist { get { return getFieldValue(38); } set { setFieldValue(38, value); } }

		public double m_SkoSatz { get { return craftsMgtTools.StringToDouble(getFieldValue(39)); } set { setFieldValue(39, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SkoSatz { get { return getFieldValue(39); } set { setFieldValue(39, value); } }

		public string m_Strasse { get { return (getFieldValue(40)); } set { setFieldValue(40, (value)); } }
		public string core_Strasse { get { return getFieldValue(40); } set { setFieldValue(40, value); } }

		public string m_Typ { get { return (getFieldValue(41)); } set { setFieldValue(41, (value)); } }
		public string core_Typ { get { return getFieldValue(41); } set { setFieldValue(41, value); } }

		public double m_UStSatz { get { return craftsMgtTools.StringToDouble(getFieldValue(42)); } set { setFieldValue(42, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_UStSatz { get { return getFieldValue(42); } set { setFieldValue(42, value); } }

		public int m_VkzExport { get { return craftsMgtTools.StringToInt(getFieldValue(43)); } set { setFieldValue(43, craftsMgtTools.ObjectToString(value)); } }
		public string core_VkzExport { get { return getFieldValue(43); } set { setFieldValue(43, value); } }

		public string m_Vorgang { get { return (getFieldValue(44)); } set { setFieldValue(44, (value)); } }
		public string core_Vorgang { get { return getFieldValue(44); } set { setFieldValue(44, value); } }

	}
}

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
		public CBelPosMwstSplit BelPosMwstSplit()
		{
			IsaRecord rec = CreateRecord(MapAlias("BelPosMwstSplit"));
			return rec != null ? new CBelPosMwstSplit(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000352520")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelPosMwstSplit : IsaRecord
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
		/// RefKey(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1008)] string m_RefKey { get; set; }
		[DispId(1009)] string x_RefKey { get; set; }
		[DispId(2008)] object o_RefKey { set; }
		/// <summary>
		/// Bereich(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1010)] string m_Bereich { get; set; }
		[DispId(1011)] string x_Bereich { get; set; }
		[DispId(2010)] object o_Bereich { set; }
		/// <summary>
		/// KzMwst(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1012)] string m_KzMwst { get; set; }
		[DispId(1013)] string x_KzMwst { get; set; }
		[DispId(2012)] object o_KzMwst { set; }
		/// <summary>
		/// BuchGrp(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1014)] string m_BuchGrp { get; set; }
		[DispId(1015)] string x_BuchGrp { get; set; }
		[DispId(2014)] object o_BuchGrp { set; }
		/// <summary>
		/// Betrag(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1016)] double m_Betrag { get; set; }
		[DispId(1017)] double x_Betrag { get; set; }
		[DispId(2016)] object o_Betrag { set; }
		/// <summary>
		/// Brutto(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1018)] double m_Brutto { get; set; }
		[DispId(1019)] double x_Brutto { get; set; }
		[DispId(2018)] object o_Brutto { set; }
		/// <summary>
		/// Fremd(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1020)] double m_Fremd { get; set; }
		[DispId(1021)] double x_Fremd { get; set; }
		[DispId(2020)] object o_Fremd { set; }
		/// <summary>
		/// Lohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1022)] double m_Lohn { get; set; }
		[DispId(1023)] double x_Lohn { get; set; }
		[DispId(2022)] object o_Lohn { set; }
		/// <summary>
		/// Mat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1024)] double m_Mat { get; set; }
		[DispId(1025)] double x_Mat { get; set; }
		[DispId(2024)] object o_Mat { set; }
		/// <summary>
		/// MWSt(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1026)] double m_MWSt { get; set; }
		[DispId(1027)] double x_MWSt { get; set; }
		[DispId(2026)] object o_MWSt { set; }
		/// <summary>
		/// Rabatt(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1028)] double m_Rabatt { get; set; }
		[DispId(1029)] double x_Rabatt { get; set; }
		[DispId(2028)] object o_Rabatt { set; }
		/// <summary>
		/// Sonst(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1030)] double m_Sonst { get; set; }
		[DispId(1031)] double x_Sonst { get; set; }
		[DispId(2030)] object o_Sonst { set; }

		[DispId(10001)] IBelPosMwstSplit CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelPosMwstSplit : IBelPosMwstSplit
	{
		protected IsaRecord m_rec;
		public CBelPosMwstSplit(IsaRecord rec) { m_rec = rec; }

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

		#region IBelPosMwstSplit Datenfelder

		public string m_PrjNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PrjNr { set { _SetI(1, value); } }
		public string x_PrjNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelNr { set { _SetI(3, value); } }
		public string x_BelNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_RefKey { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_RefKey { set { _SetI(4, value); } }
		public string x_RefKey { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_Bereich { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_Bereich { set { _SetI(5, value); } }
		public string x_Bereich { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_KzMwst { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_KzMwst { set { _SetI(6, value); } }
		public string x_KzMwst { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_BuchGrp { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_BuchGrp { set { _SetI(7, value); } }
		public string x_BuchGrp { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public double m_Betrag { get { return (double)_GetI(8); } set { _SetI(8, value); } }
		public object o_Betrag { set { _SetI(8, value); } }
		public double x_Betrag { get { return (double)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_Brutto { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_Brutto { set { _SetI(9, value); } }
		public double x_Brutto { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public double m_Fremd { get { return (double)_GetI(10); } set { _SetI(10, value); } }
		public object o_Fremd { set { _SetI(10, value); } }
		public double x_Fremd { get { return (double)_xGetI(10); } set { _xSetI(10, value); } }

		public double m_Lohn { get { return (double)_GetI(11); } set { _SetI(11, value); } }
		public object o_Lohn { set { _SetI(11, value); } }
		public double x_Lohn { get { return (double)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_Mat { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_Mat { set { _SetI(12, value); } }
		public double x_Mat { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public double m_MWSt { get { return (double)_GetI(13); } set { _SetI(13, value); } }
		public object o_MWSt { set { _SetI(13, value); } }
		public double x_MWSt { get { return (double)_xGetI(13); } set { _xSetI(13, value); } }

		public double m_Rabatt { get { return (double)_GetI(14); } set { _SetI(14, value); } }
		public object o_Rabatt { set { _SetI(14, value); } }
		public double x_Rabatt { get { return (double)_xGetI(14); } set { _xSetI(14, value); } }

		public double m_Sonst { get { return (double)_GetI(15); } set { _SetI(15, value); } }
		public object o_Sonst { set { _SetI(15, value); } }
		public double x_Sonst { get { return (double)_xGetI(15); } set { _xSetI(15, value); } }
		#endregion

		#region IBelPosMwstSplit Funktionen
		public IBelPosMwstSplit CreateNewInstance() { return new CBelPosMwstSplit(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelPosMwstSplit_Csv : SqlCsvResult
	{
		public CBelPosMwstSplit_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;RefKey;Bereich;KzMwst;BuchGrp;Betrag;Brutto;Fremd;Lohn;Mat;MWSt;Rabatt;Sonst"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_RefKey { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_RefKey { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_Bereich { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_Bereich { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_KzMwst { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_KzMwst { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_BuchGrp { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_BuchGrp { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public double m_Betrag { get { return craftsMgtTools.StringToDouble(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Betrag { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_Brutto { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Brutto { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public double m_Fremd { get { return craftsMgtTools.StringToDouble(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Fremd { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public double m_Lohn { get { return craftsMgtTools.StringToDouble(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Lohn { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_Mat { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Mat { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public double m_MWSt { get { return craftsMgtTools.StringToDouble(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MWSt { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public double m_Rabatt { get { return craftsMgtTools.StringToDouble(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Rabatt { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public double m_Sonst { get { return craftsMgtTools.StringToDouble(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Sonst { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

	}
}

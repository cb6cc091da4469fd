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
		public CBelegMwstKennzeichen BelegMwstKennzeichen()
		{
			IsaRecord rec = CreateRecord(MapAlias("BelegMwstKennzeichen"));
			return rec != null ? new CBelegMwstKennzeichen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000619600")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelegMwstKennzeichen : IsaRecord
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
		/// KzMwst(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1008)] string m_KzMwst { get; set; }
		[DispId(1009)] string x_KzMwst { get; set; }
		[DispId(2008)] object o_KzMwst { set; }
		/// <summary>
		/// BuchGrp(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1010)] string m_BuchGrp { get; set; }
		[DispId(1011)] string x_BuchGrp { get; set; }
		[DispId(2010)] object o_BuchGrp { set; }
		/// <summary>
		/// MWStKateg(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1012)] string m_MWStKateg { get; set; }
		[DispId(1013)] string x_MWStKateg { get; set; }
		[DispId(2012)] object o_MWStKateg { set; }
		/// <summary>
		/// AbYMD(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1014)] string m_AbYMD { get; set; }
		[DispId(1015)] string x_AbYMD { get; set; }
		[DispId(2014)] object o_AbYMD { set; }
		/// <summary>
		/// DrkNull(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_DrkNull { get; set; }
		[DispId(1017)] bool x_DrkNull { get; set; }
		[DispId(2016)] object o_DrkNull { set; }
		/// <summary>
		/// Satz(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1018)] double m_Satz { get; set; }
		[DispId(1019)] double x_Satz { get; set; }
		[DispId(2018)] object o_Satz { set; }

		[DispId(10001)] IBelegMwstKennzeichen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelegMwstKennzeichen : IBelegMwstKennzeichen
	{
		protected IsaRecord m_rec;
		public CBelegMwstKennzeichen(IsaRecord rec) { m_rec = rec; }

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

		#region IBelegMwstKennzeichen Datenfelder

		public string m_PrjNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PrjNr { set { _SetI(1, value); } }
		public string x_PrjNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelNr { set { _SetI(3, value); } }
		public string x_BelNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_KzMwst { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_KzMwst { set { _SetI(4, value); } }
		public string x_KzMwst { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_BuchGrp { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_BuchGrp { set { _SetI(5, value); } }
		public string x_BuchGrp { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_MWStKateg { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_MWStKateg { set { _SetI(6, value); } }
		public string x_MWStKateg { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_AbYMD { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_AbYMD { set { _SetI(7, value); } }
		public string x_AbYMD { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_DrkNull { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_DrkNull { set { _SetI(8, value); } }
		public bool x_DrkNull { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_Satz { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_Satz { set { _SetI(9, value); } }
		public double x_Satz { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }
		#endregion

		#region IBelegMwstKennzeichen Funktionen
		public IBelegMwstKennzeichen CreateNewInstance() { return new CBelegMwstKennzeichen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelegMwstKennzeichen_Csv : SqlCsvResult
	{
		public CBelegMwstKennzeichen_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;KzMwst;BuchGrp;MWStKateg;AbYMD;DrkNull;Satz"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_KzMwst { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_KzMwst { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_BuchGrp { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_BuchGrp { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_MWStKateg { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_MWStKateg { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_AbYMD { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_AbYMD { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_DrkNull { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkNull { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_Satz { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Satz { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

	}
}

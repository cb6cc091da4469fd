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
		public CMwstKennzeichen MwstKennzeichen()
		{
			IsaRecord rec = CreateRecord(MapAlias("MwstKennzeichen"));
			return rec != null ? new CMwstKennzeichen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000349100")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IMwstKennzeichen : IsaRecord
	{
		/// <summary>
		/// KzMwst(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1002)] string m_KzMwst { get; set; }
		[DispId(1003)] string x_KzMwst { get; set; }
		[DispId(2002)] object o_KzMwst { set; }
		/// <summary>
		/// BuchGrp(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1004)] string m_BuchGrp { get; set; }
		[DispId(1005)] string x_BuchGrp { get; set; }
		[DispId(2004)] object o_BuchGrp { set; }
		/// <summary>
		/// AbYMD(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1006)] string m_AbYMD { get; set; }
		[DispId(1007)] string x_AbYMD { get; set; }
		[DispId(2006)] object o_AbYMD { set; }
		/// <summary>
		/// MWStKateg(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1008)] string m_MWStKateg { get; set; }
		[DispId(1009)] string x_MWStKateg { get; set; }
		[DispId(2008)] object o_MWStKateg { set; }
		/// <summary>
		/// CodeXRng(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_CodeXRng { get; set; }
		[DispId(1011)] string x_CodeXRng { get; set; }
		[DispId(2010)] object o_CodeXRng { set; }
		/// <summary>
		/// DrkNull(L,1,0) SQL: bit
		/// </summary>
		[DispId(1012)] bool m_DrkNull { get; set; }
		[DispId(1013)] bool x_DrkNull { get; set; }
		[DispId(2012)] object o_DrkNull { set; }
		/// <summary>
		/// KtoAbzug(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1014)] string m_KtoAbzug { get; set; }
		[DispId(1015)] string x_KtoAbzug { get; set; }
		[DispId(2014)] object o_KtoAbzug { set; }
		/// <summary>
		/// KtoAnzah(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1016)] string m_KtoAnzah { get; set; }
		[DispId(1017)] string x_KtoAnzah { get; set; }
		[DispId(2016)] object o_KtoAnzah { set; }
		/// <summary>
		/// KtoAZUSt(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1018)] string m_KtoAZUSt { get; set; }
		[DispId(1019)] string x_KtoAZUSt { get; set; }
		[DispId(2018)] object o_KtoAZUSt { set; }
		/// <summary>
		/// KtoLohn(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1020)] string m_KtoLohn { get; set; }
		[DispId(1021)] string x_KtoLohn { get; set; }
		[DispId(2020)] object o_KtoLohn { set; }
		/// <summary>
		/// KtoMat(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1022)] string m_KtoMat { get; set; }
		[DispId(1023)] string x_KtoMat { get; set; }
		[DispId(2022)] object o_KtoMat { set; }
		/// <summary>
		/// KtoRab(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1024)] string m_KtoRab { get; set; }
		[DispId(1025)] string x_KtoRab { get; set; }
		[DispId(2024)] object o_KtoRab { set; }
		/// <summary>
		/// KtoSonst(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1026)] string m_KtoSonst { get; set; }
		[DispId(1027)] string x_KtoSonst { get; set; }
		[DispId(2026)] object o_KtoSonst { set; }
		/// <summary>
		/// KtoTeilr(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1028)] string m_KtoTeilr { get; set; }
		[DispId(1029)] string x_KtoTeilr { get; set; }
		[DispId(2028)] object o_KtoTeilr { set; }
		/// <summary>
		/// KtoTRUSt(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1030)] string m_KtoTRUSt { get; set; }
		[DispId(1031)] string x_KtoTRUSt { get; set; }
		[DispId(2030)] object o_KtoTRUSt { set; }
		/// <summary>
		/// KtoUSt(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1032)] string m_KtoUSt { get; set; }
		[DispId(1033)] string x_KtoUSt { get; set; }
		[DispId(2032)] object o_KtoUSt { set; }
		/// <summary>
		/// Satz(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1034)] double m_Satz { get; set; }
		[DispId(1035)] double x_Satz { get; set; }
		[DispId(2034)] object o_Satz { set; }
		/// <summary>
		/// SchlAZDat(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1036)] string m_SchlAZDat { get; set; }
		[DispId(1037)] string x_SchlAZDat { get; set; }
		[DispId(2036)] object o_SchlAZDat { set; }
		/// <summary>
		/// SchlDatev(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1038)] string m_SchlDatev { get; set; }
		[DispId(1039)] string x_SchlDatev { get; set; }
		[DispId(2038)] object o_SchlDatev { set; }
		/// <summary>
		/// SchlTRDat(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1040)] string m_SchlTRDat { get; set; }
		[DispId(1041)] string x_SchlTRDat { get; set; }
		[DispId(2040)] object o_SchlTRDat { set; }

		[DispId(10001)] IMwstKennzeichen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CMwstKennzeichen : IMwstKennzeichen
	{
		protected IsaRecord m_rec;
		public CMwstKennzeichen(IsaRecord rec) { m_rec = rec; }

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

		#region IMwstKennzeichen Datenfelder

		public string m_KzMwst { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_KzMwst { set { _SetI(1, value); } }
		public string x_KzMwst { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BuchGrp { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BuchGrp { set { _SetI(2, value); } }
		public string x_BuchGrp { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_AbYMD { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_AbYMD { set { _SetI(3, value); } }
		public string x_AbYMD { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_MWStKateg { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_MWStKateg { set { _SetI(4, value); } }
		public string x_MWStKateg { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_CodeXRng { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_CodeXRng { set { _SetI(5, value); } }
		public string x_CodeXRng { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public bool m_DrkNull { get { return (bool)_GetI(6); } set { _SetI(6, value); } }
		public object o_DrkNull { set { _SetI(6, value); } }
		public bool x_DrkNull { get { return (bool)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_KtoAbzug { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_KtoAbzug { set { _SetI(7, value); } }
		public string x_KtoAbzug { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_KtoAnzah { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_KtoAnzah { set { _SetI(8, value); } }
		public string x_KtoAnzah { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_KtoAZUSt { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_KtoAZUSt { set { _SetI(9, value); } }
		public string x_KtoAZUSt { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_KtoLohn { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_KtoLohn { set { _SetI(10, value); } }
		public string x_KtoLohn { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_KtoMat { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_KtoMat { set { _SetI(11, value); } }
		public string x_KtoMat { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_KtoRab { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_KtoRab { set { _SetI(12, value); } }
		public string x_KtoRab { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_KtoSonst { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_KtoSonst { set { _SetI(13, value); } }
		public string x_KtoSonst { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_KtoTeilr { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_KtoTeilr { set { _SetI(14, value); } }
		public string x_KtoTeilr { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_KtoTRUSt { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_KtoTRUSt { set { _SetI(15, value); } }
		public string x_KtoTRUSt { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_KtoUSt { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_KtoUSt { set { _SetI(16, value); } }
		public string x_KtoUSt { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public double m_Satz { get { return (double)_GetI(17); } set { _SetI(17, value); } }
		public object o_Satz { set { _SetI(17, value); } }
		public double x_Satz { get { return (double)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_SchlAZDat { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_SchlAZDat { set { _SetI(18, value); } }
		public string x_SchlAZDat { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_SchlDatev { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_SchlDatev { set { _SetI(19, value); } }
		public string x_SchlDatev { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_SchlTRDat { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_SchlTRDat { set { _SetI(20, value); } }
		public string x_SchlTRDat { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }
		#endregion

		#region IMwstKennzeichen Funktionen
		public IMwstKennzeichen CreateNewInstance() { return new CMwstKennzeichen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CMwstKennzeichen_Csv : SqlCsvResult
	{
		public CMwstKennzeichen_Csv() : base() { Attach("RecId;KzMwst;BuchGrp;AbYMD;MWStKateg;CodeXRng;DrkNull;KtoAbzug;KtoAnzah;KtoAZUSt;KtoLohn;KtoMat;KtoRab;KtoSonst;KtoTeilr;KtoTRUSt;KtoUSt;Satz;SchlAZDat;SchlDatev;SchlTRDat"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_KzMwst { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_KzMwst { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BuchGrp { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BuchGrp { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_AbYMD { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_AbYMD { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_MWStKateg { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_MWStKateg { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_CodeXRng { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_CodeXRng { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public bool m_DrkNull { get { return craftsMgtTools.StringToBool(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_DrkNull { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_KtoAbzug { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_KtoAbzug { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_KtoAnzah { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_KtoAnzah { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_KtoAZUSt { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_KtoAZUSt { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_KtoLohn { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_KtoLohn { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_KtoMat { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_KtoMat { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_KtoRab { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_KtoRab { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_KtoSonst { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_KtoSonst { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_KtoTeilr { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_KtoTeilr { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_KtoTRUSt { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_KtoTRUSt { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_KtoUSt { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_KtoUSt { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public double m_Satz { get { return craftsMgtTools.StringToDouble(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Satz { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_SchlAZDat { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_SchlAZDat { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_SchlDatev { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_SchlDatev { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_SchlTRDat { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_SchlTRDat { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

	}
}

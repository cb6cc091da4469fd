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
		public CBelegDocumentType BelegDocumentType()
		{
			IsaRecord rec = CreateRecord(MapAlias("BelegDocumentType"));
			return rec != null ? new CBelegDocumentType(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000449280")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelegDocumentType : IsaRecord
	{
		/// <summary>
		/// Code(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1002)] string m_Code { get; set; }
		[DispId(1003)] string x_Code { get; set; }
		[DispId(2002)] object o_Code { set; }
		/// <summary>
		/// AddDocs(L,1,0) SQL: bit
		/// </summary>
		[DispId(1004)] bool m_AddDocs { get; set; }
		[DispId(1005)] bool x_AddDocs { get; set; }
		[DispId(2004)] object o_AddDocs { set; }
		/// <summary>
		/// AddParts(L,1,0) SQL: bit
		/// </summary>
		[DispId(1006)] bool m_AddParts { get; set; }
		[DispId(1007)] bool x_AddParts { get; set; }
		[DispId(2006)] object o_AddParts { set; }
		/// <summary>
		/// AddPDF(L,1,0) SQL: bit
		/// </summary>
		[DispId(1008)] bool m_AddPDF { get; set; }
		[DispId(1009)] bool x_AddPDF { get; set; }
		[DispId(2008)] object o_AddPDF { set; }
		/// <summary>
		/// AddSummar(L,1,0) SQL: bit
		/// </summary>
		[DispId(1010)] bool m_AddSummar { get; set; }
		[DispId(1011)] bool x_AddSummar { get; set; }
		[DispId(2010)] object o_AddSummar { set; }
		/// <summary>
		/// AddX89B(L,1,0) SQL: bit
		/// </summary>
		[DispId(1012)] bool m_AddX89B { get; set; }
		[DispId(1013)] bool x_AddX89B { get; set; }
		[DispId(2012)] object o_AddX89B { set; }
		/// <summary>
		/// ApplTo(C,7,0) SQL: varchar(7)
		/// </summary>
		[DispId(1014)] string m_ApplTo { get; set; }
		[DispId(1015)] string x_ApplTo { get; set; }
		[DispId(2014)] object o_ApplTo { set; }
		/// <summary>
		/// Descr(C,19,0) SQL: varchar(19)
		/// </summary>
		[DispId(1016)] string m_Descr { get; set; }
		[DispId(1017)] string x_Descr { get; set; }
		[DispId(2016)] object o_Descr { set; }
		/// <summary>
		/// Disclaimer(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1018)] string m_Disclaimer { get; set; }
		[DispId(1019)] string x_Disclaimer { get; set; }
		[DispId(2018)] object o_Disclaimer { set; }
		/// <summary>
		/// DisclPDF(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1020)] string m_DisclPDF { get; set; }
		[DispId(1021)] string x_DisclPDF { get; set; }
		[DispId(2020)] object o_DisclPDF { set; }
		/// <summary>
		/// EmbDescr(C,25,0) SQL: varchar(25)
		/// </summary>
		[DispId(1022)] string m_EmbDescr { get; set; }
		[DispId(1023)] string x_EmbDescr { get; set; }
		[DispId(2022)] object o_EmbDescr { set; }
		/// <summary>
		/// EmbFile(C,12,0) SQL: varchar(12)
		/// </summary>
		[DispId(1024)] string m_EmbFile { get; set; }
		[DispId(1025)] string x_EmbFile { get; set; }
		[DispId(2024)] object o_EmbFile { set; }
		/// <summary>
		/// EmbMimeTyp(C,9,0) SQL: varchar(9)
		/// </summary>
		[DispId(1026)] string m_EmbMimeTyp { get; set; }
		[DispId(1027)] string x_EmbMimeTyp { get; set; }
		[DispId(2026)] object o_EmbMimeTyp { set; }
		/// <summary>
		/// EmbRelate(C,12,0) SQL: varchar(12)
		/// </summary>
		[DispId(1028)] string m_EmbRelate { get; set; }
		[DispId(1029)] string x_EmbRelate { get; set; }
		[DispId(2028)] object o_EmbRelate { set; }
		/// <summary>
		/// FileExt(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1030)] string m_FileExt { get; set; }
		[DispId(1031)] string x_FileExt { get; set; }
		[DispId(2030)] object o_FileExt { set; }
		/// <summary>
		/// Kind(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1032)] string m_Kind { get; set; }
		[DispId(1033)] string x_Kind { get; set; }
		[DispId(2032)] object o_Kind { set; }
		/// <summary>
		/// MetaFile(C,32,0) SQL: varchar(32)
		/// </summary>
		[DispId(1034)] string m_MetaFile { get; set; }
		[DispId(1035)] string x_MetaFile { get; set; }
		[DispId(2034)] object o_MetaFile { set; }
		/// <summary>
		/// MetaParams(C,93,0) SQL: varchar(93)
		/// </summary>
		[DispId(1036)] string m_MetaParams { get; set; }
		[DispId(1037)] string x_MetaParams { get; set; }
		[DispId(2036)] object o_MetaParams { set; }
		/// <summary>
		/// Stylesheet(C,32,0) SQL: varchar(32)
		/// </summary>
		[DispId(1038)] string m_Stylesheet { get; set; }
		[DispId(1039)] string x_Stylesheet { get; set; }
		[DispId(2038)] object o_Stylesheet { set; }

		[DispId(10001)] IBelegDocumentType CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelegDocumentType : IBelegDocumentType
	{
		protected IsaRecord m_rec;
		public CBelegDocumentType(IsaRecord rec) { m_rec = rec; }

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

		#region IBelegDocumentType Datenfelder

		public string m_Code { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Code { set { _SetI(1, value); } }
		public string x_Code { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public bool m_AddDocs { get { return (bool)_GetI(2); } set { _SetI(2, value); } }
		public object o_AddDocs { set { _SetI(2, value); } }
		public bool x_AddDocs { get { return (bool)_xGetI(2); } set { _xSetI(2, value); } }

		public bool m_AddParts { get { return (bool)_GetI(3); } set { _SetI(3, value); } }
		public object o_AddParts { set { _SetI(3, value); } }
		public bool x_AddParts { get { return (bool)_xGetI(3); } set { _xSetI(3, value); } }

		public bool m_AddPDF { get { return (bool)_GetI(4); } set { _SetI(4, value); } }
		public object o_AddPDF { set { _SetI(4, value); } }
		public bool x_AddPDF { get { return (bool)_xGetI(4); } set { _xSetI(4, value); } }

		public bool m_AddSummar { get { return (bool)_GetI(5); } set { _SetI(5, value); } }
		public object o_AddSummar { set { _SetI(5, value); } }
		public bool x_AddSummar { get { return (bool)_xGetI(5); } set { _xSetI(5, value); } }

		public bool m_AddX89B { get { return (bool)_GetI(6); } set { _SetI(6, value); } }
		public object o_AddX89B { set { _SetI(6, value); } }
		public bool x_AddX89B { get { return (bool)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_ApplTo { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_ApplTo { set { _SetI(7, value); } }
		public string x_ApplTo { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_Descr { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_Descr { set { _SetI(8, value); } }
		public string x_Descr { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Disclaimer { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Disclaimer { set { _SetI(9, value); } }
		public string x_Disclaimer { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_DisclPDF { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_DisclPDF { set { _SetI(10, value); } }
		public string x_DisclPDF { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_EmbDescr { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_EmbDescr { set { _SetI(11, value); } }
		public string x_EmbDescr { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_EmbFile { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_EmbFile { set { _SetI(12, value); } }
		public string x_EmbFile { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_EmbMimeTyp { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_EmbMimeTyp { set { _SetI(13, value); } }
		public string x_EmbMimeTyp { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_EmbRelate { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_EmbRelate { set { _SetI(14, value); } }
		public string x_EmbRelate { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_FileExt { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_FileExt { set { _SetI(15, value); } }
		public string x_FileExt { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_Kind { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_Kind { set { _SetI(16, value); } }
		public string x_Kind { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_MetaFile { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_MetaFile { set { _SetI(17, value); } }
		public string x_MetaFile { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_MetaParams { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_MetaParams { set { _SetI(18, value); } }
		public string x_MetaParams { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_Stylesheet { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_Stylesheet { set { _SetI(19, value); } }
		public string x_Stylesheet { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }
		#endregion

		#region IBelegDocumentType Funktionen
		public IBelegDocumentType CreateNewInstance() { return new CBelegDocumentType(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelegDocumentType_Csv : SqlCsvResult
	{
		public CBelegDocumentType_Csv() : base() { Attach("RecId;Code;AddDocs;AddParts;AddPDF;AddSummar;AddX89B;ApplTo;Descr;Disclaimer;DisclPDF;EmbDescr;EmbFile;EmbMimeTyp;EmbRelate;FileExt;Kind;MetaFile;MetaParams;Stylesheet"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Code { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Code { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public bool m_AddDocs { get { return craftsMgtTools.StringToBool(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_AddDocs { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public bool m_AddParts { get { return craftsMgtTools.StringToBool(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_AddParts { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public bool m_AddPDF { get { return craftsMgtTools.StringToBool(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_AddPDF { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public bool m_AddSummar { get { return craftsMgtTools.StringToBool(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_AddSummar { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public bool m_AddX89B { get { return craftsMgtTools.StringToBool(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_AddX89B { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_ApplTo { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_ApplTo { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_Descr { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_Descr { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Disclaimer { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Disclaimer { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_DisclPDF { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_DisclPDF { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_EmbDescr { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_EmbDescr { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_EmbFile { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_EmbFile { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_EmbMimeTyp { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_EmbMimeTyp { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_EmbRelate { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_EmbRelate { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_FileExt { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_FileExt { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_Kind { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_Kind { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_MetaFile { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_MetaFile { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_MetaParams { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_MetaParams { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_Stylesheet { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_Stylesheet { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

	}
}

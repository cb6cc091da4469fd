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
		public CKladdenKopf KladdenKopf()
		{
			IsaRecord rec = CreateRecord(MapAlias("KladdenKopf"));
			return rec != null ? new CKladdenKopf(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000180890")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IKladdenKopf : IsaRecord
	{
		/// <summary>
		/// Code(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1002)] string m_Code { get; set; }
		[DispId(1003)] string x_Code { get; set; }
		[DispId(2002)] object o_Code { set; }
		/// <summary>
		/// AbwMandant(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1004)] string m_AbwMandant { get; set; }
		[DispId(1005)] string x_AbwMandant { get; set; }
		[DispId(2004)] object o_AbwMandant { set; }
		/// <summary>
		/// CpyBelDat(L,1,0) SQL: bit
		/// </summary>
		[DispId(1006)] bool m_CpyBelDat { get; set; }
		[DispId(1007)] bool x_CpyBelDat { get; set; }
		[DispId(2006)] object o_CpyBelDat { set; }
		/// <summary>
		/// CpyBelNr(L,1,0) SQL: bit
		/// </summary>
		[DispId(1008)] bool m_CpyBelNr { get; set; }
		[DispId(1009)] bool x_CpyBelNr { get; set; }
		[DispId(2008)] object o_CpyBelNr { set; }
		/// <summary>
		/// CpyBuchDat(L,1,0) SQL: bit
		/// </summary>
		[DispId(1010)] bool m_CpyBuchDat { get; set; }
		[DispId(1011)] bool x_CpyBuchDat { get; set; }
		[DispId(2010)] object o_CpyBuchDat { set; }
		/// <summary>
		/// CpyExtBelN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1012)] bool m_CpyExtBelN { get; set; }
		[DispId(1013)] bool x_CpyExtBelN { get; set; }
		[DispId(2012)] object o_CpyExtBelN { set; }
		/// <summary>
		/// CpyGK_Kto(L,1,0) SQL: bit
		/// </summary>
		[DispId(1014)] bool m_CpyGK_Kto { get; set; }
		[DispId(1015)] bool x_CpyGK_Kto { get; set; }
		[DispId(2014)] object o_CpyGK_Kto { set; }
		/// <summary>
		/// CpyKst(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_CpyKst { get; set; }
		[DispId(1017)] bool x_CpyKst { get; set; }
		[DispId(2016)] object o_CpyKst { set; }
		/// <summary>
		/// CpyKto(L,1,0) SQL: bit
		/// </summary>
		[DispId(1018)] bool m_CpyKto { get; set; }
		[DispId(1019)] bool x_CpyKto { get; set; }
		[DispId(2018)] object o_CpyKto { set; }
		/// <summary>
		/// CpyKtr(L,1,0) SQL: bit
		/// </summary>
		[DispId(1020)] bool m_CpyKtr { get; set; }
		[DispId(1021)] bool x_CpyKtr { get; set; }
		[DispId(2020)] object o_CpyKtr { set; }
		/// <summary>
		/// CpyVorgang(L,1,0) SQL: bit
		/// </summary>
		[DispId(1022)] bool m_CpyVorgang { get; set; }
		[DispId(1023)] bool x_CpyVorgang { get; set; }
		[DispId(2022)] object o_CpyVorgang { set; }
		/// <summary>
		/// DupBelDat(L,1,0) SQL: bit
		/// </summary>
		[DispId(1024)] bool m_DupBelDat { get; set; }
		[DispId(1025)] bool x_DupBelDat { get; set; }
		[DispId(2024)] object o_DupBelDat { set; }
		/// <summary>
		/// DupBuchDat(L,1,0) SQL: bit
		/// </summary>
		[DispId(1026)] bool m_DupBuchDat { get; set; }
		[DispId(1027)] bool x_DupBuchDat { get; set; }
		[DispId(2026)] object o_DupBuchDat { set; }
		/// <summary>
		/// GK_Kto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1028)] string m_GK_Kto { get; set; }
		[DispId(1029)] string x_GK_Kto { get; set; }
		[DispId(2028)] object o_GK_Kto { set; }
		/// <summary>
		/// Kto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1030)] string m_Kto { get; set; }
		[DispId(1031)] string x_Kto { get; set; }
		[DispId(2030)] object o_Kto { set; }
		/// <summary>
		/// VkzExport(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1032)] double m_VkzExport { get; set; }
		[DispId(1033)] double x_VkzExport { get; set; }
		[DispId(2032)] object o_VkzExport { set; }

		[DispId(10001)] IKladdenKopf CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CKladdenKopf : IKladdenKopf
	{
		protected IsaRecord m_rec;
		public CKladdenKopf(IsaRecord rec) { m_rec = rec; }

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

		#region IKladdenKopf Datenfelder

		public string m_Code { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Code { set { _SetI(1, value); } }
		public string x_Code { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_AbwMandant { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_AbwMandant { set { _SetI(2, value); } }
		public string x_AbwMandant { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public bool m_CpyBelDat { get { return (bool)_GetI(3); } set { _SetI(3, value); } }
		public object o_CpyBelDat { set { _SetI(3, value); } }
		public bool x_CpyBelDat { get { return (bool)_xGetI(3); } set { _xSetI(3, value); } }

		public bool m_CpyBelNr { get { return (bool)_GetI(4); } set { _SetI(4, value); } }
		public object o_CpyBelNr { set { _SetI(4, value); } }
		public bool x_CpyBelNr { get { return (bool)_xGetI(4); } set { _xSetI(4, value); } }

		public bool m_CpyBuchDat { get { return (bool)_GetI(5); } set { _SetI(5, value); } }
		public object o_CpyBuchDat { set { _SetI(5, value); } }
		public bool x_CpyBuchDat { get { return (bool)_xGetI(5); } set { _xSetI(5, value); } }

		public bool m_CpyExtBelN { get { return (bool)_GetI(6); } set { _SetI(6, value); } }
		public object o_CpyExtBelN { set { _SetI(6, value); } }
		public bool x_CpyExtBelN { get { return (bool)_xGetI(6); } set { _xSetI(6, value); } }

		public bool m_CpyGK_Kto { get { return (bool)_GetI(7); } set { _SetI(7, value); } }
		public object o_CpyGK_Kto { set { _SetI(7, value); } }
		public bool x_CpyGK_Kto { get { return (bool)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_CpyKst { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_CpyKst { set { _SetI(8, value); } }
		public bool x_CpyKst { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public bool m_CpyKto { get { return (bool)_GetI(9); } set { _SetI(9, value); } }
		public object o_CpyKto { set { _SetI(9, value); } }
		public bool x_CpyKto { get { return (bool)_xGetI(9); } set { _xSetI(9, value); } }

		public bool m_CpyKtr { get { return (bool)_GetI(10); } set { _SetI(10, value); } }
		public object o_CpyKtr { set { _SetI(10, value); } }
		public bool x_CpyKtr { get { return (bool)_xGetI(10); } set { _xSetI(10, value); } }

		public bool m_CpyVorgang { get { return (bool)_GetI(11); } set { _SetI(11, value); } }
		public object o_CpyVorgang { set { _SetI(11, value); } }
		public bool x_CpyVorgang { get { return (bool)_xGetI(11); } set { _xSetI(11, value); } }

		public bool m_DupBelDat { get { return (bool)_GetI(12); } set { _SetI(12, value); } }
		public object o_DupBelDat { set { _SetI(12, value); } }
		public bool x_DupBelDat { get { return (bool)_xGetI(12); } set { _xSetI(12, value); } }

		public bool m_DupBuchDat { get { return (bool)_GetI(13); } set { _SetI(13, value); } }
		public object o_DupBuchDat { set { _SetI(13, value); } }
		public bool x_DupBuchDat { get { return (bool)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_GK_Kto { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_GK_Kto { set { _SetI(14, value); } }
		public string x_GK_Kto { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_Kto { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_Kto { set { _SetI(15, value); } }
		public string x_Kto { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_VkzExport { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_VkzExport { set { _SetI(16, value); } }
		public double x_VkzExport { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }
		#endregion

		#region IKladdenKopf Funktionen
		public IKladdenKopf CreateNewInstance() { return new CKladdenKopf(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CKladdenKopf_Csv : SqlCsvResult
	{
		public CKladdenKopf_Csv() : base() { Attach("RecId;Code;AbwMandant;CpyBelDat;CpyBelNr;CpyBuchDat;CpyExtBelN;CpyGK_Kto;CpyKst;CpyKto;CpyKtr;CpyVorgang;DupBelDat;DupBuchDat;GK_Kto;Kto;VkzExport"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Code { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Code { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_AbwMandant { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_AbwMandant { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public bool m_CpyBelDat { get { return craftsMgtTools.StringToBool(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyBelDat { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public bool m_CpyBelNr { get { return craftsMgtTools.StringToBool(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyBelNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public bool m_CpyBuchDat { get { return craftsMgtTools.StringToBool(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyBuchDat { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public bool m_CpyExtBelN { get { return craftsMgtTools.StringToBool(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyExtBelN { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public bool m_CpyGK_Kto { get { return craftsMgtTools.StringToBool(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyGK_Kto { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_CpyKst { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyKst { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public bool m_CpyKto { get { return craftsMgtTools.StringToBool(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyKto { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public bool m_CpyKtr { get { return craftsMgtTools.StringToBool(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyKtr { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public bool m_CpyVorgang { get { return craftsMgtTools.StringToBool(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.ObjectToString(value)); } }
		public string core_CpyVorgang { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public bool m_DupBelDat { get { return craftsMgtTools.StringToBool(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.ObjectToString(value)); } }
		public string core_DupBelDat { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public bool m_DupBuchDat { get { return craftsMgtTools.StringToBool(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.ObjectToString(value)); } }
		public string core_DupBuchDat { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_GK_Kto { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_GK_Kto { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_Kto { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_Kto { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_VkzExport { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkzExport { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

	}
}

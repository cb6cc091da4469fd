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
		public CBelSummenSpeicher BelSummenSpeicher()
		{
			IsaRecord rec = CreateRecord(MapAlias("BelSummenSpeicher"));
			return rec != null ? new CBelSummenSpeicher(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000443170")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelSummenSpeicher : IsaRecord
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
		/// SuSpNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1008)] string m_SuSpNr { get; set; }
		[DispId(1009)] string x_SuSpNr { get; set; }
		[DispId(2008)] object o_SuSpNr { set; }
		/// <summary>
		/// SuSpName(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1010)] string m_SuSpName { get; set; }
		[DispId(1011)] string x_SuSpName { get; set; }
		[DispId(2010)] object o_SuSpName { set; }
		/// <summary>
		/// Status(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1012)] int m_Status { get; set; }
		[DispId(1013)] int x_Status { get; set; }
		[DispId(2012)] object o_Status { set; }
		/// <summary>
		/// bEkNetto(L,1,0) SQL: bit
		/// </summary>
		[DispId(1014)] bool m_bEkNetto { get; set; }
		[DispId(1015)] bool x_bEkNetto { get; set; }
		[DispId(2014)] object o_bEkNetto { set; }
		/// <summary>
		/// bEkNe(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_bEkNe { get; set; }
		[DispId(1017)] bool x_bEkNe { get; set; }
		[DispId(2016)] object o_bEkNe { set; }
		/// <summary>
		/// bVkMat(L,1,0) SQL: bit
		/// </summary>
		[DispId(1018)] bool m_bVkMat { get; set; }
		[DispId(1019)] bool x_bVkMat { get; set; }
		[DispId(2018)] object o_bVkMat { set; }
		/// <summary>
		/// bMinuten(L,1,0) SQL: bit
		/// </summary>
		[DispId(1020)] bool m_bMinuten { get; set; }
		[DispId(1021)] bool x_bMinuten { get; set; }
		[DispId(2020)] object o_bMinuten { set; }
		/// <summary>
		/// bEkLohn(L,1,0) SQL: bit
		/// </summary>
		[DispId(1022)] bool m_bEkLohn { get; set; }
		[DispId(1023)] bool x_bEkLohn { get; set; }
		[DispId(2022)] object o_bEkLohn { set; }
		/// <summary>
		/// bVkLohn(L,1,0) SQL: bit
		/// </summary>
		[DispId(1024)] bool m_bVkLohn { get; set; }
		[DispId(1025)] bool x_bVkLohn { get; set; }
		[DispId(2024)] object o_bVkLohn { set; }
		/// <summary>
		/// bBedarf(L,1,0) SQL: bit
		/// </summary>
		[DispId(1026)] bool m_bBedarf { get; set; }
		[DispId(1027)] bool x_bBedarf { get; set; }
		[DispId(2026)] object o_bBedarf { set; }
		/// <summary>
		/// bCuGewicht(L,1,0) SQL: bit
		/// </summary>
		[DispId(1028)] bool m_bCuGewicht { get; set; }
		[DispId(1029)] bool x_bCuGewicht { get; set; }
		[DispId(2028)] object o_bCuGewicht { set; }

		[DispId(10001)] IBelSummenSpeicher CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelSummenSpeicher : IBelSummenSpeicher
	{
		protected IsaRecord m_rec;
		public CBelSummenSpeicher(IsaRecord rec) { m_rec = rec; }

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

		#region IBelSummenSpeicher Datenfelder

		public string m_PrjNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PrjNr { set { _SetI(1, value); } }
		public string x_PrjNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelNr { set { _SetI(3, value); } }
		public string x_BelNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_SuSpNr { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_SuSpNr { set { _SetI(4, value); } }
		public string x_SuSpNr { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_SuSpName { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_SuSpName { set { _SetI(5, value); } }
		public string x_SuSpName { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public int m_Status { get { return (int)_GetI(6); } set { _SetI(6, value); } }
		public object o_Status { set { _SetI(6, value); } }
		public int x_Status { get { return (int)_xGetI(6); } set { _xSetI(6, value); } }

		public bool m_bEkNetto { get { return (bool)_GetI(7); } set { _SetI(7, value); } }
		public object o_bEkNetto { set { _SetI(7, value); } }
		public bool x_bEkNetto { get { return (bool)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_bEkNe { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_bEkNe { set { _SetI(8, value); } }
		public bool x_bEkNe { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public bool m_bVkMat { get { return (bool)_GetI(9); } set { _SetI(9, value); } }
		public object o_bVkMat { set { _SetI(9, value); } }
		public bool x_bVkMat { get { return (bool)_xGetI(9); } set { _xSetI(9, value); } }

		public bool m_bMinuten { get { return (bool)_GetI(10); } set { _SetI(10, value); } }
		public object o_bMinuten { set { _SetI(10, value); } }
		public bool x_bMinuten { get { return (bool)_xGetI(10); } set { _xSetI(10, value); } }

		public bool m_bEkLohn { get { return (bool)_GetI(11); } set { _SetI(11, value); } }
		public object o_bEkLohn { set { _SetI(11, value); } }
		public bool x_bEkLohn { get { return (bool)_xGetI(11); } set { _xSetI(11, value); } }

		public bool m_bVkLohn { get { return (bool)_GetI(12); } set { _SetI(12, value); } }
		public object o_bVkLohn { set { _SetI(12, value); } }
		public bool x_bVkLohn { get { return (bool)_xGetI(12); } set { _xSetI(12, value); } }

		public bool m_bBedarf { get { return (bool)_GetI(13); } set { _SetI(13, value); } }
		public object o_bBedarf { set { _SetI(13, value); } }
		public bool x_bBedarf { get { return (bool)_xGetI(13); } set { _xSetI(13, value); } }

		public bool m_bCuGewicht { get { return (bool)_GetI(14); } set { _SetI(14, value); } }
		public object o_bCuGewicht { set { _SetI(14, value); } }
		public bool x_bCuGewicht { get { return (bool)_xGetI(14); } set { _xSetI(14, value); } }
		#endregion

		#region IBelSummenSpeicher Funktionen
		public IBelSummenSpeicher CreateNewInstance() { return new CBelSummenSpeicher(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelSummenSpeicher_Csv : SqlCsvResult
	{
		public CBelSummenSpeicher_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;SuSpNr;SuSpName;Status;bEkNetto;bEkNe;bVkMat;bMinuten;bEkLohn;bVkLohn;bBedarf;bCuGewicht"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_SuSpNr { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_SuSpNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_SuSpName { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_SuSpName { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public int m_Status { get { return craftsMgtTools.StringToInt(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_Status { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public bool m_bEkNetto { get { return craftsMgtTools.StringToBool(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_bEkNetto { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_bEkNe { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_bEkNe { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public bool m_bVkMat { get { return craftsMgtTools.StringToBool(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_bVkMat { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public bool m_bMinuten { get { return craftsMgtTools.StringToBool(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_bMinuten { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public bool m_bEkLohn { get { return craftsMgtTools.StringToBool(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.ObjectToString(value)); } }
		public string core_bEkLohn { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public bool m_bVkLohn { get { return craftsMgtTools.StringToBool(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.ObjectToString(value)); } }
		public string core_bVkLohn { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public bool m_bBedarf { get { return craftsMgtTools.StringToBool(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.ObjectToString(value)); } }
		public string core_bBedarf { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public bool m_bCuGewicht { get { return craftsMgtTools.StringToBool(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.ObjectToString(value)); } }
		public string core_bCuGewicht { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

	}
}

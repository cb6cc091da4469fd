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
		public CKGrpSummenDetails KGrpSummenDetails()
		{
			IsaRecord rec = CreateRecord(MapAlias("KGrpSummenDetails"));
			return rec != null ? new CKGrpSummenDetails(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000443080")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IKGrpSummenDetails : IsaRecord
	{
		/// <summary>
		/// NrSumme(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1002)] int m_NrSumme { get; set; }
		[DispId(1003)] int x_NrSumme { get; set; }
		[DispId(2002)] object o_NrSumme { set; }
		/// <summary>
		/// NrKGrp(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1004)] int m_NrKGrp { get; set; }
		[DispId(1005)] int x_NrKGrp { get; set; }
		[DispId(2004)] object o_NrKGrp { set; }
		/// <summary>
		/// bEkFremd(L,1,0) SQL: bit
		/// </summary>
		[DispId(1006)] bool m_bEkFremd { get; set; }
		[DispId(1007)] bool x_bEkFremd { get; set; }
		[DispId(2006)] object o_bEkFremd { set; }
		/// <summary>
		/// bEkLohn(L,1,0) SQL: bit
		/// </summary>
		[DispId(1008)] bool m_bEkLohn { get; set; }
		[DispId(1009)] bool x_bEkLohn { get; set; }
		[DispId(2008)] object o_bEkLohn { set; }
		/// <summary>
		/// bEkMat(L,1,0) SQL: bit
		/// </summary>
		[DispId(1010)] bool m_bEkMat { get; set; }
		[DispId(1011)] bool x_bEkMat { get; set; }
		[DispId(2010)] object o_bEkMat { set; }
		/// <summary>
		/// bVkFremd(L,1,0) SQL: bit
		/// </summary>
		[DispId(1012)] bool m_bVkFremd { get; set; }
		[DispId(1013)] bool x_bVkFremd { get; set; }
		[DispId(2012)] object o_bVkFremd { set; }
		/// <summary>
		/// bVkLohn(L,1,0) SQL: bit
		/// </summary>
		[DispId(1014)] bool m_bVkLohn { get; set; }
		[DispId(1015)] bool x_bVkLohn { get; set; }
		[DispId(2014)] object o_bVkLohn { set; }
		/// <summary>
		/// bVkMat(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_bVkMat { get; set; }
		[DispId(1017)] bool x_bVkMat { get; set; }
		[DispId(2016)] object o_bVkMat { set; }
		/// <summary>
		/// bZeit(L,1,0) SQL: bit
		/// </summary>
		[DispId(1018)] bool m_bZeit { get; set; }
		[DispId(1019)] bool x_bZeit { get; set; }
		[DispId(2018)] object o_bZeit { set; }

		[DispId(10001)] IKGrpSummenDetails CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CKGrpSummenDetails : IKGrpSummenDetails
	{
		protected IsaRecord m_rec;
		public CKGrpSummenDetails(IsaRecord rec) { m_rec = rec; }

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

		#region IKGrpSummenDetails Datenfelder

		public int m_NrSumme { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_NrSumme { set { _SetI(1, value); } }
		public int x_NrSumme { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_NrKGrp { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_NrKGrp { set { _SetI(2, value); } }
		public int x_NrKGrp { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public bool m_bEkFremd { get { return (bool)_GetI(3); } set { _SetI(3, value); } }
		public object o_bEkFremd { set { _SetI(3, value); } }
		public bool x_bEkFremd { get { return (bool)_xGetI(3); } set { _xSetI(3, value); } }

		public bool m_bEkLohn { get { return (bool)_GetI(4); } set { _SetI(4, value); } }
		public object o_bEkLohn { set { _SetI(4, value); } }
		public bool x_bEkLohn { get { return (bool)_xGetI(4); } set { _xSetI(4, value); } }

		public bool m_bEkMat { get { return (bool)_GetI(5); } set { _SetI(5, value); } }
		public object o_bEkMat { set { _SetI(5, value); } }
		public bool x_bEkMat { get { return (bool)_xGetI(5); } set { _xSetI(5, value); } }

		public bool m_bVkFremd { get { return (bool)_GetI(6); } set { _SetI(6, value); } }
		public object o_bVkFremd { set { _SetI(6, value); } }
		public bool x_bVkFremd { get { return (bool)_xGetI(6); } set { _xSetI(6, value); } }

		public bool m_bVkLohn { get { return (bool)_GetI(7); } set { _SetI(7, value); } }
		public object o_bVkLohn { set { _SetI(7, value); } }
		public bool x_bVkLohn { get { return (bool)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_bVkMat { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_bVkMat { set { _SetI(8, value); } }
		public bool x_bVkMat { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public bool m_bZeit { get { return (bool)_GetI(9); } set { _SetI(9, value); } }
		public object o_bZeit { set { _SetI(9, value); } }
		public bool x_bZeit { get { return (bool)_xGetI(9); } set { _xSetI(9, value); } }
		#endregion

		#region IKGrpSummenDetails Funktionen
		public IKGrpSummenDetails CreateNewInstance() { return new CKGrpSummenDetails(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CKGrpSummenDetails_Csv : SqlCsvResult
	{
		public CKGrpSummenDetails_Csv() : base() { Attach("RecId;NrSumme;NrKGrp;bEkFremd;bEkLohn;bEkMat;bVkFremd;bVkLohn;bVkMat;bZeit"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_NrSumme { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_NrSumme { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_NrKGrp { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_NrKGrp { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public bool m_bEkFremd { get { return craftsMgtTools.StringToBool(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_bEkFremd { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public bool m_bEkLohn { get { return craftsMgtTools.StringToBool(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_bEkLohn { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public bool m_bEkMat { get { return craftsMgtTools.StringToBool(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_bEkMat { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public bool m_bVkFremd { get { return craftsMgtTools.StringToBool(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_bVkFremd { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public bool m_bVkLohn { get { return craftsMgtTools.StringToBool(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_bVkLohn { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_bVkMat { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_bVkMat { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public bool m_bZeit { get { return craftsMgtTools.StringToBool(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_bZeit { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

	}
}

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
		public CSearchHint SearchHint()
		{
			IsaRecord rec = CreateRecord(MapAlias("SearchHint"));
			return rec != null ? new CSearchHint(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000151070")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ISearchHint : IsaRecord
	{
		/// <summary>
		/// Token(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1002)] string m_Token { get; set; }
		[DispId(1003)] string x_Token { get; set; }
		[DispId(2002)] object o_Token { set; }
		/// <summary>
		/// Exclude(L,1,0) SQL: bit
		/// </summary>
		[DispId(1004)] bool m_Exclude { get; set; }
		[DispId(1005)] bool x_Exclude { get; set; }
		[DispId(2004)] object o_Exclude { set; }
		/// <summary>
		/// UsageCount(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1006)] int m_UsageCount { get; set; }
		[DispId(1007)] int x_UsageCount { get; set; }
		[DispId(2006)] object o_UsageCount { set; }
		/// <summary>
		/// Weight(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1008)] int m_Weight { get; set; }
		[DispId(1009)] int x_Weight { get; set; }
		[DispId(2008)] object o_Weight { set; }

		[DispId(10001)] ISearchHint CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CSearchHint : ISearchHint
	{
		protected IsaRecord m_rec;
		public CSearchHint(IsaRecord rec) { m_rec = rec; }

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

		#region ISearchHint Datenfelder

		public string m_Token { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Token { set { _SetI(1, value); } }
		public string x_Token { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public bool m_Exclude { get { return (bool)_GetI(2); } set { _SetI(2, value); } }
		public object o_Exclude { set { _SetI(2, value); } }
		public bool x_Exclude { get { return (bool)_xGetI(2); } set { _xSetI(2, value); } }

		public int m_UsageCount { get { return (int)_GetI(3); } set { _SetI(3, value); } }
		public object o_UsageCount { set { _SetI(3, value); } }
		public int x_UsageCount { get { return (int)_xGetI(3); } set { _xSetI(3, value); } }

		public int m_Weight { get { return (int)_GetI(4); } set { _SetI(4, value); } }
		public object o_Weight { set { _SetI(4, value); } }
		public int x_Weight { get { return (int)_xGetI(4); } set { _xSetI(4, value); } }
		#endregion

		#region ISearchHint Funktionen
		public ISearchHint CreateNewInstance() { return new CSearchHint(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CSearchHint_Csv : SqlCsvResult
	{
		public CSearchHint_Csv() : base() { Attach("RecId;Token;Exclude;UsageCount;Weight"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Token { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Token { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public bool m_Exclude { get { return craftsMgtTools.StringToBool(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_Exclude { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public int m_UsageCount { get { return craftsMgtTools.StringToInt(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_UsageCount { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public int m_Weight { get { return craftsMgtTools.StringToInt(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_Weight { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

	}
}

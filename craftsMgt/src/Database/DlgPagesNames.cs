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
		public CDlgPagesNames DlgPagesNames()
		{
			IsaRecord rec = CreateRecord(MapAlias("DlgPagesNames"));
			return rec != null ? new CDlgPagesNames(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000252870")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IDlgPagesNames : IsaRecord
	{
		/// <summary>
		/// DlgNr(N,6,0) SQL: numeric(6,0)
		/// </summary>
		[DispId(1002)] int m_DlgNr { get; set; }
		[DispId(1003)] int x_DlgNr { get; set; }
		[DispId(2002)] object o_DlgNr { set; }
		/// <summary>
		/// SubType(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1004)] int m_SubType { get; set; }
		[DispId(1005)] int x_SubType { get; set; }
		[DispId(2004)] object o_SubType { set; }
		/// <summary>
		/// View(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1006)] int m_View { get; set; }
		[DispId(1007)] int x_View { get; set; }
		[DispId(2006)] object o_View { set; }
		/// <summary>
		/// Hidden(L,1,0) SQL: bit
		/// </summary>
		[DispId(1008)] bool m_Hidden { get; set; }
		[DispId(1009)] bool x_Hidden { get; set; }
		[DispId(2008)] object o_Hidden { set; }
		/// <summary>
		/// PageName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_PageName { get; set; }
		[DispId(1011)] string x_PageName { get; set; }
		[DispId(2010)] object o_PageName { set; }
		/// <summary>
		/// PageTitle(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1012)] string m_PageTitle { get; set; }
		[DispId(1013)] string x_PageTitle { get; set; }
		[DispId(2012)] object o_PageTitle { set; }
		/// <summary>
		/// TestRights(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1014)] string m_TestRights { get; set; }
		[DispId(1015)] string x_TestRights { get; set; }
		[DispId(2014)] object o_TestRights { set; }
		/// <summary>
		/// TestTables(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1016)] string m_TestTables { get; set; }
		[DispId(1017)] string x_TestTables { get; set; }
		[DispId(2016)] object o_TestTables { set; }

		[DispId(10001)] IDlgPagesNames CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CDlgPagesNames : IDlgPagesNames
	{
		protected IsaRecord m_rec;
		public CDlgPagesNames(IsaRecord rec) { m_rec = rec; }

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

		#region IDlgPagesNames Datenfelder

		public int m_DlgNr { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_DlgNr { set { _SetI(1, value); } }
		public int x_DlgNr { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_SubType { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_SubType { set { _SetI(2, value); } }
		public int x_SubType { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public int m_View { get { return (int)_GetI(3); } set { _SetI(3, value); } }
		public object o_View { set { _SetI(3, value); } }
		public int x_View { get { return (int)_xGetI(3); } set { _xSetI(3, value); } }

		public bool m_Hidden { get { return (bool)_GetI(4); } set { _SetI(4, value); } }
		public object o_Hidden { set { _SetI(4, value); } }
		public bool x_Hidden { get { return (bool)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_PageName { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_PageName { set { _SetI(5, value); } }
		public string x_PageName { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_PageTitle { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_PageTitle { set { _SetI(6, value); } }
		public string x_PageTitle { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_TestRights { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_TestRights { set { _SetI(7, value); } }
		public string x_TestRights { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_TestTables { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_TestTables { set { _SetI(8, value); } }
		public string x_TestTables { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }
		#endregion

		#region IDlgPagesNames Funktionen
		public IDlgPagesNames CreateNewInstance() { return new CDlgPagesNames(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CDlgPagesNames_Csv : SqlCsvResult
	{
		public CDlgPagesNames_Csv() : base() { Attach("RecId;DlgNr;SubType;View;Hidden;PageName;PageTitle;TestRights;TestTables"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_DlgNr { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_DlgNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_SubType { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_SubType { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public int m_View { get { return craftsMgtTools.StringToInt(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_View { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public bool m_Hidden { get { return craftsMgtTools.StringToBool(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_Hidden { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_PageName { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_PageName { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_PageTitle { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_PageTitle { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_TestRights { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_TestRights { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_TestTables { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_TestTables { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

	}
}

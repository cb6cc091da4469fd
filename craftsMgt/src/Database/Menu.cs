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
		public CMenu Menu()
		{
			IsaRecord rec = CreateRecord(MapAlias("Menu"));
			return rec != null ? new CMenu(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000025950")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IMenu : IsaRecord
	{
		/// <summary>
		/// MenuId(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1002)] int m_MenuId { get; set; }
		[DispId(1003)] int x_MenuId { get; set; }
		[DispId(2002)] object o_MenuId { set; }
		/// <summary>
		/// EntryNo(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1004)] int m_EntryNo { get; set; }
		[DispId(1005)] int x_EntryNo { get; set; }
		[DispId(2004)] object o_EntryNo { set; }
		/// <summary>
		/// MenuType(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1006)] int m_MenuType { get; set; }
		[DispId(1007)] int x_MenuType { get; set; }
		[DispId(2006)] object o_MenuType { set; }
		/// <summary>
		/// Access(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1008)] string m_Access { get; set; }
		[DispId(1009)] string x_Access { get; set; }
		[DispId(2008)] object o_Access { set; }
		/// <summary>
		/// ClientType(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_ClientType { get; set; }
		[DispId(1011)] string x_ClientType { get; set; }
		[DispId(2010)] object o_ClientType { set; }
		/// <summary>
		/// CommandId(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1012)] int m_CommandId { get; set; }
		[DispId(1013)] int x_CommandId { get; set; }
		[DispId(2012)] object o_CommandId { set; }
		/// <summary>
		/// Descr(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1014)] string m_Descr { get; set; }
		[DispId(1015)] string x_Descr { get; set; }
		[DispId(2014)] object o_Descr { set; }
		/// <summary>
		/// EventName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1016)] string m_EventName { get; set; }
		[DispId(1017)] string x_EventName { get; set; }
		[DispId(2016)] object o_EventName { set; }
		/// <summary>
		/// IconName(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1018)] string m_IconName { get; set; }
		[DispId(1019)] string x_IconName { get; set; }
		[DispId(2018)] object o_IconName { set; }
		/// <summary>
		/// ToolbarId(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1020)] int m_ToolbarId { get; set; }
		[DispId(1021)] int x_ToolbarId { get; set; }
		[DispId(2020)] object o_ToolbarId { set; }

		[DispId(10001)] IMenu CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CMenu : IMenu
	{
		protected IsaRecord m_rec;
		public CMenu(IsaRecord rec) { m_rec = rec; }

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

		#region IMenu Datenfelder

		public int m_MenuId { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_MenuId { set { _SetI(1, value); } }
		public int x_MenuId { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_EntryNo { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_EntryNo { set { _SetI(2, value); } }
		public int x_EntryNo { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public int m_MenuType { get { return (int)_GetI(3); } set { _SetI(3, value); } }
		public object o_MenuType { set { _SetI(3, value); } }
		public int x_MenuType { get { return (int)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Access { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Access { set { _SetI(4, value); } }
		public string x_Access { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_ClientType { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_ClientType { set { _SetI(5, value); } }
		public string x_ClientType { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public int m_CommandId { get { return (int)_GetI(6); } set { _SetI(6, value); } }
		public object o_CommandId { set { _SetI(6, value); } }
		public int x_CommandId { get { return (int)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Descr { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Descr { set { _SetI(7, value); } }
		public string x_Descr { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_EventName { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_EventName { set { _SetI(8, value); } }
		public string x_EventName { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_IconName { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_IconName { set { _SetI(9, value); } }
		public string x_IconName { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public int m_ToolbarId { get { return (int)_GetI(10); } set { _SetI(10, value); } }
		public object o_ToolbarId { set { _SetI(10, value); } }
		public int x_ToolbarId { get { return (int)_xGetI(10); } set { _xSetI(10, value); } }
		#endregion

		#region IMenu Funktionen
		public IMenu CreateNewInstance() { return new CMenu(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CMenu_Csv : SqlCsvResult
	{
		public CMenu_Csv() : base() { Attach("RecId;MenuId;EntryNo;MenuType;Access;ClientType;CommandId;Descr;EventName;IconName;ToolbarId"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_MenuId { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_MenuId { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_EntryNo { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_EntryNo { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public int m_MenuType { get { return craftsMgtTools.StringToInt(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_MenuType { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Access { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Access { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_ClientType { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_ClientType { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public int m_CommandId { get { return craftsMgtTools.StringToInt(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_CommandId { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Descr { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Descr { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_EventName { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_EventName { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_IconName { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_IconName { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public int m_ToolbarId { get { return craftsMgtTools.StringToInt(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_ToolbarId { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

	}
}

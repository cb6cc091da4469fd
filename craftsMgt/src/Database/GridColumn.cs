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
		public CGridColumn GridColumn()
		{
			IsaRecord rec = CreateRecord(MapAlias("GridColumn"));
			return rec != null ? new CGridColumn(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000155140")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IGridColumn : IsaRecord
	{
		/// <summary>
		/// FormName(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1002)] string m_FormName { get; set; }
		[DispId(1003)] string x_FormName { get; set; }
		[DispId(2002)] object o_FormName { set; }
		/// <summary>
		/// GridName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1004)] string m_GridName { get; set; }
		[DispId(1005)] string x_GridName { get; set; }
		[DispId(2004)] object o_GridName { set; }
		/// <summary>
		/// Scope(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1006)] string m_Scope { get; set; }
		[DispId(1007)] string x_Scope { get; set; }
		[DispId(2006)] object o_Scope { set; }
		/// <summary>
		/// ScopeName(C,50,0) SQL: varchar(50)
		/// </summary>
		[DispId(1008)] string m_ScopeName { get; set; }
		[DispId(1009)] string x_ScopeName { get; set; }
		[DispId(2008)] object o_ScopeName { set; }
		/// <summary>
		/// Position(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1010)] int m_Position { get; set; }
		[DispId(1011)] int x_Position { get; set; }
		[DispId(2010)] object o_Position { set; }
		/// <summary>
		/// ColumnId(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1012)] int m_ColumnId { get; set; }
		[DispId(1013)] int x_ColumnId { get; set; }
		[DispId(2012)] object o_ColumnId { set; }
		/// <summary>
		/// Reserve1(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1014)] string m_Reserve1 { get; set; }
		[DispId(1015)] string x_Reserve1 { get; set; }
		[DispId(2014)] object o_Reserve1 { set; }
		/// <summary>
		/// Activated(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_Activated { get; set; }
		[DispId(1017)] bool x_Activated { get; set; }
		[DispId(2016)] object o_Activated { set; }
		/// <summary>
		/// Width(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1018)] int m_Width { get; set; }
		[DispId(1019)] int x_Width { get; set; }
		[DispId(2018)] object o_Width { set; }
		/// <summary>
		/// TextLimit(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1020)] int m_TextLimit { get; set; }
		[DispId(1021)] int x_TextLimit { get; set; }
		[DispId(2020)] object o_TextLimit { set; }
		/// <summary>
		/// Decimals(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1022)] int m_Decimals { get; set; }
		[DispId(1023)] int x_Decimals { get; set; }
		[DispId(2022)] object o_Decimals { set; }
		/// <summary>
		/// Label(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1024)] string m_Label { get; set; }
		[DispId(1025)] string x_Label { get; set; }
		[DispId(2024)] object o_Label { set; }
		/// <summary>
		/// Comment(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1026)] string m_Comment { get; set; }
		[DispId(1027)] string x_Comment { get; set; }
		[DispId(2026)] object o_Comment { set; }
		/// <summary>
		/// Internal(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1028)] string m_Internal { get; set; }
		[DispId(1029)] string x_Internal { get; set; }
		[DispId(2028)] object o_Internal { set; }
		/// <summary>
		/// ColumnType(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1030)] int m_ColumnType { get; set; }
		[DispId(1031)] int x_ColumnType { get; set; }
		[DispId(2030)] object o_ColumnType { set; }
		/// <summary>
		/// Enabled(L,1,0) SQL: bit
		/// </summary>
		[DispId(1032)] bool m_Enabled { get; set; }
		[DispId(1033)] bool x_Enabled { get; set; }
		[DispId(2032)] object o_Enabled { set; }
		/// <summary>
		/// Combo(L,1,0) SQL: bit
		/// </summary>
		[DispId(1034)] bool m_Combo { get; set; }
		[DispId(1035)] bool x_Combo { get; set; }
		[DispId(2034)] object o_Combo { set; }
		/// <summary>
		/// Save(L,1,0) SQL: bit
		/// </summary>
		[DispId(1036)] bool m_Save { get; set; }
		[DispId(1037)] bool x_Save { get; set; }
		[DispId(2036)] object o_Save { set; }
		/// <summary>
		/// Properties(L,1,0) SQL: bit
		/// </summary>
		[DispId(1038)] bool m_Properties { get; set; }
		[DispId(1039)] bool x_Properties { get; set; }
		[DispId(2038)] object o_Properties { set; }
		/// <summary>
		/// Print(L,1,0) SQL: bit
		/// </summary>
		[DispId(1040)] bool m_Print { get; set; }
		[DispId(1041)] bool x_Print { get; set; }
		[DispId(2040)] object o_Print { set; }
		/// <summary>
		/// Marked(L,1,0) SQL: bit
		/// </summary>
		[DispId(1042)] bool m_Marked { get; set; }
		[DispId(1043)] bool x_Marked { get; set; }
		[DispId(2042)] object o_Marked { set; }
		/// <summary>
		/// Face3D(L,1,0) SQL: bit
		/// </summary>
		[DispId(1044)] bool m_Face3D { get; set; }
		[DispId(1045)] bool x_Face3D { get; set; }
		[DispId(2044)] object o_Face3D { set; }
		/// <summary>
		/// Duplicate(L,1,0) SQL: bit
		/// </summary>
		[DispId(1046)] bool m_Duplicate { get; set; }
		[DispId(1047)] bool x_Duplicate { get; set; }
		[DispId(2046)] object o_Duplicate { set; }
		/// <summary>
		/// Search(L,1,0) SQL: bit
		/// </summary>
		[DispId(1048)] bool m_Search { get; set; }
		[DispId(1049)] bool x_Search { get; set; }
		[DispId(2048)] object o_Search { set; }
		/// <summary>
		/// Remove(L,1,0) SQL: bit
		/// </summary>
		[DispId(1050)] bool m_Remove { get; set; }
		[DispId(1051)] bool x_Remove { get; set; }
		[DispId(2050)] object o_Remove { set; }
		/// <summary>
		/// Append(L,1,0) SQL: bit
		/// </summary>
		[DispId(1052)] bool m_Append { get; set; }
		[DispId(1053)] bool x_Append { get; set; }
		[DispId(2052)] object o_Append { set; }

		[DispId(10001)] IGridColumn CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CGridColumn : IGridColumn
	{
		protected IsaRecord m_rec;
		public CGridColumn(IsaRecord rec) { m_rec = rec; }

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

		#region IGridColumn Datenfelder

		public string m_FormName { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_FormName { set { _SetI(1, value); } }
		public string x_FormName { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_GridName { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_GridName { set { _SetI(2, value); } }
		public string x_GridName { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Scope { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Scope { set { _SetI(3, value); } }
		public string x_Scope { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_ScopeName { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_ScopeName { set { _SetI(4, value); } }
		public string x_ScopeName { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public int m_Position { get { return (int)_GetI(5); } set { _SetI(5, value); } }
		public object o_Position { set { _SetI(5, value); } }
		public int x_Position { get { return (int)_xGetI(5); } set { _xSetI(5, value); } }

		public int m_ColumnId { get { return (int)_GetI(6); } set { _SetI(6, value); } }
		public object o_ColumnId { set { _SetI(6, value); } }
		public int x_ColumnId { get { return (int)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Reserve1 { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Reserve1 { set { _SetI(7, value); } }
		public string x_Reserve1 { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_Activated { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_Activated { set { _SetI(8, value); } }
		public bool x_Activated { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public int m_Width { get { return (int)_GetI(9); } set { _SetI(9, value); } }
		public object o_Width { set { _SetI(9, value); } }
		public int x_Width { get { return (int)_xGetI(9); } set { _xSetI(9, value); } }

		public int m_TextLimit { get { return (int)_GetI(10); } set { _SetI(10, value); } }
		public object o_TextLimit { set { _SetI(10, value); } }
		public int x_TextLimit { get { return (int)_xGetI(10); } set { _xSetI(10, value); } }

		public int m_Decimals { get { return (int)_GetI(11); } set { _SetI(11, value); } }
		public object o_Decimals { set { _SetI(11, value); } }
		public int x_Decimals { get { return (int)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Label { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Label { set { _SetI(12, value); } }
		public string x_Label { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_Comment { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_Comment { set { _SetI(13, value); } }
		public string x_Comment { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_Internal { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_Internal { set { _SetI(14, value); } }
		public string x_Internal { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public int m_ColumnType { get { return (int)_GetI(15); } set { _SetI(15, value); } }
		public object o_ColumnType { set { _SetI(15, value); } }
		public int x_ColumnType { get { return (int)_xGetI(15); } set { _xSetI(15, value); } }

		public bool m_Enabled { get { return (bool)_GetI(16); } set { _SetI(16, value); } }
		public object o_Enabled { set { _SetI(16, value); } }
		public bool x_Enabled { get { return (bool)_xGetI(16); } set { _xSetI(16, value); } }

		public bool m_Combo { get { return (bool)_GetI(17); } set { _SetI(17, value); } }
		public object o_Combo { set { _SetI(17, value); } }
		public bool x_Combo { get { return (bool)_xGetI(17); } set { _xSetI(17, value); } }

		public bool m_Save { get { return (bool)_GetI(18); } set { _SetI(18, value); } }
		public object o_Save { set { _SetI(18, value); } }
		public bool x_Save { get { return (bool)_xGetI(18); } set { _xSetI(18, value); } }

		public bool m_Properties { get { return (bool)_GetI(19); } set { _SetI(19, value); } }
		public object o_Properties { set { _SetI(19, value); } }
		public bool x_Properties { get { return (bool)_xGetI(19); } set { _xSetI(19, value); } }

		public bool m_Print { get { return (bool)_GetI(20); } set { _SetI(20, value); } }
		public object o_Print { set { _SetI(20, value); } }
		public bool x_Print { get { return (bool)_xGetI(20); } set { _xSetI(20, value); } }

		public bool m_Marked { get { return (bool)_GetI(21); } set { _SetI(21, value); } }
		public object o_Marked { set { _SetI(21, value); } }
		public bool x_Marked { get { return (bool)_xGetI(21); } set { _xSetI(21, value); } }

		public bool m_Face3D { get { return (bool)_GetI(22); } set { _SetI(22, value); } }
		public object o_Face3D { set { _SetI(22, value); } }
		public bool x_Face3D { get { return (bool)_xGetI(22); } set { _xSetI(22, value); } }

		public bool m_Duplicate { get { return (bool)_GetI(23); } set { _SetI(23, value); } }
		public object o_Duplicate { set { _SetI(23, value); } }
		public bool x_Duplicate { get { return (bool)_xGetI(23); } set { _xSetI(23, value); } }

		public bool m_Search { get { return (bool)_GetI(24); } set { _SetI(24, value); } }
		public object o_Search { set { _SetI(24, value); } }
		public bool x_Search { get { return (bool)_xGetI(24); } set { _xSetI(24, value); } }

		public bool m_Remove { get { return (bool)_GetI(25); } set { _SetI(25, value); } }
		public object o_Remove { set { _SetI(25, value); } }
		public bool x_Remove { get { return (bool)_xGetI(25); } set { _xSetI(25, value); } }

		public bool m_Append { get { return (bool)_GetI(26); } set { _SetI(26, value); } }
		public object o_Append { set { _SetI(26, value); } }
		public bool x_Append { get { return (bool)_xGetI(26); } set { _xSetI(26, value); } }
		#endregion

		#region IGridColumn Funktionen
		public IGridColumn CreateNewInstance() { return new CGridColumn(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CGridColumn_Csv : SqlCsvResult
	{
		public CGridColumn_Csv() : base() { Attach("RecId;FormName;GridName;Scope;ScopeName;Position;ColumnId;Reserve1;Activated;Width;TextLimit;Decimals;Label;Comment;Internal;ColumnType;Enabled;Combo;Save;Properties;Print;Marked;Face3D;Duplicate;Search;Remove;Append"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_FormName { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_FormName { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_GridName { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_GridName { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Scope { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Scope { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_ScopeName { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_ScopeName { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public int m_Position { get { return craftsMgtTools.StringToInt(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_Position { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public int m_ColumnId { get { return craftsMgtTools.StringToInt(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_ColumnId { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Reserve1 { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Reserve1 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_Activated { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_Activated { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public int m_Width { get { return craftsMgtTools.StringToInt(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_Width { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public int m_TextLimit { get { return craftsMgtTools.StringToInt(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_TextLimit { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public int m_Decimals { get { return craftsMgtTools.StringToInt(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.ObjectToString(value)); } }
		public string core_Decimals { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Label { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Label { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_Comment { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_Comment { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_Internal { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_Internal { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public int m_ColumnType { get { return craftsMgtTools.StringToInt(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.ObjectToString(value)); } }
		public string core_ColumnType { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public bool m_Enabled { get { return craftsMgtTools.StringToBool(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.ObjectToString(value)); } }
		public string core_Enabled { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public bool m_Combo { get { return craftsMgtTools.StringToBool(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.ObjectToString(value)); } }
		public string core_Combo { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public bool m_Save { get { return craftsMgtTools.StringToBool(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_Save { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public bool m_Properties { get { return craftsMgtTools.StringToBool(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.ObjectToString(value)); } }
		public string core_Properties { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public bool m_Print { get { return craftsMgtTools.StringToBool(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.ObjectToString(value)); } }
		public string core_Print { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public bool m_Marked { get { return craftsMgtTools.StringToBool(getFieldValue(21)); } set { setFieldValue(21, craftsMgtTools.ObjectToString(value)); } }
		public string core_Marked { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public bool m_Face3D { get { return craftsMgtTools.StringToBool(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.ObjectToString(value)); } }
		public string core_Face3D { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public bool m_Duplicate { get { return craftsMgtTools.StringToBool(getFieldValue(23)); } set { setFieldValue(23, craftsMgtTools.ObjectToString(value)); } }
		public string core_Duplicate { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public bool m_Search { get { return craftsMgtTools.StringToBool(getFieldValue(24)); } set { setFieldValue(24, craftsMgtTools.ObjectToString(value)); } }
		public string core_Search { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public bool m_Remove { get { return craftsMgtTools.StringToBool(getFieldValue(25)); } set { setFieldValue(25, craftsMgtTools.ObjectToString(value)); } }
		public string core_Remove { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public bool m_Append { get { return craftsMgtTools.StringToBool(getFieldValue(26)); } set { setFieldValue(26, craftsMgtTools.ObjectToString(value)); } }
		public string core_Append { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

	}
}

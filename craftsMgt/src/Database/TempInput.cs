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
		public CTempInput TempInput()
		{
			IsaRecord rec = CreateRecord(MapAlias("TempInput"));
			return rec != null ? new CTempInput(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000128560")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ITempInput : IsaRecord
	{
		/// <summary>
		/// Scope(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_Scope { get; set; }
		[DispId(1003)] int x_Scope { get; set; }
		[DispId(2002)] object o_Scope { set; }
		/// <summary>
		/// LfdNr(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1004)] int m_LfdNr { get; set; }
		[DispId(1005)] int x_LfdNr { get; set; }
		[DispId(2004)] object o_LfdNr { set; }
		/// <summary>
		/// Prompt(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1006)] string m_Prompt { get; set; }
		[DispId(1007)] string x_Prompt { get; set; }
		[DispId(2006)] object o_Prompt { set; }
		/// <summary>
		/// Value(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1008)] string m_Value { get; set; }
		[DispId(1009)] string x_Value { get; set; }
		[DispId(2008)] object o_Value { set; }
		/// <summary>
		/// ValueDec(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1010)] int m_ValueDec { get; set; }
		[DispId(1011)] int x_ValueDec { get; set; }
		[DispId(2010)] object o_ValueDec { set; }
		/// <summary>
		/// ValueLen(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1012)] int m_ValueLen { get; set; }
		[DispId(1013)] int x_ValueLen { get; set; }
		[DispId(2012)] object o_ValueLen { set; }
		/// <summary>
		/// ValueName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1014)] string m_ValueName { get; set; }
		[DispId(1015)] string x_ValueName { get; set; }
		[DispId(2014)] object o_ValueName { set; }
		/// <summary>
		/// ValueType(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1016)] string m_ValueType { get; set; }
		[DispId(1017)] string x_ValueType { get; set; }
		[DispId(2016)] object o_ValueType { set; }

		[DispId(10001)] ITempInput CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CTempInput : ITempInput
	{
		protected IsaRecord m_rec;
		public CTempInput(IsaRecord rec) { m_rec = rec; }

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

		#region ITempInput Datenfelder

		public int m_Scope { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_Scope { set { _SetI(1, value); } }
		public int x_Scope { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_LfdNr { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_LfdNr { set { _SetI(2, value); } }
		public int x_LfdNr { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Prompt { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Prompt { set { _SetI(3, value); } }
		public string x_Prompt { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Value { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Value { set { _SetI(4, value); } }
		public string x_Value { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public int m_ValueDec { get { return (int)_GetI(5); } set { _SetI(5, value); } }
		public object o_ValueDec { set { _SetI(5, value); } }
		public int x_ValueDec { get { return (int)_xGetI(5); } set { _xSetI(5, value); } }

		public int m_ValueLen { get { return (int)_GetI(6); } set { _SetI(6, value); } }
		public object o_ValueLen { set { _SetI(6, value); } }
		public int x_ValueLen { get { return (int)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_ValueName { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_ValueName { set { _SetI(7, value); } }
		public string x_ValueName { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_ValueType { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_ValueType { set { _SetI(8, value); } }
		public string x_ValueType { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }
		#endregion

		#region ITempInput Funktionen
		public ITempInput CreateNewInstance() { return new CTempInput(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CTempInput_Csv : SqlCsvResult
	{
		public CTempInput_Csv() : base() { Attach("RecId;Scope;LfdNr;Prompt;Value;ValueDec;ValueLen;ValueName;ValueType"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_Scope { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_Scope { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_LfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_LfdNr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Prompt { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Prompt { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Value { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Value { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public int m_ValueDec { get { return craftsMgtTools.StringToInt(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_ValueDec { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public int m_ValueLen { get { return craftsMgtTools.StringToInt(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_ValueLen { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_ValueName { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_ValueName { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_ValueType { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_ValueType { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

	}
}

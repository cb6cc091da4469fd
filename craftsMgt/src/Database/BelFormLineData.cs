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
		public CBelFormLineData BelFormLineData()
		{
			IsaRecord rec = CreateRecord(MapAlias("BelFormLineData"));
			return rec != null ? new CBelFormLineData(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000326580")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelFormLineData : IsaRecord
	{
		/// <summary>
		/// FormNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_FormNr { get; set; }
		[DispId(1003)] int x_FormNr { get; set; }
		[DispId(2002)] object o_FormNr { set; }
		/// <summary>
		/// LfdNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1004)] int m_LfdNr { get; set; }
		[DispId(1005)] int x_LfdNr { get; set; }
		[DispId(2004)] object o_LfdNr { set; }
		/// <summary>
		/// SubNr(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1006)] int m_SubNr { get; set; }
		[DispId(1007)] int x_SubNr { get; set; }
		[DispId(2006)] object o_SubNr { set; }
		/// <summary>
		/// B(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1008)] string m_B { get; set; }
		[DispId(1009)] string x_B { get; set; }
		[DispId(2008)] object o_B { set; }
		/// <summary>
		/// CX(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_CX { get; set; }
		[DispId(1011)] string x_CX { get; set; }
		[DispId(2010)] object o_CX { set; }
		/// <summary>
		/// CY(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1012)] string m_CY { get; set; }
		[DispId(1013)] string x_CY { get; set; }
		[DispId(2012)] object o_CY { set; }
		/// <summary>
		/// Data(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1014)] string m_Data { get; set; }
		[DispId(1015)] string x_Data { get; set; }
		[DispId(2014)] object o_Data { set; }
		/// <summary>
		/// Field(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1016)] string m_Field { get; set; }
		[DispId(1017)] string x_Field { get; set; }
		[DispId(2016)] object o_Field { set; }
		/// <summary>
		/// Font(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1018)] string m_Font { get; set; }
		[DispId(1019)] string x_Font { get; set; }
		[DispId(2018)] object o_Font { set; }
		/// <summary>
		/// G(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_G { get; set; }
		[DispId(1021)] string x_G { get; set; }
		[DispId(2020)] object o_G { set; }
		/// <summary>
		/// GDI(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1022)] string m_GDI { get; set; }
		[DispId(1023)] string x_GDI { get; set; }
		[DispId(2022)] object o_GDI { set; }
		/// <summary>
		/// OnlyPV(L,1,0) SQL: bit
		/// </summary>
		[DispId(1024)] bool m_OnlyPV { get; set; }
		[DispId(1025)] bool x_OnlyPV { get; set; }
		[DispId(2024)] object o_OnlyPV { set; }
		/// <summary>
		/// R(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1026)] string m_R { get; set; }
		[DispId(1027)] string x_R { get; set; }
		[DispId(2026)] object o_R { set; }
		/// <summary>
		/// Size(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1028)] string m_Size { get; set; }
		[DispId(1029)] string x_Size { get; set; }
		[DispId(2028)] object o_Size { set; }
		/// <summary>
		/// Style(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1030)] string m_Style { get; set; }
		[DispId(1031)] string x_Style { get; set; }
		[DispId(2030)] object o_Style { set; }
		/// <summary>
		/// X(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1032)] string m_X { get; set; }
		[DispId(1033)] string x_X { get; set; }
		[DispId(2032)] object o_X { set; }
		/// <summary>
		/// Y(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1034)] string m_Y { get; set; }
		[DispId(1035)] string x_Y { get; set; }
		[DispId(2034)] object o_Y { set; }
		/// <summary>
		/// Align(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1036)] string m_Align { get; set; }
		[DispId(1037)] string x_Align { get; set; }
		[DispId(2036)] object o_Align { set; }

		[DispId(10001)] IBelFormLineData CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelFormLineData : IBelFormLineData
	{
		protected IsaRecord m_rec;
		public CBelFormLineData(IsaRecord rec) { m_rec = rec; }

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

		#region IBelFormLineData Datenfelder

		public int m_FormNr { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_FormNr { set { _SetI(1, value); } }
		public int x_FormNr { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_LfdNr { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_LfdNr { set { _SetI(2, value); } }
		public int x_LfdNr { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public int m_SubNr { get { return (int)_GetI(3); } set { _SetI(3, value); } }
		public object o_SubNr { set { _SetI(3, value); } }
		public int x_SubNr { get { return (int)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_B { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_B { set { _SetI(4, value); } }
		public string x_B { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_CX { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_CX { set { _SetI(5, value); } }
		public string x_CX { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_CY { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_CY { set { _SetI(6, value); } }
		public string x_CY { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Data { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Data { set { _SetI(7, value); } }
		public string x_Data { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_Field { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_Field { set { _SetI(8, value); } }
		public string x_Field { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Font { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Font { set { _SetI(9, value); } }
		public string x_Font { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_G { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_G { set { _SetI(10, value); } }
		public string x_G { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_GDI { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_GDI { set { _SetI(11, value); } }
		public string x_GDI { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public bool m_OnlyPV { get { return (bool)_GetI(12); } set { _SetI(12, value); } }
		public object o_OnlyPV { set { _SetI(12, value); } }
		public bool x_OnlyPV { get { return (bool)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_R { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_R { set { _SetI(13, value); } }
		public string x_R { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_Size { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_Size { set { _SetI(14, value); } }
		public string x_Size { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_Style { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_Style { set { _SetI(15, value); } }
		public string x_Style { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_X { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_X { set { _SetI(16, value); } }
		public string x_X { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_Y { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_Y { set { _SetI(17, value); } }
		public string x_Y { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_Align { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_Align { set { _SetI(18, value); } }
		public string x_Align { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }
		#endregion

		#region IBelFormLineData Funktionen
		public IBelFormLineData CreateNewInstance() { return new CBelFormLineData(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelFormLineData_Csv : SqlCsvResult
	{
		public CBelFormLineData_Csv() : base() { Attach("RecId;FormNr;LfdNr;SubNr;B;CX;CY;Data;Field;Font;G;GDI;OnlyPV;R;Size;Style;X;Y;Align"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_FormNr { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_FormNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_LfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_LfdNr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public int m_SubNr { get { return craftsMgtTools.StringToInt(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_SubNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_B { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_B { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_CX { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_CX { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_CY { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_CY { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Data { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Data { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_Field { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_Field { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Font { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Font { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_G { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_G { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_GDI { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_GDI { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public bool m_OnlyPV { get { return craftsMgtTools.StringToBool(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.ObjectToString(value)); } }
		public string core_OnlyPV { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_R { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_R { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_Size { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_Size { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_Style { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_Style { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_X { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_X { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_Y { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_Y { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_Align { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_Align { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

	}
}

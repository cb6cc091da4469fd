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
		public CBelFormLineTypes BelFormLineTypes()
		{
			IsaRecord rec = CreateRecord(MapAlias("BelFormLineTypes"));
			return rec != null ? new CBelFormLineTypes(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000393920")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelFormLineTypes : IsaRecord
	{
		/// <summary>
		/// FormNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_FormNr { get; set; }
		[DispId(1003)] int x_FormNr { get; set; }
		[DispId(2002)] object o_FormNr { set; }
		/// <summary>
		/// PageId(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1004)] int m_PageId { get; set; }
		[DispId(1005)] int x_PageId { get; set; }
		[DispId(2004)] object o_PageId { set; }
		/// <summary>
		/// ZeilenTyp(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1006)] string m_ZeilenTyp { get; set; }
		[DispId(1007)] string x_ZeilenTyp { get; set; }
		[DispId(2006)] object o_ZeilenTyp { set; }
		/// <summary>
		/// SubTyp(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1008)] int m_SubTyp { get; set; }
		[DispId(1009)] int x_SubTyp { get; set; }
		[DispId(2008)] object o_SubTyp { set; }
		/// <summary>
		/// LfdNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1010)] int m_LfdNr { get; set; }
		[DispId(1011)] int x_LfdNr { get; set; }
		[DispId(2010)] object o_LfdNr { set; }
		/// <summary>
		/// PosRef(C,6,0) SQL: varchar(6)
		/// </summary>
		[DispId(1012)] string m_PosRef { get; set; }
		[DispId(1013)] string x_PosRef { get; set; }
		[DispId(2012)] object o_PosRef { set; }
		/// <summary>
		/// Field0(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1014)] string m_Field0 { get; set; }
		[DispId(1015)] string x_Field0 { get; set; }
		[DispId(2014)] object o_Field0 { set; }
		/// <summary>
		/// Field1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1016)] string m_Field1 { get; set; }
		[DispId(1017)] string x_Field1 { get; set; }
		[DispId(2016)] object o_Field1 { set; }
		/// <summary>
		/// Field2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1018)] string m_Field2 { get; set; }
		[DispId(1019)] string x_Field2 { get; set; }
		[DispId(2018)] object o_Field2 { set; }
		/// <summary>
		/// Field3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_Field3 { get; set; }
		[DispId(1021)] string x_Field3 { get; set; }
		[DispId(2020)] object o_Field3 { set; }
		/// <summary>
		/// Field4(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_Field4 { get; set; }
		[DispId(1023)] string x_Field4 { get; set; }
		[DispId(2022)] object o_Field4 { set; }
		/// <summary>
		/// Field5(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1024)] string m_Field5 { get; set; }
		[DispId(1025)] string x_Field5 { get; set; }
		[DispId(2024)] object o_Field5 { set; }
		/// <summary>
		/// Field6(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1026)] string m_Field6 { get; set; }
		[DispId(1027)] string x_Field6 { get; set; }
		[DispId(2026)] object o_Field6 { set; }
		/// <summary>
		/// Field7(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1028)] string m_Field7 { get; set; }
		[DispId(1029)] string x_Field7 { get; set; }
		[DispId(2028)] object o_Field7 { set; }
		/// <summary>
		/// Field8(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1030)] string m_Field8 { get; set; }
		[DispId(1031)] string x_Field8 { get; set; }
		[DispId(2030)] object o_Field8 { set; }
		/// <summary>
		/// Field9(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1032)] string m_Field9 { get; set; }
		[DispId(1033)] string x_Field9 { get; set; }
		[DispId(2032)] object o_Field9 { set; }
		/// <summary>
		/// TypGruppe(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1034)] string m_TypGruppe { get; set; }
		[DispId(1035)] string x_TypGruppe { get; set; }
		[DispId(2034)] object o_TypGruppe { set; }
		/// <summary>
		/// Uebertrag(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1036)] string m_Uebertrag { get; set; }
		[DispId(1037)] string x_Uebertrag { get; set; }
		[DispId(2036)] object o_Uebertrag { set; }

		[DispId(10001)] IBelFormLineTypes CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelFormLineTypes : IBelFormLineTypes
	{
		protected IsaRecord m_rec;
		public CBelFormLineTypes(IsaRecord rec) { m_rec = rec; }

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

		#region IBelFormLineTypes Datenfelder

		public int m_FormNr { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_FormNr { set { _SetI(1, value); } }
		public int x_FormNr { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_PageId { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_PageId { set { _SetI(2, value); } }
		public int x_PageId { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_ZeilenTyp { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_ZeilenTyp { set { _SetI(3, value); } }
		public string x_ZeilenTyp { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public int m_SubTyp { get { return (int)_GetI(4); } set { _SetI(4, value); } }
		public object o_SubTyp { set { _SetI(4, value); } }
		public int x_SubTyp { get { return (int)_xGetI(4); } set { _xSetI(4, value); } }

		public int m_LfdNr { get { return (int)_GetI(5); } set { _SetI(5, value); } }
		public object o_LfdNr { set { _SetI(5, value); } }
		public int x_LfdNr { get { return (int)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_PosRef { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_PosRef { set { _SetI(6, value); } }
		public string x_PosRef { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Field0 { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Field0 { set { _SetI(7, value); } }
		public string x_Field0 { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_Field1 { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_Field1 { set { _SetI(8, value); } }
		public string x_Field1 { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Field2 { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Field2 { set { _SetI(9, value); } }
		public string x_Field2 { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Field3 { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Field3 { set { _SetI(10, value); } }
		public string x_Field3 { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_Field4 { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_Field4 { set { _SetI(11, value); } }
		public string x_Field4 { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Field5 { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Field5 { set { _SetI(12, value); } }
		public string x_Field5 { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_Field6 { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_Field6 { set { _SetI(13, value); } }
		public string x_Field6 { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_Field7 { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_Field7 { set { _SetI(14, value); } }
		public string x_Field7 { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_Field8 { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_Field8 { set { _SetI(15, value); } }
		public string x_Field8 { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_Field9 { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_Field9 { set { _SetI(16, value); } }
		public string x_Field9 { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_TypGruppe { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_TypGruppe { set { _SetI(17, value); } }
		public string x_TypGruppe { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_Uebertrag { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_Uebertrag { set { _SetI(18, value); } }
		public string x_Uebertrag { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }
		#endregion

		#region IBelFormLineTypes Funktionen
		public IBelFormLineTypes CreateNewInstance() { return new CBelFormLineTypes(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelFormLineTypes_Csv : SqlCsvResult
	{
		public CBelFormLineTypes_Csv() : base() { Attach("RecId;FormNr;PageId;ZeilenTyp;SubTyp;LfdNr;PosRef;Field0;Field1;Field2;Field3;Field4;Field5;Field6;Field7;Field8;Field9;TypGruppe;Uebertrag"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_FormNr { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_FormNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_PageId { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_PageId { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_ZeilenTyp { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_ZeilenTyp { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public int m_SubTyp { get { return craftsMgtTools.StringToInt(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_SubTyp { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public int m_LfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_LfdNr { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_PosRef { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_PosRef { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Field0 { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Field0 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_Field1 { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_Field1 { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Field2 { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Field2 { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Field3 { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Field3 { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_Field4 { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_Field4 { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Field5 { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Field5 { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_Field6 { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_Field6 { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_Field7 { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_Field7 { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_Field8 { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_Field8 { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_Field9 { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_Field9 { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_TypGruppe { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_TypGruppe { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_Uebertrag { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_Uebertrag { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

	}
}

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
		public CtmpKdar tmpKdar()
		{
			IsaRecord rec = CreateRecord(MapAlias("tmpKdar"));
			return rec != null ? new CtmpKdar(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000072780")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ItmpKdar : IsaRecord
	{
		/// <summary>
		/// KdNr(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1002)] string m_KdNr { get; set; }
		[DispId(1003)] string x_KdNr { get; set; }
		[DispId(2002)] object o_KdNr { set; }
		/// <summary>
		/// Lkz(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1004)] string m_Lkz { get; set; }
		[DispId(1005)] string x_Lkz { get; set; }
		[DispId(2004)] object o_Lkz { set; }
		/// <summary>
		/// Artnr(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1006)] string m_Artnr { get; set; }
		[DispId(1007)] string x_Artnr { get; set; }
		[DispId(2006)] object o_Artnr { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1008)] string m_BelArt { get; set; }
		[DispId(1009)] string x_BelArt { get; set; }
		[DispId(2008)] object o_BelArt { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1010)] string m_BelNr { get; set; }
		[DispId(1011)] string x_BelNr { get; set; }
		[DispId(2010)] object o_BelNr { set; }
		/// <summary>
		/// Bez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1012)] string m_Bez1 { get; set; }
		[DispId(1013)] string x_Bez1 { get; set; }
		[DispId(2012)] object o_Bez1 { set; }
		/// <summary>
		/// Bez2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1014)] string m_Bez2 { get; set; }
		[DispId(1015)] string x_Bez2 { get; set; }
		[DispId(2014)] object o_Bez2 { set; }
		/// <summary>
		/// EPMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1016)] double m_EPMat { get; set; }
		[DispId(1017)] double x_EPMat { get; set; }
		[DispId(2016)] object o_EPMat { set; }
		/// <summary>
		/// Jahr(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1018)] string m_Jahr { get; set; }
		[DispId(1019)] string x_Jahr { get; set; }
		[DispId(2018)] object o_Jahr { set; }
		/// <summary>
		/// Me(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_Me { get; set; }
		[DispId(1021)] string x_Me { get; set; }
		[DispId(2020)] object o_Me { set; }
		/// <summary>
		/// Menge(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1022)] double m_Menge { get; set; }
		[DispId(1023)] double x_Menge { get; set; }
		[DispId(2022)] object o_Menge { set; }
		/// <summary>
		/// Merkmal(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1024)] string m_Merkmal { get; set; }
		[DispId(1025)] string x_Merkmal { get; set; }
		[DispId(2024)] object o_Merkmal { set; }
		/// <summary>
		/// Monat(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1026)] string m_Monat { get; set; }
		[DispId(1027)] string x_Monat { get; set; }
		[DispId(2026)] object o_Monat { set; }
		/// <summary>
		/// Tag(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1028)] string m_Tag { get; set; }
		[DispId(1029)] string x_Tag { get; set; }
		[DispId(2028)] object o_Tag { set; }
		/// <summary>
		/// Waehrung(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1030)] string m_Waehrung { get; set; }
		[DispId(1031)] string x_Waehrung { get; set; }
		[DispId(2030)] object o_Waehrung { set; }
		/// <summary>
		/// Zeit(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1032)] double m_Zeit { get; set; }
		[DispId(1033)] double x_Zeit { get; set; }
		[DispId(2032)] object o_Zeit { set; }

		[DispId(10001)] ItmpKdar CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CtmpKdar : ItmpKdar
	{
		protected IsaRecord m_rec;
		public CtmpKdar(IsaRecord rec) { m_rec = rec; }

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

		#region ItmpKdar Datenfelder

		public string m_KdNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_KdNr { set { _SetI(1, value); } }
		public string x_KdNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Lkz { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Lkz { set { _SetI(2, value); } }
		public string x_Lkz { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Artnr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Artnr { set { _SetI(3, value); } }
		public string x_Artnr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_BelArt { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_BelArt { set { _SetI(4, value); } }
		public string x_BelArt { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_BelNr { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_BelNr { set { _SetI(5, value); } }
		public string x_BelNr { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Bez1 { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Bez1 { set { _SetI(6, value); } }
		public string x_Bez1 { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Bez2 { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Bez2 { set { _SetI(7, value); } }
		public string x_Bez2 { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public double m_EPMat { get { return (double)_GetI(8); } set { _SetI(8, value); } }
		public object o_EPMat { set { _SetI(8, value); } }
		public double x_EPMat { get { return (double)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Jahr { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Jahr { set { _SetI(9, value); } }
		public string x_Jahr { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Me { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Me { set { _SetI(10, value); } }
		public string x_Me { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public double m_Menge { get { return (double)_GetI(11); } set { _SetI(11, value); } }
		public object o_Menge { set { _SetI(11, value); } }
		public double x_Menge { get { return (double)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Merkmal { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Merkmal { set { _SetI(12, value); } }
		public string x_Merkmal { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_Monat { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_Monat { set { _SetI(13, value); } }
		public string x_Monat { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_Tag { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_Tag { set { _SetI(14, value); } }
		public string x_Tag { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_Waehrung { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_Waehrung { set { _SetI(15, value); } }
		public string x_Waehrung { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_Zeit { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_Zeit { set { _SetI(16, value); } }
		public double x_Zeit { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }
		#endregion

		#region ItmpKdar Funktionen
		public ItmpKdar CreateNewInstance() { return new CtmpKdar(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CtmpKdar_Csv : SqlCsvResult
	{
		public CtmpKdar_Csv() : base() { Attach("RecId;KdNr;Lkz;Artnr;BelArt;BelNr;Bez1;Bez2;EPMat;Jahr;Me;Menge;Merkmal;Monat;Tag;Waehrung;Zeit"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_KdNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_KdNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Lkz { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Lkz { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Artnr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Artnr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_BelArt { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_BelArt { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_BelNr { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_BelNr { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Bez1 { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Bez1 { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Bez2 { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Bez2 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public double m_EPMat { get { return craftsMgtTools.StringToDouble(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EPMat { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Jahr { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Jahr { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Me { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Me { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public double m_Menge { get { return craftsMgtTools.StringToDouble(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Menge { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Merkmal { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Merkmal { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_Monat { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_Monat { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_Tag { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_Tag { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_Waehrung { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_Waehrung { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_Zeit { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Zeit { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

	}
}

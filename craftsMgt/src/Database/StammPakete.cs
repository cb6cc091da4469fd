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
		public CStammPakete StammPakete()
		{
			IsaRecord rec = CreateRecord(MapAlias("StammPakete"));
			return rec != null ? new CStammPakete(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000182880")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IStammPakete : IsaRecord
	{
		/// <summary>
		/// ArtLkz(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1002)] string m_ArtLkz { get; set; }
		[DispId(1003)] string x_ArtLkz { get; set; }
		[DispId(2002)] object o_ArtLkz { set; }
		/// <summary>
		/// PktNr(C,17,0) SQL: varchar(17)
		/// </summary>
		[DispId(1004)] string m_PktNr { get; set; }
		[DispId(1005)] string x_PktNr { get; set; }
		[DispId(2004)] object o_PktNr { set; }
		/// <summary>
		/// LfdNr(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1006)] string m_LfdNr { get; set; }
		[DispId(1007)] string x_LfdNr { get; set; }
		[DispId(2006)] object o_LfdNr { set; }
		/// <summary>
		/// ArtNr(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1008)] string m_ArtNr { get; set; }
		[DispId(1009)] string x_ArtNr { get; set; }
		[DispId(2008)] object o_ArtNr { set; }
		/// <summary>
		/// Einheit(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1010)] int m_Einheit { get; set; }
		[DispId(1011)] int x_Einheit { get; set; }
		[DispId(2010)] object o_Einheit { set; }
		/// <summary>
		/// Gruppe(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1012)] string m_Gruppe { get; set; }
		[DispId(1013)] string x_Gruppe { get; set; }
		[DispId(2012)] object o_Gruppe { set; }
		/// <summary>
		/// KzDrk1(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1014)] int m_KzDrk1 { get; set; }
		[DispId(1015)] int x_KzDrk1 { get; set; }
		[DispId(2014)] object o_KzDrk1 { set; }
		/// <summary>
		/// KzJumbo(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_KzJumbo { get; set; }
		[DispId(1017)] bool x_KzJumbo { get; set; }
		[DispId(2016)] object o_KzJumbo { set; }
		/// <summary>
		/// Suchen(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1018)] string m_Suchen { get; set; }
		[DispId(1019)] string x_Suchen { get; set; }
		[DispId(2018)] object o_Suchen { set; }
		/// <summary>
		/// Txt1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_Txt1 { get; set; }
		[DispId(1021)] string x_Txt1 { get; set; }
		[DispId(2020)] object o_Txt1 { set; }
		/// <summary>
		/// Txt2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_Txt2 { get; set; }
		[DispId(1023)] string x_Txt2 { get; set; }
		[DispId(2022)] object o_Txt2 { set; }
		/// <summary>
		/// Txt3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1024)] string m_Txt3 { get; set; }
		[DispId(1025)] string x_Txt3 { get; set; }
		[DispId(2024)] object o_Txt3 { set; }
		/// <summary>
		/// Aufwand(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1026)] double m_Aufwand { get; set; }
		[DispId(1027)] double x_Aufwand { get; set; }
		[DispId(2026)] object o_Aufwand { set; }
		/// <summary>
		/// TxtLkz(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1028)] string m_TxtLkz { get; set; }
		[DispId(1029)] string x_TxtLkz { get; set; }
		[DispId(2028)] object o_TxtLkz { set; }
		/// <summary>
		/// KzAktiv(L,1,0) SQL: bit
		/// </summary>
		[DispId(1030)] bool m_KzAktiv { get; set; }
		[DispId(1031)] bool x_KzAktiv { get; set; }
		[DispId(2030)] object o_KzAktiv { set; }
		/// <summary>
		/// TxtNr(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1032)] string m_TxtNr { get; set; }
		[DispId(1033)] string x_TxtNr { get; set; }
		[DispId(2032)] object o_TxtNr { set; }

		[DispId(10001)] IStammPakete CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CStammPakete : IStammPakete
	{
		protected IsaRecord m_rec;
		public CStammPakete(IsaRecord rec) { m_rec = rec; }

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

		#region IStammPakete Datenfelder

		public string m_ArtLkz { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_ArtLkz { set { _SetI(1, value); } }
		public string x_ArtLkz { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_PktNr { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_PktNr { set { _SetI(2, value); } }
		public string x_PktNr { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_LfdNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_LfdNr { set { _SetI(3, value); } }
		public string x_LfdNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_ArtNr { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_ArtNr { set { _SetI(4, value); } }
		public string x_ArtNr { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public int m_Einheit { get { return (int)_GetI(5); } set { _SetI(5, value); } }
		public object o_Einheit { set { _SetI(5, value); } }
		public int x_Einheit { get { return (int)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Gruppe { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Gruppe { set { _SetI(6, value); } }
		public string x_Gruppe { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public int m_KzDrk1 { get { return (int)_GetI(7); } set { _SetI(7, value); } }
		public object o_KzDrk1 { set { _SetI(7, value); } }
		public int x_KzDrk1 { get { return (int)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_KzJumbo { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_KzJumbo { set { _SetI(8, value); } }
		public bool x_KzJumbo { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Suchen { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Suchen { set { _SetI(9, value); } }
		public string x_Suchen { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Txt1 { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Txt1 { set { _SetI(10, value); } }
		public string x_Txt1 { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_Txt2 { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_Txt2 { set { _SetI(11, value); } }
		public string x_Txt2 { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Txt3 { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Txt3 { set { _SetI(12, value); } }
		public string x_Txt3 { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public double m_Aufwand { get { return (double)_GetI(13); } set { _SetI(13, value); } }
		public object o_Aufwand { set { _SetI(13, value); } }
		public double x_Aufwand { get { return (double)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_TxtLkz { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_TxtLkz { set { _SetI(14, value); } }
		public string x_TxtLkz { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public bool m_KzAktiv { get { return (bool)_GetI(15); } set { _SetI(15, value); } }
		public object o_KzAktiv { set { _SetI(15, value); } }
		public bool x_KzAktiv { get { return (bool)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_TxtNr { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_TxtNr { set { _SetI(16, value); } }
		public string x_TxtNr { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }
		#endregion

		#region IStammPakete Funktionen
		public IStammPakete CreateNewInstance() { return new CStammPakete(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CStammPakete_Csv : SqlCsvResult
	{
		public CStammPakete_Csv() : base() { Attach("RecId;ArtLkz;PktNr;LfdNr;ArtNr;Einheit;Gruppe;KzDrk1;KzJumbo;Suchen;Txt1;Txt2;Txt3;Aufwand;TxtLkz;KzAktiv;TxtNr"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_ArtLkz { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_ArtLkz { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_PktNr { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_PktNr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_LfdNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_LfdNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_ArtNr { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_ArtNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public int m_Einheit { get { return craftsMgtTools.StringToInt(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_Einheit { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Gruppe { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Gruppe { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public int m_KzDrk1 { get { return craftsMgtTools.StringToInt(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzDrk1 { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_KzJumbo { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzJumbo { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Suchen { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Suchen { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Txt1 { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Txt1 { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_Txt2 { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_Txt2 { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Txt3 { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Txt3 { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public double m_Aufwand { get { return craftsMgtTools.StringToDouble(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Aufwand { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_TxtLkz { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_TxtLkz { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public bool m_KzAktiv { get { return craftsMgtTools.StringToBool(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzAktiv { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_TxtNr { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_TxtNr { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

	}
}

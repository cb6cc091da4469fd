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
		public CBelegarten Belegarten()
		{
			IsaRecord rec = CreateRecord(MapAlias("Belegarten"));
			return rec != null ? new CBelegarten(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000156240")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelegarten : IsaRecord
	{
		/// <summary>
		/// Nr(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1002)] int m_Nr { get; set; }
		[DispId(1003)] int x_Nr { get; set; }
		[DispId(2002)] object o_Nr { set; }
		/// <summary>
		/// NrKreis(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1004)] int m_NrKreis { get; set; }
		[DispId(1005)] int x_NrKreis { get; set; }
		[DispId(2004)] object o_NrKreis { set; }
		/// <summary>
		/// Beschr(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1006)] string m_Beschr { get; set; }
		[DispId(1007)] string x_Beschr { get; set; }
		[DispId(2006)] object o_Beschr { set; }
		/// <summary>
		/// Rechnung(L,1,0) SQL: bit
		/// </summary>
		[DispId(1008)] bool m_Rechnung { get; set; }
		[DispId(1009)] bool x_Rechnung { get; set; }
		[DispId(2008)] object o_Rechnung { set; }
		/// <summary>
		/// Formular(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1010)] int m_Formular { get; set; }
		[DispId(1011)] int x_Formular { get; set; }
		[DispId(2010)] object o_Formular { set; }
		/// <summary>
		/// Icon(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1012)] string m_Icon { get; set; }
		[DispId(1013)] string x_Icon { get; set; }
		[DispId(2012)] object o_Icon { set; }
		/// <summary>
		/// Floskel(L,1,0) SQL: bit
		/// </summary>
		[DispId(1014)] bool m_Floskel { get; set; }
		[DispId(1015)] bool x_Floskel { get; set; }
		[DispId(2014)] object o_Floskel { set; }
		/// <summary>
		/// KzDrk(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1016)] int m_KzDrk { get; set; }
		[DispId(1017)] int x_KzDrk { get; set; }
		[DispId(2016)] object o_KzDrk { set; }
		/// <summary>
		/// NextArt(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1018)] int m_NextArt { get; set; }
		[DispId(1019)] int x_NextArt { get; set; }
		[DispId(2018)] object o_NextArt { set; }
		/// <summary>
		/// FixAufmass(L,1,0) SQL: bit
		/// </summary>
		[DispId(1020)] bool m_FixAufmass { get; set; }
		[DispId(1021)] bool x_FixAufmass { get; set; }
		[DispId(2020)] object o_FixAufmass { set; }
		/// <summary>
		/// FixVorlauf(L,1,0) SQL: bit
		/// </summary>
		[DispId(1022)] bool m_FixVorlauf { get; set; }
		[DispId(1023)] bool x_FixVorlauf { get; set; }
		[DispId(2022)] object o_FixVorlauf { set; }
		/// <summary>
		/// FixAndSave(L,1,0) SQL: bit
		/// </summary>
		[DispId(1024)] bool m_FixAndSave { get; set; }
		[DispId(1025)] bool x_FixAndSave { get; set; }
		[DispId(2024)] object o_FixAndSave { set; }
		/// <summary>
		/// Anschrift(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1026)] string m_Anschrift { get; set; }
		[DispId(1027)] string x_Anschrift { get; set; }
		[DispId(2026)] object o_Anschrift { set; }

		[DispId(10001)] IBelegarten CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelegarten : IBelegarten
	{
		protected IsaRecord m_rec;
		public CBelegarten(IsaRecord rec) { m_rec = rec; }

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

		#region IBelegarten Datenfelder

		public int m_Nr { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_Nr { set { _SetI(1, value); } }
		public int x_Nr { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_NrKreis { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_NrKreis { set { _SetI(2, value); } }
		public int x_NrKreis { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Beschr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Beschr { set { _SetI(3, value); } }
		public string x_Beschr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public bool m_Rechnung { get { return (bool)_GetI(4); } set { _SetI(4, value); } }
		public object o_Rechnung { set { _SetI(4, value); } }
		public bool x_Rechnung { get { return (bool)_xGetI(4); } set { _xSetI(4, value); } }

		public int m_Formular { get { return (int)_GetI(5); } set { _SetI(5, value); } }
		public object o_Formular { set { _SetI(5, value); } }
		public int x_Formular { get { return (int)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Icon { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Icon { set { _SetI(6, value); } }
		public string x_Icon { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public bool m_Floskel { get { return (bool)_GetI(7); } set { _SetI(7, value); } }
		public object o_Floskel { set { _SetI(7, value); } }
		public bool x_Floskel { get { return (bool)_xGetI(7); } set { _xSetI(7, value); } }

		public int m_KzDrk { get { return (int)_GetI(8); } set { _SetI(8, value); } }
		public object o_KzDrk { set { _SetI(8, value); } }
		public int x_KzDrk { get { return (int)_xGetI(8); } set { _xSetI(8, value); } }

		public int m_NextArt { get { return (int)_GetI(9); } set { _SetI(9, value); } }
		public object o_NextArt { set { _SetI(9, value); } }
		public int x_NextArt { get { return (int)_xGetI(9); } set { _xSetI(9, value); } }

		public bool m_FixAufmass { get { return (bool)_GetI(10); } set { _SetI(10, value); } }
		public object o_FixAufmass { set { _SetI(10, value); } }
		public bool x_FixAufmass { get { return (bool)_xGetI(10); } set { _xSetI(10, value); } }

		public bool m_FixVorlauf { get { return (bool)_GetI(11); } set { _SetI(11, value); } }
		public object o_FixVorlauf { set { _SetI(11, value); } }
		public bool x_FixVorlauf { get { return (bool)_xGetI(11); } set { _xSetI(11, value); } }

		public bool m_FixAndSave { get { return (bool)_GetI(12); } set { _SetI(12, value); } }
		public object o_FixAndSave { set { _SetI(12, value); } }
		public bool x_FixAndSave { get { return (bool)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_Anschrift { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_Anschrift { set { _SetI(13, value); } }
		public string x_Anschrift { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }
		#endregion

		#region IBelegarten Funktionen
		public IBelegarten CreateNewInstance() { return new CBelegarten(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelegarten_Csv : SqlCsvResult
	{
		public CBelegarten_Csv() : base() { Attach("RecId;Nr;NrKreis;Beschr;Rechnung;Formular;Icon;Floskel;KzDrk;NextArt;FixAufmass;FixVorlauf;FixAndSave;Anschrift"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_Nr { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_Nr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_NrKreis { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_NrKreis { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Beschr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Beschr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public bool m_Rechnung { get { return craftsMgtTools.StringToBool(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_Rechnung { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public int m_Formular { get { return craftsMgtTools.StringToInt(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_Formular { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Icon { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Icon { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public bool m_Floskel { get { return craftsMgtTools.StringToBool(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_Floskel { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public int m_KzDrk { get { return craftsMgtTools.StringToInt(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzDrk { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public int m_NextArt { get { return craftsMgtTools.StringToInt(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_NextArt { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public bool m_FixAufmass { get { return craftsMgtTools.StringToBool(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_FixAufmass { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public bool m_FixVorlauf { get { return craftsMgtTools.StringToBool(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.ObjectToString(value)); } }
		public string core_FixVorlauf { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public bool m_FixAndSave { get { return craftsMgtTools.StringToBool(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.ObjectToString(value)); } }
		public string core_FixAndSave { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_Anschrift { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_Anschrift { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

	}
}

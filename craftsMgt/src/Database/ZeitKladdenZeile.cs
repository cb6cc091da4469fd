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
		public CZeitKladdenZeile ZeitKladdenZeile()
		{
			IsaRecord rec = CreateRecord(MapAlias("ZeitKladdenZeile"));
			return rec != null ? new CZeitKladdenZeile(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000383340")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IZeitKladdenZeile : IsaRecord
	{
		/// <summary>
		/// Code(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1002)] string m_Code { get; set; }
		[DispId(1003)] string x_Code { get; set; }
		[DispId(2002)] object o_Code { set; }
		/// <summary>
		/// LfdNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1004)] int m_LfdNr { get; set; }
		[DispId(1005)] int x_LfdNr { get; set; }
		[DispId(2004)] object o_LfdNr { set; }
		/// <summary>
		/// Annr(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1006)] string m_Annr { get; set; }
		[DispId(1007)] string x_Annr { get; set; }
		[DispId(2006)] object o_Annr { set; }
		/// <summary>
		/// Loa(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1008)] string m_Loa { get; set; }
		[DispId(1009)] string x_Loa { get; set; }
		[DispId(2008)] object o_Loa { set; }
		/// <summary>
		/// Datum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1010)] string m_Datum { get; set; }
		[DispId(1011)] string x_Datum { get; set; }
		[DispId(2010)] object o_Datum { set; }
		/// <summary>
		/// Von(C,5,0) SQL: varchar(5)
		/// </summary>
		[DispId(1012)] string m_Von { get; set; }
		[DispId(1013)] string x_Von { get; set; }
		[DispId(2012)] object o_Von { set; }
		/// <summary>
		/// Bis(C,5,0) SQL: varchar(5)
		/// </summary>
		[DispId(1014)] string m_Bis { get; set; }
		[DispId(1015)] string x_Bis { get; set; }
		[DispId(2014)] object o_Bis { set; }
		/// <summary>
		/// Stunden(N,8,2) SQL: numeric(8,2)
		/// </summary>
		[DispId(1016)] double m_Stunden { get; set; }
		[DispId(1017)] double x_Stunden { get; set; }
		[DispId(2016)] object o_Stunden { set; }
		/// <summary>
		/// Lohnsatz(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1018)] double m_Lohnsatz { get; set; }
		[DispId(1019)] double x_Lohnsatz { get; set; }
		[DispId(2018)] object o_Lohnsatz { set; }
		/// <summary>
		/// Betrag(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1020)] double m_Betrag { get; set; }
		[DispId(1021)] double x_Betrag { get; set; }
		[DispId(2020)] object o_Betrag { set; }
		/// <summary>
		/// Bemerkung(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_Bemerkung { get; set; }
		[DispId(1023)] string x_Bemerkung { get; set; }
		[DispId(2022)] object o_Bemerkung { set; }
		/// <summary>
		/// ServiceBer(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1024)] string m_ServiceBer { get; set; }
		[DispId(1025)] string x_ServiceBer { get; set; }
		[DispId(2024)] object o_ServiceBer { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1026)] string m_PrjNr { get; set; }
		[DispId(1027)] string x_PrjNr { get; set; }
		[DispId(2026)] object o_PrjNr { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1028)] string m_BelArt { get; set; }
		[DispId(1029)] string x_BelArt { get; set; }
		[DispId(2028)] object o_BelArt { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1030)] string m_BelNr { get; set; }
		[DispId(1031)] string x_BelNr { get; set; }
		[DispId(2030)] object o_BelNr { set; }
		/// <summary>
		/// Prozent(N,6,2) SQL: numeric(6,2)
		/// </summary>
		[DispId(1032)] double m_Prozent { get; set; }
		[DispId(1033)] double x_Prozent { get; set; }
		[DispId(2032)] object o_Prozent { set; }
		/// <summary>
		/// Kst(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1034)] string m_Kst { get; set; }
		[DispId(1035)] string x_Kst { get; set; }
		[DispId(2034)] object o_Kst { set; }
		/// <summary>
		/// Gesperrt(L,1,0) SQL: bit
		/// </summary>
		[DispId(1036)] bool m_Gesperrt { get; set; }
		[DispId(1037)] bool x_Gesperrt { get; set; }
		[DispId(2036)] object o_Gesperrt { set; }

		[DispId(10001)] IZeitKladdenZeile CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CZeitKladdenZeile : IZeitKladdenZeile
	{
		protected IsaRecord m_rec;
		public CZeitKladdenZeile(IsaRecord rec) { m_rec = rec; }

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

		#region IZeitKladdenZeile Datenfelder

		public string m_Code { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Code { set { _SetI(1, value); } }
		public string x_Code { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_LfdNr { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_LfdNr { set { _SetI(2, value); } }
		public int x_LfdNr { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Annr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Annr { set { _SetI(3, value); } }
		public string x_Annr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Loa { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Loa { set { _SetI(4, value); } }
		public string x_Loa { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_Datum { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_Datum { set { _SetI(5, value); } }
		public string x_Datum { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Von { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Von { set { _SetI(6, value); } }
		public string x_Von { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Bis { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Bis { set { _SetI(7, value); } }
		public string x_Bis { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public double m_Stunden { get { return (double)_GetI(8); } set { _SetI(8, value); } }
		public object o_Stunden { set { _SetI(8, value); } }
		public double x_Stunden { get { return (double)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_Lohnsatz { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_Lohnsatz { set { _SetI(9, value); } }
		public double x_Lohnsatz { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public double m_Betrag { get { return (double)_GetI(10); } set { _SetI(10, value); } }
		public object o_Betrag { set { _SetI(10, value); } }
		public double x_Betrag { get { return (double)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_Bemerkung { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_Bemerkung { set { _SetI(11, value); } }
		public string x_Bemerkung { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_ServiceBer { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_ServiceBer { set { _SetI(12, value); } }
		public string x_ServiceBer { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_PrjNr { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_PrjNr { set { _SetI(13, value); } }
		public string x_PrjNr { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_BelArt { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_BelArt { set { _SetI(14, value); } }
		public string x_BelArt { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_BelNr { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_BelNr { set { _SetI(15, value); } }
		public string x_BelNr { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_Prozent { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_Prozent { set { _SetI(16, value); } }
		public double x_Prozent { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_Kst { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_Kst { set { _SetI(17, value); } }
		public string x_Kst { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public bool m_Gesperrt { get { return (bool)_GetI(18); } set { _SetI(18, value); } }
		public object o_Gesperrt { set { _SetI(18, value); } }
		public bool x_Gesperrt { get { return (bool)_xGetI(18); } set { _xSetI(18, value); } }
		#endregion

		#region IZeitKladdenZeile Funktionen
		public IZeitKladdenZeile CreateNewInstance() { return new CZeitKladdenZeile(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CZeitKladdenZeile_Csv : SqlCsvResult
	{
		public CZeitKladdenZeile_Csv() : base() { Attach("RecId;Code;LfdNr;Annr;Loa;Datum;Von;Bis;Stunden;Lohnsatz;Betrag;Bemerkung;ServiceBer;PrjNr;BelArt;BelNr;Prozent;Kst;Gesperrt"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Code { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Code { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_LfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_LfdNr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Annr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Annr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Loa { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Loa { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_Datum { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_Datum { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Von { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Von { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Bis { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Bis { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public double m_Stunden { get { return craftsMgtTools.StringToDouble(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Stunden { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_Lohnsatz { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Lohnsatz { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public double m_Betrag { get { return craftsMgtTools.StringToDouble(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Betrag { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_Bemerkung { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_Bemerkung { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_ServiceBer { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_ServiceBer { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_PrjNr { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_PrjNr { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_BelArt { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_BelArt { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_BelNr { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_BelNr { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_Prozent { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Prozent { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_Kst { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_Kst { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public bool m_Gesperrt { get { return craftsMgtTools.StringToBool(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_Gesperrt { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

	}
}

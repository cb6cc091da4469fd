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
		public CZahlOp ZahlOp()
		{
			IsaRecord rec = CreateRecord(MapAlias("ZahlOp"));
			return rec != null ? new CZahlOp(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000052790")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IZahlOp : IsaRecord
	{
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1002)] string m_PrjNr { get; set; }
		[DispId(1003)] string x_PrjNr { get; set; }
		[DispId(2002)] object o_PrjNr { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1004)] string m_BelArt { get; set; }
		[DispId(1005)] string x_BelArt { get; set; }
		[DispId(2004)] object o_BelArt { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1006)] string m_BelNr { get; set; }
		[DispId(1007)] string x_BelNr { get; set; }
		[DispId(2006)] object o_BelNr { set; }
		/// <summary>
		/// Datum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1008)] string m_Datum { get; set; }
		[DispId(1009)] string x_Datum { get; set; }
		[DispId(2008)] object o_Datum { set; }
		/// <summary>
		/// BuchNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1010)] string m_BuchNr { get; set; }
		[DispId(1011)] string x_BuchNr { get; set; }
		[DispId(2010)] object o_BuchNr { set; }
		/// <summary>
		/// Ausgl(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1012)] double m_Ausgl { get; set; }
		[DispId(1013)] double x_Ausgl { get; set; }
		[DispId(2012)] object o_Ausgl { set; }
		/// <summary>
		/// BankKtoAuf(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1014)] string m_BankKtoAuf { get; set; }
		[DispId(1015)] string x_BankKtoAuf { get; set; }
		[DispId(2014)] object o_BankKtoAuf { set; }
		/// <summary>
		/// BankKtoVon(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1016)] string m_BankKtoVon { get; set; }
		[DispId(1017)] string x_BankKtoVon { get; set; }
		[DispId(2016)] object o_BankKtoVon { set; }
		/// <summary>
		/// Betrag(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1018)] double m_Betrag { get; set; }
		[DispId(1019)] double x_Betrag { get; set; }
		[DispId(2018)] object o_Betrag { set; }
		/// <summary>
		/// BLZAuf(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1020)] string m_BLZAuf { get; set; }
		[DispId(1021)] string x_BLZAuf { get; set; }
		[DispId(2020)] object o_BLZAuf { set; }
		/// <summary>
		/// BLZVon(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1022)] string m_BLZVon { get; set; }
		[DispId(1023)] string x_BLZVon { get; set; }
		[DispId(2022)] object o_BLZVon { set; }
		/// <summary>
		/// BuchText(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1024)] string m_BuchText { get; set; }
		[DispId(1025)] string x_BuchText { get; set; }
		[DispId(2024)] object o_BuchText { set; }
		/// <summary>
		/// FibuKtoAuf(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1026)] string m_FibuKtoAuf { get; set; }
		[DispId(1027)] string x_FibuKtoAuf { get; set; }
		[DispId(2026)] object o_FibuKtoAuf { set; }
		/// <summary>
		/// FibuKtoVon(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1028)] string m_FibuKtoVon { get; set; }
		[DispId(1029)] string x_FibuKtoVon { get; set; }
		[DispId(2028)] object o_FibuKtoVon { set; }
		/// <summary>
		/// Kurs(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1030)] double m_Kurs { get; set; }
		[DispId(1031)] double x_Kurs { get; set; }
		[DispId(2030)] object o_Kurs { set; }
		/// <summary>
		/// Waehrung(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1032)] string m_Waehrung { get; set; }
		[DispId(1033)] string x_Waehrung { get; set; }
		[DispId(2032)] object o_Waehrung { set; }

		[DispId(10001)] IZahlOp CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CZahlOp : IZahlOp
	{
		protected IsaRecord m_rec;
		public CZahlOp(IsaRecord rec) { m_rec = rec; }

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

		#region IZahlOp Datenfelder

		public string m_PrjNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_PrjNr { set { _SetI(1, value); } }
		public string x_PrjNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelNr { set { _SetI(3, value); } }
		public string x_BelNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Datum { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Datum { set { _SetI(4, value); } }
		public string x_Datum { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_BuchNr { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_BuchNr { set { _SetI(5, value); } }
		public string x_BuchNr { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public double m_Ausgl { get { return (double)_GetI(6); } set { _SetI(6, value); } }
		public object o_Ausgl { set { _SetI(6, value); } }
		public double x_Ausgl { get { return (double)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_BankKtoAuf { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_BankKtoAuf { set { _SetI(7, value); } }
		public string x_BankKtoAuf { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_BankKtoVon { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_BankKtoVon { set { _SetI(8, value); } }
		public string x_BankKtoVon { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_Betrag { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_Betrag { set { _SetI(9, value); } }
		public double x_Betrag { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_BLZAuf { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_BLZAuf { set { _SetI(10, value); } }
		public string x_BLZAuf { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_BLZVon { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_BLZVon { set { _SetI(11, value); } }
		public string x_BLZVon { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_BuchText { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_BuchText { set { _SetI(12, value); } }
		public string x_BuchText { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_FibuKtoAuf { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_FibuKtoAuf { set { _SetI(13, value); } }
		public string x_FibuKtoAuf { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_FibuKtoVon { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_FibuKtoVon { set { _SetI(14, value); } }
		public string x_FibuKtoVon { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public double m_Kurs { get { return (double)_GetI(15); } set { _SetI(15, value); } }
		public object o_Kurs { set { _SetI(15, value); } }
		public double x_Kurs { get { return (double)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_Waehrung { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_Waehrung { set { _SetI(16, value); } }
		public string x_Waehrung { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }
		#endregion

		#region IZahlOp Funktionen
		public IZahlOp CreateNewInstance() { return new CZahlOp(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CZahlOp_Csv : SqlCsvResult
	{
		public CZahlOp_Csv() : base() { Attach("RecId;PrjNr;BelArt;BelNr;Datum;BuchNr;Ausgl;BankKtoAuf;BankKtoVon;Betrag;BLZAuf;BLZVon;BuchText;FibuKtoAuf;FibuKtoVon;Kurs;Waehrung"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_PrjNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_PrjNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Datum { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Datum { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_BuchNr { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_BuchNr { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public double m_Ausgl { get { return craftsMgtTools.StringToDouble(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Ausgl { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_BankKtoAuf { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_BankKtoAuf { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_BankKtoVon { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_BankKtoVon { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_Betrag { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Betrag { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_BLZAuf { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_BLZAuf { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_BLZVon { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_BLZVon { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_BuchText { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_BuchText { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_FibuKtoAuf { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_FibuKtoAuf { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_FibuKtoVon { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_FibuKtoVon { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public double m_Kurs { get { return craftsMgtTools.StringToDouble(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Kurs { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_Waehrung { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_Waehrung { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

	}
}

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
		public CBestellpositionen Bestellpositionen()
		{
			IsaRecord rec = CreateRecord(MapAlias("Bestellpositionen"));
			return rec != null ? new CBestellpositionen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000464510")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBestellpositionen : IsaRecord
	{
		/// <summary>
		/// NRHW(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1002)] string m_NRHW { get; set; }
		[DispId(1003)] string x_NRHW { get; set; }
		[DispId(2002)] object o_NRHW { set; }
		/// <summary>
		/// POSNRHW(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1004)] string m_POSNRHW { get; set; }
		[DispId(1005)] string x_POSNRHW { get; set; }
		[DispId(2004)] object o_POSNRHW { set; }
		/// <summary>
		/// PosTyp(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1006)] string m_PosTyp { get; set; }
		[DispId(1007)] string x_PosTyp { get; set; }
		[DispId(2006)] object o_PosTyp { set; }
		/// <summary>
		/// ARTNRHWP(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1008)] string m_ARTNRHWP { get; set; }
		[DispId(1009)] string x_ARTNRHWP { get; set; }
		[DispId(2008)] object o_ARTNRHWP { set; }
		/// <summary>
		/// POSNRGH(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1010)] string m_POSNRGH { get; set; }
		[DispId(1011)] string x_POSNRGH { get; set; }
		[DispId(2010)] object o_POSNRGH { set; }
		/// <summary>
		/// LVNR(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1012)] string m_LVNR { get; set; }
		[DispId(1013)] string x_LVNR { get; set; }
		[DispId(2012)] object o_LVNR { set; }
		/// <summary>
		/// ARTNR(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1014)] string m_ARTNR { get; set; }
		[DispId(1015)] string x_ARTNR { get; set; }
		[DispId(2014)] object o_ARTNR { set; }
		/// <summary>
		/// Alternativ(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_Alternativ { get; set; }
		[DispId(1017)] bool x_Alternativ { get; set; }
		[DispId(2016)] object o_Alternativ { set; }
		/// <summary>
		/// BRUTTO(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1018)] double m_BRUTTO { get; set; }
		[DispId(1019)] double x_BRUTTO { get; set; }
		[DispId(2018)] object o_BRUTTO { set; }
		/// <summary>
		/// KzLager(L,1,0) SQL: bit
		/// </summary>
		[DispId(1020)] bool m_KzLager { get; set; }
		[DispId(1021)] bool x_KzLager { get; set; }
		[DispId(2020)] object o_KzLager { set; }
		/// <summary>
		/// ME(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1022)] int m_ME { get; set; }
		[DispId(1023)] int x_ME { get; set; }
		[DispId(2022)] object o_ME { set; }
		/// <summary>
		/// MENGE(N,14,3) SQL: numeric(14,3)
		/// </summary>
		[DispId(1024)] double m_MENGE { get; set; }
		[DispId(1025)] double x_MENGE { get; set; }
		[DispId(2024)] object o_MENGE { set; }
		/// <summary>
		/// NETTO(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1026)] double m_NETTO { get; set; }
		[DispId(1027)] double x_NETTO { get; set; }
		[DispId(2026)] object o_NETTO { set; }
		/// <summary>
		/// PE(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1028)] int m_PE { get; set; }
		[DispId(1029)] int x_PE { get; set; }
		[DispId(2028)] object o_PE { set; }
		/// <summary>
		/// PreisKz(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1030)] int m_PreisKz { get; set; }
		[DispId(1031)] int x_PreisKz { get; set; }
		[DispId(2030)] object o_PreisKz { set; }
		/// <summary>
		/// RAB1(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1032)] double m_RAB1 { get; set; }
		[DispId(1033)] double x_RAB1 { get; set; }
		[DispId(2032)] object o_RAB1 { set; }
		/// <summary>
		/// RAB2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1034)] double m_RAB2 { get; set; }
		[DispId(1035)] double x_RAB2 { get; set; }
		[DispId(2034)] object o_RAB2 { set; }
		/// <summary>
		/// TEXT1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1036)] string m_TEXT1 { get; set; }
		[DispId(1037)] string x_TEXT1 { get; set; }
		[DispId(2036)] object o_TEXT1 { set; }
		/// <summary>
		/// TEXT2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1038)] string m_TEXT2 { get; set; }
		[DispId(1039)] string x_TEXT2 { get; set; }
		[DispId(2038)] object o_TEXT2 { set; }
		/// <summary>
		/// Vorbehalt(L,1,0) SQL: bit
		/// </summary>
		[DispId(1040)] bool m_Vorbehalt { get; set; }
		[DispId(1041)] bool x_Vorbehalt { get; set; }
		[DispId(2040)] object o_Vorbehalt { set; }
		/// <summary>
		/// ZuschlTyp(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1042)] string m_ZuschlTyp { get; set; }
		[DispId(1043)] string x_ZuschlTyp { get; set; }
		[DispId(2042)] object o_ZuschlTyp { set; }

		[DispId(10001)] IBestellpositionen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBestellpositionen : IBestellpositionen
	{
		protected IsaRecord m_rec;
		public CBestellpositionen(IsaRecord rec) { m_rec = rec; }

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

		#region IBestellpositionen Datenfelder

		public string m_NRHW { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_NRHW { set { _SetI(1, value); } }
		public string x_NRHW { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_POSNRHW { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_POSNRHW { set { _SetI(2, value); } }
		public string x_POSNRHW { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_PosTyp { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_PosTyp { set { _SetI(3, value); } }
		public string x_PosTyp { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_ARTNRHWP { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_ARTNRHWP { set { _SetI(4, value); } }
		public string x_ARTNRHWP { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_POSNRGH { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_POSNRGH { set { _SetI(5, value); } }
		public string x_POSNRGH { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_LVNR { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_LVNR { set { _SetI(6, value); } }
		public string x_LVNR { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_ARTNR { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_ARTNR { set { _SetI(7, value); } }
		public string x_ARTNR { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_Alternativ { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_Alternativ { set { _SetI(8, value); } }
		public bool x_Alternativ { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_BRUTTO { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_BRUTTO { set { _SetI(9, value); } }
		public double x_BRUTTO { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public bool m_KzLager { get { return (bool)_GetI(10); } set { _SetI(10, value); } }
		public object o_KzLager { set { _SetI(10, value); } }
		public bool x_KzLager { get { return (bool)_xGetI(10); } set { _xSetI(10, value); } }

		public int m_ME { get { return (int)_GetI(11); } set { _SetI(11, value); } }
		public object o_ME { set { _SetI(11, value); } }
		public int x_ME { get { return (int)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_MENGE { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_MENGE { set { _SetI(12, value); } }
		public double x_MENGE { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public double m_NETTO { get { return (double)_GetI(13); } set { _SetI(13, value); } }
		public object o_NETTO { set { _SetI(13, value); } }
		public double x_NETTO { get { return (double)_xGetI(13); } set { _xSetI(13, value); } }

		public int m_PE { get { return (int)_GetI(14); } set { _SetI(14, value); } }
		public object o_PE { set { _SetI(14, value); } }
		public int x_PE { get { return (int)_xGetI(14); } set { _xSetI(14, value); } }

		public int m_PreisKz { get { return (int)_GetI(15); } set { _SetI(15, value); } }
		public object o_PreisKz { set { _SetI(15, value); } }
		public int x_PreisKz { get { return (int)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_RAB1 { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_RAB1 { set { _SetI(16, value); } }
		public double x_RAB1 { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }

		public double m_RAB2 { get { return (double)_GetI(17); } set { _SetI(17, value); } }
		public object o_RAB2 { set { _SetI(17, value); } }
		public double x_RAB2 { get { return (double)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_TEXT1 { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_TEXT1 { set { _SetI(18, value); } }
		public string x_TEXT1 { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_TEXT2 { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_TEXT2 { set { _SetI(19, value); } }
		public string x_TEXT2 { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }

		public bool m_Vorbehalt { get { return (bool)_GetI(20); } set { _SetI(20, value); } }
		public object o_Vorbehalt { set { _SetI(20, value); } }
		public bool x_Vorbehalt { get { return (bool)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_ZuschlTyp { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_ZuschlTyp { set { _SetI(21, value); } }
		public string x_ZuschlTyp { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }
		#endregion

		#region IBestellpositionen Funktionen
		public IBestellpositionen CreateNewInstance() { return new CBestellpositionen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBestellpositionen_Csv : SqlCsvResult
	{
		public CBestellpositionen_Csv() : base() { Attach("RecId;NRHW;POSNRHW;PosTyp;ARTNRHWP;POSNRGH;LVNR;ARTNR;Alternativ;BRUTTO;KzLager;ME;MENGE;NETTO;PE;PreisKz;RAB1;RAB2;TEXT1;TEXT2;Vorbehalt;ZuschlTyp"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_NRHW { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_NRHW { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_POSNRHW { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_POSNRHW { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_PosTyp { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_PosTyp { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_ARTNRHWP { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_ARTNRHWP { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_POSNRGH { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_POSNRGH { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_LVNR { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_LVNR { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_ARTNR { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_ARTNR { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_Alternativ { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_Alternativ { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_BRUTTO { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_BRUTTO { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public bool m_KzLager { get { return craftsMgtTools.StringToBool(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzLager { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public int m_ME { get { return craftsMgtTools.StringToInt(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.ObjectToString(value)); } }
		public string core_ME { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_MENGE { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MENGE { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public double m_NETTO { get { return craftsMgtTools.StringToDouble(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_NETTO { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public int m_PE { get { return craftsMgtTools.StringToInt(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.ObjectToString(value)); } }
		public string core_PE { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public int m_PreisKz { get { return craftsMgtTools.StringToInt(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.ObjectToString(value)); } }
		public string core_PreisKz { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_RAB1 { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RAB1 { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public double m_RAB2 { get { return craftsMgtTools.StringToDouble(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RAB2 { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_TEXT1 { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_TEXT1 { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_TEXT2 { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_TEXT2 { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public bool m_Vorbehalt { get { return craftsMgtTools.StringToBool(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.ObjectToString(value)); } }
		public string core_Vorbehalt { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_ZuschlTyp { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_ZuschlTyp { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

	}
}

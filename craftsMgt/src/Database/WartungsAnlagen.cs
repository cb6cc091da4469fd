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
		public CWartungsAnlagen WartungsAnlagen()
		{
			IsaRecord rec = CreateRecord(MapAlias("WartungsAnlagen"));
			return rec != null ? new CWartungsAnlagen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000343070")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IWartungsAnlagen : IsaRecord
	{
		/// <summary>
		/// Ident(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_Ident { get; set; }
		[DispId(1003)] int x_Ident { get; set; }
		[DispId(2002)] object o_Ident { set; }
		/// <summary>
		/// Nr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1004)] string m_Nr { get; set; }
		[DispId(1005)] string x_Nr { get; set; }
		[DispId(2004)] object o_Nr { set; }
		/// <summary>
		/// ObjektId(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1006)] int m_ObjektId { get; set; }
		[DispId(1007)] int x_ObjektId { get; set; }
		[DispId(2006)] object o_ObjektId { set; }
		/// <summary>
		/// AnlTyp(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1008)] int m_AnlTyp { get; set; }
		[DispId(1009)] int x_AnlTyp { get; set; }
		[DispId(2008)] object o_AnlTyp { set; }
		/// <summary>
		/// Bez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_Bez1 { get; set; }
		[DispId(1011)] string x_Bez1 { get; set; }
		[DispId(2010)] object o_Bez1 { set; }
		/// <summary>
		/// Bez2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1012)] string m_Bez2 { get; set; }
		[DispId(1013)] string x_Bez2 { get; set; }
		[DispId(2012)] object o_Bez2 { set; }
		/// <summary>
		/// Inbetrieb(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1014)] string m_Inbetrieb { get; set; }
		[DispId(1015)] string x_Inbetrieb { get; set; }
		[DispId(2014)] object o_Inbetrieb { set; }
		/// <summary>
		/// Garantie(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1016)] string m_Garantie { get; set; }
		[DispId(1017)] string x_Garantie { get; set; }
		[DispId(2016)] object o_Garantie { set; }
		/// <summary>
		/// Letzte(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1018)] string m_Letzte { get; set; }
		[DispId(1019)] string x_Letzte { get; set; }
		[DispId(2018)] object o_Letzte { set; }
		/// <summary>
		/// Naechste(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1020)] string m_Naechste { get; set; }
		[DispId(1021)] string x_Naechste { get; set; }
		[DispId(2020)] object o_Naechste { set; }
		/// <summary>
		/// KdNrRng(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1022)] string m_KdNrRng { get; set; }
		[DispId(1023)] string x_KdNrRng { get; set; }
		[DispId(2022)] object o_KdNrRng { set; }
		/// <summary>
		/// Mieter(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1024)] string m_Mieter { get; set; }
		[DispId(1025)] string x_Mieter { get; set; }
		[DispId(2024)] object o_Mieter { set; }
		/// <summary>
		/// Monteur(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1026)] string m_Monteur { get; set; }
		[DispId(1027)] string x_Monteur { get; set; }
		[DispId(2026)] object o_Monteur { set; }
		/// <summary>
		/// Termin(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1028)] string m_Termin { get; set; }
		[DispId(1029)] string x_Termin { get; set; }
		[DispId(2028)] object o_Termin { set; }
		/// <summary>
		/// Uhrzeit(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1030)] string m_Uhrzeit { get; set; }
		[DispId(1031)] string x_Uhrzeit { get; set; }
		[DispId(2030)] object o_Uhrzeit { set; }
		/// <summary>
		/// KzCheck(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1032)] int m_KzCheck { get; set; }
		[DispId(1033)] int x_KzCheck { get; set; }
		[DispId(2032)] object o_KzCheck { set; }
		/// <summary>
		/// Vorgemerkt(L,1,0) SQL: bit
		/// </summary>
		[DispId(1034)] bool m_Vorgemerkt { get; set; }
		[DispId(1035)] bool x_Vorgemerkt { get; set; }
		[DispId(2034)] object o_Vorgemerkt { set; }
		/// <summary>
		/// AnzBT(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1036)] int m_AnzBT { get; set; }
		[DispId(1037)] int x_AnzBT { get; set; }
		[DispId(2036)] object o_AnzBT { set; }
		/// <summary>
		/// AnzMD(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1038)] int m_AnzMD { get; set; }
		[DispId(1039)] int x_AnzMD { get; set; }
		[DispId(2038)] object o_AnzMD { set; }
		/// <summary>
		/// KzMark(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1040)] int m_KzMark { get; set; }
		[DispId(1041)] int x_KzMark { get; set; }
		[DispId(2040)] object o_KzMark { set; }
		/// <summary>
		/// Dimension1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1042)] string m_Dimension1 { get; set; }
		[DispId(1043)] string x_Dimension1 { get; set; }
		[DispId(2042)] object o_Dimension1 { set; }
		/// <summary>
		/// Dimension2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1044)] string m_Dimension2 { get; set; }
		[DispId(1045)] string x_Dimension2 { get; set; }
		[DispId(2044)] object o_Dimension2 { set; }
		/// <summary>
		/// Dimension3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1046)] string m_Dimension3 { get; set; }
		[DispId(1047)] string x_Dimension3 { get; set; }
		[DispId(2046)] object o_Dimension3 { set; }
		/// <summary>
		/// Dimension4(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1048)] string m_Dimension4 { get; set; }
		[DispId(1049)] string x_Dimension4 { get; set; }
		[DispId(2048)] object o_Dimension4 { set; }
		/// <summary>
		/// Dimension5(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1050)] string m_Dimension5 { get; set; }
		[DispId(1051)] string x_Dimension5 { get; set; }
		[DispId(2050)] object o_Dimension5 { set; }
		/// <summary>
		/// RechDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1052)] string m_RechDatum { get; set; }
		[DispId(1053)] string x_RechDatum { get; set; }
		[DispId(2052)] object o_RechDatum { set; }
		/// <summary>
		/// LRechDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1054)] string m_LRechDatum { get; set; }
		[DispId(1055)] string x_LRechDatum { get; set; }
		[DispId(2054)] object o_LRechDatum { set; }

		[DispId(10001)] IWartungsAnlagen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CWartungsAnlagen : IWartungsAnlagen
	{
		protected IsaRecord m_rec;
		public CWartungsAnlagen(IsaRecord rec) { m_rec = rec; }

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

		#region IWartungsAnlagen Datenfelder

		public int m_Ident { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_Ident { set { _SetI(1, value); } }
		public int x_Ident { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Nr { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Nr { set { _SetI(2, value); } }
		public string x_Nr { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public int m_ObjektId { get { return (int)_GetI(3); } set { _SetI(3, value); } }
		public object o_ObjektId { set { _SetI(3, value); } }
		public int x_ObjektId { get { return (int)_xGetI(3); } set { _xSetI(3, value); } }

		public int m_AnlTyp { get { return (int)_GetI(4); } set { _SetI(4, value); } }
		public object o_AnlTyp { set { _SetI(4, value); } }
		public int x_AnlTyp { get { return (int)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_Bez1 { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_Bez1 { set { _SetI(5, value); } }
		public string x_Bez1 { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Bez2 { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Bez2 { set { _SetI(6, value); } }
		public string x_Bez2 { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Inbetrieb { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Inbetrieb { set { _SetI(7, value); } }
		public string x_Inbetrieb { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_Garantie { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_Garantie { set { _SetI(8, value); } }
		public string x_Garantie { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Letzte { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Letzte { set { _SetI(9, value); } }
		public string x_Letzte { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Naechste { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Naechste { set { _SetI(10, value); } }
		public string x_Naechste { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_KdNrRng { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_KdNrRng { set { _SetI(11, value); } }
		public string x_KdNrRng { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Mieter { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Mieter { set { _SetI(12, value); } }
		public string x_Mieter { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_Monteur { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_Monteur { set { _SetI(13, value); } }
		public string x_Monteur { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_Termin { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_Termin { set { _SetI(14, value); } }
		public string x_Termin { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_Uhrzeit { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_Uhrzeit { set { _SetI(15, value); } }
		public string x_Uhrzeit { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public int m_KzCheck { get { return (int)_GetI(16); } set { _SetI(16, value); } }
		public object o_KzCheck { set { _SetI(16, value); } }
		public int x_KzCheck { get { return (int)_xGetI(16); } set { _xSetI(16, value); } }

		public bool m_Vorgemerkt { get { return (bool)_GetI(17); } set { _SetI(17, value); } }
		public object o_Vorgemerkt { set { _SetI(17, value); } }
		public bool x_Vorgemerkt { get { return (bool)_xGetI(17); } set { _xSetI(17, value); } }

		public int m_AnzBT { get { return (int)_GetI(18); } set { _SetI(18, value); } }
		public object o_AnzBT { set { _SetI(18, value); } }
		public int x_AnzBT { get { return (int)_xGetI(18); } set { _xSetI(18, value); } }

		public int m_AnzMD { get { return (int)_GetI(19); } set { _SetI(19, value); } }
		public object o_AnzMD { set { _SetI(19, value); } }
		public int x_AnzMD { get { return (int)_xGetI(19); } set { _xSetI(19, value); } }

		public int m_KzMark { get { return (int)_GetI(20); } set { _SetI(20, value); } }
		public object o_KzMark { set { _SetI(20, value); } }
		public int x_KzMark { get { return (int)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_Dimension1 { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_Dimension1 { set { _SetI(21, value); } }
		public string x_Dimension1 { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_Dimension2 { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_Dimension2 { set { _SetI(22, value); } }
		public string x_Dimension2 { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_Dimension3 { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_Dimension3 { set { _SetI(23, value); } }
		public string x_Dimension3 { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_Dimension4 { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_Dimension4 { set { _SetI(24, value); } }
		public string x_Dimension4 { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public string m_Dimension5 { get { return (string)_GetI(25); } set { _SetI(25, value); } }
		public object o_Dimension5 { set { _SetI(25, value); } }
		public string x_Dimension5 { get { return (string)_xGetI(25); } set { _xSetI(25, value); } }

		public string m_RechDatum { get { return (string)_GetI(26); } set { _SetI(26, value); } }
		public object o_RechDatum { set { _SetI(26, value); } }
		public string x_RechDatum { get { return (string)_xGetI(26); } set { _xSetI(26, value); } }

		public string m_LRechDatum { get { return (string)_GetI(27); } set { _SetI(27, value); } }
		public object o_LRechDatum { set { _SetI(27, value); } }
		public string x_LRechDatum { get { return (string)_xGetI(27); } set { _xSetI(27, value); } }
		#endregion

		#region IWartungsAnlagen Funktionen
		public IWartungsAnlagen CreateNewInstance() { return new CWartungsAnlagen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CWartungsAnlagen_Csv : SqlCsvResult
	{
		public CWartungsAnlagen_Csv() : base() { Attach("RecId;Ident;Nr;ObjektId;AnlTyp;Bez1;Bez2;Inbetrieb;Garantie;Letzte;Naechste;KdNrRng;Mieter;Monteur;Termin;Uhrzeit;KzCheck;Vorgemerkt;AnzBT;AnzMD;KzMark;Dimension1;Dimension2;Dimension3;Dimension4;Dimension5;RechDatum;LRechDatum"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_Ident { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ident { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Nr { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Nr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public int m_ObjektId { get { return craftsMgtTools.StringToInt(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_ObjektId { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public int m_AnlTyp { get { return craftsMgtTools.StringToInt(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_AnlTyp { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_Bez1 { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_Bez1 { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Bez2 { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Bez2 { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Inbetrieb { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Inbetrieb { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_Garantie { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_Garantie { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Letzte { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Letzte { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Naechste { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Naechste { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_KdNrRng { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_KdNrRng { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Mieter { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Mieter { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_Monteur { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_Monteur { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_Termin { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_Termin { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_Uhrzeit { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_Uhrzeit { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public int m_KzCheck { get { return craftsMgtTools.StringToInt(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzCheck { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public bool m_Vorgemerkt { get { return craftsMgtTools.StringToBool(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.ObjectToString(value)); } }
		public string core_Vorgemerkt { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public int m_AnzBT { get { return craftsMgtTools.StringToInt(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_AnzBT { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public int m_AnzMD { get { return craftsMgtTools.StringToInt(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.ObjectToString(value)); } }
		public string core_AnzMD { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public int m_KzMark { get { return craftsMgtTools.StringToInt(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzMark { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_Dimension1 { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_Dimension1 { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_Dimension2 { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_Dimension2 { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_Dimension3 { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_Dimension3 { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_Dimension4 { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_Dimension4 { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public string m_Dimension5 { get { return (getFieldValue(25)); } set { setFieldValue(25, (value)); } }
		public string core_Dimension5 { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public string m_RechDatum { get { return (getFieldValue(26)); } set { setFieldValue(26, (value)); } }
		public string core_RechDatum { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public string m_LRechDatum { get { return (getFieldValue(27)); } set { setFieldValue(27, (value)); } }
		public string core_LRechDatum { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

	}
}

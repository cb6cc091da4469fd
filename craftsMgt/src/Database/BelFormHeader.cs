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
		public CBelFormHeader BelFormHeader()
		{
			IsaRecord rec = CreateRecord(MapAlias("BelFormHeader"));
			return rec != null ? new CBelFormHeader(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000250150")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IBelFormHeader : IsaRecord
	{
		/// <summary>
		/// FormNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_FormNr { get; set; }
		[DispId(1003)] int x_FormNr { get; set; }
		[DispId(2002)] object o_FormNr { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1004)] string m_BelArt { get; set; }
		[DispId(1005)] string x_BelArt { get; set; }
		[DispId(2004)] object o_BelArt { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1006)] string m_PrjNr { get; set; }
		[DispId(1007)] string x_PrjNr { get; set; }
		[DispId(2006)] object o_PrjNr { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1008)] string m_BelNr { get; set; }
		[DispId(1009)] string x_BelNr { get; set; }
		[DispId(2008)] object o_BelNr { set; }
		/// <summary>
		/// AddrMode(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1010)] int m_AddrMode { get; set; }
		[DispId(1011)] int x_AddrMode { get; set; }
		[DispId(2010)] object o_AddrMode { set; }
		/// <summary>
		/// bAutoHead(L,1,0) SQL: bit
		/// </summary>
		[DispId(1012)] bool m_bAutoHead { get; set; }
		[DispId(1013)] bool x_bAutoHead { get; set; }
		[DispId(2012)] object o_bAutoHead { set; }
		/// <summary>
		/// DefForm(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1014)] int m_DefForm { get; set; }
		[DispId(1015)] int x_DefForm { get; set; }
		[DispId(2014)] object o_DefForm { set; }
		/// <summary>
		/// DevMaps(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1016)] string m_DevMaps { get; set; }
		[DispId(1017)] string x_DevMaps { get; set; }
		[DispId(2016)] object o_DevMaps { set; }
		/// <summary>
		/// DevOffsX(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1018)] double m_DevOffsX { get; set; }
		[DispId(1019)] double x_DevOffsX { get; set; }
		[DispId(2018)] object o_DevOffsX { set; }
		/// <summary>
		/// DevOffsY(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1020)] double m_DevOffsY { get; set; }
		[DispId(1021)] double x_DevOffsY { get; set; }
		[DispId(2020)] object o_DevOffsY { set; }
		/// <summary>
		/// FontNameA(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_FontNameA { get; set; }
		[DispId(1023)] string x_FontNameA { get; set; }
		[DispId(2022)] object o_FontNameA { set; }
		/// <summary>
		/// FontNameB(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1024)] string m_FontNameB { get; set; }
		[DispId(1025)] string x_FontNameB { get; set; }
		[DispId(2024)] object o_FontNameB { set; }
		/// <summary>
		/// FontNameC(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1026)] string m_FontNameC { get; set; }
		[DispId(1027)] string x_FontNameC { get; set; }
		[DispId(2026)] object o_FontNameC { set; }
		/// <summary>
		/// FontNameD(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1028)] string m_FontNameD { get; set; }
		[DispId(1029)] string x_FontNameD { get; set; }
		[DispId(2028)] object o_FontNameD { set; }
		/// <summary>
		/// FontNameE(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1030)] string m_FontNameE { get; set; }
		[DispId(1031)] string x_FontNameE { get; set; }
		[DispId(2030)] object o_FontNameE { set; }
		/// <summary>
		/// FontNameF(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1032)] string m_FontNameF { get; set; }
		[DispId(1033)] string x_FontNameF { get; set; }
		[DispId(2032)] object o_FontNameF { set; }
		/// <summary>
		/// FontNameG(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1034)] string m_FontNameG { get; set; }
		[DispId(1035)] string x_FontNameG { get; set; }
		[DispId(2034)] object o_FontNameG { set; }
		/// <summary>
		/// FontNameH(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1036)] string m_FontNameH { get; set; }
		[DispId(1037)] string x_FontNameH { get; set; }
		[DispId(2036)] object o_FontNameH { set; }
		/// <summary>
		/// FontNameI(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1038)] string m_FontNameI { get; set; }
		[DispId(1039)] string x_FontNameI { get; set; }
		[DispId(2038)] object o_FontNameI { set; }
		/// <summary>
		/// FontNameJ(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1040)] string m_FontNameJ { get; set; }
		[DispId(1041)] string x_FontNameJ { get; set; }
		[DispId(2040)] object o_FontNameJ { set; }
		/// <summary>
		/// FontNameK(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1042)] string m_FontNameK { get; set; }
		[DispId(1043)] string x_FontNameK { get; set; }
		[DispId(2042)] object o_FontNameK { set; }
		/// <summary>
		/// FontNameL(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1044)] string m_FontNameL { get; set; }
		[DispId(1045)] string x_FontNameL { get; set; }
		[DispId(2044)] object o_FontNameL { set; }
		/// <summary>
		/// FormName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1046)] string m_FormName { get; set; }
		[DispId(1047)] string x_FormName { get; set; }
		[DispId(2046)] object o_FormName { set; }
		/// <summary>
		/// HeadLines(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1048)] string m_HeadLines { get; set; }
		[DispId(1049)] string x_HeadLines { get; set; }
		[DispId(2048)] object o_HeadLines { set; }
		/// <summary>
		/// LineSpace(N,14,4) SQL: numeric(14,4)
		/// </summary>
		[DispId(1050)] double m_LineSpace { get; set; }
		[DispId(1051)] double x_LineSpace { get; set; }
		[DispId(2050)] object o_LineSpace { set; }
		/// <summary>
		/// MacroC(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1052)] string m_MacroC { get; set; }
		[DispId(1053)] string x_MacroC { get; set; }
		[DispId(2052)] object o_MacroC { set; }
		/// <summary>
		/// MacroE(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1054)] string m_MacroE { get; set; }
		[DispId(1055)] string x_MacroE { get; set; }
		[DispId(2054)] object o_MacroE { set; }
		/// <summary>
		/// MacroG(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1056)] string m_MacroG { get; set; }
		[DispId(1057)] string x_MacroG { get; set; }
		[DispId(2056)] object o_MacroG { set; }
		/// <summary>
		/// MacroL(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1058)] string m_MacroL { get; set; }
		[DispId(1059)] string x_MacroL { get; set; }
		[DispId(2058)] object o_MacroL { set; }
		/// <summary>
		/// MacroM(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1060)] string m_MacroM { get; set; }
		[DispId(1061)] string x_MacroM { get; set; }
		[DispId(2060)] object o_MacroM { set; }
		/// <summary>
		/// MacroN(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1062)] string m_MacroN { get; set; }
		[DispId(1063)] string x_MacroN { get; set; }
		[DispId(2062)] object o_MacroN { set; }
		/// <summary>
		/// MacroP(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1064)] string m_MacroP { get; set; }
		[DispId(1065)] string x_MacroP { get; set; }
		[DispId(2064)] object o_MacroP { set; }
		/// <summary>
		/// MacroR(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1066)] string m_MacroR { get; set; }
		[DispId(1067)] string x_MacroR { get; set; }
		[DispId(2066)] object o_MacroR { set; }
		/// <summary>
		/// MacroT(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1068)] string m_MacroT { get; set; }
		[DispId(1069)] string x_MacroT { get; set; }
		[DispId(2068)] object o_MacroT { set; }
		/// <summary>
		/// MacroW(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1070)] string m_MacroW { get; set; }
		[DispId(1071)] string x_MacroW { get; set; }
		[DispId(2070)] object o_MacroW { set; }
		/// <summary>
		/// MacroX(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1072)] string m_MacroX { get; set; }
		[DispId(1073)] string x_MacroX { get; set; }
		[DispId(2072)] object o_MacroX { set; }
		/// <summary>
		/// MacroZ(C,254,0) SQL: varchar(254)
		/// </summary>
		[DispId(1074)] string m_MacroZ { get; set; }
		[DispId(1075)] string x_MacroZ { get; set; }
		[DispId(2074)] object o_MacroZ { set; }
		/// <summary>
		/// MWST(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1076)] double m_MWST { get; set; }
		[DispId(1077)] double x_MWST { get; set; }
		[DispId(2076)] object o_MWST { set; }
		/// <summary>
		/// MWST13B(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1078)] double m_MWST13B { get; set; }
		[DispId(1079)] double x_MWST13B { get; set; }
		[DispId(2078)] object o_MWST13B { set; }
		/// <summary>
		/// NettoSumme(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1080)] double m_NettoSumme { get; set; }
		[DispId(1081)] double x_NettoSumme { get; set; }
		[DispId(2080)] object o_NettoSumme { set; }
		/// <summary>
		/// PageLen(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1082)] int m_PageLen { get; set; }
		[DispId(1083)] int x_PageLen { get; set; }
		[DispId(2082)] object o_PageLen { set; }
		/// <summary>
		/// TitelSumme(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1084)] double m_TitelSumme { get; set; }
		[DispId(1085)] double x_TitelSumme { get; set; }
		[DispId(2084)] object o_TitelSumme { set; }

		[DispId(10001)] IBelFormHeader CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CBelFormHeader : IBelFormHeader
	{
		protected IsaRecord m_rec;
		public CBelFormHeader(IsaRecord rec) { m_rec = rec; }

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

		#region IBelFormHeader Datenfelder

		public int m_FormNr { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_FormNr { set { _SetI(1, value); } }
		public int x_FormNr { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_BelArt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelArt { set { _SetI(2, value); } }
		public string x_BelArt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_PrjNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_PrjNr { set { _SetI(3, value); } }
		public string x_PrjNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_BelNr { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_BelNr { set { _SetI(4, value); } }
		public string x_BelNr { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public int m_AddrMode { get { return (int)_GetI(5); } set { _SetI(5, value); } }
		public object o_AddrMode { set { _SetI(5, value); } }
		public int x_AddrMode { get { return (int)_xGetI(5); } set { _xSetI(5, value); } }

		public bool m_bAutoHead { get { return (bool)_GetI(6); } set { _SetI(6, value); } }
		public object o_bAutoHead { set { _SetI(6, value); } }
		public bool x_bAutoHead { get { return (bool)_xGetI(6); } set { _xSetI(6, value); } }

		public int m_DefForm { get { return (int)_GetI(7); } set { _SetI(7, value); } }
		public object o_DefForm { set { _SetI(7, value); } }
		public int x_DefForm { get { return (int)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_DevMaps { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_DevMaps { set { _SetI(8, value); } }
		public string x_DevMaps { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_DevOffsX { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_DevOffsX { set { _SetI(9, value); } }
		public double x_DevOffsX { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public double m_DevOffsY { get { return (double)_GetI(10); } set { _SetI(10, value); } }
		public object o_DevOffsY { set { _SetI(10, value); } }
		public double x_DevOffsY { get { return (double)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_FontNameA { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_FontNameA { set { _SetI(11, value); } }
		public string x_FontNameA { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_FontNameB { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_FontNameB { set { _SetI(12, value); } }
		public string x_FontNameB { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_FontNameC { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_FontNameC { set { _SetI(13, value); } }
		public string x_FontNameC { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_FontNameD { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_FontNameD { set { _SetI(14, value); } }
		public string x_FontNameD { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_FontNameE { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_FontNameE { set { _SetI(15, value); } }
		public string x_FontNameE { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_FontNameF { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_FontNameF { set { _SetI(16, value); } }
		public string x_FontNameF { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_FontNameG { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_FontNameG { set { _SetI(17, value); } }
		public string x_FontNameG { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_FontNameH { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_FontNameH { set { _SetI(18, value); } }
		public string x_FontNameH { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_FontNameI { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_FontNameI { set { _SetI(19, value); } }
		public string x_FontNameI { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_FontNameJ { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_FontNameJ { set { _SetI(20, value); } }
		public string x_FontNameJ { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_FontNameK { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_FontNameK { set { _SetI(21, value); } }
		public string x_FontNameK { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_FontNameL { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_FontNameL { set { _SetI(22, value); } }
		public string x_FontNameL { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_FormName { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_FormName { set { _SetI(23, value); } }
		public string x_FormName { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_HeadLines { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_HeadLines { set { _SetI(24, value); } }
		public string x_HeadLines { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public double m_LineSpace { get { return (double)_GetI(25); } set { _SetI(25, value); } }
		public object o_LineSpace { set { _SetI(25, value); } }
		public double x_LineSpace { get { return (double)_xGetI(25); } set { _xSetI(25, value); } }

		public string m_MacroC { get { return (string)_GetI(26); } set { _SetI(26, value); } }
		public object o_MacroC { set { _SetI(26, value); } }
		public string x_MacroC { get { return (string)_xGetI(26); } set { _xSetI(26, value); } }

		public string m_MacroE { get { return (string)_GetI(27); } set { _SetI(27, value); } }
		public object o_MacroE { set { _SetI(27, value); } }
		public string x_MacroE { get { return (string)_xGetI(27); } set { _xSetI(27, value); } }

		public string m_MacroG { get { return (string)_GetI(28); } set { _SetI(28, value); } }
		public object o_MacroG { set { _SetI(28, value); } }
		public string x_MacroG { get { return (string)_xGetI(28); } set { _xSetI(28, value); } }

		public string m_MacroL { get { return (string)_GetI(29); } set { _SetI(29, value); } }
		public object o_MacroL { set { _SetI(29, value); } }
		public string x_MacroL { get { return (string)_xGetI(29); } set { _xSetI(29, value); } }

		public string m_MacroM { get { return (string)_GetI(30); } set { _SetI(30, value); } }
		public object o_MacroM { set { _SetI(30, value); } }
		public string x_MacroM { get { return (string)_xGetI(30); } set { _xSetI(30, value); } }

		public string m_MacroN { get { return (string)_GetI(31); } set { _SetI(31, value); } }
		public object o_MacroN { set { _SetI(31, value); } }
		public string x_MacroN { get { return (string)_xGetI(31); } set { _xSetI(31, value); } }

		public string m_MacroP { get { return (string)_GetI(32); } set { _SetI(32, value); } }
		public object o_MacroP { set { _SetI(32, value); } }
		public string x_MacroP { get { return (string)_xGetI(32); } set { _xSetI(32, value); } }

		public string m_MacroR { get { return (string)_GetI(33); } set { _SetI(33, value); } }
		public object o_MacroR { set { _SetI(33, value); } }
		public string x_MacroR { get { return (string)_xGetI(33); } set { _xSetI(33, value); } }

		public string m_MacroT { get { return (string)_GetI(34); } set { _SetI(34, value); } }
		public object o_MacroT { set { _SetI(34, value); } }
		public string x_MacroT { get { return (string)_xGetI(34); } set { _xSetI(34, value); } }

		public string m_MacroW { get { return (string)_GetI(35); } set { _SetI(35, value); } }
		public object o_MacroW { set { _SetI(35, value); } }
		public string x_MacroW { get { return (string)_xGetI(35); } set { _xSetI(35, value); } }

		public string m_MacroX { get { return (string)_GetI(36); } set { _SetI(36, value); } }
		public object o_MacroX { set { _SetI(36, value); } }
		public string x_MacroX { get { return (string)_xGetI(36); } set { _xSetI(36, value); } }

		public string m_MacroZ { get { return (string)_GetI(37); } set { _SetI(37, value); } }
		public object o_MacroZ { set { _SetI(37, value); } }
		public string x_MacroZ { get { return (string)_xGetI(37); } set { _xSetI(37, value); } }

		public double m_MWST { get { return (double)_GetI(38); } set { _SetI(38, value); } }
		public object o_MWST { set { _SetI(38, value); } }
		public double x_MWST { get { return (double)_xGetI(38); } set { _xSetI(38, value); } }

		public double m_MWST13B { get { return (double)_GetI(39); } set { _SetI(39, value); } }
		public object o_MWST13B { set { _SetI(39, value); } }
		public double x_MWST13B { get { return (double)_xGetI(39); } set { _xSetI(39, value); } }

		public double m_NettoSumme { get { return (double)_GetI(40); } set { _SetI(40, value); } }
		public object o_NettoSumme { set { _SetI(40, value); } }
		public double x_NettoSumme { get { return (double)_xGetI(40); } set { _xSetI(40, value); } }

		public int m_PageLen { get { return (int)_GetI(41); } set { _SetI(41, value); } }
		public object o_PageLen { set { _SetI(41, value); } }
		public int x_PageLen { get { return (int)_xGetI(41); } set { _xSetI(41, value); } }

		public double m_TitelSumme { get { return (double)_GetI(42); } set { _SetI(42, value); } }
		public object o_TitelSumme { set { _SetI(42, value); } }
		public double x_TitelSumme { get { return (double)_xGetI(42); } set { _xSetI(42, value); } }
		#endregion

		#region IBelFormHeader Funktionen
		public IBelFormHeader CreateNewInstance() { return new CBelFormHeader(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CBelFormHeader_Csv : SqlCsvResult
	{
		public CBelFormHeader_Csv() : base() { Attach("RecId;FormNr;BelArt;PrjNr;BelNr;AddrMode;bAutoHead;DefForm;DevMaps;DevOffsX;DevOffsY;FontNameA;FontNameB;FontNameC;FontNameD;FontNameE;FontNameF;FontNameG;FontNameH;FontNameI;FontNameJ;FontNameK;FontNameL;FormName;HeadLines;LineSpace;MacroC;MacroE;MacroG;MacroL;MacroM;MacroN;MacroP;MacroR;MacroT;MacroW;MacroX;MacroZ;MWST;MWST13B;NettoSumme;PageLen;TitelSumme"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_FormNr { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_FormNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_BelArt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_BelArt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_PrjNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_PrjNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_BelNr { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_BelNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public int m_AddrMode { get { return craftsMgtTools.StringToInt(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_AddrMode { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public bool m_bAutoHead { get { return craftsMgtTools.StringToBool(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_bAutoHead { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public int m_DefForm { get { return craftsMgtTools.StringToInt(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_DefForm { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_DevMaps { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_DevMaps { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_DevOffsX { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DevOffsX { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public double m_DevOffsY { get { return craftsMgtTools.StringToDouble(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DevOffsY { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_FontNameA { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_FontNameA { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_FontNameB { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_FontNameB { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_FontNameC { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_FontNameC { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_FontNameD { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_FontNameD { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_FontNameE { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_FontNameE { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_FontNameF { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_FontNameF { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_FontNameG { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_FontNameG { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_FontNameH { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_FontNameH { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_FontNameI { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_FontNameI { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_FontNameJ { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_FontNameJ { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_FontNameK { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_FontNameK { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_FontNameL { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_FontNameL { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_FormName { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_FormName { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_HeadLines { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_HeadLines { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public double m_LineSpace { get { return craftsMgtTools.StringToDouble(getFieldValue(25)); } set { setFieldValue(25, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_LineSpace { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public string m_MacroC { get { return (getFieldValue(26)); } set { setFieldValue(26, (value)); } }
		public string core_MacroC { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public string m_MacroE { get { return (getFieldValue(27)); } set { setFieldValue(27, (value)); } }
		public string core_MacroE { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public string m_MacroG { get { return (getFieldValue(28)); } set { setFieldValue(28, (value)); } }
		public string core_MacroG { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public string m_MacroL { get { return (getFieldValue(29)); } set { setFieldValue(29, (value)); } }
		public string core_MacroL { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public string m_MacroM { get { return (getFieldValue(30)); } set { setFieldValue(30, (value)); } }
		public string core_MacroM { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public string m_MacroN { get { return (getFieldValue(31)); } set { setFieldValue(31, (value)); } }
		public string core_MacroN { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public string m_MacroP { get { return (getFieldValue(32)); } set { setFieldValue(32, (value)); } }
		public string core_MacroP { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public string m_MacroR { get { return (getFieldValue(33)); } set { setFieldValue(33, (value)); } }
		public string core_MacroR { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

		public string m_MacroT { get { return (getFieldValue(34)); } set { setFieldValue(34, (value)); } }
		public string core_MacroT { get { return getFieldValue(34); } set { setFieldValue(34, value); } }

		public string m_MacroW { get { return (getFieldValue(35)); } set { setFieldValue(35, (value)); } }
		public string core_MacroW { get { return getFieldValue(35); } set { setFieldValue(35, value); } }

		public string m_MacroX { get { return (getFieldValue(36)); } set { setFieldValue(36, (value)); } }
		public string core_MacroX { get { return getFieldValue(36); } set { setFieldValue(36, value); } }

		public string m_MacroZ { get { return (getFieldValue(37)); } set { setFieldValue(37, (value)); } }
		public string core_MacroZ { get { return getFieldValue(37); } set { setFieldValue(37, value); } }

		public double m_MWST { get { return craftsMgtTools.StringToDouble(getFieldValue(38)); } set { setFieldValue(38, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MWST { get { return getFieldValue(38); } set { setFieldValue(38, value); } }

		public double m_MWST13B { get { return craftsMgtTools.StringToDouble(getFieldValue(39)); } set { setFieldValue(39, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MWST13B { get { return getFieldValue(39); } set { setFieldValue(39, value); } }

		public double m_NettoSumme { get { return craftsMgtTools.StringToDouble(getFieldValue(40)); } set { setFieldValue(40, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_NettoSumme { get { return getFieldValue(40); } set { setFieldValue(40, value); } }

		public int m_PageLen { get { return craftsMgtTools.StringToInt(getFieldValue(41)); } set { setFieldValue(41, craftsMgtTools.ObjectToString(value)); } }
		public string core_PageLen { get { return getFieldValue(41); } set { setFieldValue(41, value); } }

		public double m_TitelSumme { get { return craftsMgtTools.StringToDouble(getFieldValue(42)); } set { setFieldValue(42, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_TitelSumme { get { return getFieldValue(42); } set { setFieldValue(42, value); } }

	}
}

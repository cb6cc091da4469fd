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
		public CLagerEinPos LagerEinPos()
		{
			IsaRecord rec = CreateRecord(MapAlias("LagerEinPos"));
			return rec != null ? new CLagerEinPos(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000180430")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ILagerEinPos : IsaRecord
	{
		/// <summary>
		/// BelTyp(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1002)] string m_BelTyp { get; set; }
		[DispId(1003)] string x_BelTyp { get; set; }
		[DispId(2002)] object o_BelTyp { set; }
		/// <summary>
		/// BelNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1004)] int m_BelNr { get; set; }
		[DispId(1005)] int x_BelNr { get; set; }
		[DispId(2004)] object o_BelNr { set; }
		/// <summary>
		/// PosNr(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1006)] int m_PosNr { get; set; }
		[DispId(1007)] int x_PosNr { get; set; }
		[DispId(2006)] object o_PosNr { set; }
		/// <summary>
		/// Lkz(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1008)] string m_Lkz { get; set; }
		[DispId(1009)] string x_Lkz { get; set; }
		[DispId(2008)] object o_Lkz { set; }
		/// <summary>
		/// Artnr(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1010)] string m_Artnr { get; set; }
		[DispId(1011)] string x_Artnr { get; set; }
		[DispId(2010)] object o_Artnr { set; }
		/// <summary>
		/// NRHW(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1012)] string m_NRHW { get; set; }
		[DispId(1013)] string x_NRHW { get; set; }
		[DispId(2012)] object o_NRHW { set; }
		/// <summary>
		/// POSNRHW(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1014)] string m_POSNRHW { get; set; }
		[DispId(1015)] string x_POSNRHW { get; set; }
		[DispId(2014)] object o_POSNRHW { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1016)] string m_BelArt { get; set; }
		[DispId(1017)] string x_BelArt { get; set; }
		[DispId(2016)] object o_BelArt { set; }
		/// <summary>
		/// BelegNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1018)] string m_BelegNr { get; set; }
		[DispId(1019)] string x_BelegNr { get; set; }
		[DispId(2018)] object o_BelegNr { set; }
		/// <summary>
		/// Bez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_Bez1 { get; set; }
		[DispId(1021)] string x_Bez1 { get; set; }
		[DispId(2020)] object o_Bez1 { set; }
		/// <summary>
		/// Bez2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_Bez2 { get; set; }
		[DispId(1023)] string x_Bez2 { get; set; }
		[DispId(2022)] object o_Bez2 { set; }
		/// <summary>
		/// BruttoEk(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1024)] double m_BruttoEk { get; set; }
		[DispId(1025)] double x_BruttoEk { get; set; }
		[DispId(2024)] object o_BruttoEk { set; }
		/// <summary>
		/// Einheit(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1026)] string m_Einheit { get; set; }
		[DispId(1027)] string x_Einheit { get; set; }
		[DispId(2026)] object o_Einheit { set; }
		/// <summary>
		/// Kst(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1028)] string m_Kst { get; set; }
		[DispId(1029)] string x_Kst { get; set; }
		[DispId(2028)] object o_Kst { set; }
		/// <summary>
		/// LgKto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1030)] string m_LgKto { get; set; }
		[DispId(1031)] string x_LgKto { get; set; }
		[DispId(2030)] object o_LgKto { set; }
		/// <summary>
		/// Menge(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1032)] double m_Menge { get; set; }
		[DispId(1033)] double x_Menge { get; set; }
		[DispId(2032)] object o_Menge { set; }
		/// <summary>
		/// Merkmal(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1034)] string m_Merkmal { get; set; }
		[DispId(1035)] string x_Merkmal { get; set; }
		[DispId(2034)] object o_Merkmal { set; }
		/// <summary>
		/// NeJe100(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1036)] double m_NeJe100 { get; set; }
		[DispId(1037)] double x_NeJe100 { get; set; }
		[DispId(2036)] object o_NeJe100 { set; }
		/// <summary>
		/// NettoEk(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1038)] double m_NettoEk { get; set; }
		[DispId(1039)] double x_NettoEk { get; set; }
		[DispId(2038)] object o_NettoEk { set; }
		/// <summary>
		/// NettoGes(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1040)] double m_NettoGes { get; set; }
		[DispId(1041)] double x_NettoGes { get; set; }
		[DispId(2040)] object o_NettoGes { set; }
		/// <summary>
		/// NonStock(L,1,0) SQL: bit
		/// </summary>
		[DispId(1042)] bool m_NonStock { get; set; }
		[DispId(1043)] bool x_NonStock { get; set; }
		[DispId(2042)] object o_NonStock { set; }
		/// <summary>
		/// PreisJe(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1044)] double m_PreisJe { get; set; }
		[DispId(1045)] double x_PreisJe { get; set; }
		[DispId(2044)] object o_PreisJe { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1046)] string m_PrjNr { get; set; }
		[DispId(1047)] string x_PrjNr { get; set; }
		[DispId(2046)] object o_PrjNr { set; }
		/// <summary>
		/// Rabatt1(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1048)] double m_Rabatt1 { get; set; }
		[DispId(1049)] double x_Rabatt1 { get; set; }
		[DispId(2048)] object o_Rabatt1 { set; }
		/// <summary>
		/// Rabatt2(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1050)] double m_Rabatt2 { get; set; }
		[DispId(1051)] double x_Rabatt2 { get; set; }
		[DispId(2050)] object o_Rabatt2 { set; }
		/// <summary>
		/// UPosNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1052)] int m_UPosNr { get; set; }
		[DispId(1053)] int x_UPosNr { get; set; }
		[DispId(2052)] object o_UPosNr { set; }
		/// <summary>
		/// UstSchl(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1054)] string m_UstSchl { get; set; }
		[DispId(1055)] string x_UstSchl { get; set; }
		[DispId(2054)] object o_UstSchl { set; }
		/// <summary>
		/// VkGesamt(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1056)] double m_VkGesamt { get; set; }
		[DispId(1057)] double x_VkGesamt { get; set; }
		[DispId(2056)] object o_VkGesamt { set; }
		/// <summary>
		/// VkPreis(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1058)] double m_VkPreis { get; set; }
		[DispId(1059)] double x_VkPreis { get; set; }
		[DispId(2058)] object o_VkPreis { set; }
		/// <summary>
		/// ZuAb(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1060)] string m_ZuAb { get; set; }
		[DispId(1061)] string x_ZuAb { get; set; }
		[DispId(2060)] object o_ZuAb { set; }

		[DispId(10001)] ILagerEinPos CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CLagerEinPos : ILagerEinPos
	{
		protected IsaRecord m_rec;
		public CLagerEinPos(IsaRecord rec) { m_rec = rec; }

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

		#region ILagerEinPos Datenfelder

		public string m_BelTyp { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_BelTyp { set { _SetI(1, value); } }
		public string x_BelTyp { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_BelNr { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_BelNr { set { _SetI(2, value); } }
		public int x_BelNr { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public int m_PosNr { get { return (int)_GetI(3); } set { _SetI(3, value); } }
		public object o_PosNr { set { _SetI(3, value); } }
		public int x_PosNr { get { return (int)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Lkz { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Lkz { set { _SetI(4, value); } }
		public string x_Lkz { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_Artnr { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_Artnr { set { _SetI(5, value); } }
		public string x_Artnr { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_NRHW { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_NRHW { set { _SetI(6, value); } }
		public string x_NRHW { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_POSNRHW { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_POSNRHW { set { _SetI(7, value); } }
		public string x_POSNRHW { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_BelArt { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_BelArt { set { _SetI(8, value); } }
		public string x_BelArt { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_BelegNr { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_BelegNr { set { _SetI(9, value); } }
		public string x_BelegNr { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Bez1 { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Bez1 { set { _SetI(10, value); } }
		public string x_Bez1 { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_Bez2 { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_Bez2 { set { _SetI(11, value); } }
		public string x_Bez2 { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_BruttoEk { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_BruttoEk { set { _SetI(12, value); } }
		public double x_BruttoEk { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_Einheit { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_Einheit { set { _SetI(13, value); } }
		public string x_Einheit { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_Kst { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_Kst { set { _SetI(14, value); } }
		public string x_Kst { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_LgKto { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_LgKto { set { _SetI(15, value); } }
		public string x_LgKto { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_Menge { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_Menge { set { _SetI(16, value); } }
		public double x_Menge { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_Merkmal { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_Merkmal { set { _SetI(17, value); } }
		public string x_Merkmal { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public double m_NeJe100 { get { return (double)_GetI(18); } set { _SetI(18, value); } }
		public object o_NeJe100 { set { _SetI(18, value); } }
		public double x_NeJe100 { get { return (double)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_NettoEk { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_NettoEk { set { _SetI(19, value); } }
		public double x_NettoEk { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public double m_NettoGes { get { return (double)_GetI(20); } set { _SetI(20, value); } }
		public object o_NettoGes { set { _SetI(20, value); } }
		public double x_NettoGes { get { return (double)_xGetI(20); } set { _xSetI(20, value); } }

		public bool m_NonStock { get { return (bool)_GetI(21); } set { _SetI(21, value); } }
		public object o_NonStock { set { _SetI(21, value); } }
		public bool x_NonStock { get { return (bool)_xGetI(21); } set { _xSetI(21, value); } }

		public double m_PreisJe { get { return (double)_GetI(22); } set { _SetI(22, value); } }
		public object o_PreisJe { set { _SetI(22, value); } }
		public double x_PreisJe { get { return (double)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_PrjNr { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_PrjNr { set { _SetI(23, value); } }
		public string x_PrjNr { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public double m_Rabatt1 { get { return (double)_GetI(24); } set { _SetI(24, value); } }
		public object o_Rabatt1 { set { _SetI(24, value); } }
		public double x_Rabatt1 { get { return (double)_xGetI(24); } set { _xSetI(24, value); } }

		public double m_Rabatt2 { get { return (double)_GetI(25); } set { _SetI(25, value); } }
		public object o_Rabatt2 { set { _SetI(25, value); } }
		public double x_Rabatt2 { get { return (double)_xGetI(25); } set { _xSetI(25, value); } }

		public int m_UPosNr { get { return (int)_GetI(26); } set { _SetI(26, value); } }
		public object o_UPosNr { set { _SetI(26, value); } }
		public int x_UPosNr { get { return (int)_xGetI(26); } set { _xSetI(26, value); } }

		public string m_UstSchl { get { return (string)_GetI(27); } set { _SetI(27, value); } }
		public object o_UstSchl { set { _SetI(27, value); } }
		public string x_UstSchl { get { return (string)_xGetI(27); } set { _xSetI(27, value); } }

		public double m_VkGesamt { get { return (double)_GetI(28); } set { _SetI(28, value); } }
		public object o_VkGesamt { set { _SetI(28, value); } }
		public double x_VkGesamt { get { return (double)_xGetI(28); } set { _xSetI(28, value); } }

		public double m_VkPreis { get { return (double)_GetI(29); } set { _SetI(29, value); } }
		public object o_VkPreis { set { _SetI(29, value); } }
		public double x_VkPreis { get { return (double)_xGetI(29); } set { _xSetI(29, value); } }

		public string m_ZuAb { get { return (string)_GetI(30); } set { _SetI(30, value); } }
		public object o_ZuAb { set { _SetI(30, value); } }
		public string x_ZuAb { get { return (string)_xGetI(30); } set { _xSetI(30, value); } }
		#endregion

		#region ILagerEinPos Funktionen
		public ILagerEinPos CreateNewInstance() { return new CLagerEinPos(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CLagerEinPos_Csv : SqlCsvResult
	{
		public CLagerEinPos_Csv() : base() { Attach("RecId;BelTyp;BelNr;PosNr;Lkz;Artnr;NRHW;POSNRHW;BelArt;BelegNr;Bez1;Bez2;BruttoEk;Einheit;Kst;LgKto;Menge;Merkmal;NeJe100;NettoEk;NettoGes;NonStock;PreisJe;PrjNr;Rabatt1;Rabatt2;UPosNr;UstSchl;VkGesamt;VkPreis;ZuAb"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_BelTyp { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_BelTyp { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_BelNr { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_BelNr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public int m_PosNr { get { return craftsMgtTools.StringToInt(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_PosNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Lkz { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Lkz { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_Artnr { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_Artnr { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_NRHW { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_NRHW { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_POSNRHW { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_POSNRHW { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_BelArt { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_BelArt { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_BelegNr { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_BelegNr { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Bez1 { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Bez1 { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_Bez2 { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_Bez2 { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_BruttoEk { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_BruttoEk { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_Einheit { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_Einheit { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_Kst { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_Kst { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_LgKto { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_LgKto { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_Menge { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Menge { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_Merkmal { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_Merkmal { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public double m_NeJe100 { get { return craftsMgtTools.StringToDouble(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_NeJe100 { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_NettoEk { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_NettoEk { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public double m_NettoGes { get { return craftsMgtTools.StringToDouble(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_NettoGes { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public bool m_NonStock { get { return craftsMgtTools.StringToBool(getFieldValue(21)); } set { setFieldValue(21, craftsMgtTools.ObjectToString(value)); } }
		public string core_NonStock { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public double m_PreisJe { get { return craftsMgtTools.StringToDouble(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_PreisJe { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_PrjNr { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_PrjNr { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public double m_Rabatt1 { get { return craftsMgtTools.StringToDouble(getFieldValue(24)); } set { setFieldValue(24, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Rabatt1 { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public double m_Rabatt2 { get { return craftsMgtTools.StringToDouble(getFieldValue(25)); } set { setFieldValue(25, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Rabatt2 { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public int m_UPosNr { get { return craftsMgtTools.StringToInt(getFieldValue(26)); } set { setFieldValue(26, craftsMgtTools.ObjectToString(value)); } }
		public string core_UPosNr { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public string m_UstSchl { get { return (getFieldValue(27)); } set { setFieldValue(27, (value)); } }
		public string core_UstSchl { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public double m_VkGesamt { get { return craftsMgtTools.StringToDouble(getFieldValue(28)); } set { setFieldValue(28, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkGesamt { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public double m_VkPreis { get { return craftsMgtTools.StringToDouble(getFieldValue(29)); } set { setFieldValue(29, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkPreis { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public string m_ZuAb { get { return (getFieldValue(30)); } set { setFieldValue(30, (value)); } }
		public string core_ZuAb { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

	}
}

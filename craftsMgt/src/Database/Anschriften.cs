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
		public CAnschriften Anschriften()
		{
			IsaRecord rec = CreateRecord(MapAlias("Anschriften"));
			return rec != null ? new CAnschriften(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000190270")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IAnschriften : IsaRecord
	{
		/// <summary>
		/// Nr(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1002)] string m_Nr { get; set; }
		[DispId(1003)] string x_Nr { get; set; }
		[DispId(2002)] object o_Nr { set; }
		/// <summary>
		/// PlzOrt(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1004)] string m_PlzOrt { get; set; }
		[DispId(1005)] string x_PlzOrt { get; set; }
		[DispId(2004)] object o_PlzOrt { set; }
		/// <summary>
		/// Bank1_BLZ(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1006)] string m_Bank1_BLZ { get; set; }
		[DispId(1007)] string x_Bank1_BLZ { get; set; }
		[DispId(2006)] object o_Bank1_BLZ { set; }
		/// <summary>
		/// Bank1_Konto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1008)] string m_Bank1_Konto { get; set; }
		[DispId(1009)] string x_Bank1_Konto { get; set; }
		[DispId(2008)] object o_Bank1_Konto { set; }
		/// <summary>
		/// Bank1_Name(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_Bank1_Name { get; set; }
		[DispId(1011)] string x_Bank1_Name { get; set; }
		[DispId(2010)] object o_Bank1_Name { set; }
		/// <summary>
		/// Bank2_BLZ(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1012)] string m_Bank2_BLZ { get; set; }
		[DispId(1013)] string x_Bank2_BLZ { get; set; }
		[DispId(2012)] object o_Bank2_BLZ { set; }
		/// <summary>
		/// Bank2_Konto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1014)] string m_Bank2_Konto { get; set; }
		[DispId(1015)] string x_Bank2_Konto { get; set; }
		[DispId(2014)] object o_Bank2_Konto { set; }
		/// <summary>
		/// Bank2_Name(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1016)] string m_Bank2_Name { get; set; }
		[DispId(1017)] string x_Bank2_Name { get; set; }
		[DispId(2016)] object o_Bank2_Name { set; }
		/// <summary>
		/// Bank3_BLZ(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1018)] string m_Bank3_BLZ { get; set; }
		[DispId(1019)] string x_Bank3_BLZ { get; set; }
		[DispId(2018)] object o_Bank3_BLZ { set; }
		/// <summary>
		/// Bank3_Konto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1020)] string m_Bank3_Konto { get; set; }
		[DispId(1021)] string x_Bank3_Konto { get; set; }
		[DispId(2020)] object o_Bank3_Konto { set; }
		/// <summary>
		/// Bank3_Name(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_Bank3_Name { get; set; }
		[DispId(1023)] string x_Bank3_Name { get; set; }
		[DispId(2022)] object o_Bank3_Name { set; }
		/// <summary>
		/// FaxNr(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1024)] string m_FaxNr { get; set; }
		[DispId(1025)] string x_FaxNr { get; set; }
		[DispId(2024)] object o_FaxNr { set; }
		/// <summary>
		/// IBAN1(C,34,0) SQL: varchar(34)
		/// </summary>
		[DispId(1026)] string m_IBAN1 { get; set; }
		[DispId(1027)] string x_IBAN1 { get; set; }
		[DispId(2026)] object o_IBAN1 { set; }
		/// <summary>
		/// IBAN2(C,34,0) SQL: varchar(34)
		/// </summary>
		[DispId(1028)] string m_IBAN2 { get; set; }
		[DispId(1029)] string x_IBAN2 { get; set; }
		[DispId(2028)] object o_IBAN2 { set; }
		/// <summary>
		/// IBAN3(C,34,0) SQL: varchar(34)
		/// </summary>
		[DispId(1030)] string m_IBAN3 { get; set; }
		[DispId(1031)] string x_IBAN3 { get; set; }
		[DispId(2030)] object o_IBAN3 { set; }
		/// <summary>
		/// KontoInh1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1032)] string m_KontoInh1 { get; set; }
		[DispId(1033)] string x_KontoInh1 { get; set; }
		[DispId(2032)] object o_KontoInh1 { set; }
		/// <summary>
		/// KontoInh2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1034)] string m_KontoInh2 { get; set; }
		[DispId(1035)] string x_KontoInh2 { get; set; }
		[DispId(2034)] object o_KontoInh2 { set; }
		/// <summary>
		/// KontoInh3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1036)] string m_KontoInh3 { get; set; }
		[DispId(1037)] string x_KontoInh3 { get; set; }
		[DispId(2036)] object o_KontoInh3 { set; }
		/// <summary>
		/// Kurzname(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1038)] string m_Kurzname { get; set; }
		[DispId(1039)] string x_Kurzname { get; set; }
		[DispId(2038)] object o_Kurzname { set; }
		/// <summary>
		/// Name1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1040)] string m_Name1 { get; set; }
		[DispId(1041)] string x_Name1 { get; set; }
		[DispId(2040)] object o_Name1 { set; }
		/// <summary>
		/// Name2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1042)] string m_Name2 { get; set; }
		[DispId(1043)] string x_Name2 { get; set; }
		[DispId(2042)] object o_Name2 { set; }
		/// <summary>
		/// Name3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1044)] string m_Name3 { get; set; }
		[DispId(1045)] string x_Name3 { get; set; }
		[DispId(2044)] object o_Name3 { set; }
		/// <summary>
		/// PeppolAddr(C,120,0) SQL: varchar(120)
		/// </summary>
		[DispId(1046)] string m_PeppolAddr { get; set; }
		[DispId(1047)] string x_PeppolAddr { get; set; }
		[DispId(2046)] object o_PeppolAddr { set; }
		/// <summary>
		/// PlichtAn1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1048)] string m_PlichtAn1 { get; set; }
		[DispId(1049)] string x_PlichtAn1 { get; set; }
		[DispId(2048)] object o_PlichtAn1 { set; }
		/// <summary>
		/// PlichtAn2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1050)] string m_PlichtAn2 { get; set; }
		[DispId(1051)] string x_PlichtAn2 { get; set; }
		[DispId(2050)] object o_PlichtAn2 { set; }
		/// <summary>
		/// PlichtAn3(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1052)] string m_PlichtAn3 { get; set; }
		[DispId(1053)] string x_PlichtAn3 { get; set; }
		[DispId(2052)] object o_PlichtAn3 { set; }
		/// <summary>
		/// Postfach(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1054)] string m_Postfach { get; set; }
		[DispId(1055)] string x_Postfach { get; set; }
		[DispId(2054)] object o_Postfach { set; }
		/// <summary>
		/// Strasse(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1056)] string m_Strasse { get; set; }
		[DispId(1057)] string x_Strasse { get; set; }
		[DispId(2056)] object o_Strasse { set; }
		/// <summary>
		/// SWIFT_BIC1(C,11,0) SQL: varchar(11)
		/// </summary>
		[DispId(1058)] string m_SWIFT_BIC1 { get; set; }
		[DispId(1059)] string x_SWIFT_BIC1 { get; set; }
		[DispId(2058)] object o_SWIFT_BIC1 { set; }
		/// <summary>
		/// SWIFT_BIC2(C,11,0) SQL: varchar(11)
		/// </summary>
		[DispId(1060)] string m_SWIFT_BIC2 { get; set; }
		[DispId(1061)] string x_SWIFT_BIC2 { get; set; }
		[DispId(2060)] object o_SWIFT_BIC2 { set; }
		/// <summary>
		/// SWIFT_BIC3(C,11,0) SQL: varchar(11)
		/// </summary>
		[DispId(1062)] string m_SWIFT_BIC3 { get; set; }
		[DispId(1063)] string x_SWIFT_BIC3 { get; set; }
		[DispId(2062)] object o_SWIFT_BIC3 { set; }
		/// <summary>
		/// Telefon(C,30,0) SQL: varchar(30)
		/// </summary>
		[DispId(1064)] string m_Telefon { get; set; }
		[DispId(1065)] string x_Telefon { get; set; }
		[DispId(2064)] object o_Telefon { set; }
		/// <summary>
		/// UstId1(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1066)] string m_UstId1 { get; set; }
		[DispId(1067)] string x_UstId1 { get; set; }
		[DispId(2066)] object o_UstId1 { set; }

		[DispId(10001)] IAnschriften CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CAnschriften : IAnschriften
	{
		protected IsaRecord m_rec;
		public CAnschriften(IsaRecord rec) { m_rec = rec; }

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

		#region IAnschriften Datenfelder

		public string m_Nr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Nr { set { _SetI(1, value); } }
		public string x_Nr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_PlzOrt { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_PlzOrt { set { _SetI(2, value); } }
		public string x_PlzOrt { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Bank1_BLZ { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Bank1_BLZ { set { _SetI(3, value); } }
		public string x_Bank1_BLZ { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Bank1_Konto { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Bank1_Konto { set { _SetI(4, value); } }
		public string x_Bank1_Konto { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_Bank1_Name { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_Bank1_Name { set { _SetI(5, value); } }
		public string x_Bank1_Name { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Bank2_BLZ { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Bank2_BLZ { set { _SetI(6, value); } }
		public string x_Bank2_BLZ { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_Bank2_Konto { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_Bank2_Konto { set { _SetI(7, value); } }
		public string x_Bank2_Konto { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_Bank2_Name { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_Bank2_Name { set { _SetI(8, value); } }
		public string x_Bank2_Name { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Bank3_BLZ { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Bank3_BLZ { set { _SetI(9, value); } }
		public string x_Bank3_BLZ { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Bank3_Konto { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Bank3_Konto { set { _SetI(10, value); } }
		public string x_Bank3_Konto { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_Bank3_Name { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_Bank3_Name { set { _SetI(11, value); } }
		public string x_Bank3_Name { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_FaxNr { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_FaxNr { set { _SetI(12, value); } }
		public string x_FaxNr { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_IBAN1 { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_IBAN1 { set { _SetI(13, value); } }
		public string x_IBAN1 { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_IBAN2 { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_IBAN2 { set { _SetI(14, value); } }
		public string x_IBAN2 { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_IBAN3 { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_IBAN3 { set { _SetI(15, value); } }
		public string x_IBAN3 { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_KontoInh1 { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_KontoInh1 { set { _SetI(16, value); } }
		public string x_KontoInh1 { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_KontoInh2 { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_KontoInh2 { set { _SetI(17, value); } }
		public string x_KontoInh2 { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public string m_KontoInh3 { get { return (string)_GetI(18); } set { _SetI(18, value); } }
		public object o_KontoInh3 { set { _SetI(18, value); } }
		public string x_KontoInh3 { get { return (string)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_Kurzname { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_Kurzname { set { _SetI(19, value); } }
		public string x_Kurzname { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_Name1 { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_Name1 { set { _SetI(20, value); } }
		public string x_Name1 { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_Name2 { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_Name2 { set { _SetI(21, value); } }
		public string x_Name2 { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_Name3 { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_Name3 { set { _SetI(22, value); } }
		public string x_Name3 { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }

		public string m_PeppolAddr { get { return (string)_GetI(23); } set { _SetI(23, value); } }
		public object o_PeppolAddr { set { _SetI(23, value); } }
		public string x_PeppolAddr { get { return (string)_xGetI(23); } set { _xSetI(23, value); } }

		public string m_PlichtAn1 { get { return (string)_GetI(24); } set { _SetI(24, value); } }
		public object o_PlichtAn1 { set { _SetI(24, value); } }
		public string x_PlichtAn1 { get { return (string)_xGetI(24); } set { _xSetI(24, value); } }

		public string m_PlichtAn2 { get { return (string)_GetI(25); } set { _SetI(25, value); } }
		public object o_PlichtAn2 { set { _SetI(25, value); } }
		public string x_PlichtAn2 { get { return (string)_xGetI(25); } set { _xSetI(25, value); } }

		public string m_PlichtAn3 { get { return (string)_GetI(26); } set { _SetI(26, value); } }
		public object o_PlichtAn3 { set { _SetI(26, value); } }
		public string x_PlichtAn3 { get { return (string)_xGetI(26); } set { _xSetI(26, value); } }

		public string m_Postfach { get { return (string)_GetI(27); } set { _SetI(27, value); } }
		public object o_Postfach { set { _SetI(27, value); } }
		public string x_Postfach { get { return (string)_xGetI(27); } set { _xSetI(27, value); } }

		public string m_Strasse { get { return (string)_GetI(28); } set { _SetI(28, value); } }
		public object o_Strasse { set { _SetI(28, value); } }
		public string x_Strasse { get { return (string)_xGetI(28); } set { _xSetI(28, value); } }

		public string m_SWIFT_BIC1 { get { return (string)_GetI(29); } set { _SetI(29, value); } }
		public object o_SWIFT_BIC1 { set { _SetI(29, value); } }
		public string x_SWIFT_BIC1 { get { return (string)_xGetI(29); } set { _xSetI(29, value); } }

		public string m_SWIFT_BIC2 { get { return (string)_GetI(30); } set { _SetI(30, value); } }
		public object o_SWIFT_BIC2 { set { _SetI(30, value); } }
		public string x_SWIFT_BIC2 { get { return (string)_xGetI(30); } set { _xSetI(30, value); } }

		public string m_SWIFT_BIC3 { get { return (string)_GetI(31); } set { _SetI(31, value); } }
		public object o_SWIFT_BIC3 { set { _SetI(31, value); } }
		public string x_SWIFT_BIC3 { get { return (string)_xGetI(31); } set { _xSetI(31, value); } }

		public string m_Telefon { get { return (string)_GetI(32); } set { _SetI(32, value); } }
		public object o_Telefon { set { _SetI(32, value); } }
		public string x_Telefon { get { return (string)_xGetI(32); } set { _xSetI(32, value); } }

		public string m_UstId1 { get { return (string)_GetI(33); } set { _SetI(33, value); } }
		public object o_UstId1 { set { _SetI(33, value); } }
		public string x_UstId1 { get { return (string)_xGetI(33); } set { _xSetI(33, value); } }
		#endregion

		#region IAnschriften Funktionen
		public IAnschriften CreateNewInstance() { return new CAnschriften(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CAnschriften_Csv : SqlCsvResult
	{
		public CAnschriften_Csv() : base() { Attach("RecId;Nr;PlzOrt;Bank1_BLZ;Bank1_Konto;Bank1_Name;Bank2_BLZ;Bank2_Konto;Bank2_Name;Bank3_BLZ;Bank3_Konto;Bank3_Name;FaxNr;IBAN1;IBAN2;IBAN3;KontoInh1;KontoInh2;KontoInh3;Kurzname;Name1;Name2;Name3;PeppolAddr;PlichtAn1;PlichtAn2;PlichtAn3;Postfach;Strasse;SWIFT_BIC1;SWIFT_BIC2;SWIFT_BIC3;Telefon;UstId1"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Nr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Nr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_PlzOrt { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_PlzOrt { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Bank1_BLZ { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Bank1_BLZ { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Bank1_Konto { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Bank1_Konto { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_Bank1_Name { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_Bank1_Name { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Bank2_BLZ { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Bank2_BLZ { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_Bank2_Konto { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_Bank2_Konto { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_Bank2_Name { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_Bank2_Name { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Bank3_BLZ { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Bank3_BLZ { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Bank3_Konto { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Bank3_Konto { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_Bank3_Name { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_Bank3_Name { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_FaxNr { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_FaxNr { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_IBAN1 { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_IBAN1 { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_IBAN2 { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_IBAN2 { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_IBAN3 { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_IBAN3 { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_KontoInh1 { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_KontoInh1 { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_KontoInh2 { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_KontoInh2 { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public string m_KontoInh3 { get { return (getFieldValue(18)); } set { setFieldValue(18, (value)); } }
		public string core_KontoInh3 { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_Kurzname { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_Kurzname { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_Name1 { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_Name1 { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_Name2 { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_Name2 { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_Name3 { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_Name3 { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public string m_PeppolAddr { get { return (getFieldValue(23)); } set { setFieldValue(23, (value)); } }
		public string core_PeppolAddr { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public string m_PlichtAn1 { get { return (getFieldValue(24)); } set { setFieldValue(24, (value)); } }
		public string core_PlichtAn1 { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public string m_PlichtAn2 { get { return (getFieldValue(25)); } set { setFieldValue(25, (value)); } }
		public string core_PlichtAn2 { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

		public string m_PlichtAn3 { get { return (getFieldValue(26)); } set { setFieldValue(26, (value)); } }
		public string core_PlichtAn3 { get { return getFieldValue(26); } set { setFieldValue(26, value); } }

		public string m_Postfach { get { return (getFieldValue(27)); } set { setFieldValue(27, (value)); } }
		public string core_Postfach { get { return getFieldValue(27); } set { setFieldValue(27, value); } }

		public string m_Strasse { get { return (getFieldValue(28)); } set { setFieldValue(28, (value)); } }
		public string core_Strasse { get { return getFieldValue(28); } set { setFieldValue(28, value); } }

		public string m_SWIFT_BIC1 { get { return (getFieldValue(29)); } set { setFieldValue(29, (value)); } }
		public string core_SWIFT_BIC1 { get { return getFieldValue(29); } set { setFieldValue(29, value); } }

		public string m_SWIFT_BIC2 { get { return (getFieldValue(30)); } set { setFieldValue(30, (value)); } }
		public string core_SWIFT_BIC2 { get { return getFieldValue(30); } set { setFieldValue(30, value); } }

		public string m_SWIFT_BIC3 { get { return (getFieldValue(31)); } set { setFieldValue(31, (value)); } }
		public string core_SWIFT_BIC3 { get { return getFieldValue(31); } set { setFieldValue(31, value); } }

		public string m_Telefon { get { return (getFieldValue(32)); } set { setFieldValue(32, (value)); } }
		public string core_Telefon { get { return getFieldValue(32); } set { setFieldValue(32, value); } }

		public string m_UstId1 { get { return (getFieldValue(33)); } set { setFieldValue(33, (value)); } }
		public string core_UstId1 { get { return getFieldValue(33); } set { setFieldValue(33, value); } }

	}
}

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
		public CKontenplan Kontenplan()
		{
			IsaRecord rec = CreateRecord(MapAlias("Kontenplan"));
			return rec != null ? new CKontenplan(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000157050")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IKontenplan : IsaRecord
	{
		/// <summary>
		/// Typ(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1002)] string m_Typ { get; set; }
		[DispId(1003)] string x_Typ { get; set; }
		[DispId(2002)] object o_Typ { set; }
		/// <summary>
		/// Konto(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1004)] string m_Konto { get; set; }
		[DispId(1005)] string x_Konto { get; set; }
		[DispId(2004)] object o_Konto { set; }
		/// <summary>
		/// Schl(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1006)] string m_Schl { get; set; }
		[DispId(1007)] string x_Schl { get; set; }
		[DispId(2006)] object o_Schl { set; }
		/// <summary>
		/// Passiv(L,1,0) SQL: bit
		/// </summary>
		[DispId(1008)] bool m_Passiv { get; set; }
		[DispId(1009)] bool x_Passiv { get; set; }
		[DispId(2008)] object o_Passiv { set; }
		/// <summary>
		/// Name(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_Name { get; set; }
		[DispId(1011)] string x_Name { get; set; }
		[DispId(2010)] object o_Name { set; }
		/// <summary>
		/// AutoKonto(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1012)] string m_AutoKonto { get; set; }
		[DispId(1013)] string x_AutoKonto { get; set; }
		[DispId(2012)] object o_AutoKonto { set; }
		/// <summary>
		/// AutoSatz(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1014)] double m_AutoSatz { get; set; }
		[DispId(1015)] double x_AutoSatz { get; set; }
		[DispId(2014)] object o_AutoSatz { set; }
		/// <summary>
		/// KzKasse(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1016)] string m_KzKasse { get; set; }
		[DispId(1017)] string x_KzKasse { get; set; }
		[DispId(2016)] object o_KzKasse { set; }
		/// <summary>
		/// UstSeite(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1018)] string m_UstSeite { get; set; }
		[DispId(1019)] string x_UstSeite { get; set; }
		[DispId(2018)] object o_UstSeite { set; }
		/// <summary>
		/// UstSpalte(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1020)] string m_UstSpalte { get; set; }
		[DispId(1021)] string x_UstSpalte { get; set; }
		[DispId(2020)] object o_UstSpalte { set; }
		/// <summary>
		/// BilZeile(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1022)] string m_BilZeile { get; set; }
		[DispId(1023)] string x_BilZeile { get; set; }
		[DispId(2022)] object o_BilZeile { set; }
		/// <summary>
		/// KzUst(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1024)] string m_KzUst { get; set; }
		[DispId(1025)] string x_KzUst { get; set; }
		[DispId(2024)] object o_KzUst { set; }
		/// <summary>
		/// DstKonto(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1026)] string m_DstKonto { get; set; }
		[DispId(1027)] string x_DstKonto { get; set; }
		[DispId(2026)] object o_DstKonto { set; }
		/// <summary>
		/// SchlDatev(C,3,0) SQL: varchar(3)
		/// </summary>
		[DispId(1028)] string m_SchlDatev { get; set; }
		[DispId(1029)] string x_SchlDatev { get; set; }
		[DispId(2028)] object o_SchlDatev { set; }
		/// <summary>
		/// KzPrj(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1030)] int m_KzPrj { get; set; }
		[DispId(1031)] int x_KzPrj { get; set; }
		[DispId(2030)] object o_KzPrj { set; }
		/// <summary>
		/// VkzDatev(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1032)] int m_VkzDatev { get; set; }
		[DispId(1033)] int x_VkzDatev { get; set; }
		[DispId(2032)] object o_VkzDatev { set; }

		[DispId(10001)] IKontenplan CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CKontenplan : IKontenplan
	{
		protected IsaRecord m_rec;
		public CKontenplan(IsaRecord rec) { m_rec = rec; }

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

		#region IKontenplan Datenfelder

		public string m_Typ { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_Typ { set { _SetI(1, value); } }
		public string x_Typ { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Konto { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Konto { set { _SetI(2, value); } }
		public string x_Konto { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Schl { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Schl { set { _SetI(3, value); } }
		public string x_Schl { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public bool m_Passiv { get { return (bool)_GetI(4); } set { _SetI(4, value); } }
		public object o_Passiv { set { _SetI(4, value); } }
		public bool x_Passiv { get { return (bool)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_Name { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_Name { set { _SetI(5, value); } }
		public string x_Name { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_AutoKonto { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_AutoKonto { set { _SetI(6, value); } }
		public string x_AutoKonto { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public double m_AutoSatz { get { return (double)_GetI(7); } set { _SetI(7, value); } }
		public object o_AutoSatz { set { _SetI(7, value); } }
		public double x_AutoSatz { get { return (double)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_KzKasse { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_KzKasse { set { _SetI(8, value); } }
		public string x_KzKasse { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_UstSeite { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_UstSeite { set { _SetI(9, value); } }
		public string x_UstSeite { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_UstSpalte { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_UstSpalte { set { _SetI(10, value); } }
		public string x_UstSpalte { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_BilZeile { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_BilZeile { set { _SetI(11, value); } }
		public string x_BilZeile { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_KzUst { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_KzUst { set { _SetI(12, value); } }
		public string x_KzUst { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_DstKonto { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_DstKonto { set { _SetI(13, value); } }
		public string x_DstKonto { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_SchlDatev { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_SchlDatev { set { _SetI(14, value); } }
		public string x_SchlDatev { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public int m_KzPrj { get { return (int)_GetI(15); } set { _SetI(15, value); } }
		public object o_KzPrj { set { _SetI(15, value); } }
		public int x_KzPrj { get { return (int)_xGetI(15); } set { _xSetI(15, value); } }

		public int m_VkzDatev { get { return (int)_GetI(16); } set { _SetI(16, value); } }
		public object o_VkzDatev { set { _SetI(16, value); } }
		public int x_VkzDatev { get { return (int)_xGetI(16); } set { _xSetI(16, value); } }
		#endregion

		#region IKontenplan Funktionen
		public IKontenplan CreateNewInstance() { return new CKontenplan(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CKontenplan_Csv : SqlCsvResult
	{
		public CKontenplan_Csv() : base() { Attach("RecId;Typ;Konto;Schl;Passiv;Name;AutoKonto;AutoSatz;KzKasse;UstSeite;UstSpalte;BilZeile;KzUst;DstKonto;SchlDatev;KzPrj;VkzDatev"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_Typ { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_Typ { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Konto { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Konto { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Schl { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Schl { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public bool m_Passiv { get { return craftsMgtTools.StringToBool(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_Passiv { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_Name { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_Name { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_AutoKonto { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_AutoKonto { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public double m_AutoSatz { get { return craftsMgtTools.StringToDouble(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AutoSatz { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_KzKasse { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_KzKasse { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_UstSeite { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_UstSeite { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_UstSpalte { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_UstSpalte { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_BilZeile { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_BilZeile { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_KzUst { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_KzUst { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_DstKonto { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_DstKonto { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_SchlDatev { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_SchlDatev { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public int m_KzPrj { get { return craftsMgtTools.StringToInt(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzPrj { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public int m_VkzDatev { get { return craftsMgtTools.StringToInt(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.ObjectToString(value)); } }
		public string core_VkzDatev { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

	}
}

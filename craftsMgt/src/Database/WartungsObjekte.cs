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
		public CWartungsObjekte WartungsObjekte()
		{
			IsaRecord rec = CreateRecord(MapAlias("WartungsObjekte"));
			return rec != null ? new CWartungsObjekte(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000347560")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IWartungsObjekte : IsaRecord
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
		/// VertragId(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1006)] int m_VertragId { get; set; }
		[DispId(1007)] int x_VertragId { get; set; }
		[DispId(2006)] object o_VertragId { set; }
		/// <summary>
		/// Bez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1008)] string m_Bez1 { get; set; }
		[DispId(1009)] string x_Bez1 { get; set; }
		[DispId(2008)] object o_Bez1 { set; }
		/// <summary>
		/// Bez2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1010)] string m_Bez2 { get; set; }
		[DispId(1011)] string x_Bez2 { get; set; }
		[DispId(2010)] object o_Bez2 { set; }
		/// <summary>
		/// KdNr(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1012)] string m_KdNr { get; set; }
		[DispId(1013)] string x_KdNr { get; set; }
		[DispId(2012)] object o_KdNr { set; }
		/// <summary>
		/// KdNrRng(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1014)] string m_KdNrRng { get; set; }
		[DispId(1015)] string x_KdNrRng { get; set; }
		[DispId(2014)] object o_KdNrRng { set; }
		/// <summary>
		/// Standort(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1016)] string m_Standort { get; set; }
		[DispId(1017)] string x_Standort { get; set; }
		[DispId(2016)] object o_Standort { set; }
		/// <summary>
		/// HausMstr(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1018)] string m_HausMstr { get; set; }
		[DispId(1019)] string x_HausMstr { get; set; }
		[DispId(2018)] object o_HausMstr { set; }
		/// <summary>
		/// Mieter(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1020)] string m_Mieter { get; set; }
		[DispId(1021)] string x_Mieter { get; set; }
		[DispId(2020)] object o_Mieter { set; }
		/// <summary>
		/// Sammel(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1022)] int m_Sammel { get; set; }
		[DispId(1023)] int x_Sammel { get; set; }
		[DispId(2022)] object o_Sammel { set; }
		/// <summary>
		/// Entfernung(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1024)] double m_Entfernung { get; set; }
		[DispId(1025)] double x_Entfernung { get; set; }
		[DispId(2024)] object o_Entfernung { set; }

		[DispId(10001)] IWartungsObjekte CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CWartungsObjekte : IWartungsObjekte
	{
		protected IsaRecord m_rec;
		public CWartungsObjekte(IsaRecord rec) { m_rec = rec; }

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

		#region IWartungsObjekte Datenfelder

		public int m_Ident { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_Ident { set { _SetI(1, value); } }
		public int x_Ident { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Nr { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Nr { set { _SetI(2, value); } }
		public string x_Nr { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public int m_VertragId { get { return (int)_GetI(3); } set { _SetI(3, value); } }
		public object o_VertragId { set { _SetI(3, value); } }
		public int x_VertragId { get { return (int)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Bez1 { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Bez1 { set { _SetI(4, value); } }
		public string x_Bez1 { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_Bez2 { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_Bez2 { set { _SetI(5, value); } }
		public string x_Bez2 { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_KdNr { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_KdNr { set { _SetI(6, value); } }
		public string x_KdNr { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public string m_KdNrRng { get { return (string)_GetI(7); } set { _SetI(7, value); } }
		public object o_KdNrRng { set { _SetI(7, value); } }
		public string x_KdNrRng { get { return (string)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_Standort { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_Standort { set { _SetI(8, value); } }
		public string x_Standort { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_HausMstr { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_HausMstr { set { _SetI(9, value); } }
		public string x_HausMstr { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_Mieter { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_Mieter { set { _SetI(10, value); } }
		public string x_Mieter { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public int m_Sammel { get { return (int)_GetI(11); } set { _SetI(11, value); } }
		public object o_Sammel { set { _SetI(11, value); } }
		public int x_Sammel { get { return (int)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_Entfernung { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_Entfernung { set { _SetI(12, value); } }
		public double x_Entfernung { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }
		#endregion

		#region IWartungsObjekte Funktionen
		public IWartungsObjekte CreateNewInstance() { return new CWartungsObjekte(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CWartungsObjekte_Csv : SqlCsvResult
	{
		public CWartungsObjekte_Csv() : base() { Attach("RecId;Ident;Nr;VertragId;Bez1;Bez2;KdNr;KdNrRng;Standort;HausMstr;Mieter;Sammel;Entfernung"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_Ident { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_Ident { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Nr { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Nr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public int m_VertragId { get { return craftsMgtTools.StringToInt(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_VertragId { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Bez1 { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Bez1 { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_Bez2 { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_Bez2 { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_KdNr { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_KdNr { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public string m_KdNrRng { get { return (getFieldValue(7)); } set { setFieldValue(7, (value)); } }
		public string core_KdNrRng { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_Standort { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_Standort { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_HausMstr { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_HausMstr { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_Mieter { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_Mieter { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public int m_Sammel { get { return craftsMgtTools.StringToInt(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.ObjectToString(value)); } }
		public string core_Sammel { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_Entfernung { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Entfernung { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

	}
}

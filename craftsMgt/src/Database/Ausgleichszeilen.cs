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
		public CAusgleichszeilen Ausgleichszeilen()
		{
			IsaRecord rec = CreateRecord(MapAlias("Ausgleichszeilen"));
			return rec != null ? new CAusgleichszeilen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000403790")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IAusgleichszeilen : IsaRecord
	{
		/// <summary>
		/// TransNo(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1002)] string m_TransNo { get; set; }
		[DispId(1003)] string x_TransNo { get; set; }
		[DispId(2002)] object o_TransNo { set; }
		/// <summary>
		/// Typ(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1004)] string m_Typ { get; set; }
		[DispId(1005)] string x_Typ { get; set; }
		[DispId(2004)] object o_Typ { set; }
		/// <summary>
		/// Konto(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1006)] string m_Konto { get; set; }
		[DispId(1007)] string x_Konto { get; set; }
		[DispId(2006)] object o_Konto { set; }
		/// <summary>
		/// DstBetrag(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1008)] double m_DstBetrag { get; set; }
		[DispId(1009)] double x_DstBetrag { get; set; }
		[DispId(2008)] object o_DstBetrag { set; }
		/// <summary>
		/// DstKonto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1010)] string m_DstKonto { get; set; }
		[DispId(1011)] string x_DstKonto { get; set; }
		[DispId(2010)] object o_DstKonto { set; }
		/// <summary>
		/// DstTyp(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1012)] string m_DstTyp { get; set; }
		[DispId(1013)] string x_DstTyp { get; set; }
		[DispId(2012)] object o_DstTyp { set; }
		/// <summary>
		/// RestBetrag(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1014)] double m_RestBetrag { get; set; }
		[DispId(1015)] double x_RestBetrag { get; set; }
		[DispId(2014)] object o_RestBetrag { set; }
		/// <summary>
		/// RestKonto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1016)] string m_RestKonto { get; set; }
		[DispId(1017)] string x_RestKonto { get; set; }
		[DispId(2016)] object o_RestKonto { set; }
		/// <summary>
		/// SkoBetrag(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1018)] double m_SkoBetrag { get; set; }
		[DispId(1019)] double x_SkoBetrag { get; set; }
		[DispId(2018)] object o_SkoBetrag { set; }
		/// <summary>
		/// SkoKonto(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1020)] string m_SkoKonto { get; set; }
		[DispId(1021)] string x_SkoKonto { get; set; }
		[DispId(2020)] object o_SkoKonto { set; }

		[DispId(10001)] IAusgleichszeilen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CAusgleichszeilen : IAusgleichszeilen
	{
		protected IsaRecord m_rec;
		public CAusgleichszeilen(IsaRecord rec) { m_rec = rec; }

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

		#region IAusgleichszeilen Datenfelder

		public string m_TransNo { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_TransNo { set { _SetI(1, value); } }
		public string x_TransNo { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Typ { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Typ { set { _SetI(2, value); } }
		public string x_Typ { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Konto { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Konto { set { _SetI(3, value); } }
		public string x_Konto { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public double m_DstBetrag { get { return (double)_GetI(4); } set { _SetI(4, value); } }
		public object o_DstBetrag { set { _SetI(4, value); } }
		public double x_DstBetrag { get { return (double)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_DstKonto { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_DstKonto { set { _SetI(5, value); } }
		public string x_DstKonto { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_DstTyp { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_DstTyp { set { _SetI(6, value); } }
		public string x_DstTyp { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public double m_RestBetrag { get { return (double)_GetI(7); } set { _SetI(7, value); } }
		public object o_RestBetrag { set { _SetI(7, value); } }
		public double x_RestBetrag { get { return (double)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_RestKonto { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_RestKonto { set { _SetI(8, value); } }
		public string x_RestKonto { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_SkoBetrag { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_SkoBetrag { set { _SetI(9, value); } }
		public double x_SkoBetrag { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_SkoKonto { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_SkoKonto { set { _SetI(10, value); } }
		public string x_SkoKonto { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }
		#endregion

		#region IAusgleichszeilen Funktionen
		public IAusgleichszeilen CreateNewInstance() { return new CAusgleichszeilen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CAusgleichszeilen_Csv : SqlCsvResult
	{
		public CAusgleichszeilen_Csv() : base() { Attach("RecId;TransNo;Typ;Konto;DstBetrag;DstKonto;DstTyp;RestBetrag;RestKonto;SkoBetrag;SkoKonto"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_TransNo { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_TransNo { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Typ { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Typ { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Konto { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Konto { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public double m_DstBetrag { get { return craftsMgtTools.StringToDouble(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_DstBetrag { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_DstKonto { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_DstKonto { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_DstTyp { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_DstTyp { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public double m_RestBetrag { get { return craftsMgtTools.StringToDouble(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RestBetrag { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_RestKonto { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_RestKonto { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_SkoBetrag { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_SkoBetrag { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_SkoKonto { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_SkoKonto { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

	}
}

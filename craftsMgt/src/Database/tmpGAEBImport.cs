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
		public CtmpGAEBImport tmpGAEBImport()
		{
			IsaRecord rec = CreateRecord(MapAlias("tmpGAEBImport"));
			return rec != null ? new CtmpGAEBImport(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000244990")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface ItmpGAEBImport : IsaRecord
	{
		/// <summary>
		/// LfdNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_LfdNr { get; set; }
		[DispId(1003)] int x_LfdNr { get; set; }
		[DispId(2002)] object o_LfdNr { set; }
		/// <summary>
		/// OZ(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1004)] string m_OZ { get; set; }
		[DispId(1005)] string x_OZ { get; set; }
		[DispId(2004)] object o_OZ { set; }
		/// <summary>
		/// OZShort(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1006)] string m_OZShort { get; set; }
		[DispId(1007)] string x_OZShort { get; set; }
		[DispId(2006)] object o_OZShort { set; }
		/// <summary>
		/// OZMasked(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1008)] string m_OZMasked { get; set; }
		[DispId(1009)] string x_OZMasked { get; set; }
		[DispId(2008)] object o_OZMasked { set; }
		/// <summary>
		/// OZPublic(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1010)] string m_OZPublic { get; set; }
		[DispId(1011)] string x_OZPublic { get; set; }
		[DispId(2010)] object o_OZPublic { set; }
		/// <summary>
		/// Bez(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1012)] string m_Bez { get; set; }
		[DispId(1013)] string x_Bez { get; set; }
		[DispId(2012)] object o_Bez { set; }
		/// <summary>
		/// EP(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1014)] double m_EP { get; set; }
		[DispId(1015)] double x_EP { get; set; }
		[DispId(2014)] object o_EP { set; }
		/// <summary>
		/// GP(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1016)] double m_GP { get; set; }
		[DispId(1017)] double x_GP { get; set; }
		[DispId(2016)] object o_GP { set; }
		/// <summary>
		/// Menge(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1018)] double m_Menge { get; set; }
		[DispId(1019)] double x_Menge { get; set; }
		[DispId(2018)] object o_Menge { set; }
		/// <summary>
		/// NEP(L,1,0) SQL: bit
		/// </summary>
		[DispId(1020)] bool m_NEP { get; set; }
		[DispId(1021)] bool x_NEP { get; set; }
		[DispId(2020)] object o_NEP { set; }
		/// <summary>
		/// OZMaske(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_OZMaske { get; set; }
		[DispId(1023)] string x_OZMaske { get; set; }
		[DispId(2022)] object o_OZMaske { set; }
		/// <summary>
		/// RabVH(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1024)] double m_RabVH { get; set; }
		[DispId(1025)] double x_RabVH { get; set; }
		[DispId(2024)] object o_RabVH { set; }

		[DispId(10001)] ItmpGAEBImport CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CtmpGAEBImport : ItmpGAEBImport
	{
		protected IsaRecord m_rec;
		public CtmpGAEBImport(IsaRecord rec) { m_rec = rec; }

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

		#region ItmpGAEBImport Datenfelder

		public int m_LfdNr { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_LfdNr { set { _SetI(1, value); } }
		public int x_LfdNr { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_OZ { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_OZ { set { _SetI(2, value); } }
		public string x_OZ { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_OZShort { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_OZShort { set { _SetI(3, value); } }
		public string x_OZShort { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_OZMasked { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_OZMasked { set { _SetI(4, value); } }
		public string x_OZMasked { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_OZPublic { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_OZPublic { set { _SetI(5, value); } }
		public string x_OZPublic { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Bez { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Bez { set { _SetI(6, value); } }
		public string x_Bez { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public double m_EP { get { return (double)_GetI(7); } set { _SetI(7, value); } }
		public object o_EP { set { _SetI(7, value); } }
		public double x_EP { get { return (double)_xGetI(7); } set { _xSetI(7, value); } }

		public double m_GP { get { return (double)_GetI(8); } set { _SetI(8, value); } }
		public object o_GP { set { _SetI(8, value); } }
		public double x_GP { get { return (double)_xGetI(8); } set { _xSetI(8, value); } }

		public double m_Menge { get { return (double)_GetI(9); } set { _SetI(9, value); } }
		public object o_Menge { set { _SetI(9, value); } }
		public double x_Menge { get { return (double)_xGetI(9); } set { _xSetI(9, value); } }

		public bool m_NEP { get { return (bool)_GetI(10); } set { _SetI(10, value); } }
		public object o_NEP { set { _SetI(10, value); } }
		public bool x_NEP { get { return (bool)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_OZMaske { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_OZMaske { set { _SetI(11, value); } }
		public string x_OZMaske { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_RabVH { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_RabVH { set { _SetI(12, value); } }
		public double x_RabVH { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }
		#endregion

		#region ItmpGAEBImport Funktionen
		public ItmpGAEBImport CreateNewInstance() { return new CtmpGAEBImport(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CtmpGAEBImport_Csv : SqlCsvResult
	{
		public CtmpGAEBImport_Csv() : base() { Attach("RecId;LfdNr;OZ;OZShort;OZMasked;OZPublic;Bez;EP;GP;Menge;NEP;OZMaske;RabVH"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_LfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_LfdNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_OZ { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_OZ { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_OZShort { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_OZShort { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_OZMasked { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_OZMasked { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_OZPublic { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_OZPublic { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Bez { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Bez { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public double m_EP { get { return craftsMgtTools.StringToDouble(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EP { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public double m_GP { get { return craftsMgtTools.StringToDouble(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_GP { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public double m_Menge { get { return craftsMgtTools.StringToDouble(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Menge { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public bool m_NEP { get { return craftsMgtTools.StringToBool(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_NEP { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_OZMaske { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_OZMaske { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_RabVH { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RabVH { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

	}
}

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
		public CWartungsPosten WartungsPosten()
		{
			IsaRecord rec = CreateRecord(MapAlias("WartungsPosten"));
			return rec != null ? new CWartungsPosten(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000311290")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IWartungsPosten : IsaRecord
	{
		/// <summary>
		/// AuftragId(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_AuftragId { get; set; }
		[DispId(1003)] int x_AuftragId { get; set; }
		[DispId(2002)] object o_AuftragId { set; }
		/// <summary>
		/// LfdNr(N,4,0) SQL: numeric(4,0)
		/// </summary>
		[DispId(1004)] int m_LfdNr { get; set; }
		[DispId(1005)] int x_LfdNr { get; set; }
		[DispId(2004)] object o_LfdNr { set; }
		/// <summary>
		/// AnlagenId(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1006)] int m_AnlagenId { get; set; }
		[DispId(1007)] int x_AnlagenId { get; set; }
		[DispId(2006)] object o_AnlagenId { set; }
		/// <summary>
		/// Grund(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1008)] int m_Grund { get; set; }
		[DispId(1009)] int x_Grund { get; set; }
		[DispId(2008)] object o_Grund { set; }
		/// <summary>
		/// SammelRng(L,1,0) SQL: bit
		/// </summary>
		[DispId(1010)] bool m_SammelRng { get; set; }
		[DispId(1011)] bool x_SammelRng { get; set; }
		[DispId(2010)] object o_SammelRng { set; }
		/// <summary>
		/// Berechnet(L,1,0) SQL: bit
		/// </summary>
		[DispId(1012)] bool m_Berechnet { get; set; }
		[DispId(1013)] bool x_Berechnet { get; set; }
		[DispId(2012)] object o_Berechnet { set; }
		/// <summary>
		/// Menge(N,14,3) SQL: numeric(14,3)
		/// </summary>
		[DispId(1014)] double m_Menge { get; set; }
		[DispId(1015)] double x_Menge { get; set; }
		[DispId(2014)] object o_Menge { set; }
		/// <summary>
		/// Einheit(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1016)] int m_Einheit { get; set; }
		[DispId(1017)] int x_Einheit { get; set; }
		[DispId(2016)] object o_Einheit { set; }
		/// <summary>
		/// Lkz(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1018)] string m_Lkz { get; set; }
		[DispId(1019)] string x_Lkz { get; set; }
		[DispId(2018)] object o_Lkz { set; }
		/// <summary>
		/// ArtNr(C,18,0) SQL: varchar(18)
		/// </summary>
		[DispId(1020)] string m_ArtNr { get; set; }
		[DispId(1021)] string x_ArtNr { get; set; }
		[DispId(2020)] object o_ArtNr { set; }
		/// <summary>
		/// Bez1(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1022)] string m_Bez1 { get; set; }
		[DispId(1023)] string x_Bez1 { get; set; }
		[DispId(2022)] object o_Bez1 { set; }
		/// <summary>
		/// Bez2(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1024)] string m_Bez2 { get; set; }
		[DispId(1025)] string x_Bez2 { get; set; }
		[DispId(2024)] object o_Bez2 { set; }
		/// <summary>
		/// Merkmal(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1026)] string m_Merkmal { get; set; }
		[DispId(1027)] string x_Merkmal { get; set; }
		[DispId(2026)] object o_Merkmal { set; }
		/// <summary>
		/// LohnJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1028)] bool m_LohnJN { get; set; }
		[DispId(1029)] bool x_LohnJN { get; set; }
		[DispId(2028)] object o_LohnJN { set; }
		/// <summary>
		/// Minuten(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1030)] double m_Minuten { get; set; }
		[DispId(1031)] double x_Minuten { get; set; }
		[DispId(2030)] object o_Minuten { set; }
		/// <summary>
		/// VkLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1032)] double m_VkLohn { get; set; }
		[DispId(1033)] double x_VkLohn { get; set; }
		[DispId(2032)] object o_VkLohn { set; }
		/// <summary>
		/// MatJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1034)] bool m_MatJN { get; set; }
		[DispId(1035)] bool x_MatJN { get; set; }
		[DispId(2034)] object o_MatJN { set; }
		/// <summary>
		/// EkMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1036)] double m_EkMat { get; set; }
		[DispId(1037)] double x_EkMat { get; set; }
		[DispId(2036)] object o_EkMat { set; }
		/// <summary>
		/// VkMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1038)] double m_VkMat { get; set; }
		[DispId(1039)] double x_VkMat { get; set; }
		[DispId(2038)] object o_VkMat { set; }
		/// <summary>
		/// RabattVH(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1040)] double m_RabattVH { get; set; }
		[DispId(1041)] double x_RabattVH { get; set; }
		[DispId(2040)] object o_RabattVH { set; }
		/// <summary>
		/// RabattEUR(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1042)] double m_RabattEUR { get; set; }
		[DispId(1043)] double x_RabattEUR { get; set; }
		[DispId(2042)] object o_RabattEUR { set; }
		/// <summary>
		/// Pauschal(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1044)] int m_Pauschal { get; set; }
		[DispId(1045)] int x_Pauschal { get; set; }
		[DispId(2044)] object o_Pauschal { set; }
		/// <summary>
		/// Check(L,1,0) SQL: bit
		/// </summary>
		[DispId(1046)] bool m_Check { get; set; }
		[DispId(1047)] bool x_Check { get; set; }
		[DispId(2046)] object o_Check { set; }

		[DispId(10001)] IWartungsPosten CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CWartungsPosten : IWartungsPosten
	{
		protected IsaRecord m_rec;
		public CWartungsPosten(IsaRecord rec) { m_rec = rec; }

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

		#region IWartungsPosten Datenfelder

		public int m_AuftragId { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_AuftragId { set { _SetI(1, value); } }
		public int x_AuftragId { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public int m_LfdNr { get { return (int)_GetI(2); } set { _SetI(2, value); } }
		public object o_LfdNr { set { _SetI(2, value); } }
		public int x_LfdNr { get { return (int)_xGetI(2); } set { _xSetI(2, value); } }

		public int m_AnlagenId { get { return (int)_GetI(3); } set { _SetI(3, value); } }
		public object o_AnlagenId { set { _SetI(3, value); } }
		public int x_AnlagenId { get { return (int)_xGetI(3); } set { _xSetI(3, value); } }

		public int m_Grund { get { return (int)_GetI(4); } set { _SetI(4, value); } }
		public object o_Grund { set { _SetI(4, value); } }
		public int x_Grund { get { return (int)_xGetI(4); } set { _xSetI(4, value); } }

		public bool m_SammelRng { get { return (bool)_GetI(5); } set { _SetI(5, value); } }
		public object o_SammelRng { set { _SetI(5, value); } }
		public bool x_SammelRng { get { return (bool)_xGetI(5); } set { _xSetI(5, value); } }

		public bool m_Berechnet { get { return (bool)_GetI(6); } set { _SetI(6, value); } }
		public object o_Berechnet { set { _SetI(6, value); } }
		public bool x_Berechnet { get { return (bool)_xGetI(6); } set { _xSetI(6, value); } }

		public double m_Menge { get { return (double)_GetI(7); } set { _SetI(7, value); } }
		public object o_Menge { set { _SetI(7, value); } }
		public double x_Menge { get { return (double)_xGetI(7); } set { _xSetI(7, value); } }

		public int m_Einheit { get { return (int)_GetI(8); } set { _SetI(8, value); } }
		public object o_Einheit { set { _SetI(8, value); } }
		public int x_Einheit { get { return (int)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Lkz { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Lkz { set { _SetI(9, value); } }
		public string x_Lkz { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_ArtNr { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_ArtNr { set { _SetI(10, value); } }
		public string x_ArtNr { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_Bez1 { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_Bez1 { set { _SetI(11, value); } }
		public string x_Bez1 { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_Bez2 { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_Bez2 { set { _SetI(12, value); } }
		public string x_Bez2 { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_Merkmal { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_Merkmal { set { _SetI(13, value); } }
		public string x_Merkmal { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public bool m_LohnJN { get { return (bool)_GetI(14); } set { _SetI(14, value); } }
		public object o_LohnJN { set { _SetI(14, value); } }
		public bool x_LohnJN { get { return (bool)_xGetI(14); } set { _xSetI(14, value); } }

		public double m_Minuten { get { return (double)_GetI(15); } set { _SetI(15, value); } }
		public object o_Minuten { set { _SetI(15, value); } }
		public double x_Minuten { get { return (double)_xGetI(15); } set { _xSetI(15, value); } }

		public double m_VkLohn { get { return (double)_GetI(16); } set { _SetI(16, value); } }
		public object o_VkLohn { set { _SetI(16, value); } }
		public double x_VkLohn { get { return (double)_xGetI(16); } set { _xSetI(16, value); } }

		public bool m_MatJN { get { return (bool)_GetI(17); } set { _SetI(17, value); } }
		public object o_MatJN { set { _SetI(17, value); } }
		public bool x_MatJN { get { return (bool)_xGetI(17); } set { _xSetI(17, value); } }

		public double m_EkMat { get { return (double)_GetI(18); } set { _SetI(18, value); } }
		public object o_EkMat { set { _SetI(18, value); } }
		public double x_EkMat { get { return (double)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_VkMat { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_VkMat { set { _SetI(19, value); } }
		public double x_VkMat { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public double m_RabattVH { get { return (double)_GetI(20); } set { _SetI(20, value); } }
		public object o_RabattVH { set { _SetI(20, value); } }
		public double x_RabattVH { get { return (double)_xGetI(20); } set { _xSetI(20, value); } }

		public double m_RabattEUR { get { return (double)_GetI(21); } set { _SetI(21, value); } }
		public object o_RabattEUR { set { _SetI(21, value); } }
		public double x_RabattEUR { get { return (double)_xGetI(21); } set { _xSetI(21, value); } }

		public int m_Pauschal { get { return (int)_GetI(22); } set { _SetI(22, value); } }
		public object o_Pauschal { set { _SetI(22, value); } }
		public int x_Pauschal { get { return (int)_xGetI(22); } set { _xSetI(22, value); } }

		public bool m_Check { get { return (bool)_GetI(23); } set { _SetI(23, value); } }
		public object o_Check { set { _SetI(23, value); } }
		public bool x_Check { get { return (bool)_xGetI(23); } set { _xSetI(23, value); } }
		#endregion

		#region IWartungsPosten Funktionen
		public IWartungsPosten CreateNewInstance() { return new CWartungsPosten(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CWartungsPosten_Csv : SqlCsvResult
	{
		public CWartungsPosten_Csv() : base() { Attach("RecId;AuftragId;LfdNr;AnlagenId;Grund;SammelRng;Berechnet;Menge;Einheit;Lkz;ArtNr;Bez1;Bez2;Merkmal;LohnJN;Minuten;VkLohn;MatJN;EkMat;VkMat;RabattVH;RabattEUR;Pauschal;Check"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_AuftragId { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_AuftragId { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public int m_LfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(2)); } set { setFieldValue(2, craftsMgtTools.ObjectToString(value)); } }
		public string core_LfdNr { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public int m_AnlagenId { get { return craftsMgtTools.StringToInt(getFieldValue(3)); } set { setFieldValue(3, craftsMgtTools.ObjectToString(value)); } }
		public string core_AnlagenId { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public int m_Grund { get { return craftsMgtTools.StringToInt(getFieldValue(4)); } set { setFieldValue(4, craftsMgtTools.ObjectToString(value)); } }
		public string core_Grund { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public bool m_SammelRng { get { return craftsMgtTools.StringToBool(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_SammelRng { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public bool m_Berechnet { get { return craftsMgtTools.StringToBool(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_Berechnet { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public double m_Menge { get { return craftsMgtTools.StringToDouble(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Menge { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public int m_Einheit { get { return craftsMgtTools.StringToInt(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_Einheit { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Lkz { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Lkz { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_ArtNr { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_ArtNr { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_Bez1 { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_Bez1 { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_Bez2 { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_Bez2 { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_Merkmal { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_Merkmal { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public bool m_LohnJN { get { return craftsMgtTools.StringToBool(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.ObjectToString(value)); } }
		public string core_LohnJN { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public double m_Minuten { get { return craftsMgtTools.StringToDouble(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Minuten { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public double m_VkLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkLohn { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public bool m_MatJN { get { return craftsMgtTools.StringToBool(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.ObjectToString(value)); } }
		public string core_MatJN { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public double m_EkMat { get { return craftsMgtTools.StringToDouble(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_EkMat { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_VkMat { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_VkMat { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public double m_RabattVH { get { return craftsMgtTools.StringToDouble(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RabattVH { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public double m_RabattEUR { get { return craftsMgtTools.StringToDouble(getFieldValue(21)); } set { setFieldValue(21, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_RabattEUR { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public int m_Pauschal { get { return craftsMgtTools.StringToInt(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.ObjectToString(value)); } }
		public string core_Pauschal { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public bool m_Check { get { return craftsMgtTools.StringToBool(getFieldValue(23)); } set { setFieldValue(23, craftsMgtTools.ObjectToString(value)); } }
		public string core_Check { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

	}
}

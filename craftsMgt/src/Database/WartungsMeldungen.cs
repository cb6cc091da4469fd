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
		public CWartungsMeldungen WartungsMeldungen()
		{
			IsaRecord rec = CreateRecord(MapAlias("WartungsMeldungen"));
			return rec != null ? new CWartungsMeldungen(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000450700")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IWartungsMeldungen : IsaRecord
	{
		/// <summary>
		/// AnlagenId(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1002)] int m_AnlagenId { get; set; }
		[DispId(1003)] int x_AnlagenId { get; set; }
		[DispId(2002)] object o_AnlagenId { set; }
		/// <summary>
		/// Datum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1004)] string m_Datum { get; set; }
		[DispId(1005)] string x_Datum { get; set; }
		[DispId(2004)] object o_Datum { set; }
		/// <summary>
		/// Monteur(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1006)] string m_Monteur { get; set; }
		[DispId(1007)] string x_Monteur { get; set; }
		[DispId(2006)] object o_Monteur { set; }
		/// <summary>
		/// Bearbeiter(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1008)] string m_Bearbeiter { get; set; }
		[DispId(1009)] string x_Bearbeiter { get; set; }
		[DispId(2008)] object o_Bearbeiter { set; }
		/// <summary>
		/// LfdNr(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1010)] int m_LfdNr { get; set; }
		[DispId(1011)] int x_LfdNr { get; set; }
		[DispId(2010)] object o_LfdNr { set; }
		/// <summary>
		/// Dringend(C,10,0) SQL: varchar(10)
		/// </summary>
		[DispId(1012)] string m_Dringend { get; set; }
		[DispId(1013)] string x_Dringend { get; set; }
		[DispId(2012)] object o_Dringend { set; }
		/// <summary>
		/// Status(N,2,0) SQL: numeric(2,0)
		/// </summary>
		[DispId(1014)] int m_Status { get; set; }
		[DispId(1015)] int x_Status { get; set; }
		[DispId(2014)] object o_Status { set; }
		/// <summary>
		/// Termin(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1016)] string m_Termin { get; set; }
		[DispId(1017)] string x_Termin { get; set; }
		[DispId(2016)] object o_Termin { set; }
		/// <summary>
		/// Uhrzeit(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1018)] string m_Uhrzeit { get; set; }
		[DispId(1019)] string x_Uhrzeit { get; set; }
		[DispId(2018)] object o_Uhrzeit { set; }
		/// <summary>
		/// Dauer(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1020)] double m_Dauer { get; set; }
		[DispId(1021)] double x_Dauer { get; set; }
		[DispId(2020)] object o_Dauer { set; }
		/// <summary>
		/// KdNr(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1022)] string m_KdNr { get; set; }
		[DispId(1023)] string x_KdNr { get; set; }
		[DispId(2022)] object o_KdNr { set; }
		/// <summary>
		/// KdName(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1024)] string m_KdName { get; set; }
		[DispId(1025)] string x_KdName { get; set; }
		[DispId(2024)] object o_KdName { set; }
		/// <summary>
		/// ObjektNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1026)] string m_ObjektNr { get; set; }
		[DispId(1027)] string x_ObjektNr { get; set; }
		[DispId(2026)] object o_ObjektNr { set; }
		/// <summary>
		/// ObjektBez(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1028)] string m_ObjektBez { get; set; }
		[DispId(1029)] string x_ObjektBez { get; set; }
		[DispId(2028)] object o_ObjektBez { set; }
		/// <summary>
		/// AnlagenNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1030)] string m_AnlagenNr { get; set; }
		[DispId(1031)] string x_AnlagenNr { get; set; }
		[DispId(2030)] object o_AnlagenNr { set; }
		/// <summary>
		/// AnlagenBez(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1032)] string m_AnlagenBez { get; set; }
		[DispId(1033)] string x_AnlagenBez { get; set; }
		[DispId(2032)] object o_AnlagenBez { set; }
		/// <summary>
		/// AuftragId(N,8,0) SQL: numeric(8,0)
		/// </summary>
		[DispId(1034)] int m_AuftragId { get; set; }
		[DispId(1035)] int x_AuftragId { get; set; }
		[DispId(2034)] object o_AuftragId { set; }
		/// <summary>
		/// KzStoerung(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1036)] int m_KzStoerung { get; set; }
		[DispId(1037)] int x_KzStoerung { get; set; }
		[DispId(2036)] object o_KzStoerung { set; }
		/// <summary>
		/// Vorgemerkt(C,1,0) SQL: varchar(1)
		/// </summary>
		[DispId(1038)] string m_Vorgemerkt { get; set; }
		[DispId(1039)] string x_Vorgemerkt { get; set; }
		[DispId(2038)] object o_Vorgemerkt { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1040)] string m_PrjNr { get; set; }
		[DispId(1041)] string x_PrjNr { get; set; }
		[DispId(2040)] object o_PrjNr { set; }
		/// <summary>
		/// BelNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1042)] string m_BelNr { get; set; }
		[DispId(1043)] string x_BelNr { get; set; }
		[DispId(2042)] object o_BelNr { set; }
		/// <summary>
		/// Standort(C,15,0) SQL: varchar(15)
		/// </summary>
		[DispId(1044)] string m_Standort { get; set; }
		[DispId(1045)] string x_Standort { get; set; }
		[DispId(2044)] object o_Standort { set; }

		[DispId(10001)] IWartungsMeldungen CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CWartungsMeldungen : IWartungsMeldungen
	{
		protected IsaRecord m_rec;
		public CWartungsMeldungen(IsaRecord rec) { m_rec = rec; }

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

		#region IWartungsMeldungen Datenfelder

		public int m_AnlagenId { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_AnlagenId { set { _SetI(1, value); } }
		public int x_AnlagenId { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Datum { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Datum { set { _SetI(2, value); } }
		public string x_Datum { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_Monteur { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_Monteur { set { _SetI(3, value); } }
		public string x_Monteur { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_Bearbeiter { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_Bearbeiter { set { _SetI(4, value); } }
		public string x_Bearbeiter { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public int m_LfdNr { get { return (int)_GetI(5); } set { _SetI(5, value); } }
		public object o_LfdNr { set { _SetI(5, value); } }
		public int x_LfdNr { get { return (int)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_Dringend { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_Dringend { set { _SetI(6, value); } }
		public string x_Dringend { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public int m_Status { get { return (int)_GetI(7); } set { _SetI(7, value); } }
		public object o_Status { set { _SetI(7, value); } }
		public int x_Status { get { return (int)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_Termin { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_Termin { set { _SetI(8, value); } }
		public string x_Termin { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Uhrzeit { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Uhrzeit { set { _SetI(9, value); } }
		public string x_Uhrzeit { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public double m_Dauer { get { return (double)_GetI(10); } set { _SetI(10, value); } }
		public object o_Dauer { set { _SetI(10, value); } }
		public double x_Dauer { get { return (double)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_KdNr { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_KdNr { set { _SetI(11, value); } }
		public string x_KdNr { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_KdName { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_KdName { set { _SetI(12, value); } }
		public string x_KdName { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_ObjektNr { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_ObjektNr { set { _SetI(13, value); } }
		public string x_ObjektNr { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_ObjektBez { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_ObjektBez { set { _SetI(14, value); } }
		public string x_ObjektBez { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_AnlagenNr { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_AnlagenNr { set { _SetI(15, value); } }
		public string x_AnlagenNr { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_AnlagenBez { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_AnlagenBez { set { _SetI(16, value); } }
		public string x_AnlagenBez { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public int m_AuftragId { get { return (int)_GetI(17); } set { _SetI(17, value); } }
		public object o_AuftragId { set { _SetI(17, value); } }
		public int x_AuftragId { get { return (int)_xGetI(17); } set { _xSetI(17, value); } }

		public int m_KzStoerung { get { return (int)_GetI(18); } set { _SetI(18, value); } }
		public object o_KzStoerung { set { _SetI(18, value); } }
		public int x_KzStoerung { get { return (int)_xGetI(18); } set { _xSetI(18, value); } }

		public string m_Vorgemerkt { get { return (string)_GetI(19); } set { _SetI(19, value); } }
		public object o_Vorgemerkt { set { _SetI(19, value); } }
		public string x_Vorgemerkt { get { return (string)_xGetI(19); } set { _xSetI(19, value); } }

		public string m_PrjNr { get { return (string)_GetI(20); } set { _SetI(20, value); } }
		public object o_PrjNr { set { _SetI(20, value); } }
		public string x_PrjNr { get { return (string)_xGetI(20); } set { _xSetI(20, value); } }

		public string m_BelNr { get { return (string)_GetI(21); } set { _SetI(21, value); } }
		public object o_BelNr { set { _SetI(21, value); } }
		public string x_BelNr { get { return (string)_xGetI(21); } set { _xSetI(21, value); } }

		public string m_Standort { get { return (string)_GetI(22); } set { _SetI(22, value); } }
		public object o_Standort { set { _SetI(22, value); } }
		public string x_Standort { get { return (string)_xGetI(22); } set { _xSetI(22, value); } }
		#endregion

		#region IWartungsMeldungen Funktionen
		public IWartungsMeldungen CreateNewInstance() { return new CWartungsMeldungen(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CWartungsMeldungen_Csv : SqlCsvResult
	{
		public CWartungsMeldungen_Csv() : base() { Attach("RecId;AnlagenId;Datum;Monteur;Bearbeiter;LfdNr;Dringend;Status;Termin;Uhrzeit;Dauer;KdNr;KdName;ObjektNr;ObjektBez;AnlagenNr;AnlagenBez;AuftragId;KzStoerung;Vorgemerkt;PrjNr;BelNr;Standort"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_AnlagenId { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_AnlagenId { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Datum { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Datum { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_Monteur { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_Monteur { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_Bearbeiter { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_Bearbeiter { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public int m_LfdNr { get { return craftsMgtTools.StringToInt(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_LfdNr { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_Dringend { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_Dringend { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public int m_Status { get { return craftsMgtTools.StringToInt(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_Status { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_Termin { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_Termin { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Uhrzeit { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Uhrzeit { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public double m_Dauer { get { return craftsMgtTools.StringToDouble(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Dauer { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_KdNr { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_KdNr { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_KdName { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_KdName { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_ObjektNr { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_ObjektNr { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_ObjektBez { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_ObjektBez { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_AnlagenNr { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_AnlagenNr { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_AnlagenBez { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_AnlagenBez { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public int m_AuftragId { get { return craftsMgtTools.StringToInt(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.ObjectToString(value)); } }
		public string core_AuftragId { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public int m_KzStoerung { get { return craftsMgtTools.StringToInt(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_KzStoerung { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public string m_Vorgemerkt { get { return (getFieldValue(19)); } set { setFieldValue(19, (value)); } }
		public string core_Vorgemerkt { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public string m_PrjNr { get { return (getFieldValue(20)); } set { setFieldValue(20, (value)); } }
		public string core_PrjNr { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public string m_BelNr { get { return (getFieldValue(21)); } set { setFieldValue(21, (value)); } }
		public string core_BelNr { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public string m_Standort { get { return (getFieldValue(22)); } set { setFieldValue(22, (value)); } }
		public string core_Standort { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

	}
}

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
		public CResPlandaten ResPlandaten()
		{
			IsaRecord rec = CreateRecord(MapAlias("ResPlandaten"));
			return rec != null ? new CResPlandaten(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000220550")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IResPlandaten : IsaRecord
	{
		/// <summary>
		/// LfdNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1002)] string m_LfdNr { get; set; }
		[DispId(1003)] string x_LfdNr { get; set; }
		[DispId(2002)] object o_LfdNr { set; }
		/// <summary>
		/// Serie(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1004)] string m_Serie { get; set; }
		[DispId(1005)] string x_Serie { get; set; }
		[DispId(2004)] object o_Serie { set; }
		/// <summary>
		/// BelArt(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1006)] string m_BelArt { get; set; }
		[DispId(1007)] string x_BelArt { get; set; }
		[DispId(2006)] object o_BelArt { set; }
		/// <summary>
		/// BelegNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1008)] string m_BelegNr { get; set; }
		[DispId(1009)] string x_BelegNr { get; set; }
		[DispId(2008)] object o_BelegNr { set; }
		/// <summary>
		/// EM(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1010)] string m_EM { get; set; }
		[DispId(1011)] string x_EM { get; set; }
		[DispId(2010)] object o_EM { set; }
		/// <summary>
		/// ES(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1012)] string m_ES { get; set; }
		[DispId(1013)] string x_ES { get; set; }
		[DispId(2012)] object o_ES { set; }
		/// <summary>
		/// ExchgDrop(L,1,0) SQL: bit
		/// </summary>
		[DispId(1014)] bool m_ExchgDrop { get; set; }
		[DispId(1015)] bool x_ExchgDrop { get; set; }
		[DispId(2014)] object o_ExchgDrop { set; }
		/// <summary>
		/// Farbe(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1016)] string m_Farbe { get; set; }
		[DispId(1017)] string x_Farbe { get; set; }
		[DispId(2016)] object o_Farbe { set; }
		/// <summary>
		/// Jahr(C,4,0) SQL: varchar(4)
		/// </summary>
		[DispId(1018)] string m_Jahr { get; set; }
		[DispId(1019)] string x_Jahr { get; set; }
		[DispId(2018)] object o_Jahr { set; }
		/// <summary>
		/// KurzBezeichnung(C,40,0) SQL: varchar(40)
		/// </summary>
		[DispId(1020)] string m_KurzBezeichnung { get; set; }
		[DispId(1021)] string x_KurzBezeichnung { get; set; }
		[DispId(2020)] object o_KurzBezeichnung { set; }
		/// <summary>
		/// Monat(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1022)] string m_Monat { get; set; }
		[DispId(1023)] string x_Monat { get; set; }
		[DispId(2022)] object o_Monat { set; }
		/// <summary>
		/// PrjNr(C,8,0) SQL: varchar(8)
		/// </summary>
		[DispId(1024)] string m_PrjNr { get; set; }
		[DispId(1025)] string x_PrjNr { get; set; }
		[DispId(2024)] object o_PrjNr { set; }
		/// <summary>
		/// ResNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1026)] string m_ResNr { get; set; }
		[DispId(1027)] string x_ResNr { get; set; }
		[DispId(2026)] object o_ResNr { set; }
		/// <summary>
		/// ResTyp(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1028)] string m_ResTyp { get; set; }
		[DispId(1029)] string x_ResTyp { get; set; }
		[DispId(2028)] object o_ResTyp { set; }
		/// <summary>
		/// SM(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1030)] string m_SM { get; set; }
		[DispId(1031)] string x_SM { get; set; }
		[DispId(2030)] object o_SM { set; }
		/// <summary>
		/// SS(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1032)] string m_SS { get; set; }
		[DispId(1033)] string x_SS { get; set; }
		[DispId(2032)] object o_SS { set; }
		/// <summary>
		/// Tag(C,2,0) SQL: varchar(2)
		/// </summary>
		[DispId(1034)] string m_Tag { get; set; }
		[DispId(1035)] string x_Tag { get; set; }
		[DispId(2034)] object o_Tag { set; }
		/// <summary>
		/// Uebernommen(L,1,0) SQL: bit
		/// </summary>
		[DispId(1036)] bool m_Uebernommen { get; set; }
		[DispId(1037)] bool x_Uebernommen { get; set; }
		[DispId(2036)] object o_Uebernommen { set; }

		[DispId(10001)] IResPlandaten CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CResPlandaten : IResPlandaten
	{
		protected IsaRecord m_rec;
		public CResPlandaten(IsaRecord rec) { m_rec = rec; }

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

		#region IResPlandaten Datenfelder

		public string m_LfdNr { get { return (string)_GetI(1); } set { _SetI(1, value); } }
		public object o_LfdNr { set { _SetI(1, value); } }
		public string x_LfdNr { get { return (string)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Serie { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Serie { set { _SetI(2, value); } }
		public string x_Serie { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_BelArt { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_BelArt { set { _SetI(3, value); } }
		public string x_BelArt { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_BelegNr { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_BelegNr { set { _SetI(4, value); } }
		public string x_BelegNr { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public string m_EM { get { return (string)_GetI(5); } set { _SetI(5, value); } }
		public object o_EM { set { _SetI(5, value); } }
		public string x_EM { get { return (string)_xGetI(5); } set { _xSetI(5, value); } }

		public string m_ES { get { return (string)_GetI(6); } set { _SetI(6, value); } }
		public object o_ES { set { _SetI(6, value); } }
		public string x_ES { get { return (string)_xGetI(6); } set { _xSetI(6, value); } }

		public bool m_ExchgDrop { get { return (bool)_GetI(7); } set { _SetI(7, value); } }
		public object o_ExchgDrop { set { _SetI(7, value); } }
		public bool x_ExchgDrop { get { return (bool)_xGetI(7); } set { _xSetI(7, value); } }

		public string m_Farbe { get { return (string)_GetI(8); } set { _SetI(8, value); } }
		public object o_Farbe { set { _SetI(8, value); } }
		public string x_Farbe { get { return (string)_xGetI(8); } set { _xSetI(8, value); } }

		public string m_Jahr { get { return (string)_GetI(9); } set { _SetI(9, value); } }
		public object o_Jahr { set { _SetI(9, value); } }
		public string x_Jahr { get { return (string)_xGetI(9); } set { _xSetI(9, value); } }

		public string m_KurzBezeichnung { get { return (string)_GetI(10); } set { _SetI(10, value); } }
		public object o_KurzBezeichnung { set { _SetI(10, value); } }
		public string x_KurzBezeichnung { get { return (string)_xGetI(10); } set { _xSetI(10, value); } }

		public string m_Monat { get { return (string)_GetI(11); } set { _SetI(11, value); } }
		public object o_Monat { set { _SetI(11, value); } }
		public string x_Monat { get { return (string)_xGetI(11); } set { _xSetI(11, value); } }

		public string m_PrjNr { get { return (string)_GetI(12); } set { _SetI(12, value); } }
		public object o_PrjNr { set { _SetI(12, value); } }
		public string x_PrjNr { get { return (string)_xGetI(12); } set { _xSetI(12, value); } }

		public string m_ResNr { get { return (string)_GetI(13); } set { _SetI(13, value); } }
		public object o_ResNr { set { _SetI(13, value); } }
		public string x_ResNr { get { return (string)_xGetI(13); } set { _xSetI(13, value); } }

		public string m_ResTyp { get { return (string)_GetI(14); } set { _SetI(14, value); } }
		public object o_ResTyp { set { _SetI(14, value); } }
		public string x_ResTyp { get { return (string)_xGetI(14); } set { _xSetI(14, value); } }

		public string m_SM { get { return (string)_GetI(15); } set { _SetI(15, value); } }
		public object o_SM { set { _SetI(15, value); } }
		public string x_SM { get { return (string)_xGetI(15); } set { _xSetI(15, value); } }

		public string m_SS { get { return (string)_GetI(16); } set { _SetI(16, value); } }
		public object o_SS { set { _SetI(16, value); } }
		public string x_SS { get { return (string)_xGetI(16); } set { _xSetI(16, value); } }

		public string m_Tag { get { return (string)_GetI(17); } set { _SetI(17, value); } }
		public object o_Tag { set { _SetI(17, value); } }
		public string x_Tag { get { return (string)_xGetI(17); } set { _xSetI(17, value); } }

		public bool m_Uebernommen { get { return (bool)_GetI(18); } set { _SetI(18, value); } }
		public object o_Uebernommen { set { _SetI(18, value); } }
		public bool x_Uebernommen { get { return (bool)_xGetI(18); } set { _xSetI(18, value); } }
		#endregion

		#region IResPlandaten Funktionen
		public IResPlandaten CreateNewInstance() { return new CResPlandaten(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CResPlandaten_Csv : SqlCsvResult
	{
		public CResPlandaten_Csv() : base() { Attach("RecId;LfdNr;Serie;BelArt;BelegNr;EM;ES;ExchgDrop;Farbe;Jahr;KurzBezeichnung;Monat;PrjNr;ResNr;ResTyp;SM;SS;Tag;Uebernommen"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public string m_LfdNr { get { return (getFieldValue(1)); } set { setFieldValue(1, (value)); } }
		public string core_LfdNr { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Serie { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Serie { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_BelArt { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_BelArt { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_BelegNr { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_BelegNr { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public string m_EM { get { return (getFieldValue(5)); } set { setFieldValue(5, (value)); } }
		public string core_EM { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public string m_ES { get { return (getFieldValue(6)); } set { setFieldValue(6, (value)); } }
		public string core_ES { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public bool m_ExchgDrop { get { return craftsMgtTools.StringToBool(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_ExchgDrop { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public string m_Farbe { get { return (getFieldValue(8)); } set { setFieldValue(8, (value)); } }
		public string core_Farbe { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public string m_Jahr { get { return (getFieldValue(9)); } set { setFieldValue(9, (value)); } }
		public string core_Jahr { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public string m_KurzBezeichnung { get { return (getFieldValue(10)); } set { setFieldValue(10, (value)); } }
		public string core_KurzBezeichnung { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public string m_Monat { get { return (getFieldValue(11)); } set { setFieldValue(11, (value)); } }
		public string core_Monat { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public string m_PrjNr { get { return (getFieldValue(12)); } set { setFieldValue(12, (value)); } }
		public string core_PrjNr { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public string m_ResNr { get { return (getFieldValue(13)); } set { setFieldValue(13, (value)); } }
		public string core_ResNr { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public string m_ResTyp { get { return (getFieldValue(14)); } set { setFieldValue(14, (value)); } }
		public string core_ResTyp { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public string m_SM { get { return (getFieldValue(15)); } set { setFieldValue(15, (value)); } }
		public string core_SM { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public string m_SS { get { return (getFieldValue(16)); } set { setFieldValue(16, (value)); } }
		public string core_SS { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public string m_Tag { get { return (getFieldValue(17)); } set { setFieldValue(17, (value)); } }
		public string core_Tag { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public bool m_Uebernommen { get { return craftsMgtTools.StringToBool(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.ObjectToString(value)); } }
		public string core_Uebernommen { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

	}
}

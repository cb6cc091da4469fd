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
		public CKundenProjektPreise KundenProjektPreise()
		{
			IsaRecord rec = CreateRecord(MapAlias("KundenProjektPreise"));
			return rec != null ? new CKundenProjektPreise(rec) : null;
		}
	}

	[ComVisible(true)]
	[GuidAttribute("7435426D-10C0-4B3A-9CA3-BF7000558200")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	public interface IKundenProjektPreise : IsaRecord
	{
		/// <summary>
		/// Table(N,1,0) SQL: numeric(1,0)
		/// </summary>
		[DispId(1002)] int m_Table { get; set; }
		[DispId(1003)] int x_Table { get; set; }
		[DispId(2002)] object o_Table { set; }
		/// <summary>
		/// Key(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1004)] string m_Key { get; set; }
		[DispId(1005)] string x_Key { get; set; }
		[DispId(2004)] object o_Key { set; }
		/// <summary>
		/// LkzNr(C,20,0) SQL: varchar(20)
		/// </summary>
		[DispId(1006)] string m_LkzNr { get; set; }
		[DispId(1007)] string x_LkzNr { get; set; }
		[DispId(2006)] object o_LkzNr { set; }
		/// <summary>
		/// AblDatum(D,10,0) SQL: datetime
		/// </summary>
		[DispId(1008)] string m_AblDatum { get; set; }
		[DispId(1009)] string x_AblDatum { get; set; }
		[DispId(2008)] object o_AblDatum { set; }
		/// <summary>
		/// AbwAufLohn(L,1,0) SQL: bit
		/// </summary>
		[DispId(1010)] bool m_AbwAufLohn { get; set; }
		[DispId(1011)] bool x_AbwAufLohn { get; set; }
		[DispId(2010)] object o_AbwAufLohn { set; }
		/// <summary>
		/// AbwAufMat(L,1,0) SQL: bit
		/// </summary>
		[DispId(1012)] bool m_AbwAufMat { get; set; }
		[DispId(1013)] bool x_AbwAufMat { get; set; }
		[DispId(2012)] object o_AbwAufMat { set; }
		/// <summary>
		/// AbwEKL(L,1,0) SQL: bit
		/// </summary>
		[DispId(1014)] bool m_AbwEKL { get; set; }
		[DispId(1015)] bool x_AbwEKL { get; set; }
		[DispId(2014)] object o_AbwEKL { set; }
		/// <summary>
		/// AbwEKM(L,1,0) SQL: bit
		/// </summary>
		[DispId(1016)] bool m_AbwEKM { get; set; }
		[DispId(1017)] bool x_AbwEKM { get; set; }
		[DispId(2016)] object o_AbwEKM { set; }
		/// <summary>
		/// AbwVkl2(L,1,0) SQL: bit
		/// </summary>
		[DispId(1018)] bool m_AbwVkl2 { get; set; }
		[DispId(1019)] bool x_AbwVkl2 { get; set; }
		[DispId(2018)] object o_AbwVkl2 { set; }
		/// <summary>
		/// AbwVkm2(L,1,0) SQL: bit
		/// </summary>
		[DispId(1020)] bool m_AbwVkm2 { get; set; }
		[DispId(1021)] bool x_AbwVkm2 { get; set; }
		[DispId(2020)] object o_AbwVkm2 { set; }
		/// <summary>
		/// AufLohn(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1022)] double m_AufLohn { get; set; }
		[DispId(1023)] double x_AufLohn { get; set; }
		[DispId(2022)] object o_AufLohn { set; }
		/// <summary>
		/// AufMat(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1024)] double m_AufMat { get; set; }
		[DispId(1025)] double x_AufMat { get; set; }
		[DispId(2024)] object o_AufMat { set; }
		/// <summary>
		/// Bruttoek(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1026)] double m_Bruttoek { get; set; }
		[DispId(1027)] double x_Bruttoek { get; set; }
		[DispId(2026)] object o_Bruttoek { set; }
		/// <summary>
		/// KeinNE(L,1,0) SQL: bit
		/// </summary>
		[DispId(1028)] bool m_KeinNE { get; set; }
		[DispId(1029)] bool x_KeinNE { get; set; }
		[DispId(2028)] object o_KeinNE { set; }
		/// <summary>
		/// KeinZubeh(L,1,0) SQL: bit
		/// </summary>
		[DispId(1030)] bool m_KeinZubeh { get; set; }
		[DispId(1031)] bool x_KeinZubeh { get; set; }
		[DispId(2030)] object o_KeinZubeh { set; }
		/// <summary>
		/// LohnJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1032)] bool m_LohnJN { get; set; }
		[DispId(1033)] bool x_LohnJN { get; set; }
		[DispId(2032)] object o_LohnJN { set; }
		/// <summary>
		/// MatJN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1034)] bool m_MatJN { get; set; }
		[DispId(1035)] bool x_MatJN { get; set; }
		[DispId(2034)] object o_MatJN { set; }
		/// <summary>
		/// MLohnH(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1036)] double m_MLohnH { get; set; }
		[DispId(1037)] double x_MLohnH { get; set; }
		[DispId(2036)] object o_MLohnH { set; }
		/// <summary>
		/// PreisJe(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1038)] double m_PreisJe { get; set; }
		[DispId(1039)] double x_PreisJe { get; set; }
		[DispId(2038)] object o_PreisJe { set; }
		/// <summary>
		/// Rabatt1(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1040)] double m_Rabatt1 { get; set; }
		[DispId(1041)] double x_Rabatt1 { get; set; }
		[DispId(2040)] object o_Rabatt1 { set; }
		/// <summary>
		/// Rabatt2(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1042)] double m_Rabatt2 { get; set; }
		[DispId(1043)] double x_Rabatt2 { get; set; }
		[DispId(2042)] object o_Rabatt2 { set; }
		/// <summary>
		/// Vk2JN(L,1,0) SQL: bit
		/// </summary>
		[DispId(1044)] bool m_Vk2JN { get; set; }
		[DispId(1045)] bool x_Vk2JN { get; set; }
		[DispId(2044)] object o_Vk2JN { set; }
		/// <summary>
		/// Vkl2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1046)] double m_Vkl2 { get; set; }
		[DispId(1047)] double x_Vkl2 { get; set; }
		[DispId(2046)] object o_Vkl2 { set; }
		/// <summary>
		/// Vkm2(N,15,2) SQL: numeric(15,2)
		/// </summary>
		[DispId(1048)] double m_Vkm2 { get; set; }
		[DispId(1049)] double x_Vkm2 { get; set; }
		[DispId(2048)] object o_Vkm2 { set; }
		/// <summary>
		/// Zeit(N,12,4) SQL: numeric(12,4)
		/// </summary>
		[DispId(1050)] double m_Zeit { get; set; }
		[DispId(1051)] double x_Zeit { get; set; }
		[DispId(2050)] object o_Zeit { set; }

		[DispId(10001)] IKundenProjektPreise CreateNewInstance();
		[DispId(10002)] void Init();
	}

	public partial class CKundenProjektPreise : IKundenProjektPreise
	{
		protected IsaRecord m_rec;
		public CKundenProjektPreise(IsaRecord rec) { m_rec = rec; }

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

		#region IKundenProjektPreise Datenfelder

		public int m_Table { get { return (int)_GetI(1); } set { _SetI(1, value); } }
		public object o_Table { set { _SetI(1, value); } }
		public int x_Table { get { return (int)_xGetI(1); } set { _xSetI(1, value); } }

		public string m_Key { get { return (string)_GetI(2); } set { _SetI(2, value); } }
		public object o_Key { set { _SetI(2, value); } }
		public string x_Key { get { return (string)_xGetI(2); } set { _xSetI(2, value); } }

		public string m_LkzNr { get { return (string)_GetI(3); } set { _SetI(3, value); } }
		public object o_LkzNr { set { _SetI(3, value); } }
		public string x_LkzNr { get { return (string)_xGetI(3); } set { _xSetI(3, value); } }

		public string m_AblDatum { get { return (string)_GetI(4); } set { _SetI(4, value); } }
		public object o_AblDatum { set { _SetI(4, value); } }
		public string x_AblDatum { get { return (string)_xGetI(4); } set { _xSetI(4, value); } }

		public bool m_AbwAufLohn { get { return (bool)_GetI(5); } set { _SetI(5, value); } }
		public object o_AbwAufLohn { set { _SetI(5, value); } }
		public bool x_AbwAufLohn { get { return (bool)_xGetI(5); } set { _xSetI(5, value); } }

		public bool m_AbwAufMat { get { return (bool)_GetI(6); } set { _SetI(6, value); } }
		public object o_AbwAufMat { set { _SetI(6, value); } }
		public bool x_AbwAufMat { get { return (bool)_xGetI(6); } set { _xSetI(6, value); } }

		public bool m_AbwEKL { get { return (bool)_GetI(7); } set { _SetI(7, value); } }
		public object o_AbwEKL { set { _SetI(7, value); } }
		public bool x_AbwEKL { get { return (bool)_xGetI(7); } set { _xSetI(7, value); } }

		public bool m_AbwEKM { get { return (bool)_GetI(8); } set { _SetI(8, value); } }
		public object o_AbwEKM { set { _SetI(8, value); } }
		public bool x_AbwEKM { get { return (bool)_xGetI(8); } set { _xSetI(8, value); } }

		public bool m_AbwVkl2 { get { return (bool)_GetI(9); } set { _SetI(9, value); } }
		public object o_AbwVkl2 { set { _SetI(9, value); } }
		public bool x_AbwVkl2 { get { return (bool)_xGetI(9); } set { _xSetI(9, value); } }

		public bool m_AbwVkm2 { get { return (bool)_GetI(10); } set { _SetI(10, value); } }
		public object o_AbwVkm2 { set { _SetI(10, value); } }
		public bool x_AbwVkm2 { get { return (bool)_xGetI(10); } set { _xSetI(10, value); } }

		public double m_AufLohn { get { return (double)_GetI(11); } set { _SetI(11, value); } }
		public object o_AufLohn { set { _SetI(11, value); } }
		public double x_AufLohn { get { return (double)_xGetI(11); } set { _xSetI(11, value); } }

		public double m_AufMat { get { return (double)_GetI(12); } set { _SetI(12, value); } }
		public object o_AufMat { set { _SetI(12, value); } }
		public double x_AufMat { get { return (double)_xGetI(12); } set { _xSetI(12, value); } }

		public double m_Bruttoek { get { return (double)_GetI(13); } set { _SetI(13, value); } }
		public object o_Bruttoek { set { _SetI(13, value); } }
		public double x_Bruttoek { get { return (double)_xGetI(13); } set { _xSetI(13, value); } }

		public bool m_KeinNE { get { return (bool)_GetI(14); } set { _SetI(14, value); } }
		public object o_KeinNE { set { _SetI(14, value); } }
		public bool x_KeinNE { get { return (bool)_xGetI(14); } set { _xSetI(14, value); } }

		public bool m_KeinZubeh { get { return (bool)_GetI(15); } set { _SetI(15, value); } }
		public object o_KeinZubeh { set { _SetI(15, value); } }
		public bool x_KeinZubeh { get { return (bool)_xGetI(15); } set { _xSetI(15, value); } }

		public bool m_LohnJN { get { return (bool)_GetI(16); } set { _SetI(16, value); } }
		public object o_LohnJN { set { _SetI(16, value); } }
		public bool x_LohnJN { get { return (bool)_xGetI(16); } set { _xSetI(16, value); } }

		public bool m_MatJN { get { return (bool)_GetI(17); } set { _SetI(17, value); } }
		public object o_MatJN { set { _SetI(17, value); } }
		public bool x_MatJN { get { return (bool)_xGetI(17); } set { _xSetI(17, value); } }

		public double m_MLohnH { get { return (double)_GetI(18); } set { _SetI(18, value); } }
		public object o_MLohnH { set { _SetI(18, value); } }
		public double x_MLohnH { get { return (double)_xGetI(18); } set { _xSetI(18, value); } }

		public double m_PreisJe { get { return (double)_GetI(19); } set { _SetI(19, value); } }
		public object o_PreisJe { set { _SetI(19, value); } }
		public double x_PreisJe { get { return (double)_xGetI(19); } set { _xSetI(19, value); } }

		public double m_Rabatt1 { get { return (double)_GetI(20); } set { _SetI(20, value); } }
		public object o_Rabatt1 { set { _SetI(20, value); } }
		public double x_Rabatt1 { get { return (double)_xGetI(20); } set { _xSetI(20, value); } }

		public double m_Rabatt2 { get { return (double)_GetI(21); } set { _SetI(21, value); } }
		public object o_Rabatt2 { set { _SetI(21, value); } }
		public double x_Rabatt2 { get { return (double)_xGetI(21); } set { _xSetI(21, value); } }

		public bool m_Vk2JN { get { return (bool)_GetI(22); } set { _SetI(22, value); } }
		public object o_Vk2JN { set { _SetI(22, value); } }
		public bool x_Vk2JN { get { return (bool)_xGetI(22); } set { _xSetI(22, value); } }

		public double m_Vkl2 { get { return (double)_GetI(23); } set { _SetI(23, value); } }
		public object o_Vkl2 { set { _SetI(23, value); } }
		public double x_Vkl2 { get { return (double)_xGetI(23); } set { _xSetI(23, value); } }

		public double m_Vkm2 { get { return (double)_GetI(24); } set { _SetI(24, value); } }
		public object o_Vkm2 { set { _SetI(24, value); } }
		public double x_Vkm2 { get { return (double)_xGetI(24); } set { _xSetI(24, value); } }

		public double m_Zeit { get { return (double)_GetI(25); } set { _SetI(25, value); } }
		public object o_Zeit { set { _SetI(25, value); } }
		public double x_Zeit { get { return (double)_xGetI(25); } set { _xSetI(25, value); } }
		#endregion

		#region IKundenProjektPreise Funktionen
		public IKundenProjektPreise CreateNewInstance() { return new CKundenProjektPreise(m_rec.CreateRecord()); }
		public void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, ""); }
		#endregion

	}

	public partial class CKundenProjektPreise_Csv : SqlCsvResult
	{
		public CKundenProjektPreise_Csv() : base() { Attach("RecId;Table;Key;LkzNr;AblDatum;AbwAufLohn;AbwAufMat;AbwEKL;AbwEKM;AbwVkl2;AbwVkm2;AufLohn;AufMat;Bruttoek;KeinNE;KeinZubeh;LohnJN;MatJN;MLohnH;PreisJe;Rabatt1;Rabatt2;Vk2JN;Vkl2;Vkm2;Zeit"); }
		public int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }
		public int m_Table { get { return craftsMgtTools.StringToInt(getFieldValue(1)); } set { setFieldValue(1, craftsMgtTools.ObjectToString(value)); } }
		public string core_Table { get { return getFieldValue(1); } set { setFieldValue(1, value); } }

		public string m_Key { get { return (getFieldValue(2)); } set { setFieldValue(2, (value)); } }
		public string core_Key { get { return getFieldValue(2); } set { setFieldValue(2, value); } }

		public string m_LkzNr { get { return (getFieldValue(3)); } set { setFieldValue(3, (value)); } }
		public string core_LkzNr { get { return getFieldValue(3); } set { setFieldValue(3, value); } }

		public string m_AblDatum { get { return (getFieldValue(4)); } set { setFieldValue(4, (value)); } }
		public string core_AblDatum { get { return getFieldValue(4); } set { setFieldValue(4, value); } }

		public bool m_AbwAufLohn { get { return craftsMgtTools.StringToBool(getFieldValue(5)); } set { setFieldValue(5, craftsMgtTools.ObjectToString(value)); } }
		public string core_AbwAufLohn { get { return getFieldValue(5); } set { setFieldValue(5, value); } }

		public bool m_AbwAufMat { get { return craftsMgtTools.StringToBool(getFieldValue(6)); } set { setFieldValue(6, craftsMgtTools.ObjectToString(value)); } }
		public string core_AbwAufMat { get { return getFieldValue(6); } set { setFieldValue(6, value); } }

		public bool m_AbwEKL { get { return craftsMgtTools.StringToBool(getFieldValue(7)); } set { setFieldValue(7, craftsMgtTools.ObjectToString(value)); } }
		public string core_AbwEKL { get { return getFieldValue(7); } set { setFieldValue(7, value); } }

		public bool m_AbwEKM { get { return craftsMgtTools.StringToBool(getFieldValue(8)); } set { setFieldValue(8, craftsMgtTools.ObjectToString(value)); } }
		public string core_AbwEKM { get { return getFieldValue(8); } set { setFieldValue(8, value); } }

		public bool m_AbwVkl2 { get { return craftsMgtTools.StringToBool(getFieldValue(9)); } set { setFieldValue(9, craftsMgtTools.ObjectToString(value)); } }
		public string core_AbwVkl2 { get { return getFieldValue(9); } set { setFieldValue(9, value); } }

		public bool m_AbwVkm2 { get { return craftsMgtTools.StringToBool(getFieldValue(10)); } set { setFieldValue(10, craftsMgtTools.ObjectToString(value)); } }
		public string core_AbwVkm2 { get { return getFieldValue(10); } set { setFieldValue(10, value); } }

		public double m_AufLohn { get { return craftsMgtTools.StringToDouble(getFieldValue(11)); } set { setFieldValue(11, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufLohn { get { return getFieldValue(11); } set { setFieldValue(11, value); } }

		public double m_AufMat { get { return craftsMgtTools.StringToDouble(getFieldValue(12)); } set { setFieldValue(12, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_AufMat { get { return getFieldValue(12); } set { setFieldValue(12, value); } }

		public double m_Bruttoek { get { return craftsMgtTools.StringToDouble(getFieldValue(13)); } set { setFieldValue(13, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Bruttoek { get { return getFieldValue(13); } set { setFieldValue(13, value); } }

		public bool m_KeinNE { get { return craftsMgtTools.StringToBool(getFieldValue(14)); } set { setFieldValue(14, craftsMgtTools.ObjectToString(value)); } }
		public string core_KeinNE { get { return getFieldValue(14); } set { setFieldValue(14, value); } }

		public bool m_KeinZubeh { get { return craftsMgtTools.StringToBool(getFieldValue(15)); } set { setFieldValue(15, craftsMgtTools.ObjectToString(value)); } }
		public string core_KeinZubeh { get { return getFieldValue(15); } set { setFieldValue(15, value); } }

		public bool m_LohnJN { get { return craftsMgtTools.StringToBool(getFieldValue(16)); } set { setFieldValue(16, craftsMgtTools.ObjectToString(value)); } }
		public string core_LohnJN { get { return getFieldValue(16); } set { setFieldValue(16, value); } }

		public bool m_MatJN { get { return craftsMgtTools.StringToBool(getFieldValue(17)); } set { setFieldValue(17, craftsMgtTools.ObjectToString(value)); } }
		public string core_MatJN { get { return getFieldValue(17); } set { setFieldValue(17, value); } }

		public double m_MLohnH { get { return craftsMgtTools.StringToDouble(getFieldValue(18)); } set { setFieldValue(18, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_MLohnH { get { return getFieldValue(18); } set { setFieldValue(18, value); } }

		public double m_PreisJe { get { return craftsMgtTools.StringToDouble(getFieldValue(19)); } set { setFieldValue(19, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_PreisJe { get { return getFieldValue(19); } set { setFieldValue(19, value); } }

		public double m_Rabatt1 { get { return craftsMgtTools.StringToDouble(getFieldValue(20)); } set { setFieldValue(20, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Rabatt1 { get { return getFieldValue(20); } set { setFieldValue(20, value); } }

		public double m_Rabatt2 { get { return craftsMgtTools.StringToDouble(getFieldValue(21)); } set { setFieldValue(21, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Rabatt2 { get { return getFieldValue(21); } set { setFieldValue(21, value); } }

		public bool m_Vk2JN { get { return craftsMgtTools.StringToBool(getFieldValue(22)); } set { setFieldValue(22, craftsMgtTools.ObjectToString(value)); } }
		public string core_Vk2JN { get { return getFieldValue(22); } set { setFieldValue(22, value); } }

		public double m_Vkl2 { get { return craftsMgtTools.StringToDouble(getFieldValue(23)); } set { setFieldValue(23, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Vkl2 { get { return getFieldValue(23); } set { setFieldValue(23, value); } }

		public double m_Vkm2 { get { return craftsMgtTools.StringToDouble(getFieldValue(24)); } set { setFieldValue(24, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Vkm2 { get { return getFieldValue(24); } set { setFieldValue(24, value); } }

		public double m_Zeit { get { return craftsMgtTools.StringToDouble(getFieldValue(25)); } set { setFieldValue(25, craftsMgtTools.DoubleToCoreString(value, ".")); } }
		public string core_Zeit { get { return getFieldValue(25); } set { setFieldValue(25, value); } }

	}
}

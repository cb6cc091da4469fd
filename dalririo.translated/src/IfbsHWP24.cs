/*
 * Declares a dual COM interface of thirty-four read-write properties and methods that work on them
 * and on output files. The file reaches WriteToOutput and the Format calls as an untyped object,
 * while OpenHwpFbsFile returns a typed IsaTextFile.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000046350")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IfbsHWP24
    {
        string m_PrjNr { get; set; }
        string m_BelArt { get; set; }
        string m_BelNr { get; set; }
        string m_Datum { get; set; }
        string m_KtoHaben { get; set; }
        string m_KtoSoll { get; set; }
        int m_UstSchl { get; set; }
        string m_Kst { get; set; }
        string m_Ktr { get; set; }
        double m_Betrag { get; set; }
        string m_Text { get; set; }
        int m_FaelligTage { get; set; }
        int m_SkontoTage { get; set; }
        double m_SkontoSatz { get; set; }
        string m_Vorname { get; set; }
        string m_Name1 { get; set; }
        string m_Name2 { get; set; }
        string m_Branche { get; set; }
        string m_Strasse { get; set; }
        string m_Ort { get; set; }
        string m_Land { get; set; }
        string m_Plz { get; set; }
        string m_PsfPlz { get; set; }
        string m_Psf { get; set; }
        string m_PlzGrossEm { get; set; }
        string m_Telefon1 { get; set; }
        string m_Telefon2 { get; set; }
        string m_Telefon3 { get; set; }
        string m_FaxNummer { get; set; }
        string m_UstID { get; set; }
        bool m_Divers { get; set; }
        bool m_Type { get; set; }
        string ExportWaehrung { get; set; }
        string m_KladdenCode { get; set; }
        string GetKladdenCode();
        string GetHwpFbsName();
        bool GetHwpFbsOemCode();
        void OnExecute(string bsKladdenCode);
        void InitValues();
        string GetAsString();
        bool ScanFromString(string cSrc);
        void WriteToOutput(object oFile);
        void FormatLine(object rec, object oFile);
        /// <summary>
        /// The four Format calls share one shape: an untyped record, an untyped output file and an
        /// amount as double.
        /// </summary>
        void FormatGKonto(object rec, object oFile, double nBetrag);
        void FormatGKontoUSt(object rec, object oFile, double nBetrag);
        void FormatKonto(object rec, object oFile, double nBetrag);
        void FormatKontoUSt(object rec, object oFile, double nBetrag);
        craftsMgt.saScriptLib.IsaTextFile OpenHwpFbsFile(bool bAppend);
        void DropFileData(string bsFileName);
        /// <summary>
        /// These four setters take the same types as m_BelNr, m_Betrag, m_KtoHaben and m_KtoSoll,
        /// one each, beside the property setters declared above.
        /// </summary>
        void Set_BelNr(string n);
        void Set_Betrag(double n);
        void Set_KtoHaben(string n);
        void Set_KtoSoll(string n);
    }
}

using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// Dual interface: early-bound clients call members by their slot order, late-bound script
    /// callers call them by name. Add new members only at the end. Reordering, renaming, removing
    /// or re-typing a member breaks existing clients unless the Guid is changed with it.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800001A270")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUGL
    {

        /// <summary>
        /// Korrespondiert zu BelegVorlauf
        /// Muss vom aufrufenden Modul mit einem Wert versorgt werden
        /// </summary>
        craftsMgt.Database.IBestellungen Vorlauf { get; set; }

        /// <summary>
        /// The parameter is object so that late-bound callers can pass an XML item from script. Its
        /// real type is checked only at run time.
        /// </summary>
        bool GRead9xDoIt(object oXML);

        /// <summary>
        /// Get tag content or attribute value.
        /// Returns cDefVal if no element is found.
        /// </summary>
        /// <param name="xml">is/isaXmlItem element</param>
        /// <param name="cName">name of a child element or @Attribute name</param>
        /// <param name="cDefVal">defualt value</param>
        string G9CStr(object xml, string cName, string cDefVal);

        /// <summary>
        /// Same shape and argument order as G9CStr: element, child or attribute name, then the
        /// default value.
        /// </summary>
        string G9Date(object xml, string cName, string cDefVal);

        /// <summary>
        /// GAEB: Read external data into dialog forms.
        /// Die Funktion ruft intern Dialogformulare auf und ermittelt sich so die 
        /// benötigten Eingabewerte. Die Parameter müssen nicht vom Aufrufenden 
        /// versorgt werden, sondern enthalten das Ergebnis der Dialoge. Mittels des 
        /// ReturnValue erfährt man, ob der Dialog per Cancel abgebrochen wurde.
        /// </summary>
        /// <param name="cName">OUT: LV-Dateiname (vollständiger lokaler Pfad)</param>
        /// <returns>craftsBase.Modules.CVbsDialogParameters Wert</returns>
        craftsBase.Modules.CVbsDialogParameters GRead9x(string cName);
        /// <summary>
        /// xItem is an untyped COM object, so a wrong item type surfaces only when the
        /// implementation uses it.
        /// </summary>
        bool RekuGaebSyntax(object xItem);
        /// <summary>
        /// Vorlage:M400.X81 als primäre Quellform muss geladen sein.
        /// </summary>
        bool ImportGaebFile(string cName, int nDP);
        /// <summary>
        /// recAbruf is passed as object, so callers from script can hand over a record without a
        /// typed reference.
        /// </summary>
        bool SaveToGaebFile(string cName, int nDP, object recAbruf);
        /// <summary>
        /// All three records are untyped; the caller must pass them in the order position,
        /// quantity, call-off.
        /// </summary>
        bool IsPosGueltig(object recPos, object recMenge, object recAbruf);
        /// <summary>
        /// Returns the created XML item, so callers can chain further AddGaebValue calls onto it.
        /// </summary>
        saXmlHtmlParser.Xml.IsaXmlItem AddGaebStruct(object xParent, string cName);
        void AddGaebValue(object xParent, string cName, string cContent);

        /// <summary>
        /// Calculate LvOz from the current sums (pegged to the current LeistVZ).
        /// </summary>
        string CalcLvOz(string cLVNR);

        /// <summary>
        /// Calculate LvOz from the current sums (pegged to the current LeistVZ).
        /// </summary>
        string CalcGaebOz(string cLVNR);

        /// <summary>
        /// Den Wert der aufrufenden Maske in die korrespondierende Maske des Bestellungsvorlaufs geschrieben.
        /// </summary>
        void OzMaskeAnwenden();

        ///<summary>
        ///Es wird die Struktur des Beleges in die entsprechenden Datenbankdateien geklopft.
        ///</summary>
        ///<param name="BVorlauf">BelegVorlauf: Belegvorlaufdate</param>
        ///<returns>True wenn erfolgreich</returns>
        bool SaveToBeleg(object BVorlauf);

        ///<summary>
        ///UGL/XML Datei einlesen und in die Belegvorlaufdatei überspielen
        ///</summary>
        ///<param name="cName">File name to import</param>
        ///<param name="bAppendOnly">Do not clear the target db file</param>
        ///<returns>true or false</returns>
        bool ImportUGLFile(string cName, bool bAppendOnly);
        /// <summary>
        /// bNrHW is the third argument. Keep this argument order stable for positional script
        /// callers.
        /// </summary>
        bool LoadKopfFromUglFile(string cName, object recKopf, bool bNrHW);
        bool IsEmptyPosNr(string cPosNr);
        string AskIdsExportName();
        string AskIdsImportName();
        bool SaveToIdsFile(string cName, int nAbrufNr);
        bool SaveToIdsFileEx(string cName, int nAbrufNr, bool bWithPositions, bool bAll);
        bool ImportIdsXml(object xRoot, int nAbrufNr, bool bAppendOnly);
        void SetVorlauf(object oRecord);
        string AskGaebExportName(int nDP);
        bool SaveToBestellung(object mKopf, object oStruct, int mAbruf);
        /// <summary>
        /// Returns an int, unlike the bool savers above.
        /// </summary>
        int SaveToAbgangsschein(int mAbrufLfdNr);
        /// <summary>
        /// Same signature as SaveToAbgangsschein; the two must stay distinct slots.
        /// </summary>
        int SaveToLagerschein(int mAbrufLfdNr);
        /// <summary>
        /// Datenaustausch aufmass/pro: gemäß IDS-Schnittstelle
        /// </summary>
        /// <param name="cName">Pfad zur XML-Datei</param>
        bool SaveToXmlFile(string cName);
        string AskXmlExportName();
        bool SaveToSiemensFile(string cName);
        string AskSiemensExportName();
        bool SaveToUglFile(string cName);
        string AskUGLExportName();
        string AskImportName();
        /// <summary>
        /// The format string returned here is what callers compare against, so its values form part
        /// of the contract.
        /// </summary>
        string GetImportFileFormat(string cName);
        /// <summary>
        /// Prüfe UGL-Dateityp und GAEB-Phase.
        /// </summary>
        /// <returns>
        /// Gibt den UGL-Dateityp zurück:
        ///   'IDX'  IDS-Datei (XML), aufMass*pro Dateiaustausch
        ///   'UGL'  altes Datenaustauschformat, aufMass*pro Dateiaustausch
        ///    '83'  Leistungsverzeichnis
        ///    '82'  Angebotsabgabe
        ///    '86'  Nebenangebote
        ///   '86A'  Textänderungsangebot
        ///    '84'  Auftragserteilung
        ///    '89'  Beauftragung mit Leistungsmengen
        /// </returns>
        string GetGaebPhase(string cName);
        /// <summary>
        /// Takes a BSTR-style name (bs prefix), like GetImportFileFormat takes a file name.
        /// </summary>
        string DetectXmlFormat(string bsName);
        string GetPosText(object recPos);

        /// <summary>
        /// Exctaction of a position short form text for the column "Menge"
        /// </summary>
        string GetPosTextEx(object recPos, bool bKtxt1, bool bKtxt2, bool bLang);
        bool SavePosText(object recPos, string cText);

        /// <summary>
        /// Calculate position pricing factor.
        /// </summary>
        double PeFaktor(object recPos);
        /// <summary>
        /// Returns a double, so amounts cross the COM boundary as VT_R8, not as a decimal or
        /// currency type.
        /// </summary>
        double CalcPosPreis(object recPos);
        double CalcBelegSumme();
        /// <summary>
        /// mNewText arrives as text whatever the field type; conversion is left to the
        /// implementation.
        /// </summary>
        bool OnFieldValidate(object recPos, string cFieldName, string mNewText);
        bool TestEditablePreisKz(object recPos);
    }
}

/*
 * Drives a form that lists and edits document-type records of the BELEGDOCUMENTTYPE table in a
 * grid, with two detail pages and a search toolbar built as subforms. DalriRioMain configures the
 * form and OnInit positions the grid and sets up the toolbar; after that the framework calls the
 * grid, toolbar and control callbacks registered in the CreateSubForm_ and Create_ methods. Detail
 * controls read and write the current row through the lazily wrapped Data record, most of them
 * save each change at once with DATA.Update, and several refresh the page through UpdateSubform. A
 * second record object, mRecSearch, handles duplicate checks and toolbar searches, so the grid
 * moves only when a match is found. When opened with dialog parameters the form runs modal and
 * hands the chosen row back through Param.
 */
using System;
using saRecordLib;

namespace dalririo.translated
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no generated class interface, so COM clients reach it
    /// only through the interfaces it implements, such as Ifm000122_code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004AFF1")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]

    public class fm000122_code : craftsBase.Modules.CVbsFormModule, Ifm000122_code
    {
        /// <summary>
        /// Cache for the typed wrapper returned by Data; it stays null until the first access.
        /// </summary>
        private craftsMgt.Database.IBelegDocumentType m_DataProxy;

        /// <summary>
        /// Passes the shared handle straight to the base module; all setup happens later, in
        /// DalriRioMain and OnInit.
        /// </summary>
        public fm000122_code(craftsBase.Modules.CVbsBsh param_Bsh) : base (param_Bsh)
        {
        }

        /// <summary>
        /// Wraps the form's untyped DATA record in the document-type wrapper on first use and
        /// returns the same wrapper afterwards. Every callback that reads or writes Data.m_...
        /// therefore goes through this one object, which is built over DATA.
        /// </summary>
        private craftsMgt.Database.IBelegDocumentType Data
        {
            get { 
                if (m_DataProxy == null) {
                    m_DataProxy = new craftsMgt.Database.CBelegDocumentType((saRecordLib.IsaRecord)DATA);
                }
                return m_DataProxy;  }
        }

        /// <summary>
        /// Typed view of the dialog parameters that yields null when the form was opened without
        /// them. OnInit and OnCmdAccept therefore check FORM.ParamExists before touching
        /// Param.m_Data.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param
        {
        get {
                if (PARAM == null) {
                    return null;
                }
                return (craftsBase.Modules.CVbsDialogParameters)PARAM;  }
        }
#line 2 "fm000122.vbs"
        /// <summary>
        /// True when the form was opened with dialog parameters. It decides whether a double-click
        /// accepts the row and whether OnCmdAccept ends the modal loop.
        /// </summary>
        public bool bModal { get; set; }
#line 4 "fm000122.vbs"
        /// <summary>
        /// Toolbar subform obtained in OnInit; OnChange_Toolbar_C2001 reads the search text from
        /// it.
        /// </summary>
        public craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
#line 6 "fm000122.vbs"
        /// <summary>
        /// Upper-cased, right-trimmed text of the last toolbar search, shown again by
        /// Source_Toolbar_C2001 when the toolbar refreshes.
        /// </summary>
        public string mToSearch { get; set; }
#line 7 "fm000122.vbs"
        /// <summary>
        /// Separate record over the same table, used for duplicate-code checks and toolbar lookups,
        /// so the grid cursor on DATA moves only when a lookup succeeds.
        /// </summary>
        public craftsMgt.Database.IBelegDocumentType mRecSearch { get; set; }
#line 8 "fm000122.vbs"
        /// <summary>
        /// Selects which disclaimer key text box 2011 shows and edits: the PDF key when true, the
        /// general key when false. It is form state only and is never stored in the record.
        /// </summary>
        public bool bShowDisclPDF { get; set; }
#line 10 "fm000122.vbs"
        /// <summary>
        /// Runs before OnInit: it resets the search state, creates the search record and sets the
        /// grid options. The record filter is off and the key filter length is 0, which matches
        /// Grid_RecordFilter returning false and Grid_GenKeyPrefix returning an empty prefix.
        /// </summary>
        public override void DalriRioMain()
    {
        mToSearch = "";
        // Created here so it exists before Grid_OnInsertRecord or the toolbar search can use it.
        mRecSearch = Create_BelegDocumentType();
        // --- Formular-Konfiguration
        FORM.Messages = true;
        FORM.Profile = "..\\VBS\\FM000122.ini";
        FORM.GridColors = true;
        FORM.ValidateGrid = true;
        FORM.TableName = "BELEGDOCUMENTTYPE";
        FORM.GridName = "BELEGDOCUMENTTYPE";
        FORM.RecordFilter = false;
        FORM.KeyFilterLen = 0;
        FORM.SubFormVisible = true;
        FORM.GridVisible = true;
        // Semicolon-separated id=title pairs; the ids match the subform names Page1001 and
        // Page1002 that CreateSubFormByName builds.
        FORM.PageTitles = "Page1001=Details;Page1002=Metadaten;";
        // --- PDF-Hinweistext anzeigen
        bShowDisclPDF = false;
    }

        private fm000122_code ThisObject()
    {
        return this;
    }

#line 1 "CFrm-InitEvent"
        /// <summary>
        /// Fixed form number reported to the framework for this module.
        /// </summary>
        public override int GetFormNo()
    {
        return 122;
    }

#line 1 "CFrm-InitEvent"
        /// <summary>
        /// Runs the form modally when dialog parameters exist, taking the record number to open on
        /// from the caller's record. The toolbar is created before its enable flags are set. The
        /// grid is positioned on key 0 and OnAfterInit is posted only when SetupGrid succeeds.
        /// Example: a caller passing a record with Recno 57 makes the grid seek to 57; without
        /// parameters nEditId stays 0 and the grid goes to its first row.
        /// </summary>
        public override void OnInit()
    {
        int nEditId = 0;
        // --- Parameterliste darstellen?
        nEditId = 0;
        if (FORM.ParamExists) {
            bModal = true;
            // Read only in modal mode; a Recno of 0 or less falls through to GoTop below.
            nEditId = Param.m_Data.Recno;
        } else {
            bModal = false;
        }
        // --- Toolbar!
        FORM.CreateToolbar();
        Toolbar = FORM.Toolbar;
        // Refreshes the new toolbar's controls once so they show their initial state.
        Toolbar.UpdateControls();
        // --- Toolbar-Einstellungen für dieses Objekt...
        FORM.AcceptEnabled = bModal;
        FORM.InsertEnabled = true;
        FORM.DeleteEnabled = true;
        FORM.SaveEnabled = false;
        FORM.PrintEnabled = false;
        // --- Unterformular vorbereiten...
        if (FORM.SetupGrid()) {
            // Key 0 is selected before positioning, so SeekTo and GoTop follow that key's order.
            DATA.CurrentKey = 0;
            if (nEditId > 0) {
                DATA.SeekTo(nEditId);
            } else {
                DATA.GoTop();
            }
            // Turns on automatic page selection; GetAutoDlgPages supplies the page list.
            FORM.DlgPages = "(auto)";
            // Posted rather than called directly, so it runs after initialization returns. The
            // handler is empty.
            FORM.PostEvent("OnAfterInit");
        }
    }

        public void OnAfterInit() { }
#line 1 "CFrm-ExitEvent"
        public override void OnExit()
    {
        // Removes the active subform when the form closes.
        FORM.SetSubForm("", 0, 0);
    }


#line 1 "CFrm-UpdateEvent"
        /// <summary>
        /// Re-reads every control of the visible subform from the current record and does nothing
        /// when no subform is shown. Called after changes that other controls depend on, such as a
        /// new kind, a new disclaimer key or the disclaimer toggle.
        /// </summary>
        public void UpdateSubform()
    {
        if (FORM.SubFormPresent) {
            FORM.SubForm.UpdateControls();
        }
    }

#line 1 "CFrm-RecordChangeEvent"
        /// <summary>
        /// Called when the grid cursor moves; refreshes the status bar and the detail page so both
        /// show the new row.
        /// </summary>
        public override void Grid_OnRecordChange()
    {
        FORM.StatusText = GetStatusText();
        UpdateSubform();
    }

#line 1 "CFrm-RecordAfterDelEvent"
        public override void Grid_OnAfterDelete()
    {
        // Reuses the record-change handling, so the detail page follows the row that becomes
        // current after a delete.
        Grid_OnRecordChange();
    }

#line 1 "CFrm-PropertiesEvent"
        public override void Grid_OnProperties()
    {
        // Only column 2003, the kind column, reacts. It opens the kind menu with the current kind
        // as default and writes the record only when ValidateKind reports a real change, so
        // cancelling or picking the same kind writes nothing.
        if ((DATA.CurrentColumn == 2003)) {
            if (ValidateKind(SelectEDocType(FORM, SYSTEM.CastLong(Data.m_Kind)))) {
                DATA.Update();
                UpdateSubform();
            }
        }
    }
#line 1 "CFrm-PrintEvent"
        public override void Grid_OnPrint()
    {
        // Forwarded to OnCmdPrint, which does nothing in this form.
        OnCmdPrint();
    }


#line 1 "CFrm-DoubleclickEvent"
        public override void Grid_OnDblClk()
    {
        // In modal mode a double-click picks the row and closes the form; otherwise it acts as the
        // properties command, which responds only on column 2003.
        if (bModal) {
            OnCmdAccept();
        } else {
            Grid_OnProperties();
        }
    }

#line 1 "CFrm-ToolbarInsertEvent"
        public override void OnCmdInsert()
    {
        // Insert runs only when it is enabled and the grid is shown; the new row's defaults are
        // filled in by Grid_OnInsertRecord.
        if ((FORM.InsertEnabled && FORM.GridVisible)) {
            DATA.Insert();
        }
    }

#line 1 "CFrm-ToolbarDeleteEvent"
        public override void OnCmdDelete()
    {
        // Same guard as insert; the confirmation is asked in Grid_OnDeleteRecord.
        if ((FORM.DeleteEnabled && FORM.GridVisible)) {
            DATA.Delete();
        }
    }

#line 1 "CFrm-ToolbarUpdateEvent"
        public override void OnCmdSave()
    {
        if ((FORM.SaveEnabled && FORM.GridVisible)) {
            // Writes the record, then seeks back to its own record number so the grid is
            // repositioned on the saved row.
            DATA.Update();
            DATA.SeekTo(DATA.Recno);
        }
    }

        public override void OnCmdPrint() { }

#line 1 "CFrm-ToolbarSubmitEvent"
        public override void OnCmdAccept()
    {
        // Saves the current row, points the caller's parameter record at the same record number
        // and sets m_Success; this is how the chosen type is handed back. The guard needs a
        // positive Recno, so with no current row nothing is handed back. EndModal still runs
        // whenever the form is modal, even if the guard failed, and the caller then sees m_Success
        // unchanged.
        if ((FORM.AcceptEnabled && FORM.GridVisible && DATA.Recno > 0)) {
            DATA.Update();
            if (FORM.ParamExists) {
                Param.m_Data.SeekTo(DATA.Recno);
                Param.m_Success = true;
            }
        }
        if (bModal) {
            FORM.EndModal();
        }
    }

    // --- Bezeichnungen der unterstützten EDoc-Typen
#line 8 "fm000122.vbs"
        private string GetEDocTypeList()
    {
        // Semicolon-separated list of kind names. A name's position in this list is the value
        // stored in m_Kind, and both the menu and the grid column read it.
        return "PDF;xml-Dokument;Hybriddokument";
    }
#line 12 "fm000122.vbs"
        private string GetEDocTypeName(int nKind)
    {
        // Picks the entry at position nKind from the list, split at ';'. SelectEDocType relies on
        // an empty result for a position past the end to stop its loop.
        return SYSTEM.Token(GetEDocTypeList(), SYSTEM.CastLong(nKind), craftsBase.Modules.CVbsBase.ASC(";"));
    }

#line 18 "fm000122.vbs"
        /// <summary>
        /// Builds a popup menu with one entry per kind, with id 1000 plus the kind's position,
        /// followed by a separator and a cancel entry with id 100. With three names the menu text
        /// is '1000 &lt;name0&gt;;1001 &lt;name1&gt;;1002 &lt;name2&gt;;-;100 Abbrechen;'. Choosing
        /// id 1002 returns 2; cancel, or any id below 1000, returns paramDefault, so the caller
        /// sees no change.
        /// </summary>
        private int SelectEDocType(craftsBase.Interfaces.ICraftsForm paramForm, int paramDefault)
    {
        int retVal = 0;
        string strMenuList = "";
        string strEntry = "";
        int i = 0;
        int nChoice = 0;
        strMenuList = "";
        i = 0;
        strEntry = GetEDocTypeName(i);
        // Stops at the first empty name, so adding a name to GetEDocTypeList adds a menu entry
        // without any change to this loop.
        while (strEntry != "") {
            strMenuList = strMenuList + CStr(1000 + i) + " " + strEntry + ";";
            i = i + 1;
            strEntry = GetEDocTypeName(i);
        }
        strMenuList = strMenuList + "-;100 Abbrechen;";
        nChoice = GetMenuChoice(strMenuList);
        // Ids below 1000, including cancel (100), fall back to the default kind.
        if (nChoice >= 1000) {
            retVal = nChoice - 1000;
        } else {
            retVal = SYSTEM.CastLong(paramDefault);
        }
        return retVal;
    }
#line 1 "CFrm-UpdateEvent"
        /// <summary>
        /// Returns the same fixed text for every row; it is shown in the status bar on each record
        /// change.
        /// </summary>
        public string GetStatusText()
    {
        string retVal = "";
        retVal = "kein Status";
        return retVal;
    }

#line 1 "CFrm-PreInsertEvent"
        /// <summary>
        /// Returns false when delete is disabled; otherwise returns the user's answer from
        /// AskDelete.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
    {
        bool retVal = false;
        if (!FORM.DeleteEnabled) {
            return retVal;
        }
        retVal = AskDelete("");
        return retVal;
    }
#line 1 "CFrm-PreInsertEvent"
        /// <summary>
        /// Asks for a code of up to 10 characters and rejects empty input. The code is padded to 10
        /// characters and looked up in key 0 of mRecSearch; if it exists, the existing description
        /// is shown and the insert is cancelled. Otherwise defaults are written to the new row: a
        /// placeholder description, applies-to list 1,2,3,4, kind 0 and extension pdf, the same
        /// extension ValidateKind sets for kind 0. Returning true lets the insert go ahead.
        /// </summary>
        public override bool Grid_OnInsertRecord()
    {
        bool retVal = false;
        string strCode = "";
        string strBack = "";
        // --- bereits vorhandenen Typ auswählen...
        if (!FORM.InsertEnabled) {
            return retVal;
        }
        // Leading and trailing blanks are removed, so input made only of spaces counts as empty.
        strCode = RTrim(LTrim(TextInput("Code vergeben", "", 10)));
        if (Len(strCode) == 0) {
            return retVal;
        }
        // ---
        ((IsaRecord)mRecSearch).CurrentKey = 0;
        // FindLast with length 10 compares the whole padded code. It runs on mRecSearch, so the
        // grid's own cursor stays where it is.
        if (((IsaRecord)mRecSearch).FindLast(KeyStr(strCode, 10), 10)) {
            strBack = "Der Code " + strCode + " existert bereits." + CHR(13) + CHR(10);
            strBack = strBack + mRecSearch.m_Descr + CHR(13) + CHR(10) + CHR(13) + CHR(10);
            Confirm("", strBack);
            return retVal;
        }
        // --- 
        Data.x_Code = strCode;
        Data.x_Descr = "neuer Dokumententyp";
        Data.x_ApplTo = "1,2,3,4";
        Data.x_Kind = "0";
        Data.x_FileExt = "pdf";
        ((IsaRecord)Data).CurrentKey = 0;
        // ---
        return true;
    }

    // --- nicht unterstützt!
#line 1 "CFrm-GenKeyPrefixEvent"
        public override string Grid_GenKeyPrefix()
    {
        // No key prefix is generated, which goes with KeyFilterLen 0 set in DalriRioMain.
        return "";
    }
    // --- nicht unterstützt!
#line 1 "CFrm-UDLongCheckEvent"
        public override bool Grid_RecordFilter()
    {
        // Returns false for every row, in line with RecordFilter being off.
        return false;
    }
    // --- immer speichern!!
#line 1 "CFrm-ValidateEvent"
        public override bool Grid_OnValidate()
    {
        return false;
    }


#line 1 "CFrm-CalcUserColEvent"
        /// <summary>
        /// Supplies the text of calculated column 2003 by turning the stored kind into its name;
        /// every other column gets an empty string. A kind past the end of the name list shows as
        /// empty.
        /// </summary>
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
    {
        string retVal = "";
        if (nColId == 2003) {
            retVal = GetEDocTypeName(SYSTEM.CastLong(Data.x_Kind));
        } else {
            retVal = "";
        }
        return retVal;
    }

#line 58 "fm000122.vbs"
        /// <summary>
        /// Returns false and changes nothing when the new kind equals the stored one, which lets
        /// Grid_OnProperties skip the write. Otherwise it stores the kind and resets the dependent
        /// fields to that kind's preset. Kind 0 clears embedding, metadata, stylesheet and the
        /// general disclaimer and sets extension pdf. Kind 1 sets extension xml, turns on AddPDF
        /// and sets a stylesheet. Kind 2 sets extension pdf with an embedded XML file and its
        /// metadata. Any other value keeps the new kind and leaves every other field as it was.
        /// </summary>
        public bool ValidateKind(int nNewKind)
    {
        bool retVal = false;
        // Compared as text, so the stored kind must match the form CStr produces, e.g. "1" rather
        // than " 1".
        if ((Data.m_Kind == CStr(nNewKind))) {
            return retVal;
        }
        Data.m_Kind = CStr(nNewKind);
        // Kind 0 is the only case that clears m_Disclaimer; kinds 1 and 2 keep the disclaimer key
        // already set. None of the cases touch m_DisclPDF or m_AddX89B.
        switch ( SYSTEM.CastLong(Data.m_Kind) ) {
            case 0:
                Data.m_AddPDF = false;
                Data.m_AddSummar = false;
                Data.m_AddParts = false;
                Data.m_AddDocs = true;
                Data.m_EmbFile = "";
                Data.m_EmbMimeTyp = "";
                Data.m_EmbRelate = "";
                Data.m_EmbDescr = "";
                Data.m_MetaFile = "";
                Data.m_MetaParams = "";
                Data.m_FileExt = "pdf";
                Data.m_Stylesheet = "";
                Data.m_Disclaimer = "";
                break;
            case 1:
                Data.m_AddPDF = true;
                Data.m_AddSummar = false;
                Data.m_AddParts = false;
                Data.m_AddDocs = true;
                Data.m_EmbFile = "";
                Data.m_EmbMimeTyp = "";
                Data.m_EmbRelate = "";
                Data.m_EmbDescr = "";
                Data.m_MetaFile = "";
                Data.m_MetaParams = "";
                Data.m_FileExt = "xml";
                Data.m_Stylesheet = "E-Invoice\\telvovia_XRechnung.xsl";
                break;
            // Kind 2 fills every field that the Page1002 controls enable only for kinds above 1,
            // so switching to it gives those controls a complete starting set.
            case 2:
                Data.m_AddPDF = false;
                Data.m_AddSummar = true;
                Data.m_AddParts = false;
                Data.m_AddDocs = true;
                Data.m_EmbFile = "factur-x.xml";
                Data.m_EmbMimeTyp = "/text/xml";
                Data.m_EmbRelate = "/Alternative";
                Data.m_EmbDescr = "Factur-X/ZUGFeRD-Rechnung";
                Data.m_MetaFile = "E-Invoice\\ZUGFeRD22.metadata.xml";
                Data.m_MetaParams = "documentType=INVOICE;documentFileName=factur-x.xml;documentVersion=1.0;documentLevel=EN 16931";
                Data.m_FileExt = "pdf";
                Data.m_Stylesheet = "E-Invoice\\telvovia_factur-x.xsl";
                break;
            default:
                break;
        }
        // Returned for the default branch too, so the caller writes the record for any new kind
        // value.
        return true;
    }

    // --- Textbaustein-Anzeige / Bearbeitung...
#line 124 "fm000122.vbs"
        public string GetDisclaimerText()
    {
        // Loads the long text stored under the active disclaimer key, padded to 18 characters,
        // passing 31 and a two-blank prefix to LoadTextBlob. Returns an empty string without any
        // lookup when no key is set.
        string retVal = "";
        string strTXKey = "";
        strTXKey = GetDisclaimerNo();
        if (strTXKey != "") {
            retVal = BSH.LoadTextBlob(31, "  ", KeyStr(strTXKey, 18));
        } else {
            retVal = "";
        }
        return retVal;
    }
#line 135 "fm000122.vbs"
        /// <summary>
        /// Chooses between the PDF key and the general disclaimer key according to bShowDisclPDF;
        /// the text box, its enable rule and its save all go through this choice.
        /// </summary>
        public string GetDisclaimerNo()
    {
        string retVal = "";
        if (bShowDisclPDF) {
            retVal = Data.m_DisclPDF;
        } else {
            retVal = Data.m_Disclaimer;
        }
        return retVal;
    }
#line 146 "fm000122.vbs"
        public void OnSelect_Page1001()
    {
        // Shows the details page and fills its controls from the current row.
        FORM.SetSubForm("Page1001", 0, 0);
        UpdateSubform();
    }
#line 151 "fm000122.vbs"
        public object Source_Page1001_C2012()
    {
        object retVal = default(object);
        // Right-trimmed so that padding from KeyStr does not show in the edit.
        retVal = RTrim(Data.m_DisclPDF);
        return retVal;
    }
#line 156 "fm000122.vbs"
        /// <summary>
        /// Normalizes the typed key to 18 characters with KeyStr and right-trims it;
        /// GetDisclaimerText pads to the same length on lookup. It then saves at once and
        /// refreshes, so the text box reloads for the new key. Unlike C2004, the key keeps the case
        /// it was typed in.
        /// </summary>
        public void OnValidate_Page1001_C2012()
    {
        string strValue = "";
        strValue = FORM.SubForm.GetControlData(2012);
        strValue = RTrim(KeyStr(strValue, 18));
        Data.m_DisclPDF = strValue;
        DATA.Update();
        UpdateSubform();
    }
#line 162 "fm000122.vbs"
        public object Source_Page1001_C2013()
    {
        object retVal = default(object);
        retVal = "";
        return retVal;
    }
#line 166 "fm000122.vbs"
        public void OnClick_Page1001_C2013()
    {
        // Opens the long-text search seeded with the current PDF key. Only a non-empty selection
        // replaces the key, writes the row and refreshes the page.
        craftsMgt.Database.ILangtexte mRecTXSel = BSH.Main.Search_Langtext75(this, "", Data.m_DisclPDF);
        if (!SYSTEM.IsEmpty(mRecTXSel)) {
            Data.m_DisclPDF = mRecTXSel.m_Nr;
            DATA.Update();
            UpdateSubform();
        }
    }
#line 171 "fm000122.vbs"
        public object Source_Page1001_C2004()
    {
        object retVal = default(object);
        // Right-trimmed for display, like the PDF key.
        retVal = RTrim(Data.m_Disclaimer);
        return retVal;
    }
#line 175 "fm000122.vbs"
        /// <summary>
        /// The general disclaimer edit, like its search button C2005, is enabled only for kinds
        /// above 0.
        /// </summary>
        public bool Enable_Page1001_C2004()
    {
        bool retVal = false;
        retVal = SYSTEM.CastLong(Data.m_Kind) > 0;
        return retVal;
    }
#line 179 "fm000122.vbs"
        /// <summary>
        /// Same normalization as C2012, but the key is upper-cased before it is stored. The edit's
        /// TextLimit of 18 matches the key length.
        /// </summary>
        public void OnValidate_Page1001_C2004()
    {
        string strValue = "";
        strValue = FORM.SubForm.GetControlData(2004);
        strValue = RTrim(KeyStr(strValue, 18));
        Data.m_Disclaimer = UCase(strValue);
        DATA.Update();
        UpdateSubform();
    }
#line 186 "fm000122.vbs"
        public object Source_Page1001_C2005()
    {
        object retVal = default(object);
        retVal = "";
        return retVal;
    }
#line 190 "fm000122.vbs"
        public bool Enable_Page1001_C2005()
    {
        bool retVal = false;
        retVal = SYSTEM.CastLong(Data.m_Kind) > 0;
        return retVal;
    }
#line 194 "fm000122.vbs"
        public void OnClick_Page1001_C2005()
    {
        // Same flow as the PDF-key search button, but for the general disclaimer key.
        craftsMgt.Database.ILangtexte mRecTXSel = BSH.Main.Search_Langtext75(this, "", Data.m_Disclaimer);
        if (!SYSTEM.IsEmpty(mRecTXSel)) {
            Data.m_Disclaimer = mRecTXSel.m_Nr;
            DATA.Update();
            UpdateSubform();
        }
    }
#line 199 "fm000122.vbs"
        public object Source_Page1001_C2001()
    {
        object retVal = default(object);
        retVal = RTrim(Data.m_FileExt);
        return retVal;
    }
#line 203 "fm000122.vbs"
        /// <summary>
        /// Stored as typed, without trimming or case change. No UpdateSubform follows, because no
        /// other control depends on the extension.
        /// </summary>
        public void OnValidate_Page1001_C2001()
    {
        string strValue = "";
        strValue = FORM.SubForm.GetControlData(2001);
        Data.m_FileExt = strValue;
        DATA.Update();
    }
#line 208 "fm000122.vbs"
        public object Source_Page1001_C2002()
    {
        object retVal = default(object);
        retVal = RTrim(Data.m_EmbFile);
        return retVal;
    }
#line 212 "fm000122.vbs"
        public bool Enable_Page1001_C2002()
    {
        bool retVal = false;
        // The embedded-file field applies only to kinds above 1.
        retVal = SYSTEM.CastLong(Data.m_Kind) > 1;
        return retVal;
    }
#line 216 "fm000122.vbs"
        public void OnValidate_Page1001_C2002()
    {
        string strValue = "";
        strValue = FORM.SubForm.GetControlData(2002);
        // Stored as typed; as with the extension, no refresh follows.
        Data.m_EmbFile = strValue;
        DATA.Update();
    }
#line 221 "fm000122.vbs"
        public object Source_Page1001_C2006()
    {
        object retVal = default(object);
        retVal = Data.m_AddX89B;
        return retVal;
    }
#line 225 "fm000122.vbs"
        public bool Enable_Page1001_C2006()
    {
        bool retVal = false;
        // The invoice-justification option is offered for kinds above 0; ValidateKind never resets
        // it.
        retVal = SYSTEM.CastLong(Data.m_Kind) > 0;
        return retVal;
    }
#line 229 "fm000122.vbs"
        public void OnClick_Page1001_C2006()
    {
        // Each checkbox click flips the stored flag and writes the row at once; the checkbox shows
        // the new value through its source callback.
        Data.m_AddX89B = !Data.m_AddX89B;
        DATA.Update();
    }
#line 233 "fm000122.vbs"
        public object Source_Page1001_C2007()
    {
        object retVal = default(object);
        retVal = Data.m_AddParts;
        return retVal;
    }
#line 237 "fm000122.vbs"
        public bool Enable_Page1001_C2007()
    {
        bool retVal = false;
        // Returns false regardless of kind, so this option stays disabled; ValidateKind sets its
        // value to false in each of its three presets.
        retVal = false;
        return retVal;
    }
#line 241 "fm000122.vbs"
        public void OnClick_Page1001_C2007()
    {
        Data.m_AddParts = !Data.m_AddParts;
        DATA.Update();
    }
#line 245 "fm000122.vbs"
        public object Source_Page1001_C2008()
    {
        object retVal = default(object);
        retVal = Data.m_AddPDF;
        return retVal;
    }
#line 249 "fm000122.vbs"
        public bool Enable_Page1001_C2008()
    {
        bool retVal = false;
        // Only kind 1 may toggle AddPDF, and ValidateKind turns it on for that kind.
        retVal = SYSTEM.CastLong(Data.m_Kind) == 1;
        return retVal;
    }
#line 253 "fm000122.vbs"
        public void OnClick_Page1001_C2008()
    {
        Data.m_AddPDF = !Data.m_AddPDF;
        DATA.Update();
    }
#line 257 "fm000122.vbs"
        public object Source_Page1001_C2009()
    {
        object retVal = default(object);
        retVal = Data.m_AddSummar;
        return retVal;
    }
#line 261 "fm000122.vbs"
        public bool Enable_Page1001_C2009()
    {
        bool retVal = false;
        // The summary option is offered for kinds above 0; the kind-2 preset turns it on.
        retVal = SYSTEM.CastLong(Data.m_Kind) > 0;
        return retVal;
    }
#line 265 "fm000122.vbs"
        public void OnClick_Page1001_C2009()
    {
        Data.m_AddSummar = !Data.m_AddSummar;
        DATA.Update();
    }
#line 269 "fm000122.vbs"
        public object Source_Page1001_C2010()
    {
        object retVal = default(object);
        retVal = Data.m_AddDocs;
        return retVal;
    }
#line 273 "fm000122.vbs"
        public void OnClick_Page1001_C2010()
    {
        // No enable callback is attached to C2010, so this option can be toggled for every kind;
        // each preset in ValidateKind sets it to true.
        Data.m_AddDocs = !Data.m_AddDocs;
        DATA.Update();
    }
#line 277 "fm000122.vbs"
        public object Source_Page1001_C2014()
    {
        object retVal = default(object);
        // Reflects form state, not record data.
        retVal = bShowDisclPDF;
        return retVal;
    }
#line 281 "fm000122.vbs"
        public void OnClick_Page1001_C2014()
    {
        // Switches the text box between the two disclaimer keys. Nothing is written; the refresh
        // reloads the text box with the other key's text and re-evaluates its enable rule.
        bShowDisclPDF = !bShowDisclPDF;
        UpdateSubform();
    }
#line 285 "fm000122.vbs"
        public object Source_Page1001_C2011()
    {
        object retVal = default(object);
        // The text box content is loaded from the long-text store each time the page refreshes.
        retVal = GetDisclaimerText();
        return retVal;
    }
#line 289 "fm000122.vbs"
        public bool Enable_Page1001_C2011()
    {
        bool retVal = false;
        // Enabled only when the active disclaimer key is non-empty, so there is always a key to
        // save the text under.
        retVal = !(GetDisclaimerNo() == "");
        return retVal;
    }
#line 293 "fm000122.vbs"
        public void OnSetFocus_Page1001_C2011()
    {
        // Clears the modified flag on entry, so OnKillFocus saves only edits made while the box
        // had focus.
        FORM.SubForm.GetTextBox(2011).Modify = false;
    }
#line 297 "fm000122.vbs"
        /// <summary>
        /// Saves the edited text under the active disclaimer key if the user changed it, then calls
        /// DATA.Refresh. Leaving the box without editing writes nothing.
        /// </summary>
        public void OnKillFocus_Page1001_C2011()
    {
        craftsBase.Interfaces.IVbsTextBox oTextBox;
        oTextBox = FORM.SubForm.GetTextBox(2011);
        if (oTextBox.Modify) {
            BSH.SaveTextBlob(31, "", GetDisclaimerNo(), oTextBox.Text, false);
            DATA.Refresh();
        }
    }
#line 305 "fm000122.vbs"
        public void OnSelect_Toolbar()
    {
        // Shows the toolbar subform; its search field is bound to mToSearch.
        FORM.SetSubForm("Toolbar", 0, 0);
        UpdateSubform();
    }

#line 310 "fm000122.vbs"
        public object Source_Toolbar_C2001()
    {
        object retVal = default(object);
        retVal = mToSearch;
        return retVal;
    }
#line 314 "fm000122.vbs"
        /// <summary>
        /// Searches as the user types. The text is read with 50 passed as its length, then
        /// right-trimmed and upper-cased; an empty field stops without a beep. Each key of
        /// mRecSearch is tried in order with a prefix match of the typed length. The first key that
        /// finds a row also becomes the grid's key, and the grid moves to that row. Example: typing
        /// "re" looks up "RE" with length 2 in key 0, then key 1 and so on; if no key matches, the
        /// form beeps and the grid stays put.
        /// </summary>
        public void OnChange_Toolbar_C2001()
    {
        int i = 0;
        int nLen = 0;
        mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
        nLen = LEN(mToSearch);
        if (nLen == 0) {
            return;
        }
        for ( i = 0; i < ((IsaRecord)mRecSearch).KeyCount; i++ ) {  // C-FOR
            ((IsaRecord)mRecSearch).CurrentKey = i;
            if (((IsaRecord)mRecSearch).FindFirst(mToSearch, nLen)) {
                // Switching DATA to the matching key makes the grid order follow the field that
                // matched.
                DATA.CurrentKey = i;
                DATA.SeekTo(((IsaRecord)mRecSearch).Recno);
                return;
            }
        }
        FORM.Beep();
    }
#line 331 "fm000122.vbs"
        public object Source_Toolbar_C2002()
    {
        object retVal = default(object);
        // The hits field always shows an empty string, and its validate handler does nothing.
        retVal = "";
        return retVal;
    }
        public void OnValidate_Toolbar_C2002() { }

#line 337 "fm000122.vbs"
        public void OnSelect_Page1002()
    {
        // Shows the metadata page and fills it from the current row.
        FORM.SetSubForm("Page1002", 0, 0);
        UpdateSubform();
    }
#line 342 "fm000122.vbs"
        public object Source_Page1002_C2006()
    {
        object retVal = default(object);
        retVal = RTrim(Data.m_Stylesheet);
        return retVal;
    }
#line 346 "fm000122.vbs"
        public bool Enable_Page1002_C2006()
    {
        bool retVal = false;
        // The stylesheet is preset for kinds 1 and 2, so it is enabled for kinds above 0.
        retVal = SYSTEM.CastLong(Data.m_Kind) > 0;
        return retVal;
    }
#line 350 "fm000122.vbs"
        public void OnValidate_Page1002_C2006()
    {
        // Page1002 edits store the raw control text without trimming and write the row at once. No
        // refresh follows, because no other control depends on these fields.
        Data.m_Stylesheet = FORM.SubForm.GetControlData(2006);
        DATA.Update();
    }
#line 354 "fm000122.vbs"
        public object Source_Page1002_C2001()
    {
        object retVal = default(object);
        retVal = RTrim(Data.m_MetaFile);
        return retVal;
    }
#line 358 "fm000122.vbs"
        public bool Enable_Page1002_C2001()
    {
        bool retVal = false;
        // Metadata template, parameters, MIME type, relation and description are enabled only for
        // kinds above 1, the fields ValidateKind fills for kind 2.
        retVal = SYSTEM.CastLong(Data.m_Kind) > 1;
        return retVal;
    }
#line 362 "fm000122.vbs"
        public void OnValidate_Page1002_C2001()
    {
        Data.m_MetaFile = FORM.SubForm.GetControlData(2001);
        DATA.Update();
    }
#line 366 "fm000122.vbs"
        public object Source_Page1002_C2002()
    {
        object retVal = default(object);
        retVal = RTrim(Data.m_MetaParams);
        return retVal;
    }
#line 370 "fm000122.vbs"
        public bool Enable_Page1002_C2002()
    {
        bool retVal = false;
        retVal = SYSTEM.CastLong(Data.m_Kind) > 1;
        return retVal;
    }
#line 374 "fm000122.vbs"
        public void OnValidate_Page1002_C2002()
    {
        Data.m_MetaParams = FORM.SubForm.GetControlData(2002);
        DATA.Update();
    }
#line 378 "fm000122.vbs"
        public object Source_Page1002_C2003()
    {
        object retVal = default(object);
        retVal = RTrim(Data.m_EmbMimeTyp);
        return retVal;
    }
#line 382 "fm000122.vbs"
        public bool Enable_Page1002_C2003()
    {
        bool retVal = false;
        retVal = SYSTEM.CastLong(Data.m_Kind) > 1;
        return retVal;
    }
#line 386 "fm000122.vbs"
        public void OnValidate_Page1002_C2003()
    {
        Data.m_EmbMimeTyp = FORM.SubForm.GetControlData(2003);
        DATA.Update();
    }
#line 390 "fm000122.vbs"
        public object Source_Page1002_C2004()
    {
        object retVal = default(object);
        retVal = RTrim(Data.m_EmbRelate);
        return retVal;
    }
#line 394 "fm000122.vbs"
        public bool Enable_Page1002_C2004()
    {
        bool retVal = false;
        retVal = SYSTEM.CastLong(Data.m_Kind) > 1;
        return retVal;
    }
#line 398 "fm000122.vbs"
        public void OnValidate_Page1002_C2004()
    {
        Data.m_EmbRelate = FORM.SubForm.GetControlData(2004);
        DATA.Update();
    }
#line 402 "fm000122.vbs"
        public object Source_Page1002_C2005()
    {
        object retVal = default(object);
        retVal = RTrim(Data.m_EmbDescr);
        return retVal;
    }
#line 406 "fm000122.vbs"
        public bool Enable_Page1002_C2005()
    {
        bool retVal = false;
        retVal = SYSTEM.CastLong(Data.m_Kind) > 1;
        return retVal;
    }
#line 410 "fm000122.vbs"
        public void OnValidate_Page1002_C2005()
    {
        Data.m_EmbDescr = FORM.SubForm.GetControlData(2005);
        DATA.Update();
    }

#line 1 "CFrm-GetFormDefineEvent"
        public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName)
    {
        // Maps a subform name to the method that builds it; unknown names yield null.
        switch (bsName) {
            case "Page1001":
                return CreateSubForm_Page1001();
            case "Toolbar":
                return CreateSubForm_Toolbar();
            case "Page1002":
                return CreateSubForm_Page1002();
            default:
                return null;
        }
    }
#line 1 "CFrm-AutoDlgPages"
        public override string GetAutoDlgPages()
    {
        // Lists the two detail pages; the toolbar subform is not among them.
        return "Page1001;Page1002;";
    }

        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1001()
    {
        // Builds the details page. Each control is first offered to OnBeforeCreateSubFormControl
        // with its id, which can skip it, and is passed to OnAfterCreateSubFormControl after it is
        // added. Group boxes and labels carry ids below 2000 and data controls ids from 2001.
        // GetControlData, GetTextBox and the callbacks refer to the data controls by these ids.
        craftsBase.Interfaces.ICraftsSubForm oSubForm = FORM.Create_SubForm("Page1001");
        if (OnBeforeCreateSubFormControl(oSubForm, 1001)) {
            craftsBase.Interfaces.IVbsGroupbox oGroupbox = Create_Page1001_IVbsGroupbox_1001();
            oSubForm.AddControl(oGroupbox);
            OnAfterCreateSubFormControl(oSubForm, 1001, oGroupbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1008)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1001_IVbsStatic_1008();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1008, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1005)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1001_IVbsStatic_1005();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1005, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1002)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1001_IVbsStatic_1002();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1002, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1003)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1001_IVbsStatic_1003();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1003, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1006)) {
            craftsBase.Interfaces.IVbsGroupbox oGroupbox = Create_Page1001_IVbsGroupbox_1006();
            oSubForm.AddControl(oGroupbox);
            OnAfterCreateSubFormControl(oSubForm, 1006, oGroupbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1007)) {
            craftsBase.Interfaces.IVbsGroupbox oGroupbox = Create_Page1001_IVbsGroupbox_1007();
            oSubForm.AddControl(oGroupbox);
            OnAfterCreateSubFormControl(oSubForm, 1007, oGroupbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2012)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1001_IVbsEdit_2012();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2012, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2013)) {
            craftsBase.Interfaces.IVbsIconButton oIconButton = Create_Page1001_IVbsIconButton_2013();
            oSubForm.AddControl(oIconButton);
            OnAfterCreateSubFormControl(oSubForm, 2013, oIconButton);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2004)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1001_IVbsEdit_2004();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2004, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2005)) {
            craftsBase.Interfaces.IVbsIconButton oIconButton = Create_Page1001_IVbsIconButton_2005();
            oSubForm.AddControl(oIconButton);
            OnAfterCreateSubFormControl(oSubForm, 2005, oIconButton);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2001)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1001_IVbsEdit_2001();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2001, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2002)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1001_IVbsEdit_2002();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2002, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2006)) {
            craftsBase.Interfaces.IVbsCheckbox oCheckbox = Create_Page1001_IVbsCheckbox_2006();
            oSubForm.AddControl(oCheckbox);
            OnAfterCreateSubFormControl(oSubForm, 2006, oCheckbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2007)) {
            craftsBase.Interfaces.IVbsCheckbox oCheckbox = Create_Page1001_IVbsCheckbox_2007();
            oSubForm.AddControl(oCheckbox);
            OnAfterCreateSubFormControl(oSubForm, 2007, oCheckbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2008)) {
            craftsBase.Interfaces.IVbsCheckbox oCheckbox = Create_Page1001_IVbsCheckbox_2008();
            oSubForm.AddControl(oCheckbox);
            OnAfterCreateSubFormControl(oSubForm, 2008, oCheckbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2009)) {
            craftsBase.Interfaces.IVbsCheckbox oCheckbox = Create_Page1001_IVbsCheckbox_2009();
            oSubForm.AddControl(oCheckbox);
            OnAfterCreateSubFormControl(oSubForm, 2009, oCheckbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2010)) {
            craftsBase.Interfaces.IVbsCheckbox oCheckbox = Create_Page1001_IVbsCheckbox_2010();
            oSubForm.AddControl(oCheckbox);
            OnAfterCreateSubFormControl(oSubForm, 2010, oCheckbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2014)) {
            craftsBase.Interfaces.IVbsCheckbox oCheckbox = Create_Page1001_IVbsCheckbox_2014();
            oSubForm.AddControl(oCheckbox);
            OnAfterCreateSubFormControl(oSubForm, 2014, oCheckbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2011)) {
            craftsBase.Interfaces.IVbsTextBox oTextBox = Create_Page1001_IVbsTextBox_2011();
            oSubForm.AddControl(oTextBox);
            OnAfterCreateSubFormControl(oSubForm, 2011, oTextBox);
        }
        return oSubForm;
    }

        private craftsBase.Interfaces.IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
    {
        // Left group box; 2 + 156 = 158 leaves a gap before the next box, which starts at x 160.
        craftsBase.Interfaces.IVbsGroupbox oGroupbox = FORM.Create_IVbsGroupbox("C1001");
        oGroupbox.Text = "allgemeine Eigenschaften";
        oGroupbox.x = 2;
        oGroupbox.y = 2;
        oGroupbox.cx = 156;
        oGroupbox.cy = -2;
        oGroupbox.Visible = true;
        oGroupbox.Enabled = true;
        return oGroupbox;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1008()
    {
        // Labels sit at x 8 in rows 14 units apart (16, 30, 44, 58), each 2 units below its edit
        // at y 14, 28, 42 or 56.
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1008");
        oStatic.Text = "Hinweis im PDF";
        oStatic.x = 8;
        oStatic.y = 16;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1005()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1005");
        oStatic.Text = "Hinweis allgemein";
        oStatic.x = 8;
        oStatic.y = 30;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1002()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1002");
        oStatic.Text = "Dateiendung";
        oStatic.x = 8;
        oStatic.y = 44;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1003()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1003");
        oStatic.Text = "Eingebettete Datei";
        oStatic.x = 8;
        oStatic.y = 58;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsGroupbox Create_Page1001_IVbsGroupbox_1006()
    {
        // Middle group box from x 160, 114 wide, so it ends at 274, just left of the disclaimer
        // box at 276.
        craftsBase.Interfaces.IVbsGroupbox oGroupbox = FORM.Create_IVbsGroupbox("C1006");
        oGroupbox.Text = "Weitere Anlagen";
        oGroupbox.x = 160;
        oGroupbox.y = 2;
        oGroupbox.cx = 114;
        oGroupbox.cy = -2;
        oGroupbox.Visible = true;
        oGroupbox.Enabled = true;
        return oGroupbox;
    }

        private craftsBase.Interfaces.IVbsGroupbox Create_Page1001_IVbsGroupbox_1007()
    {
        // Right group box from x 276; it holds the display toggle above the text box at y 30.
        craftsBase.Interfaces.IVbsGroupbox oGroupbox = FORM.Create_IVbsGroupbox("C1007");
        oGroupbox.Text = "Hinweistext";
        oGroupbox.x = 276;
        oGroupbox.y = 2;
        oGroupbox.cx = -2;
        oGroupbox.cy = 26;
        oGroupbox.Visible = true;
        oGroupbox.Enabled = true;
        return oGroupbox;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2012()
    {
        // Bound to m_DisclPDF; 70 + 66 = 136 places search button C2013 directly after it. No
        // TextLimit is set here, so the 18-character cut happens in OnValidate_Page1001_C2012.
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2012");
        oEdit.Text = "DisclPDF";
        oEdit.x = 70;
        oEdit.y = 14;
        oEdit.cx = 66;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.OnGetSource += Source_Page1001_C2012;
        oEdit.OnValidate2 += OnValidate_Page1001_C2012;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsIconButton Create_Page1001_IVbsIconButton_2013()
    {
        // Icon button without a tab stop; clicking it opens the long-text search for the PDF key.
        craftsBase.Interfaces.IVbsIconButton oIconButton = FORM.Create_IVbsIconButton("C2013");
        oIconButton.Text = "..\\icons\\32search.ico";
        oIconButton.x = 136;
        oIconButton.y = 14;
        oIconButton.cx = 14;
        oIconButton.cy = 14;
        oIconButton.Visible = true;
        oIconButton.Enabled = true;
        oIconButton.TabStop = false;
        oIconButton.OnClick += OnClick_Page1001_C2013;
        return oIconButton;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2004()
    {
        // TextLimit 18 matches the key length that OnValidate_Page1001_C2004 normalizes to.
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2004");
        oEdit.Text = "Disclaimer";
        oEdit.x = 70;
        oEdit.y = 28;
        oEdit.cx = 66;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.TextLimit = 18;
        oEdit.OnGetSource += Source_Page1001_C2004;
        oEdit.OnGetEnabled += Enable_Page1001_C2004;
        oEdit.OnValidate2 += OnValidate_Page1001_C2004;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsIconButton Create_Page1001_IVbsIconButton_2005()
    {
        // Unlike C2013, this button has an enable callback, so it follows the same kind rule as
        // the general disclaimer edit.
        craftsBase.Interfaces.IVbsIconButton oIconButton = FORM.Create_IVbsIconButton("C2005");
        oIconButton.Text = "..\\icons\\32search.ico";
        oIconButton.x = 136;
        oIconButton.y = 28;
        oIconButton.cx = 14;
        oIconButton.cy = 14;
        oIconButton.Visible = true;
        oIconButton.Enabled = true;
        oIconButton.TabStop = false;
        oIconButton.OnGetEnabled += Enable_Page1001_C2005;
        oIconButton.OnClick += OnClick_Page1001_C2005;
        return oIconButton;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2001()
    {
        // Wider (80) than the disclaimer edits because no search button follows it.
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2001");
        oEdit.Text = "FileExt";
        oEdit.x = 70;
        oEdit.y = 42;
        oEdit.cx = 80;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.OnGetSource += Source_Page1001_C2001;
        oEdit.OnValidate2 += OnValidate_Page1001_C2001;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2002()
    {
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2002");
        oEdit.Text = "EmbFile";
        oEdit.x = 70;
        oEdit.y = 56;
        oEdit.cx = 80;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.OnGetSource += Source_Page1001_C2002;
        oEdit.OnGetEnabled += Enable_Page1001_C2002;
        oEdit.OnValidate2 += OnValidate_Page1001_C2002;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsCheckbox Create_Page1001_IVbsCheckbox_2006()
    {
        // Checkboxes stack at x 168 in 14-unit rows inside the middle group box.
        craftsBase.Interfaces.IVbsCheckbox oCheckbox = FORM.Create_IVbsCheckbox("C2006");
        oCheckbox.Text = "Rechnungsbegründung (GAEB-x89B)";
        oCheckbox.x = 168;
        oCheckbox.y = 16;
        oCheckbox.cx = 100;
        oCheckbox.cy = 8;
        oCheckbox.Visible = true;
        oCheckbox.Enabled = true;
        oCheckbox.TabStop = true;
        oCheckbox.OnGetSource += Source_Page1001_C2006;
        oCheckbox.OnGetEnabled += Enable_Page1001_C2006;
        oCheckbox.OnClick += OnClick_Page1001_C2006;
        return oCheckbox;
    }

        private craftsBase.Interfaces.IVbsCheckbox Create_Page1001_IVbsCheckbox_2007()
    {
        craftsBase.Interfaces.IVbsCheckbox oCheckbox = FORM.Create_IVbsCheckbox("C2007");
        oCheckbox.Text = "Teilrechnungsaufstellung als xml";
        oCheckbox.x = 168;
        oCheckbox.y = 30;
        oCheckbox.cx = 100;
        oCheckbox.cy = 8;
        oCheckbox.Visible = true;
        oCheckbox.Enabled = true;
        oCheckbox.TabStop = true;
        oCheckbox.OnGetSource += Source_Page1001_C2007;
        oCheckbox.OnGetEnabled += Enable_Page1001_C2007;
        oCheckbox.OnClick += OnClick_Page1001_C2007;
        return oCheckbox;
    }

        private craftsBase.Interfaces.IVbsCheckbox Create_Page1001_IVbsCheckbox_2008()
    {
        craftsBase.Interfaces.IVbsCheckbox oCheckbox = FORM.Create_IVbsCheckbox("C2008");
        oCheckbox.Text = "Dokument als PDF";
        oCheckbox.x = 168;
        oCheckbox.y = 44;
        oCheckbox.cx = 100;
        oCheckbox.cy = 8;
        oCheckbox.Visible = true;
        oCheckbox.Enabled = true;
        oCheckbox.TabStop = true;
        oCheckbox.OnGetSource += Source_Page1001_C2008;
        oCheckbox.OnGetEnabled += Enable_Page1001_C2008;
        oCheckbox.OnClick += OnClick_Page1001_C2008;
        return oCheckbox;
    }

        private craftsBase.Interfaces.IVbsCheckbox Create_Page1001_IVbsCheckbox_2009()
    {
        craftsBase.Interfaces.IVbsCheckbox oCheckbox = FORM.Create_IVbsCheckbox("C2009");
        oCheckbox.Text = "Zusammenfassung als PDF";
        oCheckbox.x = 168;
        oCheckbox.y = 58;
        oCheckbox.cx = 100;
        oCheckbox.cy = 8;
        oCheckbox.Visible = true;
        oCheckbox.Enabled = true;
        oCheckbox.TabStop = true;
        oCheckbox.OnGetSource += Source_Page1001_C2009;
        oCheckbox.OnGetEnabled += Enable_Page1001_C2009;
        oCheckbox.OnClick += OnClick_Page1001_C2009;
        return oCheckbox;
    }

        private craftsBase.Interfaces.IVbsCheckbox Create_Page1001_IVbsCheckbox_2010()
    {
        craftsBase.Interfaces.IVbsCheckbox oCheckbox = FORM.Create_IVbsCheckbox("C2010");
        oCheckbox.Text = "Markierte Dokumente";
        oCheckbox.x = 168;
        oCheckbox.y = 72;
        oCheckbox.cx = 100;
        oCheckbox.cy = 8;
        oCheckbox.Visible = true;
        oCheckbox.Enabled = true;
        oCheckbox.TabStop = true;
        oCheckbox.OnGetSource += Source_Page1001_C2010;
        oCheckbox.OnClick += OnClick_Page1001_C2010;
        return oCheckbox;
    }

        private craftsBase.Interfaces.IVbsCheckbox Create_Page1001_IVbsCheckbox_2014()
    {
        // Has no enable callback and toggles form state only; it has no tab stop.
        craftsBase.Interfaces.IVbsCheckbox oCheckbox = FORM.Create_IVbsCheckbox("C2014");
        oCheckbox.Text = "PDF-Hinweis anzeigen";
        oCheckbox.x = 282;
        oCheckbox.y = 16;
        oCheckbox.cx = -8;
        oCheckbox.cy = 8;
        oCheckbox.Visible = true;
        oCheckbox.Enabled = true;
        oCheckbox.TabStop = false;
        oCheckbox.OnGetSource += Source_Page1001_C2014;
        oCheckbox.OnClick += OnClick_Page1001_C2014;
        return oCheckbox;
    }

        private craftsBase.Interfaces.IVbsTextBox Create_Page1001_IVbsTextBox_2011()
    {
        // Large text box (TextLimit 32000, TextWidth 75) showing the active disclaimer text; its
        // focus handlers provide the save-on-leave behavior.
        craftsBase.Interfaces.IVbsTextBox oTextBox = FORM.Create_IVbsTextBox("C2011");
        oTextBox.Text = "Textbox";
        oTextBox.x = 276;
        oTextBox.y = 30;
        oTextBox.cx = -2;
        oTextBox.cy = -2;
        oTextBox.Visible = true;
        oTextBox.Enabled = true;
        oTextBox.TabStop = true;
        oTextBox.TextLimit = 32000;
        oTextBox.TextWidth = 75;
        oTextBox.OnGetSource += Source_Page1001_C2011;
        oTextBox.OnGetEnabled += Enable_Page1001_C2011;
        oTextBox.OnSetFocus += OnSetFocus_Page1001_C2011;
        oTextBox.OnKillFocus += OnKillFocus_Page1001_C2011;
        return oTextBox;
    }

        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
    {
        // Builds the search toolbar: a label, the search field bound to mToSearch and a
        // display-only hits field, each passed through the same before/after creation hooks.
        craftsBase.Interfaces.ICraftsSubForm oSubForm = FORM.Create_SubForm("Toolbar");
        if (OnBeforeCreateSubFormControl(oSubForm, 1001)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Toolbar_IVbsStatic_1001();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1001, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2001)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Toolbar_IVbsEdit_2001();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2001, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2002)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Toolbar_IVbsEdit_2002();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2002, oEdit);
        }
        return oSubForm;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1001");
        oStatic.Text = "Suchen nach";
        oStatic.x = 4;
        oStatic.y = 5;
        oStatic.cx = 40;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
    {
        // Uses OnChange instead of OnValidate2, so the search runs on every change to the text.
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2001");
        oEdit.Text = "mToSearch";
        oEdit.x = 50;
        oEdit.y = 3;
        oEdit.cx = -34;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.OnGetSource += Source_Toolbar_C2001;
        oEdit.OnChange += OnChange_Toolbar_C2001;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
    {
        // Disabled and without a tab stop, so it only displays.
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2002");
        oEdit.Text = "Treffer";
        oEdit.x = -32;
        oEdit.y = 3;
        oEdit.cx = 30;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = false;
        oEdit.TabStop = false;
        oEdit.BackColor = 14869204;
        oEdit.OnGetSource += Source_Toolbar_C2002;
        oEdit.OnValidate2 += OnValidate_Toolbar_C2002;
        return oEdit;
    }

        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1002()
    {
        // Builds the metadata page with the same guarded pattern as Page1001: labels at x 8 and
        // edits at x 70, in 14-unit rows from y 16 and y 14.
        craftsBase.Interfaces.ICraftsSubForm oSubForm = FORM.Create_SubForm("Page1002");
        if (OnBeforeCreateSubFormControl(oSubForm, 1001)) {
            craftsBase.Interfaces.IVbsGroupbox oGroupbox = Create_Page1002_IVbsGroupbox_1001();
            oSubForm.AddControl(oGroupbox);
            OnAfterCreateSubFormControl(oSubForm, 1001, oGroupbox);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1007)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1002_IVbsStatic_1007();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1007, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1002)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1002_IVbsStatic_1002();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1002, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1003)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1002_IVbsStatic_1003();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1003, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1004)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1002_IVbsStatic_1004();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1004, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1005)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1002_IVbsStatic_1005();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1005, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 1006)) {
            craftsBase.Interfaces.IVbsStatic oStatic = Create_Page1002_IVbsStatic_1006();
            oSubForm.AddControl(oStatic);
            OnAfterCreateSubFormControl(oSubForm, 1006, oStatic);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2006)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1002_IVbsEdit_2006();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2006, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2001)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1002_IVbsEdit_2001();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2001, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2002)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1002_IVbsEdit_2002();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2002, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2003)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1002_IVbsEdit_2003();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2003, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2004)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1002_IVbsEdit_2004();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2004, oEdit);
        }
        if (OnBeforeCreateSubFormControl(oSubForm, 2005)) {
            craftsBase.Interfaces.IVbsEdit oEdit = Create_Page1002_IVbsEdit_2005();
            oSubForm.AddControl(oEdit);
            OnAfterCreateSubFormControl(oSubForm, 2005, oEdit);
        }
        return oSubForm;
    }

        private craftsBase.Interfaces.IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
    {
        // A single group box covers the metadata page.
        craftsBase.Interfaces.IVbsGroupbox oGroupbox = FORM.Create_IVbsGroupbox("C1001");
        oGroupbox.Text = "Metadaten";
        oGroupbox.x = 2;
        oGroupbox.y = 2;
        oGroupbox.cx = -2;
        oGroupbox.cy = -2;
        oGroupbox.Visible = true;
        oGroupbox.Enabled = true;
        return oGroupbox;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1007()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1007");
        oStatic.Text = "Stylesheet";
        oStatic.x = 8;
        oStatic.y = 16;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1002()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1002");
        oStatic.Text = "Vorlagendatei";
        oStatic.x = 8;
        oStatic.y = 30;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1003()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1003");
        oStatic.Text = "Parametermaske";
        oStatic.x = 8;
        oStatic.y = 44;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1004()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1004");
        oStatic.Text = "MimeType";
        oStatic.x = 8;
        oStatic.y = 58;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1005()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1005");
        oStatic.Text = "Relation";
        oStatic.x = 8;
        oStatic.y = 72;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1006()
    {
        craftsBase.Interfaces.IVbsStatic oStatic = FORM.Create_IVbsStatic("C1006");
        oStatic.Text = "Beschreibung";
        oStatic.x = 8;
        oStatic.y = 86;
        oStatic.cx = 60;
        oStatic.cy = 8;
        oStatic.Visible = true;
        oStatic.Enabled = true;
        oStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
        return oStatic;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2006()
    {
        // TextLimit caps typed input at 50 characters; ValidateKind writes its preset paths
        // straight to the record, not through this edit.
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2006");
        oEdit.Text = "Stylesheet";
        oEdit.x = 70;
        oEdit.y = 14;
        oEdit.cx = -8;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.TextLimit = 50;
        oEdit.OnGetSource += Source_Page1002_C2006;
        oEdit.OnGetEnabled += Enable_Page1002_C2006;
        oEdit.OnValidate2 += OnValidate_Page1002_C2006;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2001()
    {
        // Allows up to 100 characters for the metadata template path.
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2001");
        oEdit.Text = "MetaFile";
        oEdit.x = 70;
        oEdit.y = 28;
        oEdit.cx = -8;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.TextLimit = 100;
        oEdit.OnGetSource += Source_Page1002_C2001;
        oEdit.OnGetEnabled += Enable_Page1002_C2001;
        oEdit.OnValidate2 += OnValidate_Page1002_C2001;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2002()
    {
        // MetaParams gets the largest limit on the page, 250, since the kind-2 preset holds
        // several key=value pairs separated by ';'.
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2002");
        oEdit.Text = "Metaparams";
        oEdit.x = 70;
        oEdit.y = 42;
        oEdit.cx = -8;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.TextLimit = 250;
        oEdit.OnGetSource += Source_Page1002_C2002;
        oEdit.OnGetEnabled += Enable_Page1002_C2002;
        oEdit.OnValidate2 += OnValidate_Page1002_C2002;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2003()
    {
        // The MIME type, relation and description edits are 120 wide, with TextLimit 50 each.
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2003");
        oEdit.Text = "EmbMimeTyp";
        oEdit.x = 70;
        oEdit.y = 56;
        oEdit.cx = 120;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.TextLimit = 50;
        oEdit.OnGetSource += Source_Page1002_C2003;
        oEdit.OnGetEnabled += Enable_Page1002_C2003;
        oEdit.OnValidate2 += OnValidate_Page1002_C2003;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2004()
    {
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2004");
        oEdit.Text = "EmbRelate";
        oEdit.x = 70;
        oEdit.y = 70;
        oEdit.cx = 120;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.TextLimit = 50;
        oEdit.OnGetSource += Source_Page1002_C2004;
        oEdit.OnGetEnabled += Enable_Page1002_C2004;
        oEdit.OnValidate2 += OnValidate_Page1002_C2004;
        return oEdit;
    }

        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2005()
    {
        craftsBase.Interfaces.IVbsEdit oEdit = FORM.Create_IVbsEdit("C2005");
        oEdit.Text = "EmbDescr";
        oEdit.x = 70;
        oEdit.y = 84;
        oEdit.cx = 120;
        oEdit.cy = 12;
        oEdit.Visible = true;
        oEdit.Enabled = true;
        oEdit.TabStop = true;
        oEdit.TextLimit = 50;
        oEdit.OnGetSource += Source_Page1002_C2005;
        oEdit.OnGetEnabled += Enable_Page1002_C2005;
        oEdit.OnValidate2 += OnValidate_Page1002_C2005;
        return oEdit;
    }
    }
}

/*
 * Drives the form for the EIGENE_ANSCHRIFTEN table: a grid of numbered address records plus tabbed
 * subform pages. Each control is bound through Source_, Enable_, OnValidate_ and OnChange_ methods
 * named after its page and column id. Most page handlers read and write the current record through
 * the lazily created Data wrapper and call DATA.Update() right after each edit. Other page
 * handlers read and write BSH option values instead. OnInit decides from FORM.ParamExists whether
 * the form runs as a selection dialog, and that bModal flag then locks fields, enables Accept and
 * changes double-click.
 */
using System;
using saRecordLib;
using craftsBase.Modules;
using craftsMgt.Database;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    /// <summary>
    /// CraftsModule FG00103 -&gt; System / Benutzer und Drucker / Anschriften
    /// </summary>
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800004AEF1")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class fm000103_code : CVbsFormModule, Ifm000103_code
    {
        #region Eigenschaften -----------------------------------

        /// <summary>
        /// Cache for the Data wrapper. It stays null until Data is first read, then holds the same
        /// wrapper for the life of the form.
        /// </summary>
        private IAnschriften m_DataProxy;

        /// <summary>
        /// Passes the host object straight to the base module. All setup happens later, in
        /// DalriRioMain and OnInit.
        /// </summary>
        public fm000103_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Typed view of the current record. The first access wraps DATA in a CAnschriften and
        /// caches it, so field reads and writes through Data act on the record DATA points to and
        /// are saved by DATA.Update().
        /// </summary>
        private IAnschriften Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new CAnschriften(DATA);
                }

                return m_DataProxy;
            }
        }

        /// <summary>
        /// Returns the caller's parameters cast to CVbsDialogParameters, or null when none were
        /// passed. OnInit and OnCmdAccept only read it after FORM.ParamExists is true.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get
            {
                // Keine Parameter Ã¼bergeben worden
                if (PARAM == null)
                    return null;

                return (CVbsDialogParameters)PARAM;
            }
        }

        /// <summary>
        /// True when the form was opened with parameters as a selection dialog. It is set in OnInit
        /// and read by the Enable_ handlers, the double-click handler and OnCmdAccept.
        /// </summary>
        private bool bModal { get; set; }
        /// <summary>
        /// Toolbar subform captured in OnInit right after FORM.CreateToolbar.
        /// OnChange_Toolbar_C2001 reads the search text from it.
        /// </summary>
        private ICraftsSubForm Toolbar { get; set; }

        /// <summary>
        /// Current upper-cased search text. Source_Toolbar_C2001 returns it, so the search field
        /// keeps showing what was typed.
        /// </summary>
        private string mToSearch { get; set; }

        /// <summary>
        /// Separate address record used for lookups, so searching does not move the grid. The grid
        /// is only repositioned after a hit.
        /// </summary>
        private IAnschriften mRecSearch { get; set; }

        #endregion

        ///-----------------------------------------------------
        /// <summary>Einstieg in den Visual-Basic-Script-Code</summary>
        ///-----------------------------------------------------
        public override void DalriRioMain()
        {
            // globale Variablen
            mToSearch = "";
            // mRecSearch is created here, before OnInit, because OnChange_Toolbar_C2001 and
            // Grid_OnInsertRecord both use it without a null check.
            mRecSearch = Create_Anschriften();

            // Formulareigenschaften
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000103.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;

            // Datenquelle
            FORM.TableName = "EIGENE_ANSCHRIFTEN";
            FORM.GridName = "EIGENE_ANSCHRIFTEN";
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 0;

            // Subformeigenschaften
            FORM.SubFormVisible = true;

            // Haupttabelleigenschaften
            FORM.GridVisible = true;
            // PageTitles is a semicolon-separated list of PageNNNN=title pairs. The page ids share
            // the numbering used by the OnSelect_PageNNNN handlers below.
            FORM.PageTitles = "Page1001=Anschrift;Page1002=Finanzamt;Page1003=sonstiges;Page1004=frei definierte Eintr" + "ä" + "ge;Page1005=Bankverbindung;Page1006=Berichtslogo;Page1007=R" + "o" + "utenplaner;Page1008=E-Rechnung;";
        }

        ///---------------------------------------------
        /// <summary>R&#xFC;ckgaben f&#xFC;r Funktionsaufrufe;Gibt es eine einfacherel&#xF6;sung</summary>
        ///---------------------------------------------
        private fm000103_code ThisObject()
        {
            return this;
        }

        ///---------------------------------------------
        /// <summary>Welches Formular wird aufgerufen</summary>
        ///---------------------------------------------
        public override int GetFormNo()
        {
            // Form number reported to the base module. It matches the 103 in the class summary and
            // in the profile name FM000103.ini.
            return 103;
        }

        ///---------------------------------------------
        /// <summary>Ereignis OnInit</summary>
        ///---------------------------------------------
        public override void OnInit()
        {
            // Record number to start on. It stays 0 in normal mode; in dialog mode it takes the
            // caller's record number, so the grid can open on the address the caller already
            // holds.
            int kRecno = 0;

            // Soll das Modul als Dialog benutzt werden?
            if (FORM.ParamExists)
            {
                // Parameter wurden Ã¼bergeben, also als Dialog verwenden
                bModal = true;
                // Only reached when parameters exist, so Param is not null here.
                kRecno = Param.m_Data.Recno;
            }
            else
            {
                // Die Maske soll als normale Maske benutzt werden 
                bModal = false;
            }

            // Toolbar erstellen und initialisieren
            FORM.CreateToolbar();
            // Captured right after CreateToolbar, so later handlers reuse this toolbar instance.
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();

            // 
            // Toolbarbuttons konfigurieren
            // 
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = true;
            // With SaveEnabled false, OnCmdSave's guard does not pass. Edits are saved by
            // DATA.Update() inside each OnValidate handler instead.
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;

            // Test: ob alle freien Optionen vorhanden sind
            TestFreieOptionen();

            // Grid initialisieren
            if (FORM.SetupGrid())
            {
                // Auf den 1. Eintrag positionieren
                DATA.CurrentKey = 0;
                // A positive record number from the caller takes priority over the default
                // position. With kRecno 0 (normal mode, or a caller without a record) the grid
                // starts at the first record under key 0.
                if (kRecno > 0)
                {
                    DATA.SeekTo(kRecno);
                }
                else
                {
                    DATA.GoTop();
                }

                // Only reached when SetupGrid succeeded; if it fails, no position or pages are
                // set.
                FORM.DlgPages = "(auto)";
            }
        }

        ///---------------------------------------------
        /// <summary>Ereignis OnExit</summary>
        ///---------------------------------------------
        public override void OnExit()
        {
            // Falls bereits ein Subform aktiv ist, dieses deaktivieren. Damit werden
            // zwar die Aktivierungsevents ausgelöst und auch ordnungsgemäß behandelt.
            //   Das macht aber nichts, da ja das das Hauptformular beendet wird.

            FORM.SetSubForm("", 0, 0);
        }

        /// <summary>Aktualisieren des Subformulars wenn vorhanden</summary>
        /// <remarks>Zug32371</remarks>
        public void UpdateSubform()
        {
            // Refreshes only when a subform is showing. It is called after record changes and
            // edits, so the open page shows the current record's fields.
            if (FORM.SubFormPresent)
                FORM.SubForm.UpdateControls();
        }

        ///-----------------------------------------------------
        /// <summary>Ereignis OnRecordChange</summary>
        ///-----------------------------------------------------
        public override void Grid_OnRecordChange()
        {
            // Status text is set before the subform refresh. GetStatusText returns a fixed text.
            FORM.StatusText = GetStatusText();
            UpdateSubform();
        }

        ///-----------------------------------------------------
        /// <summary>Ereignis OnAfterDelete</summary>
        ///-----------------------------------------------------
        public override void Grid_OnAfterDelete()
        {
            // After a delete, the status and subform are refreshed the same way as on a record
            // change.
            Grid_OnRecordChange();
        }

        ///-----------------------------------------------------
        /// <summary>Ereignis OnProperties</summary>
        ///-----------------------------------------------------
        public override void Grid_OnProperties()
        {
        }

        ///-----------------------------------------------------
        /// <summary>Ereignis OnPrint</summary>
        ///-----------------------------------------------------
        public override void Grid_OnPrint()
        {
            // Grid print requests are passed to OnCmdPrint. OnInit sets PrintEnabled to false.
            OnCmdPrint();
        }

        ///-----------------------------------------------------
        /// <summary>Ereignis OnDblClk</summary>
        ///-----------------------------------------------------
        public override void Grid_OnDblClk()
        {
            // In dialog mode a double-click picks the row as if Accept were pressed. Otherwise it
            // goes to Grid_OnProperties, which does nothing.
            if (bModal)
            {
                OnCmdAccept();
            }
            else
            {
                Grid_OnProperties();
            }
        }

        ///-----------------------------------------------------
        /// <summary>Ereignis OnCmdInsert</summary>
        ///-----------------------------------------------------
        public override void OnCmdInsert()
        {
            // Acts only while inserting is enabled and the grid is visible; both flags must hold.
            if (FORM.InsertEnabled && FORM.GridVisible)
                DATA.Insert();
        }

        ///-----------------------------------------------------
        /// <summary>Ereignis OnCmdDelete</summary>
        ///-----------------------------------------------------
        public override void OnCmdDelete()
        {
            // Acts only while deleting is enabled and the grid is visible.
            if (FORM.DeleteEnabled && FORM.GridVisible)
                DATA.Delete();
        }

        ///-----------------------------------------------------
        /// <summary>Ereignis OnCmdSave</summary>
        ///-----------------------------------------------------
        public override void OnCmdSave()
        {
            if (FORM.SaveEnabled && FORM.GridVisible)
            {
                // Writes the record, then seeks to its own record number so the grid stays on the
                // saved row.
                DATA.Update();
                DATA.SeekTo(DATA.Recno);
            }
        }

        ///-----------------------------------------------------
        /// <summary>Ereignis OnCmdAccept</summary>
        ///-----------------------------------------------------
        public override void OnCmdAccept()
        {
            // Änderung in der Datenbank hinterlegen
            if (FORM.AcceptEnabled && Data.Recno > 0)
            {
                // Writes pending changes before handing the row back. The check Data.Recno > 0
                // requires a current record, so without one both the write and the parameter
                // update are skipped.
                DATA.Update();
                if (FORM.ParamExists)
                {
                    // Moves the caller's record to the accepted row and sets the success flag in
                    // the parameters.
                    Param.m_Data.SeekTo(DATA.Recno);
                    Param.m_Success = true;
                }
            }

            // In dialog mode the form closes even when nothing was accepted; m_Success is then
            // left as it was.
            if (bModal)
                FORM.EndModal();
        }

        ///-----------------------------------------------------
        ///<summary>
        ///Test: ob alle freien Optionen vorhanden sind
        ///</summary>
        ///-----------------------------------------------------
        public void TestFreieOptionen()
        {
            // Ensures that every option id from 6301 to 6399 exists, inserting each missing one
            // under the group "freie Optionen". Existing rows are left unchanged, so repeated
            // calls add nothing.
            var RecOpt = Create_Optionen();
            int i;

            // WaitCount is raised before the loop and lowered after it, so it returns to its
            // previous value.
            WaitCount++;
            // Covers 99 ids. For example, 6301 is formatted by SYSTEM.FormatLong(i, 5) and looked
            // up with a key length of 5; only on a miss is a row inserted with that same id.
            for (i = 6301; i <= 6399; i++)
            {
                if (!RecOpt.FindFirst(SYSTEM.FormatLong(i, 5), 5))
                {
                    RecOpt.o_OptId = SYSTEM.FormatLong(i, 5);
                    RecOpt.o_OptGroup = "freie Optionen";
                    RecOpt.Insert();
                }
            }
            WaitCount--;
            return;
        }

        ///-----------------------------------------------------
        ///<summary>Statustext für Toolbar erstellen</summary>
        ///-----------------------------------------------------
        public string GetStatusText()
        {
            // Fixed text; Grid_OnRecordChange shows it for every record.
            return "kein Status";
        }

        /// <summary>An dieser Stelle wird versucht, den aktuellen Datensatz zu löschen</summary>
        /// <returns>Erfolg: True, wenn Datensatz gelöscht wurde; False wenn der Datensatz nicht gelöscht wurde.</returns>
        public override bool Grid_OnDeleteRecord()
        {
            // Voraussetzung: die Löschfunktion muss aktiviert sein.
            if (!FORM.DeleteEnabled)
                return false;

            // Kunde
            if (Data.m_Nr == "01")
            {
                // Address 01 can never be deleted. The beep and message tell the user why, and
                // returning false keeps the row.
                FORM.Beep();
                Confirm("", "Anschrift Nr. 01 darf nicht gelöscht werden.");
                return false;
            }

            // For every other address, the user's answer to the delete question decides the
            // result.
            return AskDelete("");
        }

        /// <summary>Manueller Modus: hier wird die StandardInsert-Prozedur &#xFC;berschrieben</summary>
        /// <returns>Erfolg: True, wenn Datensatz geschrieben werden soll; False, wenn kein Datensatz geschrieben wird</returns>
        public override bool Grid_OnInsertRecord()
        {
            if (!FORM.InsertEnabled)
                return false;

            // Asks for a number of up to 2 characters and converts the text with SYSTEM.CastLong.
            int RetInsert = SYSTEM.CastLong(TextInput("Neue Anschrift", "", 2));
            // Builds the two-digit key. For 7 the trimmed text is "7", the prefix makes "07" and
            // Right keeps "07"; for 42 the prefix makes "042" and Right keeps "42".
            string RetText = Right("0" + LTrim(SYSTEM.FormatLong(RetInsert, 2)), 2);
            string Info;

            // Numbers outside 1 to 99, including 0, stop the insert before any lookup takes place.
            if (RetInsert < 1 || RetInsert > 99)
            {
                return false;
            }
            // in mRecSearch nach dem Suchbegriff suchen
            mRecSearch.CurrentKey = 0;
            // mRecSearch is set to key 0 first because the toolbar search may have left it on
            // another index. A hit under key 0 means the number is already taken.
            if (mRecSearch.FindFirst(RetText, 2))
            {
                // The message shows the number and the first name line of the existing record.
                Info = "Die Anschrift " + RetText + " existert bereits." + CHR(13) + CHR(10);
                Info = Info + mRecSearch.m_Name1 + CHR(13) + CHR(10) + CHR(13) + CHR(10);
                Confirm("", Info);
                return false;
            }

            // The checked key is written to the new record's number field, and returning true lets
            // the insert go ahead.
            Data.x_Nr = RetText;

            return true;
        }

        /// <summary>Routine, die die anderen Prozeduren aufruft um den KeyPrefix zu erstellen</summary>
        /// <returns>KeyPrefix als String</returns>
        public override string Grid_GenKeyPrefix()
        {
            // Empty prefix, consistent with KeyFilterLen 0 and RecordFilter false in DalriRioMain.
            return "";
        }


        /// <summary>In dieser Prozedur wird die Filtereigenschaft des Formulars geregelt.</summary>
        /// <returns>Filter: True, wenn Filter gesetzt werden soll; False, wenn kein Filter gesetzt werden soll.</returns>
        public override bool Grid_RecordFilter()
        {
            // No record filter is applied, so every address shows in the grid.
            return false;
        }

        /// <summary>On Validate (Normale Maske Grid-Control)</summary>
        public override bool Grid_OnValidate()
        {
            string FieldName = "";
            // Columns below 2000 belong to the main grid. Subtracting 1000 gives the field index,
            // so input column 1003 writes its text to field 3. Columns from 2000 up are not
            // handled here and return false.
            if (DATA.InputCol < 2000)
            {
                FieldName = DATA.FieldName((DATA.InputCol - 1000));
                // Stores the text in the field, then refreshes the open page so it shows the new
                // value at once.
                DATA.Set(FieldName, DATA.InputText);
                UpdateSubform();
                return true;
            }
            return false;
        }

        /// <summary>s. Zelloeigenschaft "USTIDENTNR"</summary>
        public string GetUStIdentNr()
        {
            string RetUser = "";
            // The record's own tax id is preferred. Only address 01 with an empty field falls back
            // to option 6112, which OnValidate_Page1002_C2007 keeps in step.
            RetUser = Data.m_UstId1;
            if (RetUser == "" && Data.m_Nr == "01")
            {
                RetUser = BSH.GetFs99OptString(6112);
            }

            return RetUser;
        }

        /// <summary>Peppol Endpoint Adress (für E-Rechnung)
        /// Liefert die im Office hinterlegte Peppol Adresse (für E-Rechnungen).
        /// Wenn bei der Anschrift 01 (Kundendaten) keine Peppol Adresse aber eine Ust-IdentNr hinterlegt ist,
        /// wird automatisch eine Peppol Adresse aus der Ust-IdentNr gebildet (mit Identifier 9930).</summary>
        public string GetPeppolAddr()
        {
            string PeppolAddr = "";
            // Example: an empty Peppol field with tax id "DE123" gives "9930:DE123". The rule
            // applies to any record with an empty Peppol field and a non-empty GetUStIdentNr
            // result, but only 01 can get its tax id from the option. If both are empty, the empty
            // field is returned.
            if (Data.m_PeppolAddr == "" && GetUStIdentNr() != "")
            {
                // Peppol Identifier für Deutschland 9930
                PeppolAddr = "9930:" + GetUStIdentNr();
            }
            else
            {
                PeppolAddr = Data.m_PeppolAddr;
            }
            return PeppolAddr;
        }


        /// <summary>
        /// On_Calculate (Grid-Control)
        /// </summary>
        /// <param name="oCtl"></param>
        /// <param name="nColID"></param>
        /// <returns></returns>
        public string CalcUserCol_Page1004_C2001(object oCtl, int nColID)
        {
            // Wraps the grid record's innerRecord in a COptionen, or passes null when oCtl is
            // null, then delegates to the private method.
            return private_CalcUserCol_Page1004_C2001(oCtl != null ? new COptionen(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1004_C2001(IOptionen oCtl, int nColID)
        {
            // The text depends only on nColID: "Column " followed by nColID formatted by
            // SYSTEM.FormatLong with width 4.
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }
        
        
        
        /// <summary>
        /// Auswahl bzw. Aktivierung der Seite 1001
        /// </summary>
        public void OnSelect_Page1001()
        {
            // Switches the active subform to Page1001 with the given size values, then fills its
            // controls from the current record.
            FORM.SetSubForm("Page1001", 382, 114);
            UpdateSubform();
        }


        /// <summary>
        /// Source_ methods supply a control's value. Text fields are right-trimmed so trailing
        /// padding is not shown.
        /// </summary>
        public object Source_Page1001_C2001()
        {
            return RTrim(Data.m_Name1);
        }

        /// <summary>
        /// Every Page1001 field is editable only outside dialog mode, so a selection dialog shows
        /// addresses read-only.
        /// </summary>
        public bool Enable_Page1001_C2001()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2001()
        {
            int nColID;
            string cString;
            
            // Each Page1001 OnValidate handler follows this pattern: read the control text by its
            // column id, assign it to the matching field and call DATA.Update() at once. Every
            // edit is therefore saved without a separate save step.
            nColID = 2001;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Name1 = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2002()
        {
            return RTrim(Data.m_Name2);
        }

        public bool Enable_Page1001_C2002()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2002()
        {
            int nColID;
            string cString;
            
            nColID = 2002;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Name2 = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2003()
        {
            return RTrim(Data.m_Name3);
        }

        public bool Enable_Page1001_C2003()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2003()
        {
            int nColID;
            string cString;
            
            nColID = 2003;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Name3 = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2004()
        {
            return RTrim(Data.m_Strasse);
        }

        public bool Enable_Page1001_C2004()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2004()
        {
            int nColID;
            string cString;
            
            nColID = 2004;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Strasse = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2005()
        {
            return RTrim(Data.m_Postfach);
        }

        public bool Enable_Page1001_C2005()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2005()
        {
            int nColID;
            string cString;
            
            nColID = 2005;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Postfach = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2006()
        {
            return RTrim(Data.m_PlzOrt);
        }

        public bool Enable_Page1001_C2006()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2006()
        {
            int nColID;
            string cString;
            
            nColID = 2006;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_PlzOrt = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2007()
        {
            return RTrim(Data.m_Telefon);
        }

        public bool Enable_Page1001_C2007()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2007()
        {
            int nColID;
            string cString;
            
            nColID = 2007;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Telefon = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2008()
        {
            return RTrim(Data.m_FaxNr);
        }

        public bool Enable_Page1001_C2008()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2008()
        {
            int nColID;
            string cString;
            
            nColID = 2008;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_FaxNr = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2009()
        {
            return RTrim(Data.m_Kurzname);
        }

        public bool Enable_Page1001_C2009()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2009()
        {
            int nColID;
            string cString;
            
            nColID = 2009;
            cString = FORM.SubForm.GetControlData(nColID);
            // The short name is stored upper-case; the other Page1001 fields keep the text as
            // typed.
            Data.m_Kurzname = UCase(cString);
            DATA.Update();
        }
        
        /// <summary>
        /// Page1001 columns 2010 to 2018 edit the same three bank accounts' fields as Page1005, so
        /// a change on one page shows on the other.
        /// </summary>
        public object Source_Page1001_C2010()
        {
            return RTrim(Data.m_Bank1_Konto);
        }

        public bool Enable_Page1001_C2010()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2010()
        {
            int nColID;
            string cString;
            
            nColID = 2010;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank1_Konto = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2011()
        {
            return RTrim(Data.m_Bank1_BLZ);
        }

        public bool Enable_Page1001_C2011()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2011()
        {
            int nColID;
            string cString;
            
            nColID = 2011;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank1_BLZ = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2012()
        {
            return RTrim(Data.m_Bank1_Name);
        }

        public bool Enable_Page1001_C2012()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2012()
        {
            int nColID;
            string cString;
            
            nColID = 2012;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank1_Name = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2013()
        {
            return RTrim(Data.m_Bank2_Konto);
        }

        public bool Enable_Page1001_C2013()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2013()
        {
            int nColID;
            string cString;
            
            nColID = 2013;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank2_Konto = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2014()
        {
            return RTrim(Data.m_Bank2_BLZ);
        }

        public bool Enable_Page1001_C2014()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2014()
        {
            int nColID;
            string cString;
            
            nColID = 2014;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank2_BLZ = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2015()
        {
            return RTrim(Data.m_Bank2_Name);
        }

        public bool Enable_Page1001_C2015()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2015()
        {
            int nColID;
            string cString;
            
            nColID = 2015;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank2_Name = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2016()
        {
            return RTrim(Data.m_Bank3_Konto);
        }

        public bool Enable_Page1001_C2016()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2016()
        {
            int nColID;
            string cString;
            
            nColID = 2016;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank3_Konto = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2017()
        {
            return RTrim(Data.m_Bank3_BLZ);
        }

        public bool Enable_Page1001_C2017()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2017()
        {
            int nColID;
            string cString;
            
            nColID = 2017;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank3_BLZ = cString;
            DATA.Update();
        }
        
        public object Source_Page1001_C2018()
        {
            return RTrim(Data.m_Bank3_Name);
        }

        public bool Enable_Page1001_C2018()
        {
            return !bModal;
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1001_C2018()
        {
            int nColID;
            string cString;
            
            nColID = 2018;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank3_Name = cString;
            DATA.Update();
        }
        
        
        /// <summary>
        /// Auswahl bzw. Aktivierung der Toolbar
        /// </summary>
        public void OnSelect_Toolbar()
        {
            // Makes the toolbar the active subform and refreshes it, which redisplays mToSearch.
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }

        public object Source_Toolbar_C2001()
        {
            return mToSearch;
        }
        
        // On Change (Sub-Form)
        public void OnChange_Toolbar_C2001()
        {
            int i;
            int mSearchLen;
            // Takes up to 50 characters, trimmed on the right and upper-cased before searching.
            mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            mSearchLen = LEN(mToSearch);
            // An empty search field leaves the grid where it is.
            if (mSearchLen == 0)
                return;
            // Tries each index of the search record in order and stops at the first match on the
            // typed length. For example, "MU" with length 2 is looked up under key 0, then key 1,
            // and so on until KeyCount is reached.
            for (i = 0; i < mRecSearch.KeyCount; i++)
            {
                // in mRecSearch nach dem Suchbegriff suchen
                mRecSearch.CurrentKey = i;
                if (mRecSearch.FindFirst(mToSearch, mSearchLen))
                {
                    // The grid switches to the matching index before seeking, so it then lists
                    // rows in that index's order.
                    DATA.CurrentKey = i;
                    DATA.SeekTo(mRecSearch.Recno);
                    return;
                }
            }
            // unter keinem Index etwas gefunden
            FORM.Beep();
            
            // Reached only when no index matched. The beep is the only feedback, and the grid
            // stays where it was.
            return;
        }
        
        
        public object Source_Toolbar_C2002()
        {
            // Always empty; OnValidate_Toolbar_C2002 does nothing with edits.
            return "";
        }
        
        // On Validate (Sub-Form)
        public void OnValidate_Toolbar_C2002()
        {
        }
        
        
        /// <summary>
        /// Auswahl bzw. Aktivierung der Seite 1002
        /// </summary>
        public void OnSelect_Page1002()
        {
            // Switches to Page1002 and fills its controls.
            FORM.SetSubForm("Page1002", 382, 104);
            UpdateSubform();
        }

        public object Source_Page1002_C2002()
        {
            // Every Page1002 value except column 2007 comes from a BSH option rather than the
            // current address. These values read the same for every record and are written
            // straight back to the same option id.
            return BSH.GetFs99OptString(6110);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1002_C2002()
        {
            int nColID;
            string cString;
            
            nColID = 2002;
            cString = FORM.SubForm.GetControlData(nColID);
            // Only the option is written, so no DATA.Update is needed.
            BSH.SetFs99OptString(6110, CStr(cString));
        }
        
        public object Source_Page1002_C2003()
        {
            return BSH.GetFs99OptString(6151);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1002_C2003()
        {
            int nColID;
            string cString;
            
            nColID = 2003;
            cString = FORM.SubForm.GetControlData(nColID);
            BSH.SetFs99OptString(6151, CStr(cString));
        }
        
        public object Source_Page1002_C2004()
        {
            return BSH.GetFs99OptString(6152);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1002_C2004()
        {
            int nColID;
            string cString;
            
            nColID = 2004;
            cString = FORM.SubForm.GetControlData(nColID);
            BSH.SetFs99OptString(6152, CStr(cString));
        }
        
        public object Source_Page1002_C2005()
        {
            return BSH.GetFs99OptString(6153);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1002_C2005()
        {
            int nColID;
            string cString;
            
            nColID = 2005;
            cString = FORM.SubForm.GetControlData(nColID);
            BSH.SetFs99OptString(6153, CStr(cString));
        }
        
        public object Source_Page1002_C2007()
        {
            // Shows the tax id, including the address 01 fallback described in GetUStIdentNr.
            return GetUStIdentNr();
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1002_C2007()
        {
            int nColID;
            string cString;
            
            nColID = 2007;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_UstId1 = cString;
            // The record is saved first. For address 01 the option is then overwritten with the
            // new value, even an empty one, so the two stay equal.
            DATA.Update();
            if (Data.m_Nr == "01")
            {
                BSH.SetFs99OptString(6112, CStr(Data.m_UstId1));
            }
            
        }
        
        /// <summary>
        /// Auswahl bzw. Aktivierung der Seite 1003
        /// </summary>
        public void OnSelect_Page1003()
        {
            // Switches to Page1003 and fills its controls.
            FORM.SetSubForm("Page1003", 0, 0);
            UpdateSubform();
        }

        public object Source_Page1003_C2001()
        {
            // The display value comes from a BSH.Main call, while OnValidate_Page1003_C2001 saves
            // through SetFs99BigString with id 5351. The read and write paths therefore differ.
            return this.BSH.Main.GetGoogleMapsStart();
        }

        public bool Enable_Page1003_C2001()
        {
            // The control is disabled whenever GetFS_Bool(5350) returns true.
            return !GetFS_Bool(5350);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1003_C2001()
        {
            int nColID;
            string cString;
            
            nColID = 2001;
            cString = FORM.SubForm.GetControlData(nColID);
            this.BSH.Main.SetFs99BigString(5351, 3, cString);
        }
        
        public object Source_Page1003_C2002()
        {
            // Columns 2002 to 2007 each read and write the BSH option with the same id on both
            // sides; the address record is not involved.
            return this.BSH.GetFs99OptString(7110);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1003_C2002()
        {
            int nColID;
            string cString;
            
            nColID = 2002;
            cString = FORM.SubForm.GetControlData(nColID);
            this.BSH.SetFs99OptString(7110, CStr(cString));
        }
        
        public object Source_Page1003_C2003()
        {
            return this.BSH.GetFs99OptString(7022);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1003_C2003()
        {
            int nColID;
            string cString;
            
            nColID = 2003;
            cString = FORM.SubForm.GetControlData(nColID);
            this.BSH.SetFs99OptString(7022, CStr(cString));
        }
        
        public object Source_Page1003_C2004()
        {
            return this.BSH.GetFs99OptString(7021);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1003_C2004()
        {
            int nColID;
            string cString;
            
            nColID = 2004;
            cString = FORM.SubForm.GetControlData(nColID);
            this.BSH.SetFs99OptString(7021, CStr(cString));
        }
        
        public object Source_Page1003_C2005()
        {
            return this.BSH.GetFs99OptString(5215);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1003_C2005()
        {
            int nColID;
            string cString;
            
            nColID = 2005;
            cString = FORM.SubForm.GetControlData(nColID);
            this.BSH.SetFs99OptString(5215, CStr(cString));
        }
        
        public object Source_Page1003_C2006()
        {
            return this.BSH.GetFs99OptString(5216);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1003_C2006()
        {
            int nColID;
            string cString;
            
            nColID = 2006;
            cString = FORM.SubForm.GetControlData(nColID);
            this.BSH.SetFs99OptString(5216, CStr(cString));
        }
        
        public object Source_Page1003_C2007()
        {
            return this.BSH.GetFs99OptString(5217);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1003_C2007()
        {
            int nColID;
            string cString;
            
            nColID = 2007;
            cString = FORM.SubForm.GetControlData(nColID);
            this.BSH.SetFs99OptString(5217, CStr(cString));
        }
        
        /// <summary>
        /// Auswahl bzw. Aktivierung der Seite 1004
        /// </summary>
        public void OnSelect_Page1004()
        {
            // Switches to the Page1004 grid subform.
            FORM.SetSubForm("Page1004", 0 ,0);
            UpdateSubform();
        }
        
        public object Source_Page1004_C2001()
        {
            // The grid control's source is a fixed string.
            return " 63";
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1004_C2001()
        {
            // set FreeOptions
            IsaGridRecord Grid = GetSubFormGrid(2001);
            // Wraps the subform grid itself, so fields set on RecOpt land in the grid's current
            // row, and Grid.Update saves it.
            IOptionen RecOpt = new COptionen(Grid);
            // Only columns 1002 and 1006 are written. Edits in any other column are neither stored
            // nor saved.
            switch (Grid.InputCol)
            {
                case 1002:
                    RecOpt.o_OptDataC = Grid.InputText;
                    Grid.Update();
                    break;
                case 1006:
                    RecOpt.o_OptName = Grid.InputText;
                    Grid.Update();
                    break;
            }
        }
        
        public bool OnInsert_Page1004_C2001()
        {
            // Returning false blocks adding rows in this grid.
            return false;
        }
        
        public bool OnDelete_Page1004_C2001()
        {
            // Returning false blocks removing rows in this grid.
            return false;
        }
        
        /// <summary>
        /// Auswahl bzw. Aktivierung der Seite 1005
        /// </summary>
        public void OnSelect_Page1005()
        {
            // Switches to Page1005 and fills its controls.
            FORM.SetSubForm("Page1005", 382 ,112);
            UpdateSubform();
        }

        public object Source_Page1005_C2007()
        {
            // Page1005 uses its own column ids. Bank 1 uses 2007, 2008, 2009, 2010, 2011 and 2021;
            // bank 2 uses 2012, 2013, 2014, 2018, 2019 and 2023; bank 3 uses 2015, 2016 and 2017.
            // Columns 2001 to 2004 show option values.
            return RTrim(Data.m_Bank1_Name);
        }

        // On Validate (Subform)
        public void OnValidate_Page1005_C2007()
        {
            int nColID;
            string cString;
            
            nColID = 2007;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank1_Name = cString;
            DATA.Update();
        }
        
        public object Source_Page1005_C2008()
        {
            return RTrim(Data.m_IBAN1);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2008()
        {
            int nColID;
            string cString;
            
            nColID = 2008;
            cString = FORM.SubForm.GetControlData(nColID);
            // The IBAN is stored upper-case and saved at once.
            Data.m_IBAN1 = UCase(cString);
            DATA.Update();
            // Hauptbank, falls Nr 01
            if (Data.m_Nr == "01")
            {
                // For address 01 the IBAN is also copied to option 5221. Control 2001, which shows
                // that option, is redrawn so the page updates without being reselected.
                BSH.SetFs99OptString(5221, CStr(Data.m_IBAN1));
                FORM.SubForm.UpdateItem(2001);
            }
        }
        
        public object Source_Page1005_C2009()
        {
            return RTrim(Data.m_SWIFT_BIC1);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2009()
        {
            int nColID;
            string cString;
            
            nColID = 2009;
            cString = FORM.SubForm.GetControlData(nColID);
            // Like the IBAN, the BIC is stored upper-case; for 01 it is mirrored to option 5222
            // and shown in control 2002.
            Data.m_SWIFT_BIC1 = UCase(cString);
            DATA.Update();
            // Hauptbank, falls Nr 01
            if (Data.m_Nr == "01")
            {
                BSH.SetFs99OptString(5222, CStr(Data.m_SWIFT_BIC1));
                FORM.SubForm.UpdateItem(2002);
            }
            
        }
        
        public object Source_Page1005_C2001()
        {
            // Editing columns 2001 to 2004 changes only the option. The address record's IBAN or
            // BIC is left as it is, so the mirroring runs in one direction only.
            return BSH.GetFs99OptString(5221);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2001()
        {
            int nColID;
            string cString;
            
            nColID = 2001;
            cString = FORM.SubForm.GetControlData(nColID);
            BSH.SetFs99OptString(5221, CStr(cString));
        }
        
        public object Source_Page1005_C2002()
        {
            return BSH.GetFs99OptString(5222);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2002()
        {
            int nColID;
            string cString;
            
            nColID = 2002;
            cString = FORM.SubForm.GetControlData(nColID);
            BSH.SetFs99OptString(5222, CStr(cString));
        }
        
        public object Source_Page1005_C2021()
        {
            return RTrim(Data.m_KontoInh1);
        }

        // On Validate (Subform)
        public void OnValidate_Page1005_C2021()
        {
            // Stores the control text without upper-casing and saves at once.
            Data.m_KontoInh1 = FORM.SubForm.GetControlData(2021);
            DATA.Update();
        }
        
        public object Source_Page1005_C2011()
        {
            return RTrim(Data.m_Bank1_BLZ);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2011()
        {
            int nColID;
            string cString;
            
            nColID = 2011;
            cString = FORM.SubForm.GetControlData(nColID);
            // Same field as Page1001 column 2011; the same field is shown on both pages.
            Data.m_Bank1_BLZ = cString;
            DATA.Update();
        }
        
        public object Source_Page1005_C2010()
        {
            return RTrim(Data.m_Bank1_Konto);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2010()
        {
            int nColID;
            string cString;
            
            nColID = 2010;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank1_Konto = cString;
            DATA.Update();
        }
        
        public object Source_Page1005_C2012()
        {
            return RTrim(Data.m_Bank2_Name);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2012()
        {
            int nColID;
            string cString;
            
            nColID = 2012;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank2_Name = cString;
            DATA.Update();
        }
        
        public object Source_Page1005_C2013()
        {
            return RTrim(Data.m_IBAN2);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2013()
        {
            int nColID;
            string cString;
            
            nColID = 2013;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_IBAN2 = UCase(cString);
            DATA.Update();
            // Hauptbank, falls Nr 01
            if (Data.m_Nr == "01")
            {
                // Same mirroring as for bank 1: bank 2's IBAN goes to option 5223 and is shown in
                // control 2003.
                BSH.SetFs99OptString(5223, CStr(Data.m_IBAN2));
                FORM.SubForm.UpdateItem(2003);
            }
        }
        
        public object Source_Page1005_C2014()
        {
            return RTrim(Data.m_SWIFT_BIC2);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2014()
        {
            int nColID;
            string cString;
            
            nColID = 2014;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_SWIFT_BIC2 = UCase(cString);
            DATA.Update();
            // Hauptbank, falls Nr 01
            if (Data.m_Nr == "01")
            {
                // Bank 2's BIC goes to option 5224 and is shown in control 2004.
                BSH.SetFs99OptString(5224, CStr(Data.m_SWIFT_BIC2));
                FORM.SubForm.UpdateItem(2004);
            }
        }
        
        public object Source_Page1005_C2003()
        {
            return BSH.GetFs99OptString(5223);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2003()
        {
            int nColID;
            string cString;
            
            nColID = 2003;
            cString = FORM.SubForm.GetControlData(nColID);
            BSH.SetFs99OptString(5223, CStr(cString));
        }
        
        public object Source_Page1005_C2004()
        {
            return BSH.GetFs99OptString(5224);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2004()
        {
            int nColID;
            string cString;
            
            nColID = 2004;
            cString = FORM.SubForm.GetControlData(nColID);
            BSH.SetFs99OptString(5224, CStr(cString));
        }
        
        public object Source_Page1005_C2023()
        {
            return RTrim(Data.m_KontoInh2);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2023()
        {
            // Stores the account holder for bank 2 as typed and saves at once.
            Data.m_KontoInh2 = FORM.SubForm.GetControlData(2023);
            DATA.Update();
        }
        
        public object Source_Page1005_C2019()
        {
            return RTrim(Data.m_Bank2_BLZ);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2019()
        {
            int nColID;
            string cString;
            
            nColID = 2019;
            cString = FORM.SubForm.GetControlData(nColID);
            // Column 2019 on this page edits the same field as Page1001 column 2014.
            Data.m_Bank2_BLZ = cString;
            DATA.Update();
        }
        
        public object Source_Page1005_C2018()
        {
            return RTrim(Data.m_Bank2_Konto);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2018()
        {
            int nColID;
            string cString;
            
            nColID = 2018;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank2_Konto = cString;
            DATA.Update();
        }
        
        public object Source_Page1005_C2015()
        {
            return RTrim(Data.m_Bank3_Name);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2015()
        {
            int nColID;
            string cString;
            
            nColID = 2015;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_Bank3_Name = cString;
            DATA.Update();
        }
        
        public object Source_Page1005_C2016()
        {
            return RTrim(Data.m_IBAN3);
        }
        
        // On Validate (Subform)
        public void OnValidate_Page1005_C2016()
        {
            int nColID;
            string cString;
            
            nColID = 2016;
            cString = FORM.SubForm.GetControlData(nColID);
            Data.m_IBAN3 = UCase(cString);
            DATA.Update();
            // Hauptbank, falls Nr 01
            if (Data.m_Nr == "01")
            {
                // For address 01, bank 3's IBAN goes to option 5225 and control 2005 is redrawn.
                BSH.SetFs99OptString(5225, CStr(Data.m_IBAN3));
                FORM.SubForm.UpdateItem(2005);
            }
        }
        
        public object Source_Page1005_C2017()
        {
            // Bank 3's BIC, right-trimmed like the other fields.
            return RTrim(Data.m_SWIFT_BIC3);
        }
    }
}

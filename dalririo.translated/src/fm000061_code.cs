/*
 * Drives the long-text maintenance form: a grid over the LANGTEXTE table, a page with two text
 * boxes for the current entry's texts of kinds 11 and 12, and a toolbar search field. DalriRioMain
 * sets up the form and the helper records. OnInit builds the toolbar, sets the button rights and
 * positions the grid, and the grid events keep the status line and the page in step with the
 * current row. When started with a parameter list, the form runs modally and hands the chosen
 * record back through Param. Deleting an entry also deletes its text lines of both kinds.
 */
using System;

using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using calriDex;
using craftsReport;
using saRecordLib;

namespace dalririo.translated
{
    /// <summary>
    /// VB-Sourcecode zu Formularmodul: Langtextverwaltung
    /// Dieser Code wurde aus dem Original mit dem Tool "BasicConvert" automatisch erzeugt.
    ///
    /// ManuelleAnpassung: Range-Operator teilweise ersetzt
    /// ManuelleAnpassung: Ergänzungen eingebaut für explizite Methodenaufrufe zwecks Übergabe von Parametern
    ///
    /// Aktueller Stand:
    /// - fertig
    /// </summary>
    public class fm000061_code : CVbsFormModule
	{
		public fm000061_code(CVbsBsh param_Bsh)
			: base(param_Bsh)
		{
		}

        // Tabelle
        private ILangtexte Data
        {
            // Creates the typed ILangtexte wrapper over DATA on first read and keeps it in
            // m_DataProxy, so later reads reuse one wrapper around the grid's record.
            get
            {
                if (null == m_DataProxy)
                {
                    m_DataProxy = new craftsMgt.Database.CLangtexte((IsaRecord)DATA);
                }
                return m_DataProxy;
            }
        }

        // Parameterliste
        private CVbsDialogParameters Param
        {
            // Returns null when the form was opened without parameters. In this file it is used
            // only inside FORM.ParamExists checks.
            get
            {
                if (null == PARAM)
                    return null;
                return (CVbsDialogParameters)PARAM;
            }
        }

        /// <summary>
        /// Set true when OnInit finds a parameter list. It makes a double-click accept the row and
        /// makes OnCmdAccept close the dialog.
        /// </summary>
        public bool bModal
		{
			get;
			set;
		}

        public ICraftsSubForm Toolbar
		{
			get;
			set;
		}

        /// <summary>
        /// Separate Langtexte record for the toolbar search, so keys can be tried on it before the
        /// grid is moved to a hit.
        /// </summary>
        public ILangtexte mRecSearch
		{
			get;
			set;
		}

        /// <summary>
        /// Text line record that Grid_CalcUserCol reuses for each drawn row of column 2003.
        /// </summary>
        public ILangtextzeilen lookupZeile
		{
			get;
			set;
		}

        /// <summary>
        /// Upper-cased, right-trimmed search text from toolbar field 2001, and also the value that
        /// field displays.
        /// </summary>
        public string mToSearch
		{
			get;
			set;
		}

        /// <summary>
        /// Line width for the page's text boxes, read from option 7032 and passed to SetFixedLimits
        /// in TextBoxSetup.
        /// </summary>
        public int nBreite
		{
			get;
			set;
		}

        /// <summary>
        /// Icon folder cached once in DalriRioMain and put in front of the icon name in column
        /// 2004.
        /// </summary>
        public string iconPath
		{
			get;
			set;
		}

        /// <summary>
        /// IsaRecord-Proxy
        /// </summary>
        private ILangtexte m_DataProxy;

        /// <summary>
        /// Creates the helper records and sets the form properties the grid setup relies on, such
        /// as table LANGTEXTE and a two-character key filter.
        /// </summary>
        public override void DalriRioMain()
        {
            mRecSearch = Create_Langtexte();
            lookupZeile = Create_Langtextzeilen();
            this.mToSearch = "";
            this.nBreite = BSH.GetFs99OptLong(7032);
            // Any stored width under 20 is replaced by 42, the width the designer also gives both
            // text boxes; for example, a stored 15 becomes 42.
            if (this.nBreite < 20)
            {
                // noch nicht angelegt
                this.nBreite = 42;
            }
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000061.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "LANGTEXTE";
            FORM.GridName = "LANGTEXTE"; // kann leer bleiben
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 2;
            FORM.SubFormVisible = true;
            FORM.GridVisible = true;
            FORM.PageTitles = "Page1001=Allgemein;";
            this.iconPath = BSH.Main.GetIconPath();
        }

        private fm000061_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 61;
        }

        public override void OnInit()
        {
            // nPos stays 0 unless parameters are passed; then it holds the caller's record number,
            // and the grid opens on that row instead of at the top.
            int nPos = 0;

            // Soll als Dialog gestartet werden (Programmsteuerung mit Parameterliste?)
            if (FORM.ParamExists)
            {
                this.bModal = true;
                nPos = Param.m_Data.Recno;
            }
            else
            {
                this.bModal = false;
            }

            // Symbolleiste anlegen
            FORM.CreateToolbar();
            // Kept in Toolbar so the search handler and OnAfterInit can reach the toolbar controls
            // later.
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();

            // Übernehmen-Button aktivieren?
            FORM.AcceptEnabled = this.bModal;

            // Einfügen-Button aktivieren?
            FORM.InsertEnabled = BSH.Main.TestRight("Stamm_Neu");

            // Löschen-Button aktivieren?
            FORM.DeleteEnabled = BSH.Main.TestRight("Stamm_Loe");

            // Speichern-Button aktivieren?
            FORM.SaveEnabled = false;

            // Drucken-Button aktivieren?
            FORM.PrintEnabled = false;

            // Grid vorbereiten
            if (FORM.SetupGrid())
            {
                // Grid aufbauen
                DATA.CurrentKey = 0; // unsortiert
                // The starting order is key 0 with column 1002 marked, the same state that a click
                // on header 1003 restores.
                DATA.MarkColumn(1002, true); // Sortierung farblich kennzeichnen: Nummer
                DATA.MarkColumn(1003, false); // Sortierung farblich kennzeichnen: Kennung
                if (nPos > 0)
                {
                    DATA.SeekTo(nPos);
                }
                else
                {
                    DATA.GoTop();
                }

                // Register setzen (Subformulare aktualisieren)
                FORM.DlgPages = "(auto)";
            }
            else
            {
                // When grid setup fails the message is shown, but OnAfterInit is still posted
                // below.
                MsgBox("Error on SetupGrid");
            }

            // Ereignis im Submodul auslösen
            FORM.PostEvent("OnAfterInit");
        }

        public override void OnExit()
        {
            // Selects no subform on exit, the counterpart of the SetSubForm calls in the OnSelect
            // handlers.
            FORM.SetSubForm("");
        }

        public void UpdateSubform()
        {
            // Guarded because no page or toolbar may be selected, for example after OnExit has
            // cleared it.
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }

        public override void Grid_OnRecordChange()
        {
            // On each row change the status text is set and the page controls re-read their
            // sources, so both text boxes load the blobs of the new row.
            FORM.StatusText = GetStatusText();
            UpdateSubform();
        }

        public override void Grid_OnAfterDelete()
        {
            // Reuses the row-change refresh so the status and the page follow whatever row the
            // grid shows after the delete.
            Grid_OnRecordChange();
        }

        public override void Grid_OnProperties()
        {
        }


        /// <summary>
        /// Wird bei Druckjob ausgelöst
        /// </summary>
        public override void Grid_OnPrint()
        {
            OnCmdPrint();
        }

        public override void Grid_OnDblClk()
        {
            // In dialog mode a double-click picks the row like the accept button; otherwise it
            // goes to Grid_OnProperties, which does nothing.
            if (this.bModal)
            {
                OnCmdAccept();
            }
            else
            {
                Grid_OnProperties();
            }
        }

        public override void OnCmdInsert()
        {
            // Einfügen?
            if (FORM.InsertEnabled && FORM.GridVisible)
            {
                DATA.Insert();
            }
        }

        public override void OnCmdDelete()
        {
            // Löschen?
            if (FORM.DeleteEnabled && FORM.GridVisible)
            {
                DATA.Delete();
            }
        }

        public override void OnCmdSave()
        {
            // Speichern?
            if (FORM.SaveEnabled && FORM.GridVisible)
            {
                // manuell speichern
                DATA.Update();

                // Datensatz in der aktuellen Liste wieder finden
                DATA.SeekTo(DATA.Recno);
            }
        }

        public override void OnCmdPrint()
        {
        }

        /// <summary>
        /// Wird von "Übernehmen"-Button ausgelöst
        /// </summary>
        public override void OnCmdAccept()
        {
            // Übernehmen-Button aktivieren?
            if (FORM.AcceptEnabled && FORM.GridVisible && (DATA.Recno > 0))
            {
                // Pending changes are written before the number is handed back. Param.m_Data is
                // moved to the same record number so the caller reads the chosen entry, and
                // m_Success signals that a choice was made.
                DATA.Update();
                if (FORM.ParamExists)
                {
                    Param.m_Data.SeekTo(DATA.Recno);
                    Param.m_Success = true;
                }
            }
            // In dialog mode EndModal runs even when the guard above failed, for example with no
            // row selected (Recno 0), so the dialog then closes with m_Success unchanged.
            if (this.bModal)
            {
                FORM.EndModal();
            }
        }

        public override void Grid_OnHdrClk()
        {
            // Sortierung ändern
            switch (DATA.CurrentColumn)
            {
                case 1003:
                    // Nach Kennung sortieren
                    DATA.CurrentKey = 0; // unsortiert
                    DATA.MarkColumn(1002, true); // Sortierung farblich kennzeichnen: Nummer
                    DATA.MarkColumn(1003, false); // Sortierung farblich kennzeichnen: Kennung
                    DATA.SeekTo(DATA.Recno); // Grid aktualisieren
                    break;
                case 1004:
                    // Nach Text sortieren
                    DATA.CurrentKey = 1;
                    DATA.MarkColumn(1004, true);
                    DATA.SeekTo(DATA.Recno); // Grid aktualisieren
                    break;
            }
        }

        public void OnAfterInit()
        {
            // Handler for the event that OnInit posts last; it puts focus in the toolbar search
            // field 2001 once the form is built.
            Toolbar.FocusControl = 2001;
        }

        public string GetStatusText()
        {
            return "kein Status";
        }

        /// <summary>
        /// Wird für die Löschbestätigung gerufen
        /// </summary>
        /// <returns></returns>
        public override bool Grid_OnDeleteRecord()
        {
            // Löschen bestätigen?
            if (!FORM.DeleteEnabled)
                return false;
            if (!AskDelete(""))
                return false;

            // Text lines are keyed by kind, Lkz and Nr in slots of 2, 2 and 18 characters, 22 in
            // all, so FindFirst compares the whole key. Kinds 11 and 12 are the two texts shown on
            // the page.
            ILangtextzeilen recZeilen = Create_Langtextzeilen();
            if (recZeilen.FindFirst("11" + KeyStr(Data.m_Lkz, 2) + KeyStr(Data.m_Nr, 18), 22))
            {
                // Deletes while the cursor is on a valid record of the same kind, Lkz and Nr; the
                // loop stops at the first row of another entry or when Recno is no longer
                // positive.
                while ((recZeilen.Recno > 0) &&
                (recZeilen.m_Art == "11") &&
                (recZeilen.m_Lkz == Data.m_Lkz) &&
                (recZeilen.m_Nr == Data.m_Nr))
                {
                    recZeilen.Delete();
                }
            }
            // Second pass for the kind 12 lines, using the same key layout.
            if (recZeilen.FindFirst("12" + KeyStr(Data.m_Lkz, 2) + KeyStr(Data.m_Nr, 18), 22))
            {
                while ((recZeilen.Recno > 0) &&
                (recZeilen.m_Art == "12") &&
                (recZeilen.m_Lkz == Data.m_Lkz) &&
                (recZeilen.m_Nr == Data.m_Nr))
                {
                    recZeilen.Delete();
                }
            }
            // Returning true lets the entry itself be deleted after its lines, while the guards
            // above return false to cancel.
            return true;
        }

        /// <summary>
        /// Wird für den Datensatz-Neu-Vorgang gerufen
        /// </summary>
        /// <returns>True = Neuer Datensatz wird angelegt (Daten werden in LANGTEXTE zwischengespeichert);
        ///          False = Vorgang wird abgebrochen</returns>
        public override bool Grid_OnInsertRecord()
        {
            // Einfügen bestätigen?
            if (!FORM.InsertEnabled)
                return false;

            // Number entry is left to InputNewTextNr with kind 11, the prefix Grid_GenKeyPrefix
            // also supplies, and its result decides whether the insert goes ahead.
            return GlobalFunctions.InputNewTextNr(this, "11", Data);
        }

        /// <summary>
        /// Autogenerierter Schlüsselpräfix für neue Datensätze
        /// </summary>
        /// <returns></returns>
        public override string  Grid_GenKeyPrefix()
        {
            return "11";
        }

        /// <summary>
        /// Wird gerufen, um den Datensatz im Grid zu filtern
        /// </summary>
        /// <returns></returns>
        public override bool Grid_RecordFilter()
        {
            // zeigen, wenn....
            return false;
        }

        /// <summary>
        /// Wird für den Datensatz-Speichern-Vorgang gerufen bevor der Datensatz in die Datenbank geschrieben wird
        /// </summary>
        /// <returns>True = Datensatz wird nicht gespeichert; False = Datensatz wird weiter gespeichert</returns>
        public override bool Grid_OnValidate()
        {
            // Datensatz wird nicht abgebrochen
            return false;
        }

        /// <summary>
        /// BezeichnungCOL-Ermittlung
        /// </summary>
        /// <param name="oCtl"></param>
        /// <param name="nColId"></param>
        /// <returns></returns>
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            string bsRet = "";

            switch (nColId)
            {
                case 2003:
                    // Uses the x_ fields of Data instead of m_ so the lookup follows the row being
                    // drawn; the first text line of variant "11" fills column 2003, and if nothing
                    // is found the column stays empty.
                    lookupZeile.FindFirst("11" + KeyStr(Data.x_Lkz, 2) + KeyStr(Data.x_Nr, 18), 22);
                    bsRet = lookupZeile.m_Daten;
                    break;
                case 2004:
                    // Column 2004 shows the same text icon on every row, built from the iconPath
                    // cached in DalriRioMain.
                    bsRet = "00:" + iconPath + "16text1.ico";
                    break;
            }
            return bsRet;
        }

        public string TextBoxSetup(int nCtlId, int nArt)
        {
            // Called from both page text boxes' source handlers: it applies the 32000 limit and
            // the width nBreite, then returns the stored blob of kind nArt for the current entry's
            // Lkz and Nr. For example, box 2002 loads kind 12.
            FORM.SubForm.GetTextBox(nCtlId).SetFixedLimits(32000, this.nBreite);
            return BSH.LoadTextBlob(nArt, Data.m_Lkz, Data.m_Nr);
        }

        public void OnSelect_Page1001()
        {
            // Makes Page1001 the active subform and reloads its text boxes from the current row.
            FORM.SetSubForm("Page1001");
            UpdateSubform();
        }

        public object Source_Page1001_C2001()
        {
            return this.TextBoxSetup(2001, 11);
        }

        public void OnSetFocus_Page1001_C2001()
        {
            // Clearing Modify on focus means the kill-focus handler saves only edits made during
            // this visit to the box.
            FORM.SubForm.GetTextBox(2001).Modify = false;
        }

        public void OnKillFocus_Page1001_C2001()
        {
            IVbsTextBox ctlText = FORM.SubForm.GetTextBox(2001);
            // Saves the text as kind 11 for the current entry only when it was changed, then
            // refreshes DATA for the grid.
            if (ctlText.Modify)
            {
                BSH.SaveTextBlob(11, Data.m_Lkz, Data.m_Nr, ctlText.Text, false);
                DATA.Refresh();
            }
        }

        public object Source_Page1001_C2002()
        {
            return this.TextBoxSetup(2002, 12);
        }

        public void OnSetFocus_Page1001_C2002()
        {
            FORM.SubForm.GetTextBox(2002).Modify = false;
        }

        public void OnKillFocus_Page1001_C2002()
        {
            IVbsTextBox ctlText = FORM.SubForm.GetTextBox(2002);
            // Same as box 2001, but for kind 12 texts.
            if (ctlText.Modify)
            {
                BSH.SaveTextBlob(12, Data.m_Lkz, Data.m_Nr, ctlText.Text, false);
                DATA.Refresh();
            }
        }

        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar");
            UpdateSubform();
        }

        public object Source_Toolbar_C2001()
        {
            return this.mToSearch;
        }

        public void OnChange_Toolbar_C2001()
        {
            // At most 50 characters are read, then upper-cased and right-trimmed, and the result
            // is matched as a prefix after the kind 11 marker; searching "ab" gives
            // FindFirst("11AB", 4).
            this.mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            int nLen = LEN(this.mToSearch);
            // Empty input leaves the grid where it is.
            if (nLen == 0)
            {
                return;
            }
            // Key 0
            int nKey = 0;
            ((IsaRecord)this.mRecSearch).CurrentKey = nKey;
            // Key 0 is tried first. On a hit the grid switches to the same key and marking as at
            // startup, and jumps to the found record number.
            if (((IsaRecord)this.mRecSearch).FindFirst("11" + this.mToSearch, 2 + nLen))
            {
                DATA.CurrentKey = nKey;
                DATA.MarkColumn(1002, true);
                DATA.MarkColumn(1003, false);
                DATA.SeekTo(((IsaRecord)this.mRecSearch).Recno);
                return;
            }
            // Key 1
            nKey = 1;
            ((IsaRecord)this.mRecSearch).CurrentKey = nKey;
            // When key 0 finds nothing, key 1, the order that header 1004 also selects, is tried
            // with the same prefix.
            if (((IsaRecord)this.mRecSearch).FindFirst("11" + this.mToSearch, 2 + nLen))
            {
                DATA.CurrentKey = nKey;
                DATA.MarkColumn(1004, true);
                DATA.SeekTo(((IsaRecord)this.mRecSearch).Recno);
                return;
            }
            // Neither key matched, so the form only beeps and the grid stays on its row.
            FORM.Beep();
        }

        public object Source_Toolbar_C2002()
        {
            // The hit field is disabled, and its source is always empty.
            return "";
        }

    #region Designer

        /// <summary>
        /// Maps the subform names used by SetSubForm and GetAutoDlgPages to their builders; any
        /// other name yields null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Page1001":
                    return this.CreateSubForm_Page1001();
                case "Toolbar":
                    return this.CreateSubForm_Toolbar();
            }
            return null;
        }

        public override string GetAutoDlgPages()
        {
            // Page1001 is the only page listed here; the toolbar subform is built by name through
            // CreateSubFormByName.
            return "Page1001;";
        }

        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm craftsSubForm = this.FORM.Create_SubForm("Page1001");
            craftsSubForm.AddControl(Create_Page1001_IVbsTextBox_2001());
            craftsSubForm.AddControl(Create_Page1001_IVbsTextBox_2002());
            return craftsSubForm;
        }

        private IVbsTextBox Create_Page1001_IVbsTextBox_2001()
        {
            // Box 2001 edits kind 11 texts, and its three handlers tie it to TextBoxSetup and the
            // blob save. TextWidth 42 matches the fallback width in DalriRioMain.
            IVbsTextBox result = this.FORM.Create_IVbsTextBox("C2001");
            result.Text = "Textbox";
            result.x = Convert.ToInt32(2);
            result.y = Convert.ToInt32(2);
            result.cx = Convert.ToInt32(189);
            result.cy = Convert.ToInt32(-2);
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextLimit = 32000;
            result.TextWidth = 42;

            result.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2001);
            result.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Page1001_C2001);
            result.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Page1001_C2001);
           
            return result;
        }

        private IVbsTextBox Create_Page1001_IVbsTextBox_2002()
        {
            // Box 2002 is the kind 12 counterpart, placed to the right of box 2001 (x 193 = 2 +
            // 189 + 2).
            IVbsTextBox result = this.FORM.Create_IVbsTextBox("C2002");
            result.Text = "Textbox";
            result.x = Convert.ToInt32(193);
            result.y = Convert.ToInt32(2);
            result.cx = Convert.ToInt32(189);
            result.cy = Convert.ToInt32(-2);
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextLimit = 32000;
            result.TextWidth = 42;

            result.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2002);
            result.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Page1001_C2002);
            result.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Page1001_C2002);

            return result;
        }

        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm craftsSubForm = this.FORM.Create_SubForm("Toolbar");
            craftsSubForm.AddControl(Create_Toolbar_IVbsStatic_1001());
            craftsSubForm.AddControl(Create_Toolbar_IVbsEdit_2001());
            craftsSubForm.AddControl(Create_Toolbar_IVbsEdit_2002());
            return craftsSubForm;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic result = this.FORM.Create_IVbsStatic("C1001");
            result.Text = "Suchen nach";
            result.x = Convert.ToInt32(4);
            result.y = Convert.ToInt32(5);
            result.cx = Convert.ToInt32(40);
            result.cy = Convert.ToInt32(8);
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            // Shows mToSearch and runs the search on every change.
            IVbsEdit result = this.FORM.Create_IVbsEdit("C2001");
            result.Text = "mToSearch";
            result.x = Convert.ToInt32(50);
            result.y = Convert.ToInt32(3);
            result.cx = Convert.ToInt32(-34);
            result.cy = Convert.ToInt32(12);
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;

            result.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2001);
            result.OnChange += new __OnChangeHandler__(this.OnChange_Toolbar_C2001);

            return result;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit result = this.FORM.Create_IVbsEdit("C2002");
            result.Text = "Treffer";
            result.x = Convert.ToInt32(-32);
            result.y = Convert.ToInt32(3);
            result.cx = Convert.ToInt32(30);
            result.cy = Convert.ToInt32(12);
            result.Visible = true;
            result.Enabled = false;
            result.TabStop = false;
            result.BackColor = 14869204;

            result.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2002);

            return result;
        }
    #endregion
    }
}

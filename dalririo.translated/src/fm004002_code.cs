/*
 * Drives a grid of BELAUFMASSE records that belong to one document, opened with an FM004002
 * parameter that names the project, document type and document number. DalriRioMain configures the
 * form and creates a lookup record. OnInit then refuses to run without a parameter, builds the
 * 18-character document key, sets up toolbar and grid, and positions the grid on the caller's
 * record. Records are addressed by that key plus a four-wide Aufmaß number, 22 characters in all,
 * and the insert and delete handlers check that key before changing data. Accepted changes set
 * Param.m_Modified, and Accept writes the current record and moves the caller's Param.m_Data to
 * it.
 */
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using dalririo.translated.fm004000_code_classes;

namespace dalririo.translated
{
    /// <summary>
    /// COM-visible form module with a fixed GUID and no generated class interface, so COM callers
    /// reach it through Ifm004002_code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("7435426D-10C0-4B3A-9CA3-BF800004AFD1")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class fm004002_code : craftsBase.Modules.CVbsFormModule, Ifm004002_code
    {

        /// <summary>
        /// Record object separate from the grid's DATA, created in DalriRioMain and used for
        /// existence lookups by Aufmaß number in OnInit and Grid_OnInsertRecord.
        /// </summary>
        public craftsMgt.Database.IBelAufmasse recBelA { get; set; }

        /// <summary>
        /// Cache behind Data; stays null until Data is first read.
        /// </summary>
        private craftsMgt.Database.IBelAufmasse m_DataProxy;

        public fm004002_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Wraps the grid's DATA record in a CBelAufmasse on first access and reuses that wrapper
        /// afterwards, giving typed access to Recno, m_AmNr and the x_ fields.
        /// </summary>
        craftsMgt.Database.IBelAufmasse Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new craftsMgt.Database.CBelAufmasse((saRecordLib.IsaRecord)(this.DATA));
                }
                return m_DataProxy;
            }
        }


        //===================================================================
        //		Aufmassbelege (Form Pos in Mgt übersetzt)
        //	Craftsman-VB-Code für 2.1
        //===================================================================
        private FM004002 Param { get { return ((this.PARAM == null) ? ((FM004002)null) : ((FM004002)this.PARAM)); } }
        /// <summary>
        /// Set true in OnInit only when a parameter exists; while true, a double-click accepts and
        /// OnCmdAccept ends the modal dialog.
        /// </summary>
        public bool bModal { get; set; }
        public craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }

        /// <summary>
        /// Runs before OnInit and sets up the form for table and grid BELAUFMASSE, with messages,
        /// grid colours and grid validation on, no record filter and the subform hidden. OnInit
        /// reads recBelA, so it must be created here.
        /// </summary>
        public override void DalriRioMain()
        {
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM004002.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            this.FORM.TableName = "BELAUFMASSE";
            this.FORM.GridName = "BELAUFMASSE";
            this.FORM.RecordFilter = false;
            // 18 matches the length of mBelegKey (8 + 2 + 8) and the 18 passed to FindLast in
            // Grid_OnInsertRecord.
            this.FORM.KeyFilterLen = 18;
            this.FORM.SubFormVisible = false;
            this.FORM.GridVisible = true;
            this.FORM.PageTitles = "";
            this.recBelA = this.Create_BelAufmasse();
        }
        private fm004002_code ThisObject()
        {
            return (fm004002_code)this;
        }
        /// <summary>
        /// Form number 4002, the same number as in the class name and in the profile FM004002.ini.
        /// </summary>
        public override int GetFormNo()
        {
            return 4002;
        }

        /// <summary>
        /// Document key set in OnInit; used as the prefix for new rows and as the search text for
        /// the document's records.
        /// </summary>
        public string mBelegKey { get; set; }

        /// <summary>
        /// Without a parameter the form shows a message and closes before touching Param, which the
        /// later handlers read without checking. With a parameter the form becomes modal and
        /// remembers the caller's current record number so the grid can reopen on it.
        /// </summary>
        public override void OnInit()
        {
            int iOldRecno = 0;
            if (this.FORM.ParamExists) {
                this.bModal = true;
                iOldRecno = Param.m_Data.Recno;
            } else {
                this.MsgBox("Für dieses Formular sind Parameter erforderlich.");
                this.FORM.Close();
                return;
            }
            // Project number at width 8, document type at width 2 and document number at width 8
            // give 18 characters. Lookups append a four-wide Aufmaß number to this, which is why
            // they pass 22.
            this.mBelegKey = craftsBase.Modules.CVbsBase.KeyStr(Param.m_Vorlauf.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(Param.m_Vorlauf.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(Param.m_Vorlauf.m_BELEGNR, 8);
            this.FORM.CreateToolbar();
            this.Toolbar = this.FORM.Toolbar;
            this.Toolbar.UpdateControls();
            this.FORM.AcceptEnabled = true;
            // A read-only parameter disables insert and delete. Accept stays on, so a record can
            // still be picked.
            this.FORM.InsertEnabled = !(Param.m_ReadOnly);
            this.FORM.DeleteEnabled = !(Param.m_ReadOnly);
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            // The grid is positioned only when SetupGrid succeeds: first at the bottom under key
            // 0, then on the caller's record if it had one (Recno above 0).
            if (this.FORM.SetupGrid()) {
                this.DATA.CurrentKey = 0;
                this.DATA.GoBottom();
                if (iOldRecno > 0) {
                    this.DATA.SeekTo(iOldRecno);
                }
                this.FORM.DlgPages = "(auto)";
                // A nonzero input number that has no record yet posts OnCmdInsert, and
                // Grid_OnInsertRecord then offers that number as its default. Example: InputNr 7
                // with no record for mBelegKey + FormatLong(7, 4) starts an insert; if the record
                // exists, nothing is posted.
                if ((this.SYSTEM.CastLong(Param.m_InputNr) != 0)) {
                    recBelA.CurrentKey = 0;
                    if ((!(recBelA.FindFirst((this.mBelegKey + this.SYSTEM.FormatLong(Param.m_InputNr, 4)), 22)))) {
                        this.FORM.PostEvent("OnCmdInsert");
                    }
                }
            }
        }

        public override void OnExit()
        {
            // Passes an empty subform name, undoing the toolbar that OnSelect_Toolbar shows.
            this.FORM.SetSubForm("", 0, 0);
        }

        public override void Grid_OnRecordChange()
        {
        }

        public override void Grid_OnDblClk()
        {
            // A double-click acts as Accept only in modal use.
            if ((this.bModal == true)) {
                this.OnCmdAccept();
            }
        }

        public override void OnCmdInsert()
        {
            // Does nothing while the grid is hidden or insert is disabled, and OnInit disables
            // insert for read-only parameters.
            if ((this.FORM.InsertEnabled && this.FORM.GridVisible)) {
                this.DATA.Insert();
            }
        }

        public override void OnCmdDelete()
        {
            // Same guard as insert, using DeleteEnabled.
            if ((this.FORM.DeleteEnabled && this.FORM.GridVisible)) {
                this.DATA.Delete();
            }
        }

        public override void OnCmdAccept()
        {
            // Writing needs a current record (Recno above 0). After Update, the caller's
            // Param.m_Data is moved to the same record number and the parameter is marked
            // successful. In modal use the dialog ends even when nothing was written, and
            // SetSuccess is then not called.
            if (((this.FORM.AcceptEnabled && this.FORM.GridVisible) && (Data.Recno > 0))) {
                this.DATA.Update();
                if (this.FORM.ParamExists) {
                    Param.m_Data.SeekTo(this.DATA.Recno);
                    Param.SetSuccess();
                }
            }
            if ((this.bModal == true)) {
                this.FORM.EndModal();
            }
        }

        /// <summary>
        /// Returns whether the grid may delete the current row. The row is kept if a BelMassRef
        /// record exists under key 1 for this document and this row's number. Otherwise the user is
        /// asked, and only a confirmed delete sets Param.m_Modified.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            bool blnResult = false;
            if ((this.FORM.DeleteEnabled == false)) {
                return false;
            }
            //== Löschen des Aufmaß erlauben, wenn keine Maßketten mehr vorhanden sind
            blnResult = false;
            craftsMgt.Database.CBelMassRef recMaRf = this.Create_BelMassRef();
            recMaRf.CurrentKey = 1;
            // Example: for m_AmNr 3 the search text is mBelegKey followed by FormatLong(3, 4),
            // which is 22 characters.
            if (recMaRf.FindFirst((this.mBelegKey + this.SYSTEM.FormatLong(Data.m_AmNr, 4)), 22)) {
                this.Confirm("", "Dieses Aufmaß kann nicht gelöscht werden, da es Maßketten enthält.");
                blnResult = false;
            } else {
                blnResult = true;
            }
            if (blnResult) {
                blnResult = this.AskDelete("");
            }
            if (blnResult) {
                //== Data-Tags der Datenbank zurücksetzen, beim Löschen eines Datensatzes. ==
                Param.m_Modified = true;
            }
            return blnResult;
        }

        /// <summary>
        /// Returns true only when a new row has been filled in. The default number comes from the
        /// document's last record or from the caller's input number. An entry that CastLong turns
        /// into 0 or less returns false.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            craftsMgt.Database.IBelAufmasse recFind = null;
            bool blnResult = false;
            string strNeu = "";
            int lNeu = 0;
            int lInputNr = 0;
            if ((this.FORM.InsertEnabled == false)) {
                return false;
            }
            recFind = this.Create_BelAufmasse();
            recFind.CurrentKey = 0;
            // The last record under key 0 whose first 18 characters equal mBelegKey supplies the
            // number that the default is built from.
            recFind.FindLast(mBelegKey, 18);
            // Example: a last m_AmNr of 3 gives FormatLong(4, 4), and LTrim removes any leading
            // blanks, so the default is "4".
            strNeu = craftsBase.Modules.CVbsBase.LTrim(this.SYSTEM.FormatLong((recFind.m_AmNr + 1), 4));
            lInputNr = this.SYSTEM.CastLong(Param.m_InputNr);
            // The caller's input number replaces that default only when no record with that number
            // exists yet for this document.
            if ((lInputNr != 0)) {
                recBelA.CurrentKey = 0;
                if ((!(recBelA.FindFirst((this.mBelegKey + this.SYSTEM.FormatLong(lInputNr, 4)), 22)))) {
                    strNeu = craftsBase.Modules.CVbsBase.CStr(Param.m_InputNr);
                }
            }
            strNeu = this.TextInput("Aufmaß Nr.", strNeu, 4);
            lNeu = this.SYSTEM.CastLong(strNeu);
            // Reformatted to width 4 so that mBelegKey + strNeu forms the 22-character key for the
            // duplicate check.
            strNeu = this.SYSTEM.FormatLong(lNeu, 4);
            if ((lNeu > 0)) {
                //== Satz neu erstellen ==
                recFind.CurrentKey = 0;
                // An existing number is not created twice: the grid moves to that record, beeps,
                // and the insert returns false.
                if (recFind.FindFirst((this.mBelegKey + strNeu), 22)) {
                    this.DATA.SeekTo(recFind.Recno);
                    this.FORM.Beep();
                } else {
                    // Fills the new row with the parameter's document fields, the chosen number
                    // and the date from DateStr("H"). It is marked not accepted and with Statistik
                    // set, and described as "Aufmaß Nr. " plus the number without leading blanks.
                    Data.x_PrjNr = Param.m_Vorlauf.m_PRJNR;
                    Data.x_BelArt = Param.m_Vorlauf.m_BELEGART;
                    Data.x_BelNr = Param.m_Vorlauf.m_BELEGNR;
                    Data.x_AmNr = lNeu;
                    Data.x_Datum = this.BSH.DateStr("H");
                    Data.x_Abgenommen = false;
                    Data.x_Statistik = true;
                    Data.x_Bez1 = ("Aufmaß Nr. " + craftsBase.Modules.CVbsBase.LTrim(strNeu));
                    blnResult = true;
                    //== Data-Tags der Datenbank setzen, wenn neuer Datensatz eingefügt wird. ==
                    Param.m_Modified = true;
                }
            }
            return blnResult;
        }

        public override string Grid_GenKeyPrefix()
        {
            // New row keys start with the document key.
            return mBelegKey;
        }

        public override bool Grid_RecordFilter()
        {
            // No extra filtering, in line with RecordFilter being off in DalriRioMain.
            return false;
        }

        /// <summary>
        /// Column numbers from 2000 up, and any edit under a read-only parameter, are refused.
        /// Otherwise grid columns are offset by 1000, so InputCol 1003 writes the input text into
        /// the field named by FieldName(3). Each accepted edit sets Param.m_Modified.
        /// </summary>
        public override bool Grid_OnValidate()
        {
            string strCol = "";
            if ((this.DATA.InputCol >= 2000)) {
                return false;
            }
            if ((Param.m_ReadOnly == true)) {
                return false;
            }
            strCol = this.DATA.FieldName((this.DATA.InputCol - 1000));
            object vNewValue = this.DATA.InputText;
            this.DATA.Set(strCol, ref vNewValue);
            var bResult = true;
            {
                //== Data-Tags der Datenbank setzen, wenn Datensatz aktualisiert wird. ==
                Param.m_Modified = true;
            }
            return bResult;
        }

        public void OnSelect_Toolbar()
        {
            // Shows the toolbar subform; OnExit clears it again.
            this.FORM.SetSubForm("Toolbar", 0, 0);
        }

        public object Source_Toolbar_C2001()
        {
            // Value source for edit C2001: the caller's input number.
            return Param.m_InputNr;
        }

        public object Source_Toolbar_C2002()
        {
            // Value source for edit C2002, which always shows empty text.
            return "";
        }

        public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // "Toolbar" is the only known subform name; any other name returns null.
            if ((bsName == "Toolbar")) {
                return this.CreateSubForm_Toolbar();
            }
            return null;
        }

        //== "(auto)" ist AutoSeiten ==
        public override string GetAutoDlgPages()
        {
            // OnInit sets DlgPages to "(auto)", and the page list returned here is empty.
            return "";
        }

        /// <summary>
        /// Builds the toolbar from label 1001 and edits 2001 and 2002. Each control is created and
        /// added only if OnBeforeCreateSubFormControl returns true for its id, and
        /// OnAfterCreateSubFormControl receives it after AddControl. The subform is returned even
        /// if no control was added.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
        {
            craftsBase.Interfaces.ICraftsSubForm FSetup = this.FORM.Create_SubForm("Toolbar");
            if (this.OnBeforeCreateSubFormControl(FSetup, 1001)) {
                var VControl = this.Create_Toolbar_IVbsStatic_1001();
                FSetup.AddControl(VControl);
                this.OnAfterCreateSubFormControl(FSetup, 1001, VControl);
            }
            if (this.OnBeforeCreateSubFormControl(FSetup, 2001)) {
                var VControl = this.Create_Toolbar_IVbsEdit_2001();
                FSetup.AddControl(VControl);
                this.OnAfterCreateSubFormControl(FSetup, 2001, VControl);
            }
            if (this.OnBeforeCreateSubFormControl(FSetup, 2002)) {
                var VControl = this.Create_Toolbar_IVbsEdit_2002();
                FSetup.AddControl(VControl);
                this.OnAfterCreateSubFormControl(FSetup, 2002, VControl);
            }
            return FSetup;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            // Label with the text "Suchen nach"; its position, size and input type are set below
            // as given.
            var ctlResult = this.FORM.Create_IVbsStatic("C1001");
            //== Control-Eigenschaften Kind-Form Toolbar ==
            ctlResult.Text = "Suchen nach";
            ctlResult.x = 4;
            ctlResult.y = 5;
            ctlResult.cx = 40;
            ctlResult.cy = 8;
            ctlResult.Visible = true;
            ctlResult.Enabled = true;
            ctlResult.InputType = (craftsBase.Interfaces.craftsInputType)7;
            return ctlResult;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            // Display field that is disabled and out of the tab order. Its shown value comes from
            // Source_Toolbar_C2001 through OnGetSource.
            var ctlResult = this.FORM.Create_IVbsEdit("C2001");
            //== Control-Eigenschaften Kind-Form Toolbar ==
            ctlResult.Text = "mToSearch";
            ctlResult.x = 50;
            ctlResult.y = 3;
            ctlResult.cx = -34;
            ctlResult.cy = 12;
            ctlResult.Visible = true;
            ctlResult.Enabled = false;
            ctlResult.TabStop = false;
            ctlResult.BackColor = 0xE2E2D4;
            ctlResult.OnGetSource += this.Source_Toolbar_C2001;
            return ctlResult;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            // Second disabled display field, fed through OnGetSource by Source_Toolbar_C2002.
            var ctlResult = this.FORM.Create_IVbsEdit("C2002");
            //== Control-Eigenschaften Kind-Form Toolbar ==
            ctlResult.Text = "Treffer";
            ctlResult.x = -32;
            ctlResult.y = 3;
            ctlResult.cx = 30;
            ctlResult.cy = 12;
            ctlResult.Visible = true;
            ctlResult.Enabled = false;
            ctlResult.TabStop = false;
            ctlResult.BackColor = 0xE2E2D4;
            ctlResult.OnGetSource += this.Source_Toolbar_C2002;
            return ctlResult;
        }
    }
}

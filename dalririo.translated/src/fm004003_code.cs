/*
 * Drives a grid of BELBAUABSCHNITTE records for one document, opened with an FM004003 parameter
 * that names the project, document type and document number. DalriRioMain configures the form and
 * creates a lookup record. OnInit then requires the parameter, builds the 18-character document
 * key, sets up toolbar and grid, and positions the grid on the caller's record. Each row is
 * identified by that key plus a 20-wide Bauabschnitt reference, 38 characters in all, which the
 * insert and delete handlers check before changing data. Accepted changes set Param.m_Modified,
 * and Accept writes the current row and moves the caller's Param.m_Data to it.
 */
using System.Linq.Expressions;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// COM-visible form module with a fixed GUID and no generated class interface, so COM callers
    /// reach it through Ifm004003_code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("7435426D-10C0-4B3A-9CA3-BF800004B131")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class fm004003_code : craftsBase.Modules.CVbsFormModule, Ifm004003_code
    {

        /// <summary>
        /// Record object separate from the grid's DATA, created in DalriRioMain and used to check
        /// whether a reference already exists in OnInit and Grid_OnInsertRecord.
        /// </summary>
        public craftsMgt.Database.IBelBauabschnitte recBA { get; set; }

        /// <summary>
        /// Cache behind Data; stays null until Data is first read.
        /// </summary>
        private craftsMgt.Database.IBelBauabschnitte m_DataProxy;

        public fm004003_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Wraps the grid's DATA record in a CBelBauabschnitte on first access and reuses it
        /// afterwards, giving typed access to Recno, m_BaRef and the x_ fields.
        /// </summary>
        craftsMgt.Database.IBelBauabschnitte Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new craftsMgt.Database.CBelBauabschnitte((saRecordLib.IsaRecord)(this.DATA));
                }
                return m_DataProxy;
            }
        }


        //===================================================================
        //		Bauabschnitt (Form Pos in Mgt übersetzt)
        //	Craftsman-VB-Code für 2.1
        //===================================================================
        //== Forms nachbildung ==
        private dalririo.translated.fm004000_code_classes.FM004003 Param { get { return ((this.PARAM == null) ? ((dalririo.translated.fm004000_code_classes.FM004003)null) : ((dalririo.translated.fm004000_code_classes.FM004003)this.PARAM)); } }
        /// <summary>
        /// Set true in OnInit only when a parameter exists; while true, a double-click accepts and
        /// OnCmdAccept ends the modal dialog.
        /// </summary>
        public bool bModal { get; set; }
        public craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }

        /// <summary>
        /// Runs before OnInit and sets up table and grid BELBAUABSCHNITTE, with no record filter
        /// and the subform hidden. OnInit reads recBA, so it must be created here.
        /// </summary>
        public override void DalriRioMain()
        {
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM004003.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            this.FORM.TableName = "BELBAUABSCHNITTE";
            this.FORM.GridName = "BELBAUABSCHNITTE";
            this.FORM.RecordFilter = false;
            // 18 matches the length of mBelegKey (8 + 2 + 8) and the 18 passed to FindLast in
            // Grid_OnInsertRecord.
            this.FORM.KeyFilterLen = 18;
            this.FORM.SubFormVisible = false;
            this.FORM.GridVisible = true;
            this.FORM.PageTitles = "";
            this.recBA = this.Create_BelBauabschnitte();
        }
        private fm004003_code ThisObject()
        {
            return (fm004003_code)this;
        }
        public override int GetFormNo()
        {
            return 4003;
        }

        /// <summary>
        /// Document key set in OnInit; used as the prefix for new rows and as the start of every
        /// lookup key.
        /// </summary>
        public string mBelegKey { get; set; }

        /// <summary>
        /// Without a parameter the form shows a message and closes before touching Param, which the
        /// later handlers read without checking. With a parameter the form becomes modal and
        /// remembers the caller's record number.
        /// </summary>
        public override void OnInit()
        {
            int iOldRecno = 0;
            iOldRecno = 0;
            if (this.FORM.ParamExists) {
                this.bModal = true;
                iOldRecno = Param.m_Data.Recno;
            } else {
                this.MsgBox("Für dieses Formular sind Parameter erforderlich.");
                this.FORM.Close();
                return;
            }
            // Widths 8, 2 and 8 give the 18-character document key. A 20-wide reference is
            // appended for lookups, which is why they pass 38.
            this.mBelegKey = craftsBase.Modules.CVbsBase.KeyStr(Param.m_Vorlauf.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(Param.m_Vorlauf.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(Param.m_Vorlauf.m_BELEGNR, 8);
            this.FORM.CreateToolbar();
            this.Toolbar = this.FORM.Toolbar;
            this.Toolbar.UpdateControls();
            this.FORM.AcceptEnabled = true;
            // A read-only parameter disables insert and delete while Accept stays available.
            this.FORM.InsertEnabled = !(Param.m_ReadOnly);
            this.FORM.DeleteEnabled = !(Param.m_ReadOnly);
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            // Positioning only follows a successful SetupGrid: the bottom under key 0, then the
            // caller's record if Recno was above 0.
            if (this.FORM.SetupGrid()) {
                this.DATA.CurrentKey = 0;
                this.DATA.GoBottom();
                if (iOldRecno > 0) {
                    this.DATA.SeekTo(iOldRecno);
                }
                this.FORM.DlgPages = "(auto)";
                // The input number is text here: anything other than blanks triggers the check,
                // with the text appended at width 20. Example: InputNr "BA1" with no matching
                // 38-character key posts OnCmdInsert, and Grid_OnInsertRecord then offers "BA1" as
                // its default.
                if ((craftsBase.Modules.CVbsBase.LTrim(Param.m_InputNr) != "")) {
                    this.recBA.CurrentKey = 0;
                    if ((!(this.recBA.FindFirst((this.mBelegKey + craftsBase.Modules.CVbsBase.KeyStr(Param.m_InputNr, 20)), 38)))) {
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

        public override void Grid_OnDblClk()
        {
            // A double-click acts as Accept only in modal use.
            if ((this.bModal == true)) {
                this.OnCmdAccept();
            }
        }

        public override void OnCmdInsert()
        {
            // Does nothing while the grid is hidden or insert is disabled.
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
            // Writing needs a current row (Recno above 0). After Update, the caller's Param.m_Data
            // moves to the same record number and the parameter is marked successful. In modal use
            // the dialog ends even when nothing was written.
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
        /// Returns whether the grid may delete the current row. The row is kept if a BelMassPosRef
        /// record exists under key 3 for this document and this row's reference, which means the
        /// Bauabschnitt has already been measured. Otherwise the user is asked, and only a
        /// confirmed delete sets Param.m_Modified.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            bool blnResult = false;
            if ((this.FORM.DeleteEnabled == false)) {
                return false;
            }
            //== Löschen des Bauabschnitt erlauben, wenn noch keine Maßketten vorhanden sind
            blnResult = false;
            craftsMgt.Database.CBelMassPosRef recMaRfPs = this.Create_BelMassPosRef();
            recMaRfPs.CurrentKey = 3;
            // The stored reference is passed through KeyStr at width 20 again so the search text
            // has the 38-character form.
            if (recMaRfPs.FindFirst((this.mBelegKey + craftsBase.Modules.CVbsBase.KeyStr(Data.m_BaRef, 20)), 38)) {
                this.Confirm("", "Dieser Bauabschnitt ist bereits aufgemessen.");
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
        /// Returns true only when a new row has been filled in. The default reference is derived
        /// from the document's last reference, or taken from the caller's input number when that
        /// has no record yet. A blank entry returns false.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            craftsMgt.Database.IBelBauabschnitte recFind = null;
            bool blnResult = false;
            string strNeu = "";
            if ((this.FORM.InsertEnabled == false)) {
                return false;
            }
            //== Neuaufmaß setzen aus Aufmaß-BA-Nummer ==
            recFind = this.Create_BelBauabschnitte();
            recFind.CurrentKey = 0;
            // The last record under key 0 whose first 18 characters equal mBelegKey supplies the
            // reference that the default is derived from.
            recFind.FindLast(mBelegKey, 18);
            // IncString derives the suggested reference from the last stored m_BaRef.
            strNeu = craftsBase.Modules.CVbsBase.IncString(recFind.m_BaRef);
            if ((craftsBase.Modules.CVbsBase.LTrim(Param.m_InputNr) != "")) {
                this.recBA.CurrentKey = 0;
                if ((!(this.recBA.FindFirst((this.mBelegKey + craftsBase.Modules.CVbsBase.KeyStr(Param.m_InputNr, 20)), 38)))) {
                    strNeu = Param.m_InputNr;
                }
            }
            // Leading blanks are removed, so an entry of only blanks becomes "" and no row is
            // created.
            strNeu = craftsBase.Modules.CVbsBase.LTrim(this.TextInput("Bauabschnitt Nr.", strNeu, 20));
            if ((strNeu != "")) {
                //== Satz neu erstellen ==
                recFind.CurrentKey = 0;
                // An existing reference is not created twice; the grid moves to that record and
                // the insert returns false, without the beep that the Aufmaß form gives.
                if (recFind.FindFirst((this.mBelegKey + craftsBase.Modules.CVbsBase.KeyStr(strNeu, 20)), 38)) {
                    this.DATA.SeekTo(recFind.Recno);
                } else {
                    // The new row gets the parameter's document fields and the reference at width
                    // 20, the same form used in the lookups. It is marked not finished, uses the
                    // trimmed entry as Bez1 and has an empty Bez2.
                    Data.x_PrjNr = Param.m_Vorlauf.m_PRJNR;
                    Data.x_BelArt = Param.m_Vorlauf.m_BELEGART;
                    Data.x_BelNr = Param.m_Vorlauf.m_BELEGNR;
                    Data.x_BaRef = craftsBase.Modules.CVbsBase.KeyStr(strNeu, 20);
                    Data.x_Fertig = false;
                    Data.x_Bez1 = craftsBase.Modules.CVbsBase.LTrim(strNeu);
                    Data.x_Bez2 = "";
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
        /// Otherwise grid columns are offset by 1000, so InputCol 1002 writes the input text into
        /// the field named by FieldName(2). Each accepted edit sets Param.m_Modified.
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
            // Value source for edit C2001: the caller's input number text.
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
        /// Builds the toolbar from label 1001 and edits 2001 and 2002. Each control is added only
        /// if OnBeforeCreateSubFormControl returns true for its id, and OnAfterCreateSubFormControl
        /// receives it afterwards. The subform is returned even if no control was added.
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

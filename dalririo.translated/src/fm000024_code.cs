/*
 * Runs a grid form over the BELFORMHEADER table. DalriRioMain sets the form properties first.
 * OnInit then chooses modal or non-modal use by whether dialog parameters were passed, and it
 * positions the record cursor. The command handlers for insert, delete, accept, export and import
 * all act on the shared DATA record, which Data wraps as a typed header view, so both names
 * address the same record. In modal use, accepting moves the caller's parameter record to the
 * chosen header and ends the dialog. Deleting a header first removes every line-type and line-data
 * record that carries its form number. A toolbar subform with one label and two read-only edits is
 * built on request by name.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using saRecordLib;

namespace dalririo.translated
{
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B1B1")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm000024_code : craftsBase.Modules.CVbsFormModule, Ifm000024_code
    {
        /// <summary>
        /// Cached typed wrapper around DATA; it stays null until Data is first read.
        /// </summary>
        private craftsMgt.Database.IBelFormHeader m_DataProxy;

        public fm000024_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Builds the wrapper on first access and returns the same instance afterwards, so typed
        /// fields such as m_FormNr read the record DATA currently points at.
        /// </summary>
        private craftsMgt.Database.IBelFormHeader Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new craftsMgt.Database.CBelFormHeader((IsaRecord)DATA);
                }
                return m_DataProxy;
            }
        }

        /// <summary>
        /// A cast of PARAM that OnInit and OnCmdAccept use only when FORM.ParamExists is true.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param => (craftsBase.Modules.CVbsDialogParameters)PARAM;

        /// <summary>
        /// Set in OnInit; it enables Accept, makes double-click select instead of show properties,
        /// and makes OnCmdAccept end the dialog.
        /// </summary>
        private bool bModal { get; set; }

        private craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }

        /// <summary>
        /// Filled in DalriRioMain and read by Grid_CalcUserCol to build the icon path of column
        /// 2003.
        /// </summary>
        private string iconPath { get; set; }

        /// <summary>
        /// Sets the form properties before OnInit runs; the key prefix returned by
        /// Grid_GenKeyPrefix is one character long, the length given in KeyFilterLen.
        /// </summary>
        public override void DalriRioMain()
        {
            FORM.Messages = true;
            FORM.Profile = @"..\VBS\FM000024.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "BELFORMHEADER";
            FORM.GridName = "BELFORMHEADER";
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 1;
            FORM.SubFormVisible = false;
            FORM.GridVisible = true;
            FORM.PageTitles = "Page1001=Allgemein;Page1002=Details;";
            iconPath = BSH.Main.GetIconPath();
        }

        private fm000024_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 24;
        }

        public override void OnInit()
        {
            var nLastPos = 0;
            nLastPos = 0;
            if (FORM.ParamExists)
            {
                bModal = true;
                // Remembers the caller's record position so the grid reopens on it: Recno 17 leads
                // to SeekTo(17) below, while 0 falls back to GoTop.
                nLastPos = Param.m_Data.Recno;
            }
            else
            {
                bModal = false;
            }
            FORM.CreateToolbar();
            // FORM.Toolbar is taken only after CreateToolbar has run.
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = true;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.ExportEnabled = true;
            FORM.ImportEnabled = true;
            // The cursor is placed and the pages are set only if grid setup succeeds.
            if (FORM.SetupGrid())
            {
                DATA.CurrentKey = 1;
                if (nLastPos > 0)
                {
                    DATA.SeekTo(nLastPos);
                }
                else
                {
                    DATA.GoTop();
                }
                FORM.DlgPages = "(auto)";
            }
        }

        public override void OnExit()
        {
            // Clears the active subform that OnSelect_Toolbar may have set.
            FORM.SetSubForm("", 0, 0);
        }

        public override void Grid_OnProperties()
        {
            // Shows only a notice; this form offers no property editing.
            Confirm("", "Belegformlare werden nicht mehr in der Laufzeitumgebung bearbeitet.");
        }

        public override void Grid_OnDblClk()
        {
            // In a modal dialog a double-click picks the record, as Accept does; otherwise it
            // shows the properties notice.
            if (bModal)
            {
                OnCmdAccept();
                return;
            }
            Grid_OnProperties();
        }

        public override void OnCmdInsert()
        {
            if (FORM.InsertEnabled && FORM.GridVisible)
            {
                DATA.Insert();
            }
        }

        public override void OnCmdDelete()
        {
            if (FORM.DeleteEnabled && FORM.GridVisible)
            {
                DATA.Delete();
            }
        }

        public override void OnCmdAccept()
        {
            // Needs a current record (Recno above 0). If that fails, nothing is written back and
            // m_Success is not set, but a modal dialog still closes below.
            if (FORM.AcceptEnabled && FORM.GridVisible && ((IsaRecord)Data).Recno > 0)
            {
                DATA.Update();
                if (FORM.ParamExists)
                {
                    // Moves the caller's record to the same record number, so the caller sees the
                    // chosen header.
                    Param.m_Data.SeekTo(DATA.Recno);
                    Param.m_Success = true;
                }
            }
            if (bModal)
            {
                FORM.EndModal();
            }
        }

        public override void OnCmdExport()
        {
            // With no current record (Recno 0) nothing is exported and no message is shown.
            if (DATA.Recno == 0) { return; }
            FormImpExp formImpExp = new FormImpExp(this);
            // Exports by the header's form number; success shows a confirmation, failure beeps and
            // shows an error message.
            if (formImpExp.FormularExport(Data.m_FormNr, ""))
            {
                Confirm("", "Export OK");
                return;
            }
            FORM.Beep();
            Confirm("", "Fehler beim Export.");
        }

        public override void OnCmdImport()
        {
            FormImpExp formImpExp = new FormImpExp(this);
            // An empty result means nothing was imported, and the grid is then left where it was.
            IsaRecord recInserted = formImpExp.FormularImport(0, "");
            if (SYSTEM.IsEmpty(recInserted))
            {
                return;
            }
            DATA.GoBottom();
            DATA.SeekTo(recInserted.Recno);
        }

        /// <summary>
        /// Opens dialog page 22 with a new parameter record placed on the template form, and
        /// returns the header wrapper only if the dialog sets m_Success; otherwise it returns null.
        /// </summary>
        public craftsMgt.Database.IBelFormHeader CreateNewForm(int nFormNoVorlage)
        {
            var parameters = new craftsBase.Modules.CVbsDialogParameters(this, "BelFormHeader");
            craftsMgt.Database.IBelFormHeader belFormHeader = new craftsMgt.Database.CBelFormHeader(parameters.m_Data);
            ((IsaRecord)belFormHeader).FindFirst(SYSTEM.FormatLong(nFormNoVorlage, 8), 8);
            RunModalPage(22, parameters);

            if (!parameters.m_Success)
                belFormHeader = null;

            parameters = null;
            return belFormHeader;
        }

        public string GetStatusText()
        {
            return "kein Status";
        }

        /// <summary>
        /// Returns false, with nothing deleted, when deletion is disabled or the user declines;
        /// otherwise it returns true once the dependent records are gone.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (!FORM.DeleteEnabled)
            {
                return false;
            }
            if (!AskDelete(""))
            {
                return false;
            }
            var rc_ds1 = Create_BelFormLineTypes();
            var rc_ds2 = Create_BelFormLineData();
            WaitCount++;
            // Each pass finds the first remaining record with this form number and deletes it,
            // until FindFirst fails. All matches go whatever their count, and with none the loop
            // body never runs.
            while (((IsaRecord)rc_ds1).FindFirst(SYSTEM.FormatLong(Data.m_FormNr, 8), 8))
            {
                ((IsaRecord)rc_ds1).Delete();
            }
            while (((IsaRecord)rc_ds2).FindFirst(SYSTEM.FormatLong(Data.m_FormNr, 8), 8))
            {
                ((IsaRecord)rc_ds2).Delete();
            }
            WaitCount--;
            return true;
        }

        public override bool Grid_OnInsertRecord()
        {
            if (!FORM.InsertEnabled)
            {
                return false;
            }
            // An empty table has no form to derive from, so insert is turned into a posted import
            // request.
            if (DATA.Recno == 0L)
            {
                FORM.PostEvent("OnCmdImport");
                return false;
            }
            IsaRecord recInserted = AskCreateNewForm(Data.m_FormNr);
            if (!(SYSTEM.IsEmpty(recInserted)))
            {
                DATA.SeekTo(recInserted.Recno);
            }
            // Always returns false: any new record comes from the derive dialog or the import, and
            // here the grid only moves to it.
            return false;
        }

        public override string Grid_GenKeyPrefix()
        {
            return "1";
        }

        /// <summary>
        /// Only column 2003 gets a value, "00:" followed by the icon file under iconPath; every
        /// other column gets an empty string.
        /// </summary>
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            var text = "";
            text = "";
            if (nColId == 2003)
            {
                text = "00:" + iconPath + "16belfrm.ico";
            }
            return text;
        }

        public craftsMgt.Database.IBelFormHeader AskCreateNewForm(int nFormNoFrom)
        {
            int nChoice = 0;
            var text = "";
            text = "101 Formular ableiten;102 Vorlage importieren;";
            text += "-;100 Abbrechen;";
            // Only choices 101 (derive) and 102 (import) act; 100 and any other result return
            // null.
            nChoice = GetMenuChoice(text);
            switch (nChoice)
            {
                case 101:
                    // Uses the current header's form number as the template.
                    return CreateNewForm(nFormNoFrom);
                case 102:
                    FORM.PostEvent("OnCmdImport");
                    return null;
                case 103:
                default:
                    return null;
            }
        }

        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
        }

        /// <summary>
        /// Source of the C2001 edit; always empty.
        /// </summary>
        public object Source_Toolbar_C2001()
        {
            return "";
        }

        public object Source_Toolbar_C2002()
        {
            return "";
        }

        /// <summary>
        /// Validation handler of C2002; it does nothing.
        /// </summary>
        public void OnValidate_Toolbar_C2002()
        {
            return;
        }

        /// <summary>
        /// Only "Toolbar" is known; any other name gives null.
        /// </summary>
        public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName)
        {
            if (bsName == "Toolbar")
            {
                return CreateSubForm_Toolbar();
            }
            else
            {
                return null;
            }
        }

        public override string GetAutoDlgPages()
        {
            return "";
        }

        /// <summary>
        /// Each of the three controls is created only if OnBeforeCreateSubFormControl allows its
        /// id, and the after hook receives the control just added.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
        {
            var subform = FORM.Create_SubForm("Toolbar");
            if (OnBeforeCreateSubFormControl(subform, 1001))
            {
                craftsBase.Interfaces.IVbsStatic ctrl = Create_Toolbar_IVbsStatic_1001();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 1001, ctrl);
            }
            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                craftsBase.Interfaces.IVbsEdit ctrl2 = Create_Toolbar_IVbsEdit_2001();
                subform.AddControl(ctrl2);
                OnAfterCreateSubFormControl(subform, 2001, ctrl2);
            }
            if (OnBeforeCreateSubFormControl(subform, 2002))
            {
                craftsBase.Interfaces.IVbsEdit ctrl3 = Create_Toolbar_IVbsEdit_2002();
                subform.AddControl(ctrl3);
                OnAfterCreateSubFormControl(subform, 2002, ctrl3);
            }
            return subform;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            var ctrl = FORM.Create_IVbsStatic("C1001");
            ctrl.Text = "Suchen nach";
            ctrl.x = 4;
            ctrl.y = 5;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return ctrl;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            var ctrl = FORM.Create_IVbsEdit("C2001");
            ctrl.Text = "mToSearch";
            ctrl.x = 50;
            ctrl.y = 3;
            ctrl.cx = -34;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = false;
            ctrl.TabStop = false;
            ctrl.BackColor = 14869204;
            // The edit shows whatever Source_Toolbar_C2001 returns, which is an empty string.
            ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Toolbar_C2001);
            return ctrl;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            var ctrl = FORM.Create_IVbsEdit("C2002");
            ctrl.Text = "Treffer";
            ctrl.x = -32;
            ctrl.y = 3;
            ctrl.cx = 30;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = false;
            ctrl.TabStop = false;
            ctrl.BackColor = 14869204;
            ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Toolbar_C2002);
            // Validation goes to OnValidate_Toolbar_C2002, which returns at once.
            ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Toolbar_C2002);
            return ctrl;
        }
    }
}

/*
 * Shows records of the OPTIONEN table and, for the current record, loads a Markdown notice file
 * into a web view on Page1001 next to a checkbox that records acceptance. Opened with dialog
 * parameters, the form runs modal: it starts on the record passed in, and on accept it moves the
 * caller's data to the chosen record, sets success and closes. Without parameters it shows the
 * grid and allows deletion. A record change posts ShowCurrentDocument, which reads d<id>.md from
 * the module's html\disclaimer folder and hands the text, or an error message, to the web view.
 * Clicking the checkbox flips a flag and a date string on the record and saves it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Text;
using System.Windows.Forms;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsReport;
using saRecordLib;
using static craftsBase.Modules.CVbsBase;
using csharp = System;
namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B151")]
    [ClassInterface(ClassInterfaceType.None)]

    public class fm000123_code : CVbsFormModule
    {
        /// <summary>
        /// Stays null until Data is first read, then holds the one wrapper around this.DATA.
        /// </summary>
        private craftsMgt.Database.IOptionen m_DataProxy;

        public fm000123_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// The first access builds the wrapper over this.DATA, and later accesses reuse the same
        /// instance.
        /// </summary>
        private craftsMgt.Database.IOptionen Data
        {
            get
            {
                if (m_DataProxy == null) {
                    m_DataProxy = new craftsMgt.Database.COptionen(this.DATA);
                }
                return m_DataProxy;
            }
        }

        /// <summary>
        /// Null when the form was opened without parameters. Callers check FORM.ParamExists before
        /// they dereference it.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get
            {
                if (this.PARAM == null) {
                    return null;
                }
                return (CVbsDialogParameters)this.PARAM;
            }
        }

        /// <summary>
        /// True when parameters were passed and the form acts as a record picker. It is set in
        /// OnInit and controls accept, delete and closing.
        /// </summary>
        private bool bModal {get; set;}

        public override void DalriRioMain()
        {
            this.FORM.ToolSpace = 2;
            this.FORM.Profile = "..\\VBS\\FM000123.ini";
            this.FORM.GridColors = true;
            this.FORM.TableName = "OPTIONEN";
            this.FORM.GridName = "OPTIONEN";
            this.FORM.KeyFilterLen = 1;
            this.FORM.SubFormVisible = true;
            // The grid starts hidden, and OnInit shows it only when the form is not modal.
            this.FORM.GridVisible = false;
            this.FORM.ToolSpace = 0;
            this.FORM.PageTitles = "Page1001=Wichtiger Hinweis;";
        }

        private new fm000123_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 123;
        }

        public override void OnInit()
        {
            // Target record number. It stays 0 without parameters, so the data goes to the top
            // instead of seeking.
            var current = 0;
            if (this.FORM.ParamExists) {
                this.bModal = true;
                current = this.Param.m_Data.Recno;
            }
            else {
                this.bModal = false;
                this.FORM.GridVisible = true;
            }
            this.FORM.AcceptEnabled = this.bModal;
            this.FORM.InsertEnabled = false;
            // Deleting is allowed only while browsing, never while picking a record.
            this.FORM.DeleteEnabled = !this.bModal;
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            // Positioning and page setup run only when the grid could be set up.
            if (this.FORM.SetupGrid()) {
                this.DATA.CurrentKey = 0;
                if (current > 0) {
                    this.DATA.SeekTo(current);
                }
                else {
                    this.DATA.GoTop();
                }
                this.FORM.DlgPages = "(auto)";
            }
        }

        public override void OnExit()
        {
            this.FORM.SetSubForm("", 0, 0);
        }

        public override void Grid_OnRecordChange()
        {
            // Posts an event named after ShowCurrentDocument rather than calling that method
            // directly.
            this.FORM.PostEvent("ShowCurrentDocument");
        }

        public override void Grid_OnAfterDelete()
        {
            // After a delete a different record is current, so the notice is refreshed the same
            // way.
            Grid_OnRecordChange();
        }

        public override void Grid_OnDblClk()
        {
            if (this.bModal) {
                OnCmdAccept();
            }
        }

        public override void OnCmdAccept()
        {
            // Requires a current record and passed parameters. Without parameters Param is null,
            // so the seek and success flag are skipped, while a modal form still closes below.
            if (this.FORM.AcceptEnabled && this.DATA.Recno > 0 && this.FORM.ParamExists) {
                Param.m_Data.SeekTo(this.DATA.Recno);
                Param.m_Success = true;
            }
            if (this.bModal) {
                this.FORM.EndModal();
            }
        }

        public void ShowCurrentDocument()
        {
            var cWebView = this.FORM.SubForm.GetWebViewControl(2001);
            if (cWebView is object) {
                // LTrim drops leading spaces from the id, so an id of " 7" yields "d7.md".
                var sFileName = "d" + CStr(LTrim(Data.m_OptId)) + ".md";
                // The web view only receives this URL for display. The content itself is read from
                // the local module path below.
                var sExtUrl = this.BSH.Main.GetHtmlPath() + "disclaimer/" + sFileName;
                var sIntUrl = this.BSH.Main.GetModulePath() + "html\\disclaimer\\" + sFileName;
                cWebView.InvokeFunction("showFileName", sExtUrl);
                string sContent;
                try {
                    // Read with UTF-8 encoding
                    sContent = System.IO.File.ReadAllText(sIntUrl, Encoding.UTF8);
                    cWebView.InvokeFunction("showMdContent", sContent);
                }
                catch (csharp.Exception exc) {
                    sContent = sIntUrl + "\r\n" + exc.Message;
                    cWebView.InvokeFunction("showMdContent", sContent);
                }
            }
            // Refreshes the checkbox so its checked and enabled state follow the newly current
            // record.
            this.FORM.SubForm.UpdateItem(2002);
        }

        public override bool Grid_OnDeleteRecord()
        {
            // When the form is modal the delete is refused without asking the user.
            if (!this.FORM.DeleteEnabled) {
                return false;
            }
            return AskDelete("");
        }

        public override bool Grid_OnInsertRecord()
        {
            return false;
        }

        public override string Grid_GenKeyPrefix()
        {
            return "3";
        }

        public void OnSelect_Page1001()
        {
            this.FORM.SetSubForm("Page1001", 0, 0);
            var cWebView = this.FORM.SubForm.GetWebViewControl(2001);
            var startSite = "../showDisclaimer2.html?controlId=" + cWebView.ControlId;
            cWebView.NavigateTo(startSite);
        }

        private object Source_Page1001_C2002()
        {
            return Data.m_OptDataI;
        }

        private bool Enable_Page1001_C2002()
        {
            // The checkbox is usable only when a record is current, so Recno 0 disables it.
            return this.DATA.Recno != 0;
        }

        private void OnClick_Page1001_C2002()
        {
            // Reads the m_ field and writes the o_ fields. A 0 flag becomes 1 and stores
            // DateStr("S"), and any other value goes back to 0 with an empty string. DATA.Update
            // then saves the record.
            if (Data.m_OptDataI == 0) {
                Data.o_OptDataI = 1;
                Data.o_OptDataC = this.BSH.DateStr("S");
            }
            else {
                Data.o_OptDataI = 0;
                Data.o_OptDataC = "";
            }
            this.DATA.Update();
        }

        #region Formcode
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // Page1001 is the only page built here, and any other name returns null.
            if (bsName == "Page1001") {
                return CreateSubForm_Page1001();
            }
            return null;
        }

        public override string GetAutoDlgPages()
        {
            return "Page1001;";
        }

        private ICraftsSubForm CreateSubForm_Page1001()
        {
            var subForm = this.FORM.Create_SubForm("Page1001");
            subForm.AddControl(Create_Page1001_IVbsWebViewControl_2001());
            // The checkbox's source, enabled and click handlers are wired when it is created.
            subForm.AddControl(Create_Page1001_IVbsCheckbox_2002());
            return subForm;
        }

        private IVbsWebViewControl Create_Page1001_IVbsWebViewControl_2001()
        {
            var _wvr0 = this.FORM.Create_IVbsWebViewControl("C2001");
            _wvr0.Text = "https://www.vendor.example";
            _wvr0.x = 2;
            _wvr0.y = 2;
            _wvr0.cx = -2;
            _wvr0.cy = -18;
            return _wvr0;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2002()
        {
            var _c00 = this.FORM.Create_IVbsCheckbox("C2002");
            _c00.Text = "Ich habe die angezeigten  Hinweise verstanden und stimme zu.";
            _c00.x = 4;
            _c00.y = -12;
            _c00.cx = -4;
            _c00.cy = 8;
            _c00.OnGetSource += Source_Page1001_C2002;
            _c00.OnGetEnabled += Enable_Page1001_C2002;
            _c00.OnClick += OnClick_Page1001_C2002;
            return _c00;
        }
        #endregion
    }
}

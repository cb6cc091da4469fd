/*
 * Shows the Kalkulationsgruppen table as a grid with editing commands off, and when opened with a
 * parameter object it lets the user pick a row and hand it back. OnInit derives modal mode from
 * the presence of parameters and enables Accept only then. A double-click or Accept moves the
 * caller's data object to the current record number and flags success before closing.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;

namespace dalririo.translated
{
    public class fm000115_code : CVbsFormModule
    {
        /// <summary>
        /// Created on first access of Data and reused afterwards; it wraps this.DATA.
        /// </summary>
        private IKalkulationsgruppen m_DataProxy;

        public fm000115_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        private IKalkulationsgruppen Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new CKalkulationsgruppen(this.DATA);
                }
                return m_DataProxy;
            }
        }

        private CVbsDialogParameters Param
        {
            get
            {
                if (this.PARAM == null) return null;
                // The cast throws when PARAM is of another type.
                return (CVbsDialogParameters)this.PARAM;
            }
        }

        private bool bModal { get; set; }

        public override int GetFormNo()
        {
            return 115;
        }

        public override void DalriRioMain()
        {
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM000115.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            this.FORM.TableName = "Kalkulationsgruppen";
            this.FORM.GridName = "Kalkulationsgruppen";
            this.FORM.RecordFilter = false;
            this.FORM.KeyFilterLen = 0;
            this.FORM.SubFormVisible = false;
            this.FORM.GridVisible = true;
            this.FORM.ToolSpace = 8;
        }

        public override void OnInit()
        {
            if (this.FORM.ParamExists)
            {
                this.bModal = true;
            }
            else
            {
                this.bModal = false;
            }
            this.FORM.AcceptEnabled = this.bModal;
            this.FORM.InsertEnabled = false;
            this.FORM.DeleteEnabled = false;
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            // The first record in key 0 is selected only after the grid setup reports success.
            if (this.FORM.SetupGrid())
            {
                this.DATA.CurrentKey = 0;
                this.DATA.GoTop();
            }
        }

        public override void OnExit()
        {
            // Nothing to do
        }

        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            return null;
        }

        public override string GetAutoDlgPages()
        {
            return "";
        }

        // ========================================================================
        // GLOBAL GRID
        // ========================================================================

        public override void Grid_OnDblClk()
        {
            if (this.bModal)
            {
                this.OnCmdAccept();
            }
        }

        public override void OnCmdAccept()
        {
            // A record is returned only when Accept is allowed, the grid is shown, a current
            // record exists (Recno > 0) and parameters are present.
            if (this.FORM.AcceptEnabled && this.FORM.GridVisible)
            {
                if (Data.Recno > 0)
                {
                    if (this.FORM.ParamExists)
                    {
                        // The selection is passed back by record number, by seeking the caller's
                        // m_Data to the same Recno.
                        this.Param.m_Data.SeekTo(Data.Recno);
                        this.Param.m_Success = true;
                    }
                }
            }
            // A modal dialog closes even when no record was returned; m_Success is then not set by
            // this call.
            if (this.bModal)
            {
                this.FORM.EndModal();
            }
        }
    }
}

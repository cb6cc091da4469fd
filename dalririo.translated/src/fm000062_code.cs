/*
 * Runs a modal dialog in which the caller's parameter list supplies a text kind, Lkz and number
 * for a new long text. OnInit refuses to run without parameters; for kind 31 it blanks Lkz, and
 * the Lkz field is disabled. The two edit fields write upper-cased values back into Param, and
 * CheckEnabled looks up the 22-character key in a separate Langtexte record. Accept sets m_Success
 * and closes only when no entry with that key exists, while cancel closes without setting it.
 */
using System;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using calriDex;
using craftsReport;

namespace dalririo.translated
{
    /// <summary>
    /// VB-Sourcecode zu Formularmodul: Neuen Langtext
    /// Dieser Code wurde aus dem Original mit dem Tool "BasicConvert" automatisch erzeugt.
    ///
    ///! ManuelleAnpassung: Range-Operator teilweise ersetzt
    /// ManuelleAnpassung: Exit Sub als return eingefügt (das erste, welches nach DalriRioMain vorkommt)
    /// ManuelleAnpassung: Exit Sub als return eingefügt (das erste, welches nach DalriRioMain vorkommt)
    ///
    /// Aktueller Stand:
    /// - fertig
    /// </summary>
    public class fm000062_code: CVbsFormModule
	{
		public fm000062_code(CVbsBsh param_Bsh)
			: base(param_Bsh)
		{
		}

        /// <summary>
        /// Null when no parameter list was passed; OnInit closes the form in that case, and later
        /// handlers use Param without a check.
        /// </summary>
        private CVbsDialogParameters Param
		{
			get
			{
				if (null == base.PARAM)
				{
					return null;
				}
				return (CVbsDialogParameters)base.PARAM;
			}
		}

        /// <summary>
        /// Set true once parameters are present; OnCmdAccept will not finish without it.
        /// </summary>
        public bool bModal
		{
			get;
			set;
		}

        /// <summary>
        /// Langtexte record used only by CheckEnabled to test whether the key already exists.
        /// </summary>
        public IsaRecord recTest
		{
			get;
			set;
		}

        /// <summary>
        /// Sets up a form without a visible grid, showing only the Page1001 dialog page, and
        /// creates the record for the existence check.
        /// </summary>
        public override void DalriRioMain()
        {
            this.recTest = Create_Langtexte();
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM000062.ini";
            this.FORM.GridColors = false;
            this.FORM.ValidateGrid = true;
            this.FORM.RecordFilter = false;
            this.FORM.KeyFilterLen = 0;
            this.FORM.SubFormVisible = true;
            this.FORM.GridVisible = false;
            this.FORM.PageTitles = "Page1001=Neuer Langtext;";
            this.FORM.ToolSpace = 2;
        }

        private fm000062_code ThisObject()
		{
			return this;
		}

        public override int GetFormNo()
        {
            return 62;
        }

        public override void OnInit()
        {
            // Soll als Dialog gestartet werden (Programmsteuerung mit Parameterliste?)
            if (this.FORM.ParamExists)
            {
                this.bModal = true;
            }
            else
            {
                // Without parameters there is nothing to fill in or return, so the form shows a
                // message and closes before any button is configured.
                MsgBox("Für dieses Formular sind Parameter erforderlich.");
                this.FORM.Close();
                return;
            }

            // Systemtexte unterlegen mit Nummernkreis 0
            if (this.Param.m_Art == "31")
            {
                // Two spaces fill the two-character Lkz slot, so the key becomes "31", two blanks
                // and the number.
                this.Param.m_Lkz = "  ";
            }

            // Übernehmen-Button aktivieren?
            this.FORM.AcceptEnabled = this.CheckEnabled();

            // Einfügen-Button aktivieren?
            this.FORM.InsertEnabled = false;

            // Löschen-Button aktivieren?
            this.FORM.DeleteEnabled = false;

            // Speichern-Button aktivieren?
            this.FORM.SaveEnabled = false;
            // Drucken-Button aktivieren?
            this.FORM.PrintEnabled = false;

            // Register setzen (Subformulare aktualisieren)
            this.FORM.DlgPages = "(auto)";
        }

        public override void OnExit()
        {
            this.FORM.SetSubForm("");
        }

        public void UpdateSubform()
        {
            if (this.FORM.SubFormPresent)
            {
                this.FORM.SubForm.UpdateControls();
            }
        }

        public override void OnCmdAccept()
        {
            // Übernehmen-Button aktivieren?
            if (this.bModal && this.CheckEnabled())
            {
                // The chosen values are already in Param, written there by the edit handlers, so
                // only the success flag is set before the dialog closes.
                Param.m_Success = true;
                this.FORM.EndModal();
            }
        }

        /// <summary>
        /// Builds the key from kind, Lkz and Nr in slots of 2, 2 and 18 characters, 22 in all, and
        /// returns true only when FindFirst finds no record with it. For example, kind 11 with Lkz
        /// AB and Nr 100 counts as free only if that key is not found.
        /// </summary>
        public bool CheckEnabled()
        {
            // Text schon vorhanden?
            string bsExist = KeyStr(this.Param.m_Art, 2) + KeyStr(this.Param.m_Lkz, 2) + KeyStr(this.Param.m_Nr, 18);
            return !this.recTest.FindFirst(bsExist, 22);
        }

        public void OnSelect_Page1001()
        {
            this.FORM.SetSubForm("Page1001");
            UpdateSubform();
        }

        public object Source_Page1001_C2001()
        {
            // Shows the Lkz held in Param, so the field reflects the blanks set for kind 31.
            return this.Param.m_Lkz;
        }

        /// <summary>
        /// The kind is cast to a number, so only a kind equal to 31 locks the Lkz field.
        /// </summary>
        public bool Enable_Page1001_C2001()
        {
            // bearbeitbar, wenn...
            return !SYSTEM.CastLong(this.Param.m_Art).Equals(31);
        }

        public void OnValidate_Page1001_C2001()
        {
            // Reads at most 2 characters, stores them upper-cased in Param, runs the existence
            // check and redraws the page. OnCmdAccept checks again before accepting.
            string bsWert = this.FORM.SubForm.GetControlText(2001, 2);
            this.Param.m_Lkz = UCase(bsWert);
            this.CheckEnabled();
            this.FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2002()
        {
            return this.Param.m_Nr;
        }

        public void OnValidate_Page1001_C2002()
        {
            // Same flow for the text number, read with up to 18 characters.
            string bsWert = this.FORM.SubForm.GetControlText(2002, 18);
            this.Param.m_Nr = UCase(bsWert);
            this.CheckEnabled();
            this.FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2003()
        {
            return "";
        }

        public void OnClick_Page1001_C2003()
        {
            // The Übernehmen button goes through OnCmdAccept, so it ends the dialog only for a
            // free key.
            this.OnCmdAccept();
        }

        public object Source_Page1001_C2004()
        {
            return "";
        }

        public void OnClick_Page1001_C2004()
        {
            // Abbrechen ends the dialog without setting m_Success.
            this.FORM.EndModal();
        }

        #region Designer

        /// <summary>
        /// Only Page1001 exists; other names yield null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Page1001":
                    return this.CreateSubForm_Page1001();
            }
            return null;
        }

        public override string GetAutoDlgPages()
        {
            return "Page1001;";
        }

        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm craftsSubForm = this.FORM.Create_SubForm("Page1001");
            craftsSubForm.AddControl(Create_Page1001_IVbsGroupbox_1001());
            craftsSubForm.AddControl(Create_Page1001_IVbsStatic_1002());
            craftsSubForm.AddControl(Create_Page1001_IVbsStatic_1003());
            craftsSubForm.AddControl(Create_Page1001_IVbsEdit_2001());
            craftsSubForm.AddControl(Create_Page1001_IVbsEdit_2002());
            craftsSubForm.AddControl(Create_Page1001_IVbsPushButton_2003());
            craftsSubForm.AddControl(Create_Page1001_IVbsPushButton_2004());
            return craftsSubForm;
        }

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            IVbsGroupbox result = this.FORM.Create_IVbsGroupbox("C1001");
            result.Text = "Nummer vergeben";
            result.x = Convert.ToInt32(2);
            result.y = Convert.ToInt32(2);
            result.cx = Convert.ToInt32(-2);
            result.cy = Convert.ToInt32(42);
            result.Visible = true;
            result.Enabled = true;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1002()
        {
            IVbsStatic result = this.FORM.Create_IVbsStatic("C1002");
            result.Text = "Lieferantenkennung";
            result.x = Convert.ToInt32(8);
            result.y = Convert.ToInt32(16);
            result.cx = Convert.ToInt32(60);
            result.cy = Convert.ToInt32(8);
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1003()
        {
            IVbsStatic result = this.FORM.Create_IVbsStatic("C1003");
            result.Text = "Textnummer";
            result.x = Convert.ToInt32(8);
            result.y = Convert.ToInt32(30);
            result.cx = Convert.ToInt32(60);
            result.cy = Convert.ToInt32(8);
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2001()
        {
            IVbsEdit result = this.FORM.Create_IVbsEdit("C2001");
            result.Text = "Lkz";
            result.x = Convert.ToInt32(70);
            result.y = Convert.ToInt32(14);
            result.cx = Convert.ToInt32(20);
            result.cy = Convert.ToInt32(12);
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            // TextLimit 2 here and 18 on field 2002 match the key slot widths used in
            // CheckEnabled.
            result.TextLimit = 2;

            result.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2001);
            result.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2001);
            result.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2001);

            return result;
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            IVbsEdit result = this.FORM.Create_IVbsEdit("C2002");
            result.Text = "Nr";
            result.x = Convert.ToInt32(70);
            result.y = Convert.ToInt32(28);
            result.cx = Convert.ToInt32(80);
            result.cy = Convert.ToInt32(12);
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextLimit = 18;

            result.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2002);
            result.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2002);

            return result;
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2003()
        {
            IVbsPushButton result = this.FORM.Create_IVbsPushButton("C2003");
            result.Text = "Übernehmen";
            result.x = Convert.ToInt32(-96);
            result.y = Convert.ToInt32(46);
            result.cx = Convert.ToInt32(46);
            result.cy = Convert.ToInt32(14);
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2003);

            return result;
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2004()
        {
            IVbsPushButton result = this.FORM.Create_IVbsPushButton("C2004");
            result.Text = "Abbrechen";
            result.x = Convert.ToInt32(-48);
            result.y = Convert.ToInt32(46);
            result.cx = Convert.ToInt32(46);
            result.cy = Convert.ToInt32(14);
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;

            result.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2004);

            return result;
        }
        #endregion
    }
}

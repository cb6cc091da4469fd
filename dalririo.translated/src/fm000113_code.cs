/*
 * Lets a user set a password, and in modal use also name a new user, through one dialog page with
 * a name box, two password boxes and OK and Cancel buttons. OnInit picks the mode. With dialog
 * parameters the form works on the caller's record and type and ends through EndModal and
 * Param.m_Success. Without them it loads the logged-on user's record, saves it itself and closes.
 * The password boxes copy their text into cPass1 and cPass2 on validation, and Save or Accept
 * stores a value only when both strings are equal, as a hash for type "Web" and as two check
 * values otherwise.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Modules;
using saRecordLib;
using craftsBase.Interfaces;
using craftsMgt.Database;

namespace dalririo.translated
{
    [ComVisible (true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B021")]
    public class fm000113_code : CVbsFormModule, Ifm000113_code
    {
        public fm000113_code(CVbsBsh param_Bsh) : base(param_Bsh) {}

        #region (Besondere Funktionen)
        /// <summary>
        /// Null when the form got no parameters. It is read only on paths guarded by ParamExists or
        /// bModal, which OnInit sets together.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get {
                if (PARAM == null) return null;
            return (CVbsDialogParameters)PARAM;
            }
        }

        /// <summary>
        /// True only when OnInit found dialog parameters. It selects Accept and EndModal over Save
        /// and Close throughout the form.
        /// </summary>
        bool bModal { get; set; }

        /// <summary>
        /// The record being edited: the caller's data in modal mode, otherwise the logged-on user's
        /// own row.
        /// </summary>
        ITalbeto_Benutzer recInput { get; set; }

        /// <summary>
        /// Text of the first password box, copied in by its validate handler. It stays empty until
        /// that box is validated, so two untouched boxes compare equal.
        /// </summary>
        string cPass1 { get; set; }

        string cPass2 { get; set; }

        /// <summary>
        /// Client type that chooses how the password is stored. An empty value makes OnInit fall
        /// back to BSH.Main.ClientType.
        /// </summary>
        string bsType { get; set; }

        #endregion

        #region DalriRioMain
        public override void DalriRioMain()
        {
            FORM.Messages = true;
            FORM.Profile = @"..\VBS\FM000113.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 0;
            FORM.ToolSpace = 8;
            // Cleared before OnInit runs, so an empty m_Type or the non-modal path reaches the
            // ClientType fallback there.
            cPass1 = "";
            cPass2 = "";
            bsType = "";
        }
        #endregion
        
        fm000113_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 113;
        }

        #region Form-Ereignisse
        public override void OnInit()
        {
            string bsName = "";
            if (FORM.ParamExists)
            {
                bModal = true;
                // In this mode the form only sets fields on this record and never calls Update on
                // it.
                recInput = new CTalbeto_Benutzer(Param.m_Data);
                bsType = Param.m_Type;
            }
            else
            {
                bModal = false;
                recInput = new CTalbeto_Benutzer(BSH.CreateRecord("Benutzer"));

                // The lookup key is the current user name at width 20, the same width as the name
                // box's TextLimit. If no row matches, the form closes at once and the setup below
                // is skipped.
                bsName = BSH.CurrentUserName;
                if (!recInput.FindFirst(KeyStr(bsName, 20), 20))
                {
                    Confirm("", "Anonyme Benutzer können kein Passwort haben.");
                    FORM.Close();
                    return;
                }
            }

            // A caller passing m_Type "Web" keeps that type, and the page title reads "Name und
            // Passwort (Web)". An empty type takes the client type instead.
            if (bsType == "") bsType = BSH.Main.ClientType;

            // Exactly one of Accept and Save is enabled, matching the branch the OK button takes
            // in OnClick_Page1001_C2004.
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = !bModal;
            FORM.PrintEnabled = false;
            FORM.PageTitles = "Page1001=Name und Passwort (" + bsType + ");";
            FORM.DlgPages = "(auto)";
        }

        public override void OnExit()
        {
            // Releases the subform so no page stays attached after the form ends.
            FORM.SetSubForm("", 0, 0);
        }

        public void UpdateSubform()
        {
            if (FORM.SubFormPresent)
                FORM.SubForm.UpdateControls();
        }
        #endregion    

        #region Menüpunkt-Ergeignisse
        public override void OnCmdSave()
        {
            // The else below belongs to the inner if. In modal mode this command does nothing. In
            // non-modal mode a mismatch only shows a message and leaves the form open.
            if (!bModal)
            if (cPass1 == cPass2)
            {
                // Web passwords are hashed as typed. Other types go through UCase first, so "abc"
                // and "ABC" give the same check values. The equality test above still compares the
                // raw text, so typing "abc" and then "ABC" is rejected.
                if (bsType == "Web")
                {
                    recInput.o_WebPwd = new craftsMgt.craftsMgtPublicTools().HashPassword(cPass1);
                }
                else
                {
                    recInput.o_LogCheck1 = MakeLogCheck1(UCase(cPass1));
                    recInput.o_LogCheck2 = MakeLogCheck2(UCase(cPass1));
                }

                // Only the non-modal path writes the record itself, and the form then closes.
                recInput.Update();
                FORM.Close();
            }
            else
                BadPassword();
        }

        public override void OnCmdAccept()
        {
            // Separate record used only for the duplicate-name lookup in the new-user branch, so
            // the search runs apart from recInput.
            IsaRecord benutzer = BSH.CreateRecord("Benutzer");
            benutzer.CurrentKey = 0;

            if (bModal)
            {
                // Reset first, so every return without a successful store leaves m_Success false
                // for the caller.
                Param.m_Success = false;
                // A nonzero Recno means an existing user. The name box is disabled for such a
                // record, so only the passwords are checked.
                if (recInput.Recno != 0)
                {
                    if (cPass1 == cPass2)
                    {
                        if (bsType == "Web")
                        {
                            recInput.o_WebPwd = new craftsMgt.craftsMgtPublicTools().HashPassword(cPass1);
                        }
                        else
                        {
                            recInput.o_LogCheck1 = MakeLogCheck1(UCase(cPass1));
                            recInput.o_LogCheck2 = MakeLogCheck2(UCase(cPass1));
                        }

                        Param.m_Success = true;
                        FORM.EndModal();
                    }
                    else
                        BadPassword();
                }
                else if (recInput.m_LogName == "")
                {
                    // A new user needs a name before anything else is checked. The password boxes
                    // stay disabled while the name is empty.
                    Confirm("", "Ein Benutzername muss angegeben werden.");
                }
                else if (benutzer.FindFirst(KeyStr(recInput.m_LogName, 20), 20))
                {
                    // The lookup uses the name as OnChange stored it, already upper-cased, at key
                    // width 20. A hit means the name is taken, and the dialog stays open.
                    Confirm("", "Ein Benutzer mit diesem Namen ist bereits vorhanden.");
                }
                else if (cPass1 == cPass2)
                {
                    if (bsType == "Web")
                    {
                        recInput.o_WebPwd = new craftsMgt.craftsMgtPublicTools().HashPassword(cPass1);
                    }
                    else
                    {
                        recInput.o_LogCheck1 = MakeLogCheck1(UCase(cPass1));
                        recInput.o_LogCheck2 = MakeLogCheck2(UCase(cPass1));
                    }

                    // The new user's fields are only set on the record. Success is reported
                    // through m_Success and the dialog ends.
                    Param.m_Success = true;
                    FORM.EndModal();
                }
                else
                    BadPassword();
            }
        }

        public void BadPassword()
        {
            Confirm("", "Das Kontrollpasswort stimmt nicht überein.");
        }

        /// <summary>
        /// Returns an int, while MakeLogCheck2 returns a string. Callers pass the password already
        /// upper-cased and store the results in o_LogCheck1 and o_LogCheck2.
        /// </summary>
        public int MakeLogCheck1(string cPass)
        {
            return ClassicDatabase.makeLogCheck1(cPass);
        }

        public string MakeLogCheck2(string cPass)
        {
            return ClassicDatabase.makeLogCheck2(cPass);
        }

        /// <summary>
        /// Builds a 16-wide key from the name and turns every space in it into x.
        /// </summary>
        public string MakeWebKey(string bsName)
        {
            return Replace(KeyStr(bsName, 16), " ", "x");
        }
        #endregion

        #region Steuerungselement-Ereignisse
        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 0, 0);
            
            
            // The subform must be set first, since UpdateSubform does nothing without one.
            UpdateSubform();
        }

        public object Source_Page1001_C2001()
        {
            // The name is shown upper-cased whatever case the record holds.
            return UCase(recInput.m_LogName);
        }
    
        public bool Enable_Page1001_C2001()
        {
            // Only a new record with Recno 0 may have its name edited. An existing user's name is
            // fixed.
            return (recInput.Recno == 0);
        }

        public void OnValidate_Page1001_C2001()
        {
            int controlNo = 2001;
            FORM.SubForm.GetControlData(controlNo);
            // Refreshing the item redraws the box from Source_Page1001_C2001, so text typed in
            // lower case shows upper-cased after validation.
            FORM.SubForm.UpdateItem(2001);
        
        }

        public void OnChange_Page1001_C2001()
        {
            int controlNo = 2001;
            string bsData = FORM.SubForm.GetControlData(controlNo);
            // Stored upper-cased. The two password boxes are then refreshed because their enabled
            // state depends on whether the name is empty.
            recInput.o_LogName = UCase(bsData);
            FORM.SubForm.UpdateItem(2002);
            FORM.SubForm.UpdateItem(2003);
        
        }

        public object Source_Page1001_C2002()
        {
            return cPass1;
        }
    
        public bool Enable_Page1001_C2002()
        {
            // Password entry is blocked until a login name exists.
            return (recInput.m_LogName != "");
        }

        public void OnValidate_Page1001_C2002()
        {
            int controlNo = 2002;
            string bsData = FORM.SubForm.GetControlData(controlNo);
            // Copied only on validation. OnCmdSave and OnCmdAccept read this field, not the
            // control.
            cPass1 = bsData;
        
        }

        public object Source_Page1001_C2003()
        {
            return cPass2;
        }
    
        public bool Enable_Page1001_C2003()
        {
            return (recInput.m_LogName != "");
        }

        public void OnValidate_Page1001_C2003()
        {
            int controlNo = 2003;
            string bsData = FORM.SubForm.GetControlData(controlNo);
            cPass2 = bsData;
        
        }

        public object Source_Page1001_C2004()
        {
            return "";
        }

        public void OnClick_Page1001_C2004()
        {
            // OK follows the mode: Accept for the modal dialog, Save otherwise.
            if (bModal)
                OnCmdAccept();
            else
                OnCmdSave();
        }
    
        public object Source_Page1001_C2005()
        {
            return "";
        }

        public void OnClick_Page1001_C2005()
        {
            // Cancel stores nothing. m_Success keeps its last value, which is false after a failed
            // Accept and otherwise as the caller left it. The non-modal Close skips Update.
            if (bModal)
            {
                FORM.EndModal();
            }
            else
                FORM.Close();
        }
        #endregion

        #region CraftsSubForm-Ereignisse
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            if (bsName == "Page1001")
                return CreateSubForm_Page1001();

            // Any other page name gets no subform.
            return null;
        }

        /// <summary>
        /// The "(auto)" setting in OnInit takes its page list from here, so this list must name
        /// only pages that CreateSubFormByName can build.
        /// </summary>
        public override string GetAutoDlgPages()
        {
            return "Page1001;";
        }
        #endregion

        #region CraftsForm-Programmierung
        #region CraftsSubForms bader Formularseite erstellen (CraftsScript 3.0.8.0)
        ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm pSubForm = FORM.Create_SubForm("Page1001");

            // Each control is added only if OnBeforeCreateSubFormControl allows it.
            // OnAfterCreateSubFormControl then receives the added control. The group box is
            // created first.
            if (OnBeforeCreateSubFormControl(pSubForm, 1002))
            {
                IVbsGroupbox pControl = Create_Page1001_IVbsGroupbox_1002();
                pSubForm.AddControl(pControl);
                OnAfterCreateSubFormControl(pSubForm, 1002, pControl);
            }

            if (OnBeforeCreateSubFormControl(pSubForm, 1001))
            {
                IVbsStatic pControl = Create_Page1001_IVbsStatic_1001();
                pSubForm.AddControl(pControl);
                OnAfterCreateSubFormControl(pSubForm, 1001, pControl);
            }

            if (OnBeforeCreateSubFormControl(pSubForm, 1003))
            {
                IVbsStatic pControl = Create_Page1001_IVbsStatic_1003();
                pSubForm.AddControl(pControl);
                OnAfterCreateSubFormControl(pSubForm, 1003, pControl);
            }

            if (OnBeforeCreateSubFormControl(pSubForm, 1004))
            {
                IVbsStatic pControl = Create_Page1001_IVbsStatic_1004();
                pSubForm.AddControl(pControl);
                OnAfterCreateSubFormControl(pSubForm, 1004, pControl);
            }

            if (OnBeforeCreateSubFormControl(pSubForm, 2001))
            {
                IVbsEdit pControl = Create_Page1001_IVbsEdit_2001();
                pSubForm.AddControl(pControl);
                OnAfterCreateSubFormControl(pSubForm, 2001, pControl);
            }

            if (OnBeforeCreateSubFormControl(pSubForm, 2002))
            {
                IVbsEdit pControl = Create_Page1001_IVbsEdit_2002();
                pSubForm.AddControl(pControl);
                OnAfterCreateSubFormControl(pSubForm, 2002, pControl);
            }

            if (OnBeforeCreateSubFormControl(pSubForm, 2003))
            {
                IVbsEdit pControl = Create_Page1001_IVbsEdit_2003();
                pSubForm.AddControl(pControl);
                OnAfterCreateSubFormControl(pSubForm, 2003, pControl);
            }

            if (OnBeforeCreateSubFormControl(pSubForm, 2004))
            {
                IVbsPushButton pControl = Create_Page1001_IVbsPushButton_2004();
                pSubForm.AddControl(pControl);
                OnAfterCreateSubFormControl(pSubForm, 2004, pControl);
            }

            if (OnBeforeCreateSubFormControl(pSubForm, 2005))
            {
                IVbsPushButton pControl = Create_Page1001_IVbsPushButton_2005();
                pSubForm.AddControl(pControl);
                OnAfterCreateSubFormControl(pSubForm, 2005, pControl);
            }

            return pSubForm;
        }
        IVbsGroupbox Create_Page1001_IVbsGroupbox_1002()
        {
            IVbsGroupbox pControl = FORM.Create_IVbsGroupbox("C1002");
            pControl.Text = "";
            pControl.x = 2;
            pControl.y = 2;
            pControl.cx = (-2);
            pControl.cy = (-18);
            pControl.Visible = true;
            pControl.Enabled = true;
            return pControl;
        }

        IVbsStatic Create_Page1001_IVbsStatic_1001()
        {
            IVbsStatic pControl = FORM.Create_IVbsStatic("C1001");
            pControl.Text = "Anmeldename";
            pControl.x = 8;
            pControl.y = 16;
            pControl.cx = 60;
            pControl.cy = 8;
            pControl.Visible = true;
            pControl.Enabled = true;
            pControl.InputType = craftsInputType.Static;
            return pControl;
        }

        IVbsStatic Create_Page1001_IVbsStatic_1003()
        {
            IVbsStatic pControl = FORM.Create_IVbsStatic("C1003");
            pControl.Text = "Neues Passwort";
            pControl.x = 8;
            pControl.y = 30;
            pControl.cx = 60;
            pControl.cy = 8;
            pControl.Visible = true;
            pControl.Enabled = true;
            pControl.InputType = craftsInputType.Static;
            return pControl;
        }

        IVbsStatic Create_Page1001_IVbsStatic_1004()
        {
            IVbsStatic pControl = FORM.Create_IVbsStatic("C1004");
            pControl.Text = "Passwortwiederholung";
            pControl.x = 8;
            pControl.y = 44;
            pControl.cx = 60;
            pControl.cy = 8;
            pControl.Visible = true;
            pControl.Enabled = true;
            pControl.InputType = craftsInputType.Static;
            return pControl;
        }

        IVbsEdit Create_Page1001_IVbsEdit_2001()
        {
            IVbsEdit pControl = FORM.Create_IVbsEdit("C2001");
            pControl.Text = "Name";
            pControl.x = 80;
            pControl.y = 14;
            pControl.cx = 80;
            pControl.cy = 12;
            pControl.Visible = true;
            pControl.Enabled = true;
            pControl.TabStop = true;
            // The limit of 20 matches the key width used for name lookups in OnInit and
            // OnCmdAccept.
            pControl.TextLimit = 20;
            pControl.OnGetSource += (__OnGetSourceHandler__)Source_Page1001_C2001;
            pControl.OnGetEnabled += (__OnGetEnabledHandler__)Enable_Page1001_C2001;
            pControl.OnValidate2 += (__OnValidate2Handler__)OnValidate_Page1001_C2001;
            // Only the name box has an OnChange handler. It writes the record's name and refreshes
            // the password boxes.
            pControl.OnChange += (__OnChangeHandler__)OnChange_Page1001_C2001;
            return pControl;
        }

        IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            IVbsEdit pControl = FORM.Create_IVbsEdit("C2002");
            pControl.Text = "Pass1";
            pControl.x = 80;
            pControl.y = 28;
            pControl.cx = 80;
            pControl.cy = 12;
            pControl.Visible = true;
            pControl.Enabled = true;
            pControl.TabStop = true;
            pControl.TextLimit = 20;
            // No OnChange handler here, so the password reaches cPass1 only through OnValidate2.
            pControl.OnGetSource += (__OnGetSourceHandler__)Source_Page1001_C2002;
            pControl.OnGetEnabled += (__OnGetEnabledHandler__)Enable_Page1001_C2002;
            pControl.OnValidate2 += (__OnValidate2Handler__)OnValidate_Page1001_C2002;
            return pControl;
        }

        IVbsEdit Create_Page1001_IVbsEdit_2003()
        {
            IVbsEdit pControl = FORM.Create_IVbsEdit("C2003");
            pControl.Text = "Pass2";
            pControl.x = 80;
            pControl.y = 42;
            pControl.cx = 80;
            pControl.cy = 12;
            pControl.Visible = true;
            pControl.Enabled = true;
            pControl.TabStop = true;
            pControl.TextLimit = 20;
            pControl.OnGetSource += (__OnGetSourceHandler__)Source_Page1001_C2003;
            pControl.OnGetEnabled += (__OnGetEnabledHandler__)Enable_Page1001_C2003;
            pControl.OnValidate2 += (__OnValidate2Handler__)OnValidate_Page1001_C2003;
            return pControl;
        }

        IVbsPushButton Create_Page1001_IVbsPushButton_2004()
        {
            IVbsPushButton pControl = FORM.Create_IVbsPushButton("C2004");
            pControl.Text = "OK";
            // Both buttons share y and width. OK's x of -96 plus its width of 46 ends at -50, two
            // units before Cancel's -48. Cancel's -48 plus 46 ends at -2, the same value as the
            // group box's cx.
            pControl.x = (-96);
            pControl.y = (-16);
            pControl.cx = 46;
            pControl.cy = 14;
            pControl.Visible = true;
            pControl.Enabled = true;
            pControl.TabStop = true;
            pControl.OnClick += (__OnClickHandler__)OnClick_Page1001_C2004;           
            return pControl;
        }

        IVbsPushButton Create_Page1001_IVbsPushButton_2005()
        {
            IVbsPushButton pControl = FORM.Create_IVbsPushButton("C2005");
            pControl.Text = "Abbrechen";
            pControl.x = (-48);
            pControl.y = (-16);
            pControl.cx = 46;
            pControl.cy = 14;
            pControl.Visible = true;
            pControl.Enabled = true;
            pControl.TabStop = true;
            pControl.OnClick += (__OnClickHandler__)OnClick_Page1001_C2005;
            return pControl;
        }
        #endregion
        #endregion
    }
}

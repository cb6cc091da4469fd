/*
 * Binds the controls of dialog pages 1005 to 1008 to stored values, and builds dialog pages on
 * request. Each page has methods named by control id. A Source method returns the value a control
 * shows. An OnValidate method reads the control's text back through FORM.SubForm.GetControlData
 * and stores it. Values live in four places: fields of the Data record (followed by DATA.Update),
 * options reached through BSH, slots reached through GetFS_/SetFS_ calls, and an INI profile.
 * OnSelect methods switch the visible subform and then refresh it. CreateSubFormByName turns a
 * page name into a built subform, and CreateSubForm_Page1001 adds that page's controls one at a
 * time.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using craftsReport.Interfaces;
using static craftsBase.Modules.CVbsBase;

namespace dalririo.translated
{
#pragma warning disable 108, 114, 219, 464, 467, 642, 659
    public partial class fm000103_code : CVbsFormModule, Ifm000103_code
    {
        /// <summary>
        /// Stores control 2017 upper-cased in m_SWIFT_BIC3 and saves the record. When the record's
        /// m_Nr is "01", it also copies the value into BSH option 5226. That is the same option
        /// Source_Page1005_C2006 shows, so control 2006 is then redrawn to match.
        /// </summary>
        public void OnValidate_Page1005_C2017()
        {
            int num = 0;
            string text = "";
            num = 2017;
            text = FORM.SubForm.GetControlData(num);
            // Upper-cases before storing, so typing "abcdefgh" stores and mirrors "ABCDEFGH".
            // Other fields on this page are stored exactly as typed.
            Data.m_SWIFT_BIC3 = UCase(text);
            DATA.Update();
            // Exact string comparison: an m_Nr of "1" or "01 " does not match, and then only the
            // record field changes while option 5226 keeps its old value.
            if (Data.m_Nr == "01")
            {
                this.BSH.SetFs99OptString(5226, CStr(Data.m_SWIFT_BIC3));
                // Control 2006 reads option 5226, which was just written. Refreshing it here keeps
                // the page showing the mirrored value without a full subform update.
                FORM.SubForm.UpdateItem(2006);
            }
        }

        /// <summary>
        /// Shows BSH option 5225 without trimming. OnValidate_Page1005_C2005 writes it back without
        /// any record update, because the value does not live in Data.
        /// </summary>
        public object Source_Page1005_C2005()
        {
            return this.BSH.GetFs99OptString(5225);
        }

        public void OnValidate_Page1005_C2005()
        {
            int num = 0;
            string text = "";
            num = 2005;
            text = FORM.SubForm.GetControlData(num);
            this.BSH.SetFs99OptString(5225, CStr(text));
        }

        /// <summary>
        /// Shows option 5226. This slot has two writers: this page's control 2006, and control 2017
        /// when m_Nr is "01". Whichever validates last wins.
        /// </summary>
        public object Source_Page1005_C2006()
        {
            return this.BSH.GetFs99OptString(5226);
        }

        public void OnValidate_Page1005_C2006()
        {
            int num = 0;
            string text = "";
            num = 2006;
            text = FORM.SubForm.GetControlData(num);
            this.BSH.SetFs99OptString(5226, CStr(text));
        }

        /// <summary>
        /// Trailing blanks are stripped only when reading for display. Each OnValidate on this page
        /// stores the control text as given.
        /// </summary>
        public object Source_Page1005_C2024()
        {
            return RTrim(Data.m_KontoInh3);
        }

        public void OnValidate_Page1005_C2024()
        {
            // Saves through DATA.Update straight after the assignment, so each validated field is
            // persisted one at a time rather than on page close.
            Data.m_KontoInh3 = FORM.SubForm.GetControlData(2024);
            DATA.Update();
        }

        /// <summary>
        /// Bank code of the third bank set. It follows the same pattern as 2024 and 2020: RTrim on
        /// read, raw text plus DATA.Update on write.
        /// </summary>
        public object Source_Page1005_C2022()
        {
            return RTrim(Data.m_Bank3_BLZ);
        }

        public void OnValidate_Page1005_C2022()
        {
            int num = 0;
            string text = "";
            num = 2022;
            text = FORM.SubForm.GetControlData(num);
            Data.m_Bank3_BLZ = text;
            DATA.Update();
        }

        public object Source_Page1005_C2020()
        {
            return RTrim(Data.m_Bank3_Konto);
        }

        public void OnValidate_Page1005_C2020()
        {
            int num = 0;
            string text = "";
            num = 2020;
            text = FORM.SubForm.GetControlData(num);
            Data.m_Bank3_Konto = text;
            DATA.Update();
        }

        /// <summary>
        /// SetSubForm runs before UpdateSubform so that the refresh applies to the page just
        /// selected. Page1008 passes the same two numbers, while Page1007 passes zeros.
        /// </summary>
        public void OnSelect_Page1006()
        {
            this.FORM.SetSubForm("Page1006", 382, 104);
            this.UpdateSubform();
        }

        /// <summary>
        /// Page 1006 maps its controls to consecutive FS slots: 2001 to slot 7023, 2002 to 2005 to
        /// slots 7024 to 7027, and 2006 and 2007 to slots 7028 and 7029. Only the middle four are
        /// handled as doubles.
        /// </summary>
        public object Source_Page1006_C2001()
        {
            return this.GetFS_String(7023);
        }

        public void OnValidate_Page1006_C2001()
        {
            int num = 0;
            string text = "";
            num = 2001;
            text = this.FORM.SubForm.GetControlData(num);
            this.SetFS_String(7023, text);
        }

        public object Source_Page1006_C2002()
        {
            // Formats the stored double with arguments 10 and 2, then LTrim drops any leading
            // padding so the edit field starts with the digits.
            return LTrim(SYSTEM.FormatDouble(this.GetFS_Double(7024), 10, 2));
        }

        public void OnValidate_Page1006_C2002()
        {
            int num = 0;
            string text = "";
            num = 2002;
            text = this.FORM.SubForm.GetControlData(num);
            // The typed text is converted with SYSTEM.CastDouble before storing. The next Source
            // call therefore shows the value reformatted, not the raw text entered.
            this.SetFS_Double(7024, this.SYSTEM.CastDouble(text));
        }

        public object Source_Page1006_C2003()
        {
            // Same format and trim as control 2002, applied to slot 7025.
            return LTrim(SYSTEM.FormatDouble(this.GetFS_Double(7025), 10, 2));
        }

        public void OnValidate_Page1006_C2003()
        {
            int num = 0;
            string text = "";
            num = 2003;
            text = this.FORM.SubForm.GetControlData(num);
            // Same text-to-double conversion as control 2002, writing slot 7025.
            this.SetFS_Double(7025, this.SYSTEM.CastDouble(text));
        }

        public object Source_Page1006_C2004()
        {
            // Slot 7026, shown with the same formatting as the other numeric controls on this
            // page.
            return LTrim(SYSTEM.FormatDouble(this.GetFS_Double(7026), 10, 2));
        }

        public void OnValidate_Page1006_C2004()
        {
            int num = 0;
            string text = "";
            num = 2004;
            text = this.FORM.SubForm.GetControlData(num);
            this.SetFS_Double(7026, this.SYSTEM.CastDouble(text));
        }

        public object Source_Page1006_C2005()
        {
            // Slot 7027, the last numeric slot on the page. Slots 7028 and 7029 are plain strings
            // again.
            return LTrim(SYSTEM.FormatDouble(this.GetFS_Double(7027), 10, 2));
        }

        public void OnValidate_Page1006_C2005()
        {
            int num = 0;
            string text = "";
            num = 2005;
            text = this.FORM.SubForm.GetControlData(num);
            this.SetFS_Double(7027, this.SYSTEM.CastDouble(text));
        }

        public object Source_Page1006_C2006()
        {
            // String slots are passed through with no trimming in either direction.
            return this.GetFS_String(7028);
        }

        public void OnValidate_Page1006_C2006()
        {
            int num = 0;
            string text = "";
            num = 2006;
            text = this.FORM.SubForm.GetControlData(num);
            this.SetFS_String(7028, text);
        }

        public object Source_Page1006_C2007()
        {
            return this.GetFS_String(7029);
        }

        public void OnValidate_Page1006_C2007()
        {
            int num = 0;
            string text = "";
            num = 2007;
            text = this.FORM.SubForm.GetControlData(num);
            this.SetFS_String(7029, text);
        }

        /// <summary>
        /// Selects Page1007 with both position arguments zero, unlike the other OnSelect methods
        /// shown.
        /// </summary>
        public void OnSelect_Page1007()
        {
            this.FORM.SetSubForm("Page1007", 0, 0);
            this.UpdateSubform();
        }

        /// <summary>
        /// Controls 2004 and 2003 both show the same option 5350, and their click handlers set it
        /// to 0 and 1 respectively. Together they select one of two modes.
        /// </summary>
        public object Source_Page1007_C2004()
        {
            return this.BSH.GetFs99OptLong(5350);
        }

        /// <summary>
        /// Writes 0 and then refreshes the whole subform. This lets dependent controls such as the
        /// enable checks for 2001 and 2002 be evaluated again.
        /// </summary>
        public void OnClick_Page1007_C2004()
        {
            this.BSH.SetFs99OptLong(5350, 0);
            this.UpdateSubform();
        }

        /// <summary>
        /// The value shown comes from GetGoogleMapsStart on BSH.Main, but validation writes a big
        /// string at 5351 with argument 3. Reading and writing go through different calls.
        /// </summary>
        public object Source_Page1007_C2002()
        {
            return this.BSH.Main.GetGoogleMapsStart();
        }

        /// <summary>
        /// Enabled when GetFS_Bool(5350) is false. Control 2001 uses the same test without the
        /// negation, so exactly one of the two is enabled at any time.
        /// </summary>
        public bool Enable_Page1007_C2002()
        {
            return !this.GetFS_Bool(5350);
        }

        public void OnValidate_Page1007_C2002()
        {
            int num = 0;
            string text = "";
            num = 2002;
            text = this.FORM.SubForm.GetControlData(num);
            this.BSH.Main.SetFs99BigString(5351, 3, text);
        }

        public object Source_Page1007_C2003()
        {
            return this.BSH.GetFs99OptLong(5350);
        }

        public void OnClick_Page1007_C2003()
        {
            // Writes 1, the opposite of the 2004 click, then refreshes so the enabled states
            // change over.
            this.BSH.SetFs99OptLong(5350, 1);
            this.UpdateSubform();
        }

        /// <summary>
        /// Reads the Start key of section Route from HWPCOLOR.INI through a relative path. The file
        /// is resolved against the process's current directory, not the database record.
        /// </summary>
        public object Source_Page1007_C2001()
        {
            return this.SYSTEM.GetProfileString(".\\HWPCOLOR.INI", "Route", "Start");
        }

        public bool Enable_Page1007_C2001()
        {
            // Enabled exactly when control 2002 is disabled, since both test the same FS flag.
            return this.GetFS_Bool(5350);
        }

        public void OnValidate_Page1007_C2001()
        {
            int num = 0;
            string text = "";
            num = 2001;
            text = this.FORM.SubForm.GetControlData(num);
            // Saved straight to the INI profile with no DATA.Update, so this value never goes into
            // the record and is shared by every record read with the same working directory.
            this.SYSTEM.WriteProfile(".\\HWPCOLOR.INI", "Route", "Start", text);
        }

        /// <summary>
        /// Selects Page1008 with the same position arguments as Page1006, then refreshes it.
        /// </summary>
        public void OnSelect_Page1008()
        {
            this.FORM.SetSubForm("Page1008", 382, 104);
            this.UpdateSubform();
        }

        public object Source_Page1008_C2001()
        {
            // Returned untrimmed, unlike the bank fields of page 1005. Any trailing blanks in the
            // stored value appear in the control.
            return Data.m_PlichtAn1;
        }

        public void OnValidate_Page1008_C2001()
        {
            int num = 0;
            string text = "";
            num = 2001;
            text = FORM.SubForm.GetControlData(num);
            Data.m_PlichtAn1 = text;
            // Each of the three text fields on this page saves the record right after assignment,
            // the same as on page 1005.
            DATA.Update();
        }

        public object Source_Page1008_C2002()
        {
            return Data.m_PlichtAn2;
        }

        public void OnValidate_Page1008_C2002()
        {
            int num = 0;
            string text = "";
            num = 2002;
            text = FORM.SubForm.GetControlData(num);
            Data.m_PlichtAn2 = text;
            DATA.Update();
        }

        public object Source_Page1008_C2003()
        {
            return Data.m_PlichtAn3;
        }

        public void OnValidate_Page1008_C2003()
        {
            int num = 0;
            string text = "";
            num = 2003;
            text = FORM.SubForm.GetControlData(num);
            Data.m_PlichtAn3 = text;
            DATA.Update();
        }

        public object Source_Page1008_C2004()
        {
            // The displayed value comes from GetPeppolAddr rather than directly from m_PeppolAddr,
            // while validation writes m_PeppolAddr. Any transformation in that helper is not
            // undone on save.
            return GetPeppolAddr();
        }

        public void OnValidate_Page1008_C2004()
        {
            string text = "";
            text = FORM.SubForm.GetControlData(2004);
            Data.m_PeppolAddr = text;
            DATA.Update();
        }

        /// <summary>
        /// Maps a page name to its builder. Matching is exact and case-sensitive, so "page1001" is
        /// not recognised. Any name not listed, including an empty string, returns null, and
        /// callers must handle that.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Page1001":
                return this.CreateSubForm_Page1001();
                case "Toolbar":
                // Toolbar can be built by name here but is not part of the GetAutoDlgPages list.
                return this.CreateSubForm_Toolbar();
                case "Page1002":
                return this.CreateSubForm_Page1002();
                case "Page1003":
                return this.CreateSubForm_Page1003();
                case "Page1004":
                return this.CreateSubForm_Page1004();
                case "Page1005":
                return this.CreateSubForm_Page1005();
                case "Page1006":
                return this.CreateSubForm_Page1006();
                case "Page1007":
                return this.CreateSubForm_Page1007();
                case "Page1008":
                return this.CreateSubForm_Page1008();
            }
            return null;
        }

        public override string GetAutoDlgPages()
        {
            // Semicolon-separated page names with a trailing separator, listing the eight pages
            // Page1001 to Page1008. Each entry has a matching case in CreateSubFormByName.
            return "Page1001;Page1002;Page1003;Page1004;Page1005;Page1006;Page1007;Page1008;";
        }

        /// <summary>
        /// Builds page 1001 control by control: a group box (1001), labels 1002 to 1015, then edit
        /// fields 2001 to 2018. For each id, OnBeforeCreateSubFormControl can veto creation. A
        /// vetoed control is not built, not added and gets no after-hook.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm craftsSubForm = (ICraftsSubForm)FORM.Create_SubForm("Page1001");
            // When the hook returns false, the builder method is skipped entirely, so no control
            // object is created for that id.
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1001))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1001();
                craftsSubForm.AddControl(iVbsGroupbox);
                // The after-hook runs only once the control has been added to the subform. It
                // therefore receives a control that already belongs to the page.
                this.OnAfterCreateSubFormControl(craftsSubForm, 1001, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1002))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1002();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1002, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1003))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1003();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1003, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1004))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1004();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1004, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1005))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1005();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1005, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1006))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1006();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1006, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1007))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1007();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1007, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1008))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1008();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1008, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1009))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1009();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1009, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1010))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1010();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1010, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1011))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1011();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1011, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1012))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1012();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1012, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1013))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1013();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1013, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1014))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1014();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1014, iVbsStatic);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1015))
            {
                IVbsStatic iVbsStatic = this.Create_Page1001_IVbsStatic_1015();
                craftsSubForm.AddControl(iVbsStatic);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1015, iVbsStatic);
            }
            // The edit fields are added after all labels. Controls are added in id order, so the
            // group box goes in first and the last edit (2018) goes in last.
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2001))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2001();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2001, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2002))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2002();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2002, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2003))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2003();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2003, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2004))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2004();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2004, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2005))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2005();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2005, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2006))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2006();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2006, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2007))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2007();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2007, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2008))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2008();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2008, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2009))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2009();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2009, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2010))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2010();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2010, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2011))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2011();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2011, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2012))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2012();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2012, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2013))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2013();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2013, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2014))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2014();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2014, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2015))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2015();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2015, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2016))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2016();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2016, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2017))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2017();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2017, iVbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2018))
            {
                IVbsEdit iVbsEdit = this.Create_Page1001_IVbsEdit_2018();
                craftsSubForm.AddControl(iVbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2018, iVbsEdit);
            }
            // Returned even if every hook refused its control, in which case the page is an empty
            // subform rather than null.
            return craftsSubForm;
        }

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            // The group box spans the page with its heading text. The remaining controls use
            // coordinates inside it.
            IVbsGroupbox iVbsGroupbox = FORM.Create_IVbsGroupbox("C1001");
            iVbsGroupbox.Text = "allgemeine Eigenschaften";
            iVbsGroupbox.x = 2;
            iVbsGroupbox.y = 2;
            iVbsGroupbox.cx = -2;
            iVbsGroupbox.cy = -2;
            iVbsGroupbox.Visible = true;
            iVbsGroupbox.Enabled = true;
            return iVbsGroupbox;
        }

        /// <summary>
        /// The labels in the left column share x = 8, width 40 and height 8. Their rows step down
        /// by 14 from y = 16: 16, 30, 44, 58, 72, 86 for Name 1 to PLZ / Ort.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1002()
        {
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1002");
            iVbsStatic.Text = "Name 1";
            iVbsStatic.x = 8;
            iVbsStatic.y = 16;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            // Every label on this page uses Label_Left as its input type.
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1003()
        {
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1003");
            iVbsStatic.Text = "Name 2";
            iVbsStatic.x = 8;
            iVbsStatic.y = 30;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1004()
        {
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1004");
            iVbsStatic.Text = "Name 3";
            iVbsStatic.x = 8;
            iVbsStatic.y = 44;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1005()
        {
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1005");
            iVbsStatic.Text = "Strasse";
            iVbsStatic.x = 8;
            iVbsStatic.y = 58;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1006()
        {
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1006");
            iVbsStatic.Text = "Postfach";
            iVbsStatic.x = 8;
            iVbsStatic.y = 72;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1007()
        {
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1007");
            iVbsStatic.Text = "PLZ / Ort";
            iVbsStatic.x = 8;
            iVbsStatic.y = 86;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1008()
        {
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1008");
            // Second column at x = 160, starting on the same y = 16 row as Name 1.
            iVbsStatic.Text = "Tel./Fax";
            iVbsStatic.x = 160;
            iVbsStatic.y = 16;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1009()
        {
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1009");
            // Third column at x = 300, again on the first row.
            iVbsStatic.Text = "Kurzn.";
            iVbsStatic.x = 300;
            iVbsStatic.y = 16;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }

        /// <summary>
        /// Created hidden but enabled, in the second column at y = 58, the same row as Strasse. It
        /// only shows if something sets Visible later.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1010()
        {
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1010");
            iVbsStatic.Text = "Bank 1";
            iVbsStatic.x = 160;
            iVbsStatic.y = 58;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = false;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1011()
        {
            // Also hidden, at y = 72 in the second column, one row step below Bank 1, on the same
            // row as Postfach.
            IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1011");
            iVbsStatic.Text = "Bank 2";
            iVbsStatic.x = 160;
            iVbsStatic.y = 72;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = false;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsInputType.Label_Left;
            return iVbsStatic;
        }
    }
#pragma warning restore 108, 114, 219, 464, 467, 642, 659
}

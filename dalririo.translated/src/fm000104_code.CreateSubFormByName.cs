/*
 * Backs one form module: it links checkbox controls on Page2018 to numbered boolean settings,
 * reads and writes a delete-prompt setting and a PDF export folder, guards one toggle with
 * disclaimer checks, and builds dialog pages on request. GetAutoDlgPages names the same fifteen
 * pages that CreateSubFormByName can build, so the two lists must change together. Each page
 * builder creates an empty subform and adds controls one by one. Each control can be vetoed by
 * OnBeforeCreateSubFormControl, and a control that is added is then passed to
 * OnAfterCreateSubFormControl. The boolean settings are shared state: GetFS_Bool reads them, and
 * ChangeFs99Bool or SetFS_Bool change them.
 */
using System;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    using Microsoft.Win32;
    using System;
    using craftsBase.Modules;
    using craftsBase.Interfaces;

    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {
        /// <summary>
        /// Data source for checkbox C2003 on Page2018: returns the stored flag 7052 boxed as
        /// object. The click handler below changes the same id, so the box always shows the flag it
        /// toggles.
        /// </summary>
        public object Source_Page2018_C2003()
        {
            return base.GetFS_Bool(7052);
        }

        /// <summary>
        /// Changes flag 7052, the same id the matching Source method reads. If one id were edited
        /// without the other, the control would display one setting and change another.
        /// </summary>
        public void OnClick_Page2018_C2003()
        {
            ChangeFs99Bool(7052);
        }


        /// <summary>
        /// Same Source/OnClick pairing as above, here for C2004 and flag 7053.
        /// </summary>
        public object Source_Page2018_C2004()
        {
            return base.GetFS_Bool(7053);
        }

        public void OnClick_Page2018_C2004()
        {
            ChangeFs99Bool(7053);
        }


        /// <summary>
        /// C2005 is paired with flag 7054. This ends the three consecutive ids 7052 to 7054 used by
        /// C2003 to C2005.
        /// </summary>
        public object Source_Page2018_C2005()
        {
            return base.GetFS_Bool(7054);
        }

        public void OnClick_Page2018_C2005()
        {
            ChangeFs99Bool(7054);
        }


        /// <summary>
        /// From C2007 on, the flags come from the 5000 range, and the control number no longer
        /// follows the flag id. C2007 reads 5035 while C2006 reads 5308, so each pair must be
        /// checked by its own literal.
        /// </summary>
        public object Source_Page2018_C2007()
        {
            return base.GetFS_Bool(5035);
        }

        /// <summary>
        /// Changes flag 5035, which must stay equal to the id read in Source_Page2018_C2007.
        /// </summary>
        public void OnClick_Page2018_C2007()
        {
            ChangeFs99Bool(5035);
        }


        public object Source_Page2018_C2006()
        {
            return base.GetFS_Bool(5308);
        }

        public void OnClick_Page2018_C2006()
        {
            ChangeFs99Bool(5308);
        }


        /// <summary>
        /// C2008 and C2009 below use the adjacent flags 5312 and 5313.
        /// </summary>
        public object Source_Page2018_C2008()
        {
            return base.GetFS_Bool(5312);
        }

        public void OnClick_Page2018_C2008()
        {
            ChangeFs99Bool(5312);
        }


        public object Source_Page2018_C2009()
        {
            return base.GetFS_Bool(5313);
        }

        public void OnClick_Page2018_C2009()
        {
            ChangeFs99Bool(5313);
        }


        /// <summary>
        /// C2015 is bound to flag 5416. Its position in this list does not follow its control
        /// number.
        /// </summary>
        public object Source_Page2018_C2015()
        {
            return base.GetFS_Bool(5416);
        }

        public void OnClick_Page2018_C2015()
        {
            ChangeFs99Bool(5416);
        }


        /// <summary>
        /// C2010 uses flag 5323, and C2011 and C2012 after it use 5338 and 5339.
        /// </summary>
        public object Source_Page2018_C2010()
        {
            return base.GetFS_Bool(5323);
        }

        public void OnClick_Page2018_C2010()
        {
            ChangeFs99Bool(5323);
        }


        public object Source_Page2018_C2011()
        {
            return base.GetFS_Bool(5338);
        }

        public void OnClick_Page2018_C2011()
        {
            ChangeFs99Bool(5338);
        }


        public object Source_Page2018_C2012()
        {
            return base.GetFS_Bool(5339);
        }

        public void OnClick_Page2018_C2012()
        {
            ChangeFs99Bool(5339);
        }


        /// <summary>
        /// C2013 and C2014 use the adjacent flags 5412 and 5413.
        /// </summary>
        public object Source_Page2018_C2013()
        {
            return base.GetFS_Bool(5412);
        }

        public void OnClick_Page2018_C2013()
        {
            ChangeFs99Bool(5412);
        }


        public object Source_Page2018_C2014()
        {
            return base.GetFS_Bool(5413);
        }

        public void OnClick_Page2018_C2014()
        {
            ChangeFs99Bool(5413);
        }


        /// <summary>
        /// Reads the delete-prompt mode for either document setting selected by bBeleg. The setting
        /// name comes from GetAskDeleteSettingName, so both modes share this parsing.
        /// </summary>
        private int GetAskDelete(bool bBeleg)
        {
            // The stored value is compared as text, so only the exact strings "0", "1" and "2" map
            // to their numbers. For example, a stored "1" returns 1.
            switch (GetPrivate_String(GetAskDeleteSettingName(bBeleg)))
            {
                case "0":
                    return 0;
                case "1":
                    return 1;
                case "2":
                    return 2;
                // Any other text, and a null string, falls through to 3. Callers therefore always
                // get a value from 0 to 3, even when nothing has been stored.
                default:
                    return 3;
            }
        }

        /// <summary>
        /// Writes the mode through SetPrivate_Long under the same setting name GetAskDelete reads.
        /// A value outside 0 to 2 is stored as given, but it reads back as 3.
        /// </summary>
        private void SetAskDelete(bool bBeleg, int nValue)
        {
            SetPrivate_Long(GetAskDeleteSettingName(bBeleg), nValue);
        }

        /// <summary>
        /// Reads the PDF export folder from a registry value under the current user hive. It
        /// returns an empty string when the key or value is absent, or when any exception occurs.
        /// </summary>
        private string GetPdfFolderName()
        {
            string strProcessName = "Print";
            string strToolName = "Handler";
            string strSettingName = "ExportFolder";

            // The process and tool names are upper-cased before they are joined. With the values
            // above, the path therefore ends in ".DEFAULT\TALBETO\PRINT\HANDLER".
            string keyPath = @".DEFAULT\TALBETO\" + strProcessName.ToUpperInvariant() + @"\" + strToolName.ToUpperInvariant();

            try
            {
                // The key is opened read-only. OpenSubKey returns null when the key does not
                // exist, and that case skips straight to the empty result.
                RegistryKey argRegKey = Registry.CurrentUser.OpenSubKey(keyPath, false);
                if (argRegKey != null)
                {
                    object obj = argRegKey.GetValue(strSettingName);
                    // The key is closed before the value is converted, because the object read
                    // from it no longer needs the key. ToString turns a non-string registry value
                    // into text.
                    argRegKey.Close();
                    if (obj != null)
                    {
                        return obj.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached when the key or value is missing or an exception was swallowed, so callers
            // cannot tell these cases apart from a stored folder name.
            return "";
        }

        /// <summary>
        /// Writes the PDF export folder to the same key and value name that GetPdfFolderName reads.
        /// </summary>
        private void SetPdfFolderName(string NewValue)
        {
            string strProcessName = "Print";
            string strToolName = "Handler";
            string strSettingName = "ExportFolder";

            string keyPath = @".DEFAULT\TALBETO\" + strProcessName.ToUpperInvariant() + @"\" + strToolName.ToUpperInvariant();

            try
            {
                // The key is opened for writing but not created. If it does not exist, argRegKey
                // is null and nothing is stored.
                RegistryKey argRegKey = Registry.CurrentUser.OpenSubKey(keyPath, true);
                if (argRegKey != null)
                {
                    // The folder is written as a string value, so a later GetPdfFolderName returns
                    // exactly NewValue.
                    argRegKey.SetValue(strSettingName, NewValue, RegistryValueKind.String);
                    argRegKey.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Always reports that codepages are not used.
        /// </summary>
        private bool GetUseCodepages()
        {
            return false;
        }

        /// <summary>
        /// Returns a fixed 0 for the OEM codepage.
        /// </summary>
        private int GetCodepageOEM()
        {
            return 0;
        }

        /// <summary>
        /// Returns a fixed 0 for the ANSI codepage, matching the OEM value above.
        /// </summary>
        private int GetCodepageAnsi()
        {
            return 0;
        }


        /// <summary>
        /// Click handler for C2006 on Page1005. It switches flag 5418, but only after
        /// CheckDisclaimer returns true.
        /// </summary>
        private void OnClick_Page1005_C2006()
        {
            // The first branch is taken only when flag 30002 is set and 5418 is still clear. Here
            // the check uses disclaimer 30003, and 5418 is set when the check passes.
            if (GetFS_Bool(30002) && !GetFS_Bool(5418))
            {
                if (BSH.Main.CheckDisclaimer(this, 30003))
                {
                    SetFS_Bool(5418, true);
                }
            }
            else if (BSH.Main.CheckDisclaimer(this, 30002))
            {
                // Reached when 30002 is clear or 5418 is already set. Only a passing check with
                // disclaimer 30002 clears 5418. For example, with 5418 set and the check declined,
                // the flag stays set.
                SetFS_Bool(5418, false);
            }
        }

        /// <summary>
        /// Maps a page name to the builder for that page. The match is exact and case-sensitive, so
        /// "page1001" is not recognized.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Page1002":
                    return CreateSubForm_Page1002();
                case "Page1004":
                    return CreateSubForm_Page1004();
                case "Page1005":
                    return CreateSubForm_Page1005();
                case "Page1006":
                    return CreateSubForm_Page1006();
                case "Page1007":
                    return CreateSubForm_Page1007();
                case "Page1008":
                    return CreateSubForm_Page1008();
                case "Page1009":
                    return CreateSubForm_Page1009();
                case "Page1010":
                    return CreateSubForm_Page1010();
                case "Page1011":
                    return CreateSubForm_Page1011();
                case "Page1013":
                    return CreateSubForm_Page1013();
                case "Page2015":
                    return CreateSubForm_Page2015();
                case "Page2016":
                    return CreateSubForm_Page2016();
                case "Page2017":
                    return CreateSubForm_Page2017();
                case "Page2018":
                    return CreateSubForm_Page2018();
                // An unknown name gives null instead of an exception, so callers must test the
                // result before using it.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Lists the page names as one semicolon-separated string, ending with a semicolon. Every
        /// name here has a case in CreateSubFormByName, so each listed page can be built.
        /// </summary>
        public override string GetAutoDlgPages()
        {
            // The two literals are joined into one string. Splitting it on ';' gives fifteen names
            // and one empty entry after the final separator.
            return "Page1001;Page1002;Page1004;Page1005;Page1006;Page1007;Page1008;Page1009;" +
                   "Page1010;Page1011;Page1013;Page2015;Page2016;Page2017;Page2018;";
        }

        /// <summary>
        /// Builds Page1001: a group box, a column of labels, then edit fields, icon buttons,
        /// checkboxes and a push button. Controls are added in the order written here, not in
        /// numeric id order.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            // The subform exists before any control is created, so the hooks below always receive
            // a valid container, even if every control is vetoed.
            var result = FORM.Create_SubForm("Page1001");

            // The hook gets the numeric control id. If it returns false, that control is neither
            // created nor added, and the After hook is not called for it.
            if (OnBeforeCreateSubFormControl(result, 1001))
            {
                var br = Create_Page1001_IVbsGroupbox_1001();
                // The control is added before OnAfterCreateSubFormControl runs, so the hook sees a
                // control that already belongs to the subform.
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1001, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1002))
            {
                var br = Create_Page1001_IVbsStatic_1002();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1002, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1003))
            {
                var br = Create_Page1001_IVbsStatic_1003();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1003, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1004))
            {
                var br = Create_Page1001_IVbsStatic_1004();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1004, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1005))
            {
                var br = Create_Page1001_IVbsStatic_1005();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1005, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1011))
            {
                var br = Create_Page1001_IVbsStatic_1011();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1011, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1009))
            {
                var br = Create_Page1001_IVbsStatic_1009();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1009, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1013))
            {
                var br = Create_Page1001_IVbsStatic_1013();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1013, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1012))
            {
                var br = Create_Page1001_IVbsStatic_1012();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1012, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1010))
            {
                var br = Create_Page1001_IVbsStatic_1010();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1010, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1014))
            {
                var br = Create_Page1001_IVbsStatic_1014();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1014, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1015))
            {
                var br = Create_Page1001_IVbsStatic_1015();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1015, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1016))
            {
                var br = Create_Page1001_IVbsStatic_1016();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1016, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1017))
            {
                var br = Create_Page1001_IVbsStatic_1017();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1017, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1018))
            {
                var br = Create_Page1001_IVbsStatic_1018();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1018, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1006))
            {
                var br = Create_Page1001_IVbsStatic_1006();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1006, br);
            }

            if (OnBeforeCreateSubFormControl(result, 1008))
            {
                var br = Create_Page1001_IVbsStatic_1008();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 1008, br);
            }

            // After the labels come the input controls with ids from 2000 up, mixing edit fields
            // and icon buttons. Each one still passes through the same Before/Add/After sequence.
            if (OnBeforeCreateSubFormControl(result, 2001))
            {
                var br = Create_Page1001_IVbsEdit_2001();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2001, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2005))
            {
                var br = Create_Page1001_IVbsIconButton_2005();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2005, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2002))
            {
                var br = Create_Page1001_IVbsEdit_2002();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2002, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2003))
            {
                var br = Create_Page1001_IVbsEdit_2003();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2003, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2004))
            {
                var br = Create_Page1001_IVbsEdit_2004();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2004, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2012))
            {
                var br = Create_Page1001_IVbsEdit_2012();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2012, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2010))
            {
                var br = Create_Page1001_IVbsEdit_2010();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2010, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2011))
            {
                var br = Create_Page1001_IVbsEdit_2011();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2011, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2013))
            {
                var br = Create_Page1001_IVbsEdit_2013();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2013, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2014))
            {
                var br = Create_Page1001_IVbsEdit_2014();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2014, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2015))
            {
                var br = Create_Page1001_IVbsEdit_2015();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2015, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2024))
            {
                var br = Create_Page1001_IVbsEdit_2024();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2024, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2025))
            {
                var br = Create_Page1001_IVbsEdit_2025();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2025, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2026))
            {
                var br = Create_Page1001_IVbsEdit_2026();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2026, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2028))
            {
                var br = Create_Page1001_IVbsIconButton_2028();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2028, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2027))
            {
                var br = Create_Page1001_IVbsEdit_2027();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2027, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2029))
            {
                var br = Create_Page1001_IVbsIconButton_2029();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2029, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2006))
            {
                var br = Create_Page1001_IVbsEdit_2006();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2006, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2008))
            {
                var br = Create_Page1001_IVbsEdit_2008();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2008, br);
            }

            // Six checkboxes follow, in the order 2016, 2017, 2018, 2021, 2020 and 2023.
            if (OnBeforeCreateSubFormControl(result, 2016))
            {
                var br = Create_Page1001_IVbsCheckbox_2016();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2016, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2017))
            {
                var br = Create_Page1001_IVbsCheckbox_2017();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2017, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2018))
            {
                var br = Create_Page1001_IVbsCheckbox_2018();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2018, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2021))
            {
                var br = Create_Page1001_IVbsCheckbox_2021();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2021, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2020))
            {
                var br = Create_Page1001_IVbsCheckbox_2020();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2020, br);
            }

            if (OnBeforeCreateSubFormControl(result, 2023))
            {
                var br = Create_Page1001_IVbsCheckbox_2023();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2023, br);
            }

            // The push button is added last, so it is the final control on Page1001.
            if (OnBeforeCreateSubFormControl(result, 2019))
            {
                var br = Create_Page1001_IVbsPushButton_2019();
                result.AddControl(br);
                OnAfterCreateSubFormControl(result, 2019, br);
            }

            // The page is returned whether or not any control was added.
            return result;
        }

        /// <summary>
        /// Creates the frame for Page1001's general settings at position 2,2. The width and height
        /// are given as negative values.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            // Every builder passes its control name to the FORM factory, as "C" followed by the
            // numeric id used in the hooks.
            var result = FORM.Create_IVbsGroupbox("C1001");
            result.Text = "allgemeine Eigenschaften";
            result.x = 2;
            result.y = 2;
            result.cx = -2;
            result.cy = -18;
            result.Visible = true;
            result.Enabled = true;
            return result;
        }

        /// <summary>
        /// First label of the column. Every label uses x 8, width 68 and height 8, and each one
        /// sits 14 units below the previous one.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1002()
        {
            var result = FORM.Create_IVbsStatic("C1002");
            result.Text = "7008: Stammwährung";
            result.x = 8;
            // The column starts at y 16. The nth label sits at y = 16 + 14 × (n − 1); for example,
            // the ninth, C1010, is at 16 + 8 × 14 = 128.
            result.y = 16;
            result.cx = 68;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            // Static input type marks the control as display-only text, not an editable field.
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1003()
        {
            var result = FORM.Create_IVbsStatic("C1003");
            result.Text = "7003: MWSt. Satz 1";
            result.x = 8;
            result.y = 30;
            result.cx = 68;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1004()
        {
            var result = FORM.Create_IVbsStatic("C1004");
            result.Text = "7004: MWSt. Satz 2";
            result.x = 8;
            result.y = 44;
            result.cx = 68;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1005()
        {
            var result = FORM.Create_IVbsStatic("C1005");
            result.Text = "7005: MWSt. Satz 3";
            result.x = 8;
            result.y = 58;
            result.cx = 68;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1011()
        {
            var result = FORM.Create_IVbsStatic("C1011");
            result.Text = "7215: Standarderlösfall";
            result.x = 8;
            // C1011 is the fifth label: 16 + 4 × 14 = 72. Its position follows the order of
            // creation, not its id.
            result.y = 72;
            result.cx = 68;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1009()
        {
            var result = FORM.Create_IVbsStatic("C1009");
            result.Text = "7213: MWSt.-Text Standard";
            result.x = 8;
            result.y = 86;
            result.cx = 68;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1013()
        {
            var result = FORM.Create_IVbsStatic("C1013");
            result.Text = "7214:";
            result.x = 8;
            // C1013 is the seventh label, at y 100. Its text is only the number prefix.
            result.y = 100;
            result.cx = 68;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1012()
        {
            var result = FORM.Create_IVbsStatic("C1012");
            result.Text = "7218: Erlösfall Netto Inland";
            result.x = 8;
            result.y = 114;
            result.cx = 68;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1010()
        {
            var result = FORM.Create_IVbsStatic("C1010");
            result.Text = "7216: MWSt.-Text Netto Inland";
            result.x = 8;
            // C1010 is the last label in this column, at y 128, with the edit fields created later
            // in CreateSubForm_Page1001.
            result.y = 128;
            result.cx = 68;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }
    }
}

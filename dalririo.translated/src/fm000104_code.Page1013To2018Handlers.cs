/*
 * Event handlers for a settings dialog with several pages. Most Source_ methods read a stored
 * option through BSH.GetFs99OptLong or GetFs99OptString, or ask a helper for a value. The matching
 * OnClick_ or OnValidate_ method writes the option back and calls UpdateSubform when other
 * controls on the page depend on it. Pages 2015 and 2016 work on grid rows of number ranges
 * (Nummernkreise) and document types (Belegarten). Their insert, delete and validate handlers
 * refuse reserved numbers and referenced records before they change anything. Page 2017 edits
 * document storage paths and is gated by the "Admin" right and the client type, and Page 2018
 * resets a group of the same options that Page 1013 also toggles.
 */
using craftsBase.Modules;
using System;

namespace dalririo.translated
{
    /// <summary>
    /// Module fm000104_code (Translated C# Version)
    /// </summary>
    public partial class fm000104_code: CVbsFormModule, Ifm000104_code
    {

        /// <summary>
        /// Toggles option 15010 between 0 and 1. Any stored value other than 0, such as 2, counts
        /// as on and becomes 0.
        /// </summary>
        public void OnClick_Page1013_C2004()
        {
            {
                if (BSH.GetFs99OptLong(15010) == 0)
                {
                    BSH.SetFs99OptLong(15010, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(15010, 0);
                }
            };
        }

        /// <summary>
        /// Returns the raw long rather than a bool, so the control gets the stored number itself.
        /// </summary>
        public object Source_Page1013_C2005()
        {
            return BSH.GetFs99OptLong(5001);
        }

        public void OnClick_Page1013_C2005()
        {
            {
                if (BSH.GetFs99OptLong(5001) == 0)
                {
                    BSH.SetFs99OptLong(5001, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(5001, 0);
                }
            };
        }

        /// <summary>
        /// This option is read through GetFS_Bool and flipped through ChangeFs99Bool, unlike the
        /// explicit 0/1 toggles above.
        /// </summary>
        public object Source_Page1013_C2045()
        {
            return GetFS_Bool(5335);
        }

        public void OnClick_Page1013_C2045()
        {
            ChangeFs99Bool(5335);
        }

        public object Source_Page1013_C2044()
        {
            return GetFS_Bool(5336);
        }

        public void OnClick_Page1013_C2044()
        {
            ChangeFs99Bool(5336);
        }

        /// <summary>
        /// Options 15001 to 15003 use the same 0/1 toggle pattern, and C2011 resets them to 1, 0
        /// and 1.
        /// </summary>
        public object Source_Page1013_C2001()
        {
            return BSH.GetFs99OptLong(15001);
        }

        public void OnClick_Page1013_C2001()
        {
            {
                if (BSH.GetFs99OptLong(15001) == 0)
                {
                    BSH.SetFs99OptLong(15001, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(15001, 0);
                }
            };
        }

        public object Source_Page1013_C2002()
        {
            return BSH.GetFs99OptLong(15002);
        }

        public void OnClick_Page1013_C2002()
        {
            {
                if (BSH.GetFs99OptLong(15002) == 0)
                {
                    BSH.SetFs99OptLong(15002, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(15002, 0);
                }
            };
        }

        public object Source_Page1013_C2003()
        {
            return BSH.GetFs99OptLong(15003);
        }

        public void OnClick_Page1013_C2003()
        {
            {
                if (BSH.GetFs99OptLong(15003) == 0)
                {
                    BSH.SetFs99OptLong(15003, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(15003, 0);
                }
            };
        }

        /// <summary>
        /// The source returns the raw long, but the click handler flips the option through
        /// ChangeFs99Bool.
        /// </summary>
        public object Source_Page1013_C2019()
        {
            return BSH.GetFs99OptLong(5068);
        }

        public void OnClick_Page1013_C2019()
        {
            ChangeFs99Bool(5068);
        }

        /// <summary>
        /// Shows the result of GetOmdExpiringDays as text. OnValidate_Page1013_C2013 stores an
        /// edited value in option 5415.
        /// </summary>
        public object Source_Page1013_C2013()
        {
            return CStr(GetOmdExpiringDays());
        }

        public void OnValidate_Page1013_C2013()
        {
            // Takes the edited text from control 2013, converts it with CastLong and stores it
            // only if it is in range.
            int iOmd = 0;
            iOmd = SYSTEM.CastLong(FORM.SubForm.GetControlData(2013));
            // && binds tighter than ||, so 0 or 10 to 999 is accepted. For example, 0 and 10 are
            // stored, while 5, 1000 or a negative number show the message and leave option 5415 as
            // it was.
            if (iOmd == 0 || iOmd >= 10 && iOmd <= 999)
            {
                BSH.SetFs99OptLong(5415, iOmd);
            }
            else
            {
                // The message tells the user that only 0 or 10 to 999 days are allowed.
                Confirm("", "Zulässige Werte sind 0 oder 10-999 Tage.");
            }
        }

        public object Source_Page1013_C2012()
        {
            return GetFS_Bool(5414);
        }

        public void OnClick_Page1013_C2012()
        {
            ChangeFs99Bool(5414);
        }

        /// <summary>
        /// Options 7051 to 7054 are shown as bools (non-zero means checked), but stored as 0/1
        /// longs. Page 2018 reads and resets the same options.
        /// </summary>
        public object Source_Page1013_C2006()
        {
            return BSH.GetFs99OptLong(7051) != 0;
        }

        public void OnClick_Page1013_C2006()
        {
            {
                if (BSH.GetFs99OptLong(7051) == 0)
                {
                    BSH.SetFs99OptLong(7051, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(7051, 0);
                }
            };
        }

        public object Source_Page1013_C2007()
        {
            return BSH.GetFs99OptLong(7052) != 0;
        }

        public void OnClick_Page1013_C2007()
        {
            {
                if (BSH.GetFs99OptLong(7052) == 0)
                {
                    BSH.SetFs99OptLong(7052, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(7052, 0);
                }
            };
        }

        public object Source_Page1013_C2008()
        {
            return BSH.GetFs99OptLong(7053) != 0;
        }

        public void OnClick_Page1013_C2008()
        {
            {
                if (BSH.GetFs99OptLong(7053) == 0)
                {
                    BSH.SetFs99OptLong(7053, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(7053, 0);
                }
            };
        }

        public object Source_Page1013_C2009()
        {
            return BSH.GetFs99OptLong(7054) != 0;
        }

        public void OnClick_Page1013_C2009()
        {
            {
                if (BSH.GetFs99OptLong(7054) == 0)
                {
                    BSH.SetFs99OptLong(7054, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(7054, 0);
                }
            };
        }

        /// <summary>
        /// Option 5035 is shown here as a raw long. The Page 2018 reset sets it to 0.
        /// </summary>
        public object Source_Page1013_C2010()
        {
            return BSH.GetFs99OptLong(5035);
        }

        public void OnClick_Page1013_C2010()
        {
            {
                if (BSH.GetFs99OptLong(5035) == 0)
                {
                    BSH.SetFs99OptLong(5035, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(5035, 0);
                }
            };
        }

        /// <summary>
        /// Options 5308, 5312, 5313 and 5323 are also written by the Page 2018 default reset.
        /// </summary>
        public object Source_Page1013_C2040()
        {
            return GetFS_Bool(5308);
        }

        public void OnClick_Page1013_C2040()
        {
            ChangeFs99Bool(5308);
        }

        public object Source_Page1013_C2041()
        {
            return GetFS_Bool(5312);
        }

        public void OnClick_Page1013_C2041()
        {
            ChangeFs99Bool(5312);
        }

        public object Source_Page1013_C2042()
        {
            return GetFS_Bool(5313);
        }

        public void OnClick_Page1013_C2042()
        {
            ChangeFs99Bool(5313);
        }

        public object Source_Page1013_C2043()
        {
            return GetFS_Bool(5323);
        }

        public void OnClick_Page1013_C2043()
        {
            ChangeFs99Bool(5323);
        }

        public object Source_Page1013_C2047()
        {
            return GetFS_Bool(5380);
        }

        public void OnClick_Page1013_C2047()
        {
            ChangeFs99Bool(5380);
        }

        /// <summary>
        /// The displayed value comes from GetLastAVNr. The validate handler writes the edited text
        /// to string option 5070.
        /// </summary>
        public object Source_Page1013_C2035()
        {
            return GetLastAVNr();
        }

        public void OnValidate_Page1013_C2035()
        {
            int col = 0;
            string value = "";
            col = 2035;
            value = FORM.SubForm.GetControlData(col);
            // The text is passed through KeyStr with length 20 before it is stored.
            BSH.SetFs99OptString(5070, KeyStr(value, 20));
        }

        /// <summary>
        /// Shows long option 7211 as text. The validate handler converts the edited text with
        /// CastLong and stores it without a range check.
        /// </summary>
        public object Source_Page1013_C2046()
        {
            return CStr(BSH.GetFs99OptLong(7211));
        }

        public void OnValidate_Page1013_C2046()
        {
            int col = 0;
            string value = "";
            col = 2046;
            value = FORM.SubForm.GetControlData(col);
            BSH.SetFs99OptLong(7211, SYSTEM.CastLong(value));
        }

        /// <summary>
        /// Checked only when option 5285 holds exactly 507.
        /// </summary>
        public object Source_Page1013_C2032()
        {
            return BSH.GetFs99OptLong(5285) == 507;
        }

        /// <summary>
        /// Switches option 5285 between 507 and 501. Any value other than 507, including 501,
        /// becomes 507. The C2011 defaults set 507, which shows as checked.
        /// </summary>
        public void OnClick_Page1013_C2032()
        {
            {
                if (BSH.GetFs99OptLong(5285) == 507)
                {
                    BSH.SetFs99OptLong(5285, 501);
                }
                else
                {
                    BSH.SetFs99OptLong(5285, 507);
                }
            };
        }

        public object Source_Page1013_C2033()
        {
            return GetFS_Bool(5287);
        }

        public void OnClick_Page1013_C2033()
        {
            ChangeFs99Bool(5287);
        }

        public object Source_Page1013_C2022()
        {
            return BSH.GetFs99OptLong(5232) != 0;
        }

        /// <summary>
        /// The checkbox is enabled only for users who have the "HWP700" right. The click handler
        /// does not test the right itself.
        /// </summary>
        public bool Enable_Page1013_C2022()
        {
            return BSH.Main.TestRight("HWP700");
        }

        public void OnClick_Page1013_C2022()
        {
            {
                if (BSH.GetFs99OptLong(5232) == 0)
                {
                    BSH.SetFs99OptLong(5232, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(5232, 0);
                }
            };
        }

        public object Source_Page1013_C2048()
        {
            return GetFS_Bool(5254);
        }

        public void OnClick_Page1013_C2048()
        {
            ChangeFs99Bool(5254);
        }

        public object Source_Page1013_C2038()
        {
            return GetFS_Bool(5291);
        }

        public void OnClick_Page1013_C2038()
        {
            ChangeFs99Bool(5291);
        }

        public object Source_Page1013_C2034()
        {
            return GetFS_Bool(5288);
        }

        public void OnClick_Page1013_C2034()
        {
            ChangeFs99Bool(5288);
        }

        /// <summary>
        /// Inverted display: the box is checked while option 5063 is 0. A click still toggles 0 to
        /// 1 and any other value to 0.
        /// </summary>
        public object Source_Page1013_C2018()
        {
            return BSH.GetFs99OptLong(5063) == 0;
        }

        public void OnClick_Page1013_C2018()
        {
            {
                if (BSH.GetFs99OptLong(5063) == 0)
                {
                    BSH.SetFs99OptLong(5063, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(5063, 0);
                }
            };
        }

        /// <summary>
        /// Checked state comes from ArchivAlsBlobSpeichern. C2025 and C2027 to C2030 use the same
        /// call for their enable state.
        /// </summary>
        public object Source_Page1013_C2023()
        {
            return ArchivAlsBlobSpeichern();
        }

        /// <summary>
        /// Options 5240 and 5241 are kept from both being set by these two handlers. Turning 5240
        /// on clears 5241, and C2024 does the reverse.
        /// </summary>
        public void OnClick_Page1013_C2023()
        {
            {
                if (BSH.GetFs99OptLong(5240) == 0)
                {
                    BSH.SetFs99OptLong(5240, 1);
                    BSH.SetFs99OptLong(5241, 0);
                }
                else
                {
                    BSH.SetFs99OptLong(5240, 0);
                };
            };
            // Refreshes the subform so that the controls whose Enable_ calls
            // ArchivAlsBlobSpeichern are evaluated again after the change.
            UpdateSubform();
        }

        /// <summary>
        /// Inverted display: checked while option 5241 is 0.
        /// </summary>
        public object Source_Page1013_C2024()
        {
            return BSH.GetFs99OptLong(5241) == 0;
        }

        /// <summary>
        /// When 5241 is 0, clears 5240 and sets 5241 to 1. Otherwise it only clears 5241, which
        /// leaves both options at 0.
        /// </summary>
        public void OnClick_Page1013_C2024()
        {
            {
                if (BSH.GetFs99OptLong(5241) == 0)
                {
                    BSH.SetFs99OptLong(5240, 0);
                    BSH.SetFs99OptLong(5241, 1);
                }
                else
                {
                    BSH.SetFs99OptLong(5241, 0);
                };
            };
            UpdateSubform();
        }

        /// <summary>
        /// Inverted display: checked while option 5242 is 0. The control is enabled only when
        /// ArchivAlsBlobSpeichern returns true.
        /// </summary>
        public object Source_Page1013_C2025()
        {
            return BSH.GetFs99OptLong(5242) == 0;
        }

        public bool Enable_Page1013_C2025()
        {
            return ArchivAlsBlobSpeichern();
        }

        public void OnClick_Page1013_C2025()
        {
            ChangeFs99Bool(5242);
        }

        public object Source_Page1013_C2026()
        {
            return BSH.GetFs99OptLong(5243);
        }

        /// <summary>
        /// Enabled only when BSH.TestTable finds the "BelegArchiv" table.
        /// </summary>
        public bool Enable_Page1013_C2026()
        {
            return BSH.TestTable("BelegArchiv");
        }

        public void OnClick_Page1013_C2026()
        {
            ChangeFs99Bool(5243);
        }

        /// <summary>
        /// C2027 to C2030 all show the same option 5244 and act as one choice group. Each click
        /// writes its own constant (0, 20, 50 or 200) and refreshes the subform so that all four
        /// redraw.
        /// </summary>
        public object Source_Page1013_C2027()
        {
            return BSH.GetFs99OptLong(5244);
        }

        public bool Enable_Page1013_C2027()
        {
            return ArchivAlsBlobSpeichern();
        }

        public void OnClick_Page1013_C2027()
        {
            BSH.SetFs99OptLong(5244, 0);
            UpdateSubform();
        }

        public object Source_Page1013_C2028()
        {
            return BSH.GetFs99OptLong(5244);
        }

        public bool Enable_Page1013_C2028()
        {
            return ArchivAlsBlobSpeichern();
        }

        public void OnClick_Page1013_C2028()
        {
            // 20 is also the value that the C2011 default reset writes to option 5244.
            BSH.SetFs99OptLong(5244, 20);
            UpdateSubform();
        }

        public object Source_Page1013_C2029()
        {
            return BSH.GetFs99OptLong(5244);
        }

        public bool Enable_Page1013_C2029()
        {
            return ArchivAlsBlobSpeichern();
        }

        public void OnClick_Page1013_C2029()
        {
            BSH.SetFs99OptLong(5244, 50);
            UpdateSubform();
        }

        public object Source_Page1013_C2030()
        {
            return BSH.GetFs99OptLong(5244);
        }

        public bool Enable_Page1013_C2030()
        {
            return ArchivAlsBlobSpeichern();
        }

        public void OnClick_Page1013_C2030()
        {
            BSH.SetFs99OptLong(5244, 200);
            UpdateSubform();
        }

        /// <summary>
        /// Shows the number from GetTzStdExport as text. C2021 shows the same number as a character
        /// via CHR.
        /// </summary>
        public object Source_Page1013_C2020()
        {
            return CStr(GetTzStdExport());
        }

        public void OnValidate_Page1013_C2020()
        {
            int col = 0;
            string value = "";
            int iVal = 0;
            col = 2020;
            value = FORM.SubForm.GetControlData(col);
            // Only values from 1 to 255 are stored in option 5069. For example, 59 is stored and
            // C2021 then shows the character with code 59. A value of 0, 256 or a negative number
            // is ignored without a message.
            iVal = SYSTEM.CastLong(value);
            if (iVal > 0 && iVal < 256)
            {
                BSH.SetFs99OptLong(5069, iVal);
                // C2021 is refreshed directly because its text is derived from the value just
                // stored.
                FORM.SubForm.UpdateItem(2021);
            }
        }

        public object Source_Page1013_C2021()
        {
            return CHR(GetTzStdExport());
        }

        public void OnValidate_Page1013_C2021()
        {
        }

        /// <summary>
        /// C2036 and C2037 follow the same pattern as C2035. Their edited text goes through
        /// KeyStr(value, 20) into string options 9513 and 9514.
        /// </summary>
        public object Source_Page1013_C2036()
        {
            return GetLastMRDNr();
        }

        public void OnValidate_Page1013_C2036()
        {
            int col = 0;
            string value = "";
            col = 2036;
            value = FORM.SubForm.GetControlData(col);
            BSH.SetFs99OptString(9513, KeyStr(value, 20));
        }

        public object Source_Page1013_C2037()
        {
            return GetLastMRUNr();
        }

        public void OnValidate_Page1013_C2037()
        {
            int col = 0;
            string value = "";
            col = 2037;
            value = FORM.SubForm.GetControlData(col);
            BSH.SetFs99OptString(9514, KeyStr(value, 20));
        }

        public object Source_Page1013_C2039()
        {
            return GetFS_Bool(5303);
        }

        public void OnClick_Page1013_C2039()
        {
            ChangeFs99Bool(5303);
        }

        public object Source_Page1013_C2011()
        {
            return "";
        }

        /// <summary>
        /// Only after AskDefaultWerte returns true does this write a fixed set of defaults. The set
        /// includes 5240=0 and 5241=1, which matches the pair C2024 produces, 5244=20, which is
        /// C2028's value, and 5285=507, which is C2032's checked value.
        /// </summary>
        public void OnClick_Page1013_C2011()
        {
            if (AskDefaultWerte())
            {
                BSH.SetFs99OptLong(15001, 1);
                BSH.SetFs99OptLong(15002, 0);
                BSH.SetFs99OptLong(15003, 1);
                BSH.SetFs99OptLong(5001, 1);
                BSH.SetFs99OptLong(5049, 0);
                BSH.SetFs99OptLong(5050, 0);
                BSH.SetFs99OptLong(5069, 9);
                BSH.SetFs99OptLong(5240, 0);
                BSH.SetFs99OptLong(5241, 1);
                BSH.SetFs99OptLong(5242, 0);
                BSH.SetFs99OptLong(5243, 0);
                BSH.SetFs99OptLong(5244, 20);
                BSH.SetFs99OptLong(5285, 507);
                BSH.SetFs99OptLong(5287, 0);
                // Refreshes every control on the page so that they show the values just written.
                UpdateSubform();
            }
        }

        /// <summary>
        /// Calls NextBelNr(1, "") before the page's subform is loaded, then refreshes it so the
        /// grid and controls show current data.
        /// </summary>
        public void OnSelect_Page2015()
        {
            NextBelNr(1, "");
            FORM.SetSubForm("Page2015", 382, 292);
            UpdateSubform();
        }

        public object Source_Page2015_C2001()
        {
            return "";
        }

        public void OnValidate_Page2015_C2001()
        {
            // Wraps the grid's current row in CNummernkreise so that edits go through the record's
            // typed fields.
            saRecordLib.IsaGridRecord grid;
            craftsMgt.Database.INummernkreise nkg;
            string fName = "";
            grid = GetSubFormGrid(2001);
            nkg = new craftsMgt.Database.CNummernkreise((saRecordLib.IsaRecord)grid);
            // Grid input columns are numbered from 1000, so column 1002 maps to field 2. The field
            // name is used only in the message of the default branch.
            fName = ((saRecordLib.IsaRecord)nkg).FieldName(grid.InputCol - 1000);
            // Only the last number (1002), the uniqueness flag (1005) and the description (1006)
            // can be edited. Any other column shows a message with the column, field name and
            // input text instead of storing the input.
            switch (grid.InputCol)
            {
                case 1002:
                    nkg.o_LetzteNr = grid.InputText;
                    break;
                case 1005:
                    nkg.o_Eindeutig = grid.InputText;
                    break;
                case 1006:
                    nkg.o_Beschr = grid.InputText;
                    break;
                default:
                    Confirm("", "OnValidate " + CStr(grid.InputCol) + " " + fName + ":=" + grid.InputText);
                    break;
            }
        }

        /// <summary>
        /// Returns false to refuse a new number range and true once the x_ fields of the new row
        /// are filled.
        /// </summary>
        public bool OnInsert_Page2015_C2001()
        {
            craftsMgt.Database.INummernkreise nkg;
            int nr = 0;
            nkg = new craftsMgt.Database.CNummernkreise((saRecordLib.IsaRecord)GetSubFormGrid(2001));
            // The user types the new number. CastLong results of 0 or less end the insert without
            // a message.
            nr = SYSTEM.CastLong(TextInput("Neuer Nummerkreis", "", 2));
            if (nr <= 0)
            {
                return false;
            }
            // Numbers 20, 22, 28, 41 and 42 are refused as internally used.
            switch (nr)
            {
                case 20:
                case 22:
                case 28:
                case 41:
                case 42:
                    Confirm("", "Dieser Nummernkreis ist intern verwendet.");
                    return false;
            }

            // The existence check searches key 2 on a separate instance from CreateNewInstance,
            // using the key text from SYSTEM.FormatLong(nr, 2).
            if (((saRecordLib.IsaRecord)nkg.CreateNewInstance()).FindFirst(SYSTEM.FormatLong(nr, 2), 2))
            {
                MsgBox("Dieser Nummernkreis ist bereits vorhanden.");
                return false;
            }
            // New ranges start with last number "0", length 8, numeric, not unique, and a
            // description built from the number, for example "Nummernkreis 15".
            nkg.x_Nr = nr;
            nkg.x_LetzteNr = CStr(0);
            nkg.x_Laenge = 8;
            nkg.x_Numerisch = true;
            nkg.x_Eindeutig = false;
            nkg.x_Beschr = "Nummernkreis " + CStr(nkg.x_Nr);
            return true;
        }

        /// <summary>
        /// Returns true only if the range is not a standard one, no document type points to it, and
        /// the user confirms the delete.
        /// </summary>
        public bool OnDelete_Page2015_C2001()
        {
            craftsMgt.Database.INummernkreise nkg;
            craftsMgt.Database.CBelegarten bag;
            nkg = new craftsMgt.Database.CNummernkreise((saRecordLib.IsaRecord)GetSubFormGrid(2001));
            // Numbers below 10 and 22, 28, 41 and 42 are standard ranges and cannot be deleted.
            if (nkg.m_Nr < 10 || nkg.m_Nr == 22 || nkg.m_Nr == 28 || nkg.m_Nr == 41 || nkg.m_Nr == 42)
            {
                Confirm("", "Standardnumernkreise können nicht gelöscht werden.");
                return false;
            }
            // Searches the Belegarten table on key 1 for the range number. One match is enough to
            // block the delete.
            bag = Create_Belegarten();
            ((saRecordLib.IsaRecord)bag).CurrentKey = 1;
            if (((saRecordLib.IsaRecord)bag).FindFirst(SYSTEM.FormatLong(nkg.m_Nr, 2), 2))
            {
                Confirm("", "Der Nummernkreis kann nicht gelöscht werden, weil mindestens eine Belegart darauf verweist.");
                return false;
            }
            return AskDelete("Diesen Nummernkreis entfernen?");
        }

        public object Source_Page2015_C2002()
        {
            return "";
        }

        public void OnClick_Page2015_C2002()
        {
        }

        /// <summary>
        /// Calls NrKreis(1) before the page's subform is loaded, then refreshes it.
        /// </summary>
        public void OnSelect_Page2016()
        {
            NrKreis(1);
            FORM.SetSubForm("Page2016", 382, 292);
            UpdateSubform();
        }

        public object Source_Page2016_C2001()
        {
            return "";
        }

        /// <summary>
        /// Opens the document folder view for the type number of the selected grid row.
        /// </summary>
        public void OnClick_Page2016_C2001()
        {
            craftsMgt.Database.IBelegarten bag;
            bag = new craftsMgt.Database.CBelegarten((saRecordLib.IsaRecord)GetSubFormGrid(2001));
            BSH.Main.Mdi_BelegMappe(bag.m_Nr);
        }

        public void OnValidate_Page2016_C2001()
        {
            saRecordLib.IsaGridRecord grid;
            craftsMgt.Database.IBelegarten bag;
            int iVal = 0;
            string fName = "";
            // Each case below validates one grid column and calls Update itself, so a rejected
            // input is never written.
            grid = GetSubFormGrid(2001);
            bag = new craftsMgt.Database.CBelegarten((saRecordLib.IsaRecord)grid);
            switch (grid.InputCol)
            {
                case 1002:
                    {
                        // The new range number must be one that GetNummernKreis finds. Otherwise a
                        // message is shown and the row is left unchanged.
                        iVal = SYSTEM.CastLong(grid.InputText);
                        if (SYSTEM.IsEmpty(GetNummernKreis(iVal)))
                        {
                            Confirm("", "Dieser Nummernkreis ist nicht vorhanden");
                        }
                        else
                        {
                            bag.o_NrKreis = iVal;
                            ((saRecordLib.IsaRecord)bag).Update();
                        };
                    };
                    break;
                case 1003:
                    {
                        bag.o_Beschr = grid.InputText;
                        ((saRecordLib.IsaRecord)bag).Update();
                    };
                    break;
                case 1004:
                    {
                        // Types below 10 and type 22 are standard types whose invoice flag is
                        // locked.
                        if (bag.m_Nr < 10 || bag.m_Nr == 22)
                        {
                            Confirm("", "Das Rechnungskennzeichen darf für Standardbelegarten nicht geändert werden.");
                        }
                        else
                        {
                            // A non-zero input marks an invoice type. That is allowed only if the
                            // type number ends in 1 to 4: 23 ends in 3 and is accepted, while 25
                            // ends in 5 and is refused with an early return. A zero input is
                            // stored without this check.
                            if (SYSTEM.CastLong(grid.InputText) != 0)
                            {
                                if (bag.m_Nr % 10 < 1 || bag.m_Nr % 10 > 4)
                                {
                                    Confirm("", "Rechnungsbelegarten müssen eine der Endziffern 1 bis 4 haben.");
                                    return;
                                }
                            };
                            bag.o_Rechnung = grid.InputText;
                            ((saRecordLib.IsaRecord)bag).Update();
                        };
                    };
                    break;
                case 1005:
                    {
                        bag.o_Formular = grid.InputText;
                        ((saRecordLib.IsaRecord)bag).Update();
                    };
                    break;
                case 1007:
                    {
                        bag.o_Floskel = grid.InputText;
                        ((saRecordLib.IsaRecord)bag).Update();
                    };
                    break;
                case 1009:
                    {
                        craftsMgt.Database.IBelegarten bagTmp;
                        // An input of 0 or less clears the follow-up type to 0. A positive number
                        // is stored only if a type with that number exists.
                        iVal = SYSTEM.CastLong(grid.InputText);
                        if (iVal <= 0)
                        {
                            bag.o_NextArt = 0;
                            ((saRecordLib.IsaRecord)bag).Update();
                        }
                        else
                        {
                            bagTmp = bag.CreateNewInstance();
                            // The search runs on a separate instance so that the row being edited
                            // stays current.
                            if (((saRecordLib.IsaRecord)bagTmp).FindFirst(SYSTEM.FormatLong(iVal, 2), 2))
                            {
                                bag.o_NextArt = iVal;
                                ((saRecordLib.IsaRecord)bag).Update();
                            }
                            else
                            {
                                Confirm("", "Diese Belegart ist nicht vorhanden.");
                            }
                        };
                    };
                    break;
                case 1010:
                    {
                        // FixAndSave is set to the OR of m_FixVorlauf and m_FixAufmass after
                        // either flag changes, so a value set directly in column 1012 can be
                        // replaced by the next edit of 1010 or 1011.
                        bag.o_FixAufmass = grid.InputText;
                        bag.o_FixAndSave = bag.m_FixVorlauf || bag.m_FixAufmass;
                        ((saRecordLib.IsaRecord)bag).Update();
                    };
                    break;
                case 1011:
                    {
                        bag.o_FixVorlauf = grid.InputText;
                        bag.o_FixAndSave = bag.m_FixVorlauf || bag.m_FixAufmass;
                        ((saRecordLib.IsaRecord)bag).Update();
                    };
                    break;
                case 1012:
                    {
                        bag.o_FixAndSave = grid.InputText;
                        ((saRecordLib.IsaRecord)bag).Update();
                    };
                    break;
                case 1013:
                    {
                        // Builds a two-digit text from the input. "5" gives "05", "12" gives "12",
                        // and "123" gives "0123", cut to "23". A result of "00" is stored as an
                        // empty string.
                        bag.o_Anschrift = Right("0" + CStr(SYSTEM.CastLong(grid.InputText)), 2);
                        if (bag.m_Anschrift == "00")
                        {
                            bag.o_Anschrift = "";
                        }
                        ((saRecordLib.IsaRecord)bag).Update();
                    };
                    break;
                default:
                        // Other columns are not stored. The message shows the field name and the
                        // input text.
                        fName = ((saRecordLib.IsaRecord)bag).FieldName(grid.InputCol - 1000);
                        Confirm("", "OnValidate " + fName + ":=" + grid.InputText);
                    break;
            }
        }

        /// <summary>
        /// Returns false to refuse a new document type and true once the x_ fields of the new row
        /// are filled.
        /// </summary>
        public bool OnInsert_Page2016_C2001()
        {
            craftsMgt.Database.IBelegarten bag;
            int nr = 0;
            bag = new craftsMgt.Database.CBelegarten((saRecordLib.IsaRecord)GetSubFormGrid(2001));
            nr = SYSTEM.CastLong(TextInput("Neue Belegart", "", 2));
            if (nr <= 0)
            {
                return false;
            }
            // Types 20, 22 and 28 are refused as internally used. Numbers above 40 get the same
            // message further down.
            switch (nr)
            {
                case 20:
                case 22:
                case 28:
                    Confirm("", "Diese Belegart ist intern verwendet.");
                    return false;
            }

            if (nr <= 40)
            {
                if (((saRecordLib.IsaRecord)bag.CreateNewInstance()).FindFirst(SYSTEM.FormatLong(nr, 2), 2))
                {
                    Confirm("", "Diese Belegart ist bereits vorhanden.");
                    return false;
                }
                // New types start with number range 9, not an invoice type, form 0, print variant
                // 0, no standard text, and a fixed icon path.
                bag.x_Nr = nr;
                bag.x_NrKreis = 9;
                bag.x_Beschr = "Belegart " + CStr(nr);
                bag.x_Rechnung = false;
                bag.x_Formular = 0;
                bag.x_KzDrk = 0;
                bag.x_Floskel = false;
                bag.x_Icon = @"..\ICONS\16BELEG.ICO";
                return true;
            }
            Confirm("", "Diese Belegart ist intern verwendet.");
            return false;
        }

        /// <summary>
        /// The checks run in order (used as a follow-up type, standard type, existing documents),
        /// and the first failing check gives its message and returns false.
        /// </summary>
        public bool OnDelete_Page2016_C2001()
        {
            craftsMgt.Database.IBelegarten bag;
            craftsMgt.Database.IBelegarten bagfolge;
            craftsMgt.Database.CBelege bel;
            bag = new craftsMgt.Database.CBelegarten((saRecordLib.IsaRecord)GetSubFormGrid(2001));
            // A second instance searched on key 2 finds any type that names this type as its
            // follow-up type.
            bagfolge = bag.CreateNewInstance();
            ((saRecordLib.IsaRecord)bagfolge).CurrentKey = 2;
            if (((saRecordLib.IsaRecord)bagfolge).FindFirst(SYSTEM.FormatLong(bag.m_Nr, 2), 2))
            {
                Confirm("", "Die Belegart kann nicht gelöscht werden, weil Sie als Folgebelegart einer anderen Belegart verwendet wird.");
                return false;
            }
            if (bag.m_Nr < 10 || bag.m_Nr == 22)
            {
                Confirm("", "Standardbelegarten können nicht gelöscht werden.");
                return false;
            }
            // Searches the Belege table on key 2 for documents of this type. One match blocks the
            // delete.
            bel = Create_Belege();
            ((saRecordLib.IsaRecord)bel).CurrentKey = 2;
            if (((saRecordLib.IsaRecord)bel).FindFirst(SYSTEM.FormatLong(bag.m_Nr, 2), 2))
            {
                Confirm("", "Die Belegart kann nicht gelöscht werden, weil Belege dieses Types vorhanden sind.");
                return false;
            }
            return AskDelete("Diese Belegart entfernen?");
        }

        /// <summary>
        /// Only column 2003 of the grid has a properties action. It stores the print variant from
        /// SelectDruckVariante if that result is 0 or more. Negative results leave the row
        /// unchanged.
        /// </summary>
        public void OnProperties_Page2016_C2001()
        {
            craftsMgt.Database.IBelegarten bag;
            int iVal = 0;
            saRecordLib.IsaGridRecord lvGrid;
            lvGrid = GetSubFormGrid(2001);
            bag = new craftsMgt.Database.CBelegarten((saRecordLib.IsaRecord)lvGrid);
            if (lvGrid.CurrentColumn == 2003)
            {
                iVal = BSH.Main.SelectDruckVariante(this);
                if (iVal >= 0)
                {
                    bag.o_KzDrk = iVal;
                    ((saRecordLib.IsaRecord)bag).Update();
                }
            }
        }

        public object Source_Page2016_C2003()
        {
            return "";
        }

        public void OnClick_Page2016_C2003()
        {
            craftsMgt.Database.IBelegarten bag;
            int iVal = 0;
            string s = "";
            craftsMgt.Database.IMenu men;
            string evName = "";
            bag = new craftsMgt.Database.CBelegarten((saRecordLib.IsaRecord)GetSubFormGrid(2001));
            iVal = bag.m_Nr;
            s = "";
            // Types 10 to 40 other than 22 get the plain menu entry text. Other types get the same
            // text with a leading "-".
            if (iVal >= 10 && iVal <= 40 && iVal != 22)
            {
                s += "101 Im Menü eintragen;";
            }
            else
            {
                s += "101 -Im Menü eintragen;";
            }
            s += "-;100 Abbrechen;";
            if (GetMenuChoice(s) == 101)
            {
                men = Create_Menu();
                // The event string built here identifies the menu entry, and the duplicate check
                // below compares it against existing entries.
                evName = "Mdi_BelegMappe;" + CStr(bag.m_Nr) + ";";
                ((saRecordLib.IsaRecord)men).FindFirst("3202", 4);
                // Walks the entries of menu 3202 from the first one found on key 4 until the
                // record number becomes 0 or the menu id changes.
                while (!(((saRecordLib.IsaRecord)men).Recno == 0 || men.m_MenuId != 3202))
                {
                    if (men.m_EventName == evName)
                    {
                        Confirm("", "Der Eintrag ist bereits vorhanden.");
                        return;
                    }
                    ((saRecordLib.IsaRecord)men).GoNext();
                }
                ((saRecordLib.IsaRecord)men).FindLast("3202", 4);
                // After FindLast, m_EntryNo holds the highest entry of menu 3202. At 9999 or above
                // no entry is added.
                if (men.m_EntryNo >= 9999)
                {
                    Confirm("", "Fehler beim Anlegen des Eintrags.");
                    return;
                }
                men.o_MenuId = 3202;
                // The new entry number is one above the last one. For example, a last entry of
                // 4005 gives 4006. The check below raises numbers under 4000 to 4000.
                men.o_EntryNo = men.m_EntryNo + 1;
                men.o_MenuType = 6;
                men.o_CommandId = 0;
                men.o_Descr = bag.m_Beschr;
                men.o_Access = "";
                men.o_EventName = evName;
                men.o_IconName = "16beleg";
                men.o_ToolbarId = 0;
                if (men.m_EntryNo < 4000)
                {
                    men.o_EntryNo = 4000;
                }
                ((saRecordLib.IsaRecord)men).Insert();
                Confirm("", "Der Eintrag wurde angelegt.");
            }
        }

        public object Source_Page2016_C2002()
        {
            return "";
        }

        public void OnClick_Page2016_C2002()
        {
        }

        /// <summary>
        /// Loads the storage settings page and refreshes its controls.
        /// </summary>
        public void OnSelect_Page2017()
        {
            FORM.SetSubForm("Page2017", 382, 292);
            UpdateSubform();
        }

        public object Source_Page2017_C2003()
        {
            return BSH.Main.GetOleDocDst();
        }

        /// <summary>
        /// The storage path fields C2003, C2004, C2005 and C2008 are editable only for users with
        /// the "Admin" right. Their values go through BSH.Main getters and setters, not through the
        /// option store.
        /// </summary>
        public bool Enable_Page2017_C2003()
        {
            return BSH.Main.TestRight("Admin");
        }

        public void OnValidate_Page2017_C2003()
        {
            int col = 0;
            string value = "";
            col = 2003;
            value = FORM.SubForm.GetControlData(col);
            BSH.Main.SetOleDocDst(value);
        }

        public object Source_Page2017_C2004()
        {
            return BSH.Main.GetOleDocFolderPrefixPrj();
        }

        public bool Enable_Page2017_C2004()
        {
            return BSH.Main.TestRight("Admin");
        }

        public void OnValidate_Page2017_C2004()
        {
            int col = 0;
            string value = "";
            col = 2004;
            value = FORM.SubForm.GetControlData(col);
            BSH.Main.SetOleDocFolderPrefixPrj(value);
        }

        public object Source_Page2017_C2005()
        {
            return BSH.Main.GetOleDocFolderPrefixAdr();
        }

        public bool Enable_Page2017_C2005()
        {
            return BSH.Main.TestRight("Admin");
        }

        public void OnValidate_Page2017_C2005()
        {
            int col = 0;
            string value = "";
            col = 2005;
            value = FORM.SubForm.GetControlData(col);
            BSH.Main.SetOleDocFolderPrefixAdr(value);
        }

        public object Source_Page2017_C2008()
        {
            return BSH.Main.GetOleDocFolderPrefixUsr();
        }

        public bool Enable_Page2017_C2008()
        {
            return BSH.Main.TestRight("Admin");
        }

        public void OnValidate_Page2017_C2008()
        {
            int col = 0;
            string value = "";
            col = 2008;
            value = FORM.SubForm.GetControlData(col);
            BSH.Main.SetOleDocFolderPrefixUsr(value);
        }

        public object Source_Page2017_C2006()
        {
            return BSH.GetFs99OptString(7421);
        }

        public void OnValidate_Page2017_C2006()
        {
            int col = 0;
            string value = "";
            col = 2006;
            value = FORM.SubForm.GetControlData(col);
            // The stored value of option 7421 is the upper-cased edited text.
            BSH.SetFs99OptString(7421, UCase(value));
        }

        public object Source_Page2017_C2002()
        {
            // On clients other than "Win32" the box always shows checked, and
            // Enable_Page2017_C2002 keeps it disabled there.
            return IIF(BSH.Main.ClientType == "Win32", GetFS_Bool(5293), true);
        }

        public bool Enable_Page2017_C2002()
        {
            return BSH.Main.ClientType == "Win32" && BSH.Main.TestRight("Admin");
        }

        public void OnClick_Page2017_C2002()
        {
            ChangeFs99Bool(5293);
        }

        public object Source_Page2017_C2007()
        {
            return "";
        }

        public bool Enable_Page2017_C2007()
        {
            return BSH.Main.ClientType == "Win32" && BSH.Main.TestRight("Admin");
        }

        /// <summary>
        /// Checks the client type and the "Admin" right again before opening MDI form 119, so the
        /// click does nothing if the enable state was bypassed.
        /// </summary>
        public void OnClick_Page2017_C2007()
        {
            if (BSH.Main.ClientType == "Win32" && BSH.Main.TestRight("Admin"))
            {
                BSH.RunMdiForm(119, null);
            }
        }

        public object Source_Page2017_C2001()
        {
            return "";
        }

        public bool Enable_Page2017_C2001()
        {
            return BSH.Main.ClientType == "Win32" && BSH.Main.TestRight("Admin");
        }

        public void OnClick_Page2017_C2001()
        {
            // Needs a "Win32" client, the "Admin" right and a Yes answer. It then clears the
            // destination, project prefix and address prefix, while the user prefix of C2008 is
            // left as it is.
            if (BSH.Main.ClientType == "Win32" && BSH.Main.TestRight("Admin") && Confirm("YesNo", "Ablageeinstellungen neu initialisieren?") == "Yes")
            {
                BSH.Main.SetOleDocDst("");
                BSH.Main.SetOleDocFolderPrefixPrj("");
                BSH.Main.SetOleDocFolderPrefixAdr("");
                UpdateSubform();
            }
        }

        /// <summary>
        /// Loads the page whose reset button and checkbox share options 7051 and following with
        /// Page 1013.
        /// </summary>
        public void OnSelect_Page2018()
        {
            FORM.SetSubForm("Page2018", 382, 292);
            UpdateSubform();
        }

        public object Source_Page2018_C2001()
        {
            return "";
        }

        /// <summary>
        /// After AskDefaultWerte returns true, writes defaults to options that Page 1013 also
        /// toggles (7051 to 7054, 5035, 5308, 5312, 5313, 5323) and to options 5338 and 5339, then
        /// refreshes the page.
        /// </summary>
        public void OnClick_Page2018_C2001()
        {
            if (AskDefaultWerte())
            {
                BSH.SetFs99OptLong(7051, 0);
                BSH.SetFs99OptLong(7052, 0);
                BSH.SetFs99OptLong(7053, 1);
                BSH.SetFs99OptLong(7054, 1);
                BSH.SetFs99OptLong(5035, 0);
                BSH.SetFs99OptLong(5308, 0);
                BSH.SetFs99OptLong(5312, 1);
                BSH.SetFs99OptLong(5313, 1);
                BSH.SetFs99OptLong(5323, 0);
                BSH.SetFs99OptLong(5338, 1);
                BSH.SetFs99OptLong(5339, 1);
                UpdateSubform();
            }
        }

        /// <summary>
        /// Same option as Page1013_C2006, read here through GetFS_Bool and flipped through
        /// ChangeFs99Bool.
        /// </summary>
        public object Source_Page2018_C2002()
        {
            return GetFS_Bool(7051);
        }

        public void OnClick_Page2018_C2002()
        {
            ChangeFs99Bool(7051);
        }

    }
}

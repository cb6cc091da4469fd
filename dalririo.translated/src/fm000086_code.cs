/*
 * Collects the parameters of one report on a web view page, keeps them in the TempInput table and
 * then runs the report. DalriRioMain opens the report and variable cursors and makes sure
 * TempInput exists. OnInit takes the dialog request, or a default report number, and positions
 * recBeri on that report. When the page sends "updateAll", a new scope number is allocated and one
 * TempInput row per report variable is written and sent to the page, while "validate" messages
 * convert and store edited values. Accept runs ExecuteReport, which turns that scope's rows into a
 * variable preamble, executes the report into a spool file and shows it, then ends the dialog.
 */
namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using System;
    using static craftsBase.Modules.CVbsBase;
    using static craftsBase.Modules.vbsSystem;
    using saRecordLib;
    using craftsMgt.Database;
    using craftsMgt;

    #region ThisModule

    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004BB91"), System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class fm000086_code : craftsBase.Modules.CVbsFormModule, Ifm000086_code
    {
        public fm000086_code(craftsBase.Modules.CVbsBsh param_Bsh)
            : base(param_Bsh)
        {
        }

        /// <summary>
        /// Typed view of the dialog parameters passed to the form; null when none were passed.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param
        {
            get
            {
                if (this.PARAM == null) return null;
                return (craftsBase.Modules.CVbsDialogParameters)this.PARAM;
            }
        }
        /// <summary>
        /// Set in OnInit. It supplies the report number, the "name=value;" preset list and the
        /// modal flag used when closing.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Request { get; set; }
        private craftsMgt.Database.IBerichte recBeri { get; set; }
        private craftsMgt.Database.IBerichtsVariablen recBerd { get; set; }
        /// <summary>
        /// Parameter rows keyed by scope (8 characters) followed by the running number LfdNr (4
        /// characters). Each handleUpdateAll call writes its rows under a new scope.
        /// </summary>
        public craftsMgt.Database.ITempInput recInput { get; set; }
        /// <summary>
        /// Scope of the rows belonging to this dialog. It stays 0 until handleUpdateAll allocates
        /// one.
        /// </summary>
        public int m_Scope { get; set; }
        /// <summary>
        /// Set once any value has been validated; closing then asks before discarding the input.
        /// </summary>
        public bool m_InputProcessed { get; set; }

        public override void DalriRioMain()
        {
            recBeri = Create_Berichte();
            recBerd = Create_BerichtsVariablen();
            // The table is opened from its structure file and aliased only when no table named
            // TempInput exists yet; otherwise the existing one is used.
            if (!BSH.TestTable("TempInput"))
            {
                BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "TempInput.str"), "TempInput");
            }
            recInput = new craftsMgt.Database.CTempInput(BSH.CreateRecord("TempInput"));
            m_InputProcessed = false;

            FORM.Profile = "..\\VBS\\FM000086.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 2;
            FORM.PageTitles = "Page1001=Parameter;";
        }

        // Liefert eine explizit typisierte Referenz auf diese Instanz.
        private fm000086_code ThisObject()
        {
            return this;
        }

        /// <summary>
        /// Liefert die zugeordnete Formular Nummer.
        /// </summary>
        /// <returns>Die Formular Nummer</returns>
        public override int GetFormNo()
        {
            return 86;
        }

        /// <summary>
        /// Without dialog parameters, a default request is built with report number "0110" and no
        /// presets. recBeri is then positioned by a 4-character key on the requested report number,
        /// and later methods read recBeri's fields.
        /// </summary>
        public override void OnInit()
        {
            if (!FORM.ParamExists)
            {
                Request = new  craftsBase.Modules.CVbsDialogParameters();
                Request.m_Nr = "0110";
                Request.m_Params = "";
            }
            else
            {
                Request = Param;
            };
            recBeri.FindFirst(Request.m_Nr, 4);
            FORM.AcceptEnabled = true;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgPages = "(auto)";
            FORM.PostEvent("OnAfterInit");
        }

        public void OnAfterInit()
        {
        }

        public override void OnExit()
        {
            FORM.SetSubForm("", 0, 0);
        }

        /// <summary>
        /// Trigger die aktive Subform zu aktualisieren.
        /// </summary>
        public void UpdateSubform()
        {
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }

        /// <summary>
        /// The form closes only when the report ran, ending a modal dialog or closing a non-modal
        /// one; on failure it stays open.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (ExecuteReport())
            {
                if (Request.m_bModal)
                {
                    FORM.EndModal();
                }
                else
                {
                    FORM.Close();
                };
            }
        }

        /// <summary>
        /// Messages are pipe-separated with the command first; "validate|lfdnr|value" updates one
        /// parameter.
        /// </summary>
        private void OWebViewOnNotify(string bsMsg)
        {
            switch (SYSTEM.Token(bsMsg, 0, '|'))
            {
                case "updateAll":
                    handleUpdateAll();
                    break;
                case "validate":
                    handleValidate(bsMsg);
                    break;
                default:
                    WebViewInvoke("showMessage", bsMsg);
                    break;
            };
        }

        /// <summary>
        /// Allocates the next scope from the last TempInput row: empty table gives 1, and a last
        /// scope of 3 gives 4. This relies on the table ordering rows with the highest scope last.
        /// An LfdNr 0 row is inserted and reused for the first variable. "-OK" triggers an
        /// automatic accept, the names "", "-Native" and "-Crystal" and any other name starting
        /// with '-' are skipped, and every other variable becomes a numbered parameter row.
        /// </summary>
        private void handleUpdateAll()
        {
            bool bOk = false;
            bOk = false;
            WebViewInvoke("setOutline", recBeri.m_Titel + "|" + GetReportName() + "|" + BSH.Main.ClientType);
            recInput.GoBottom();
            if (recInput.Recno == 0)
            {
                m_Scope = 1;
            }
            else
            {
                m_Scope = recInput.m_Scope + 1;
            };
            recInput.SeekTo(0);
            recInput.o_Scope = m_Scope;
            recInput.o_LfdNr = 0;
            recInput.Insert();
            recBerd.FindFirst(recBeri.m_Nr, 4);
            // Walks the variable records of this report, relying on them being ordered by report
            // number after the first match.
            while (recBerd.Recno != 0 && recBerd.m_Nr == recBeri.m_Nr)
            {
                switch (recBerd.m_VarName)
                {
                    case "-OK":
                        bOk = true;
                        break;
                    case "":
                    case "-Native":
                    case "-Crystal":
                        break;
                    default:
                        if (SubStr(recBerd.m_VarName, 1, 1) != "-")
                        {
                            // The placeholder row with LfdNr 0 becomes number 1. Each later
                            // variable inserts a row numbered one higher, so variables A and B
                            // yield rows 1 and 2.
                            if (recInput.m_LfdNr == 0)
                            {
                                recInput.o_LfdNr = 1;
                                recInput.Update();
                            }
                            else
                            {
                                recInput.o_LfdNr = recInput.m_LfdNr + 1;
                                recInput.Insert();
                            };
                            recInput.o_Prompt = recBerd.m_Prompt;
                            recInput.o_ValueName = recBerd.m_VarName;
                            // m_Format holds "type,len,dec", split into three tokens; for example
                            // "N,10,2" gives type N, length 10 and decimals 2.
                            recInput.o_ValueType = SYSTEM.Token(recBerd.m_Format, 0, ',');
                            recInput.o_ValueLen = SYSTEM.Token(recBerd.m_Format, 1, ',');
                            recInput.o_ValueDec = SYSTEM.Token(recBerd.m_Format, 2, ',');
                            // A preset from the request overrides the variable's default value.
                            recInput.o_Value = GetParameterValue(recBerd.m_VarName, recBerd.m_DefVal);
                            recInput.Update();
                            // Sends "prompt|lfdnr|name|format|value". The page later returns the
                            // number in "validate" messages.
                            WebViewInvoke("addParameter", recInput.m_Prompt + "|" + CStr(recInput.m_LfdNr) + "|" + recInput.m_ValueName + "|" + recBerd.m_Format + "|" + recInput.m_Value);
                        };
                        break;
                };
                recBerd.GoNext();
            };
            if (bOk)
            {
                // A "-OK" variable makes the dialog run the report once the parameters are loaded,
                // without waiting for the user.
                FORM.PostEvent("OnCmdAccept");
            };
        }

        /// <summary>
        /// Scans the request's "name=value;" list for a case-insensitive name match, and the first
        /// match wins. For example, with "from=1;to=9;" the name "TO" yields "9". Without a match,
        /// the default value is returned.
        /// </summary>
        private string GetParameterValue(string bsVarName, string bsDefValue)
        {
            int nToken = 0;
            string bsToken;
            /* Parameter steht im Format rpName1=value1;rpName2=value2; */

            nToken = 0;
            bsToken = SYSTEM.Token(Request.m_Params, nToken, ';');
            while (bsToken != "")
            {
                if (SYSTEM.Token(bsToken, 0, '=').ToUpper() == bsVarName.ToUpper())
                {
                    return SYSTEM.Token(bsToken, 1, '=');
                }
                nToken++;
                bsToken = SYSTEM.Token(Request.m_Params, nToken, ';');
            };
            return bsDefValue;
        }

        /// <summary>
        /// Finds the row by this scope (8 characters) plus the page's number right-aligned to 4
        /// characters; an unknown row is ignored. Stores the value converted by type: L as long, D
        /// through DateStr, N formatted with the row's length and decimals, u as a fixed-length key
        /// trimmed on the right, anything else unchanged.
        /// </summary>
        private void handleValidate(string bsMsg)
        {
            string sValue = "";

            if (!recInput.FindFirst(SYSTEM.FormatLong(m_Scope, 8) + KeyStrR(SYSTEM.Token(bsMsg, 1, '|'), 4), 12))
            {
                return;
            };
            sValue = SYSTEM.Token(bsMsg, 2, '|');
            switch (recInput.m_ValueType)
            {
                case "L":
                    recInput.o_Value = SYSTEM.CastLong(sValue);
                    break;
                case "D":
                    recInput.o_Value = BSH.DateStr(sValue);
                    break;
                case "N":
                    recInput.o_Value = SYSTEM.FormatDouble(SYSTEM.CastDouble(sValue), recInput.m_ValueLen, recInput.m_ValueDec);
                    break;
                case "u":
                    recInput.o_Value = RTrim(KeyStr(sValue, recInput.m_ValueLen));
                    break;
                default:
                    recInput.o_Value = sValue;
                    break;
            };
            recInput.Update();
            m_InputProcessed = true;
            // The stored value is sent back so the page shows the normalised form.
            WebViewInvoke("updateValue", CStr(recInput.m_LfdNr) + "|" + recInput.m_Value);
        }

        /// <summary>
        /// Writes two CRLF-terminated lines per parameter row, a declaration and an assignment; for
        /// example "VAR X(N,10,2)" and then "X=1.50". The search starts at LfdNr 1 and stops at the
        /// first row of another scope.
        /// </summary>
        private string BuildPreCode()
        {
            string sPreCode = "";

            sPreCode = "";
            recInput.FindFirst(SYSTEM.FormatLong(m_Scope, 8) + "   1", 12);
            while (recInput.Recno != 0 && recInput.m_Scope == m_Scope)
            {
                sPreCode = sPreCode + "VAR " + recInput.m_ValueName + "(" + recInput.m_ValueType + "," + CStr(recInput.m_ValueLen) + "," + CStr(recInput.m_ValueDec) + ")" + CHR(13) + CHR(10);
                sPreCode = sPreCode + recInput.m_ValueName + "=" + ToSingleLine(recInput.m_Value) + CHR(13) + CHR(10);
                recInput.GoNext();
            };

            return sPreCode;
        }

        // Ein Parameterwert belegt im Vorspann genau eine Zeile.
        private static string ToSingleLine(object value)
        {
            // A null value yields an empty string. Removing CR and LF keeps each value on one
            // line, so "a\r\nb" becomes "ab".
            string sValue = Convert.ToString(value) ?? "";
            return sValue.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Takes the report file name up to its first dot and lower-cases it; for example
        /// "Rp0110.xbs" gives "rp0110". A name without a dot is only lower-cased.
        /// </summary>
        private string GetReportName()
        {
            string bsTmp = "";
            int nPoint = 0;

            bsTmp = recBeri.m_Datei;
            nPoint = InStr(bsTmp, ".");
            if (nPoint > 0)
            {
                bsTmp = SubStr(bsTmp, 1, nPoint - 1);
            };
            return LCase(bsTmp);
        }
        /// <summary>
        /// Looks up control 2001 on the current subform on every call. It therefore expects
        /// Page1001 to be active.
        /// </summary>
        private void WebViewInvoke(string bsFunctionName, string bsParams)
        {
            FORM.SubForm.GetWebViewControl(2001).InvokeFunction(bsFunctionName, bsParams);
        }

        /// <summary>
        /// Trigger die aufgerufen wird wenn das Webview komplett geladen ist.
        /// </summary>
        /// <returns>true, wenn verarbeitet wurde.</returns>
        public bool OnWebViewReady()
        {
            IVbsWebViewControl cntWebView = FORM.SubForm.GetWebViewControl(2001);
            // The handler is attached before navigation so the loaded page's first messages are
            // received.
            cntWebView.OnNotify += new __OnNotifyHandler__(OWebViewOnNotify);
            cntWebView.NavigateTo(GetUrl());
            return true;
        }

        public string GetUrl()
        {
            IVbsWebViewControl cntWebView = FORM.SubForm.GetWebViewControl(2001);

            // The controlId query parameter tells the page which control it runs in.
            return BSH.Main.GetHtmlPath() + "startReport.html?controlId=" + cntWebView.ControlId;
        }

        public void OnSelect_Page1001()
        {
            // Sets the subform before queueing OnWebViewReady so that control 2001 exists when
            // that event runs.
            FORM.SetSubForm("Page1001", 0, 0);
            FORM.PostEvent("OnWebViewReady");
            UpdateSubform();
        }

        public object Source_Page1001_C2001()
        {
            return GetUrl();
        }

        /// <summary>
        /// Button source handlers return an empty string.
        /// </summary>
        public object Source_Page1001_C2002()
        {
            return "";
        }

        public void OnClick_Page1001_C2002()
        {
            // The Apply button does the same as the form's accept command.
            OnCmdAccept();
        }

        public object Source_Page1001_C2003()
        {
            return "";
        }

        /// <summary>
        /// Asks for confirmation only after some value was validated, and any answer other than
        /// "Yes" keeps the dialog open. It then ends a modal dialog or closes a non-modal one.
        /// </summary>
        public void OnClick_Page1001_C2003()
        {
            if (m_InputProcessed)
            {
                if ("Yes" != Confirm("YesNo", "Eingaben verwerfen?"))
                {
                    return;
                }
            };
            if (Request.m_bModal)
            {
                FORM.EndModal();
            }
            else
            {
                FORM.Close();
            }
        }

        /// <summary>
        /// Runs the report-specific hook first so it sees the current parameter values. It then
        /// configures the report executor from the session, attaches the database, and builds the
        /// spool file name, the preamble and the report name. The hourglass is shown around execute
        /// and hidden on both outcomes. On failure, a message lists the report, client, folders,
        /// user, licence date, spool file and preamble.
        /// </summary>
        private bool ExecuteReport()
        {
            OnPreReport();
            var reportExec = new craftsReport.CReportExec();
            // Executor messages are enabled only when the client type starts with "Win32".
            reportExec.enableMessages(SubStr(BSH.Main.ClientType, 1, 5) == "Win32");
            reportExec.enableCrystalReports(false);
            reportExec.enableXbsFormat(true);
            reportExec.Config = new craftsMgt.craftsMgtConfigData()
            {
                name = "tempConfig",
                workDir = BSH.Main.GetWorkDir(),
                userName = BSH.ThreadData.SessionData.userName,
                sqlEnabled = true,
                sqlConnectString = BSH.ThreadData.SessionData.sqlConnectString
            };
            if (!reportExec.attachDatabase(BSH.ThreadData.Database))
            {
                Confirm2("", "ExecuteReport", "Fehler bei attachDatabase.");
                return false;
            };
            string bsSpoolFile = BSH.GetNextSpoolFileName();
            string bsPreCode = BuildPreCode();
            string bsReport = GetReportName();
            WebViewInvoke("showHourglassBox", "");
            if (!reportExec.execute(bsReport, bsPreCode, bsSpoolFile))
            {
                WebViewInvoke("hideHourglassBox", "");
                string sTmp = bsReport
                    + "@" + BSH.Main.ClientType + "\r\n"
                    + BSH.Main.GetWorkDir() + "\r\n"
                    + BSH.ThreadData.SessionData.userName + "\r\n"
                    + ClassicDatabase.DataFolderFromConnectString(BSH.ThreadData.SessionData.sqlConnectString) + "\r\n"
                    + BSH.Main.GetLicenceExpirationDate() + "\r\n"
                    + bsSpoolFile + "\r\n" + bsPreCode + "\r\n";
                Confirm2("", "Fehler bei execute.", sTmp);
                return false;
            };
            // The spool file is shown before the hourglass is hidden.
            BSH.ViewPrtFile(this, bsSpoolFile, true);
            WebViewInvoke("hideHourglassBox", "");
            return true;
        }

        /// <summary>
        /// Only report "0411" has a hook. It receives the current parameters as a "name=value;"
        /// string.
        /// </summary>
        private void OnPreReport()
        {
            if (Request.m_Nr == "0411")
            {
                new  rp0411_OnBeforeReport(this).OnBeforeReport(GetParametersAsTokenString());
            }
        }

        /// <summary>
        /// Builds the same "name=value;" format that GetParameterValue parses; for example rows A=1
        /// and B=2 give "A=1;B=2;".
        /// </summary>
        private string GetParametersAsTokenString()
        {
            string sParams = "";
            recInput.FindFirst(SYSTEM.FormatLong(m_Scope, 8) + "   1", 12);
            while (recInput.Recno != 0 && recInput.m_Scope == m_Scope)
            {
                sParams = sParams + recInput.m_ValueName + "=" + recInput.m_Value + ";";
                recInput.GoNext();
            };
            return sParams;
        }

        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                default:
                    return null;
                case "Page1001":
                    return CreateSubForm_Page1001();
            };
        } //  of CreateSubFormByName

        public override string GetAutoDlgPages()
        {
            return "Page1001;";
        }

        /// <summary>
        /// Each of the three controls is created only when OnBeforeCreateSubFormControl allows its
        /// id.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm subFrm = FORM.Create_SubForm("Page1001");
            if (OnBeforeCreateSubFormControl(subFrm, 2001))
            {
                IVbsWebViewControl cntWebView = Create_Page1001_IVbsWebViewControl_2001();
                subFrm.AddControl(cntWebView);
                OnAfterCreateSubFormControl(subFrm, 2001, cntWebView);
            }
            if (OnBeforeCreateSubFormControl(subFrm, 2002))
            {
                IVbsPushButton cmdAccept = Create_Page1001_IVbsPushButton_2002();
                subFrm.AddControl(cmdAccept);
                OnAfterCreateSubFormControl(subFrm, 2002, cmdAccept);
            }
            if (OnBeforeCreateSubFormControl(subFrm, 2003))
            {
                IVbsPushButton cmdClose = Create_Page1001_IVbsPushButton_2003();
                subFrm.AddControl(cmdClose);
                OnAfterCreateSubFormControl(subFrm, 2003, cmdClose);
            }
            return subFrm;
        }

        private IVbsWebViewControl Create_Page1001_IVbsWebViewControl_2001()
        {
            IVbsWebViewControl cntWebView = FORM.Create_IVbsWebViewControl("C2001");
            cntWebView.Text = "Content";
            cntWebView.x = 2;
            cntWebView.y = 2;
            cntWebView.cx = -2;
            cntWebView.cy = -20;
            cntWebView.Visible = true;
            cntWebView.Enabled = true;
            cntWebView.TabStop = true;
            cntWebView.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2001);
            return cntWebView;
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2002()
        {
            IVbsPushButton cmdAccept = FORM.Create_IVbsPushButton("C2002");
            cmdAccept.Text = "Anwenden";
            cmdAccept.x = -96;
            cmdAccept.y = -18;
            cmdAccept.cx = 46;
            cmdAccept.cy = 14;
            cmdAccept.Visible = true;
            cmdAccept.Enabled = true;
            cmdAccept.TabStop = true;
            // A click on Apply runs OnCmdAccept.
            cmdAccept.OnClick += new __OnClickHandler__(OnClick_Page1001_C2002);
            return cmdAccept;
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2003()
        {
            IVbsPushButton cmdClose = FORM.Create_IVbsPushButton("C2003");
            cmdClose.Text = "Beenden";
            cmdClose.x = -48;
            cmdClose.y = -18;
            cmdClose.cx = 46;
            cmdClose.cy = 14;
            cmdClose.Visible = true;
            cmdClose.Enabled = true;
            cmdClose.TabStop = true;
            // A click on Close runs the discard check before closing.
            cmdClose.OnClick += new __OnClickHandler__(OnClick_Page1001_C2003);
            return cmdClose;
        } 

    } //  of fm000086_code

    #endregion //  of ThisModule


} //  of namespace dalririo.translated

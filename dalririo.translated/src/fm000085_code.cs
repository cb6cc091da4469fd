/*
 * Shows a start menu inside an embedded web view and carries out the actions its entries describe.
 * DalriRioMain sets up the form and opens the menu record cursor. Selecting Page1001 installs the
 * subform, and the queued OnWebViewReady subscribes to the page's notifications and navigates to
 * the menu page. The page sends pipe-separated messages: "updateAll" sends the session outline and
 * the top-level menus, "showMenu" lists the entries of one menu, and "menuAction" looks up one
 * entry and dispatches on its menu type. Every handler shares the single recMenu cursor, so each
 * one sets CurrentKey and repositions it before reading fields.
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

    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004BA31"), System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class fm000085_code : craftsBase.Modules.CVbsFormModule, Ifm000085_code
    {
        public fm000085_code(craftsBase.Modules.CVbsBsh param_Bsh)
            : base(param_Bsh)
        {
        }

        /// <summary>
        /// Shared cursor over the menu table. CalcIcon and TestAccess read whatever record the
        /// calling handler has positioned it on, so they must only be called while the intended
        /// entry is current.
        /// </summary>
        private craftsMgt.Database.IMenu recMenu { get; set; }

        /// <summary>
        /// Runs before OnInit: it sets the form layout and creates the menu cursor that every web
        /// view handler relies on.
        /// </summary>
        public override void DalriRioMain()
        {
            FORM.Profile = "..\\VBS\\FM000085.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 2;
            FORM.PageTitles = "Page1001=Auswahl;";
            recMenu = Create_Menu();
        }

        // Liefert eine explizit typisierte Referenz auf diese Instanz.
        private fm000085_code ThisObject()
        {
            return this;
        }

        /// <summary>
        /// Liefert die zugeordnete Formular Nummer.
        /// </summary>
        /// <returns>Die Formular Nummer</returns>
        public override int GetFormNo()
        {
            return 85;
        }

        /// <summary>
        /// The form only navigates, so the standard accept, insert, delete, save and print commands
        /// are all disabled. OnAfterInit is queued by name rather than called directly.
        /// </summary>
        public override void OnInit()
        {
            FORM.AcceptEnabled = false;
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

        /// <summary>
        /// Passing an empty name removes the active subform as the form exits.
        /// </summary>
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
        /// Token 0 is the command and token 1 its argument; for example "showMenu|2003" becomes
        /// handleShowMenu(2003). Unknown commands are echoed back to the page through showMessage.
        /// </summary>
        private void OWebViewOnNotify(string bsMsg)
        {
            switch (SYSTEM.Token(bsMsg, 0, '|'))
            {
                case "updateAll":
                    // The top-level menu numbers are passed explicitly. Their order fixes the
                    // order of the addScopeAction calls, and the first one found is the menu shown
                    // initially.
                    handleUpdateAll("2003;2005;2007;2006;2004;2008");
                    break;
                case "showMenu":
                    handleShowMenu(SYSTEM.CastLong(SYSTEM.Token(bsMsg, 1, '|')));
                    break;
                case "menuAction":
                    handleMenuAction(SYSTEM.Token(bsMsg, 1, '|'));
                    break;
                default:
                    WebViewInvoke("showMessage", bsMsg);
                    break;
            };
        }

        /// <summary>
        /// Finds the menu's header record (entry 0) with key 0 and sends its description as the
        /// outline. It then walks the following records of the same menu and sends each entry that
        /// passes TestAccess. A menu number of 0 or less sends nothing.
        /// </summary>
        private void handleShowMenu(int nMenu)
        {
            string sMsg = "";
            if (nMenu > 0)
            {
                recMenu.CurrentKey = 0;
                // The key is the menu number formatted to width 4 followed by the entry part "
                // 0". Comparing all 8 characters matches the header record exactly.
                if (recMenu.FindFirst(SYSTEM.FormatLong(nMenu, 4) + "   0", 8)) /* komplett exact */
                {
                    sMsg = SYSTEM.FormatLong(nMenu, 4) + "|" + recMenu.m_Descr;
                    WebViewInvoke("setMenuOutline", sMsg);
                    // Steps past the header so it is not listed as an item. The loop ends at end
                    // of table (Recno 0) or at the first record of another menu, which relies on
                    // key 0 ordering records by menu and then entry.
                    recMenu.GoNext();
                    while (recMenu.Recno != 0 && recMenu.m_MenuId == nMenu)
                    {
                        if (TestAccess())
                        {
                            // The item id has the form "menu-entry", for example "2003-5".
                            // handleMenuAction splits it on '-' when the entry is clicked.
                            sMsg = CStr(recMenu.m_MenuId) + "-" + CStr(recMenu.m_EntryNo) + "|" + recMenu.m_Descr + "|" + CalcIcon();
                            WebViewInvoke("addMenuItem", sMsg);
                        };
                        recMenu.GoNext();
                    };
                };
            };
        }

        /// <summary>
        /// Chooses the icon from the current record's menu type. Types 0 and 8 share one icon,
        /// types 1 and 2 share another, and type 5 gets the report icon. Any other type uses the
        /// record's own icon name, or a fallback when that name is empty.
        /// </summary>
        private string CalcIcon()
        {
            string sIcon = "";
            switch (recMenu.m_MenuType)
            {
                case 0: /* Submenü */
                    sIcon = "16summe1";
                    break;
                case 1: /* Menüsprung */
                    sIcon = "16summe0";
                    break;
                case 2: /* Einbetten */
                    sIcon = "16summe0";
                    break;
                case 5: /* Berichts-Call */
                    sIcon = "16berich";
                    break;
                case 8: /* transparenter Rahmen */
                    sIcon = "16summe1";
                    break;
                default:
                    if (recMenu.m_IconName != "")
                    {
                        sIcon = recMenu.m_IconName;
                    }
                    else
                    {
                        sIcon = "16menu01";
                    };
                    break;
            };
            return sIcon;
        }

        /// <summary>
        /// Checks the current menu record against two semicolon lists, and an empty list means no
        /// restriction. The client-type list passes if any token equals the running client type;
        /// for "A;B" with client "B", the entry is kept. The access list passes only if
        /// BSH.Main.TestRight accepts every token.
        /// </summary>
        private bool TestAccess()
        {
            int nToken = 0;
            string bsToken = "";
            bool bRecClient = false;

            if (recMenu.m_ClientType != "")
            {
                bRecClient = false;
                nToken = 0;
                bsToken = SYSTEM.Token(recMenu.m_ClientType, nToken, ';');
                while (bsToken != "")
                {
                    // The loop keeps scanning after a match. Only whether some token matched
                    // affects the result.
                    if (BSH.Main.ClientType == bsToken)
                    {
                        bRecClient = true;
                    };
                    nToken++;
                    bsToken = SYSTEM.Token(recMenu.m_ClientType, nToken, ';');
                };
                if (!bRecClient)
                {
                    return false;
                };

            };
            if (recMenu.m_Access != "")
            {
                nToken = 0;
                bsToken = SYSTEM.Token(recMenu.m_Access, nToken, ';');
                while (bsToken != "")
                {
                    if (!BSH.Main.TestRight(bsToken))
                    {
                        return false;
                    };
                    nToken++;
                    bsToken = SYSTEM.Token(recMenu.m_Access, nToken, ';');
                };
            };
            return true;
        }

        /// <summary>
        /// Parses "menu-entry" from the page, looks up that exact entry and dispatches on its menu
        /// type. Types 1 and 2 show the menu named by m_CommandId. Types 3, 4 and 5 act only when
        /// the command id is positive, and type 6 runs the command named in m_EventName. Any other
        /// type reports that it is not supported.
        /// </summary>
        private void handleMenuAction(string bsMenu)
        {
            int nMenu = 0;
            int nEntry = 0;

            nMenu = SYSTEM.CastLong(SYSTEM.Token(bsMenu, 0, '-'));
            nEntry = SYSTEM.CastLong(SYSTEM.Token(bsMenu, 1, '-'));
            recMenu.CurrentKey = 0;
            // Both parts are formatted to width 4 so that they fill the 8-character key; for
            // example "2003-5" searches for FormatLong(2003,4) followed by FormatLong(5,4).
            if (recMenu.FindFirst(SYSTEM.FormatLong(nMenu, 4) + SYSTEM.FormatLong(nEntry, 4), 8)) /* komplett exact */
            {

                switch (recMenu.m_MenuType)
                {
                    case 1: /* Menüsprung */
                        // handleShowMenu repositions recMenu, so nothing after this call may read
                        // the clicked entry's fields.
                        handleShowMenu(recMenu.m_CommandId);
                        break;
                    case 2: /* Einbetten */
                        handleShowMenu(recMenu.m_CommandId);
                        break;
                    case 3: /* Hawa-Programm */
                        if (recMenu.m_CommandId > 0)
                        {
                            ExecuteCommandById(recMenu.m_CommandId);
                        };
                        break;
                    case 4: /* MDI-Formular */
                        if (recMenu.m_CommandId > 0)
                        {
                            BSH.RunMdiForm(recMenu.m_CommandId, null);
                        };
                        break;
                    case 5: /* Berichts-Call */
                        if (recMenu.m_CommandId > 0)
                        {
                            // The report call receives this form, the report number from
                            // m_CommandId and the entry's event name.
                            BSH.ReportCall(this, recMenu.m_CommandId, recMenu.m_EventName);
                        };
                        break;
                    case 6: /* Parameterliste starten */
                        ExecuteCommandByName(recMenu.m_EventName);
                        break;
                    default:
                        Confirm2("", "Der Aktionstyp " + CStr(recMenu.m_MenuType) + " wird nicht mehr unterstützt", recMenu.m_Descr);
                        break;
                };
            };
        }

        private string GetConfigName()
        {
            return BSH.ThreadData.SessionData.configName;
        }

        /// <summary>
        /// Looks up control 2001 on the current subform on every call. It therefore expects
        /// Page1001 to be the active subform.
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
            // The handler is attached before navigation so that messages sent by the freshly
            // loaded page reach OWebViewOnNotify.
            cntWebView.OnNotify += new __OnNotifyHandler__(OWebViewOnNotify);
            cntWebView.NavigateTo(GetMenuPage());
            return true;
        }

        /// <summary>
        /// The query string carries the control's id to the page; for example the URL ends in
        /// "startMenu.html?controlId=" followed by ControlId.
        /// </summary>
        public string GetMenuPage()
        {
            IVbsWebViewControl cntWebView = FORM.SubForm.GetWebViewControl(2001);

            return BSH.Main.GetHtmlPath() + "startMenu.html?controlId=" + cntWebView.ControlId;
        }

        /// <summary>
        /// The subform must be set first so that control 2001 exists when the queued OnWebViewReady
        /// runs. UpdateSubform then refreshes the new page's controls.
        /// </summary>
        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 0, 0);
            FORM.PostEvent("OnWebViewReady");
            UpdateSubform();
        }

        /// <summary>
        /// Bound as the web view's OnGetSource handler, so the control's source is the same menu
        /// page URL.
        /// </summary>
        public object Source_Page1001_C2001()
        {
            return GetMenuPage();
        }

        // Hier kommen Aktionen rein mit MenuType 3
        private void ExecuteCommandById(int cmd)
        {
            Confirm("", "ExecuteCommandById ist für '" + cmd + "'  nicht implementiert.");
        }

        // Hier kommen Aktionen rein mit MenuType 6
        private void ExecuteCommandByName(string cmd)
        {
            // The event name is semicolon-separated: the first token selects the action, and the
            // second is the argument for the actions that take one. For example "ProjektOeffnen;X"
            // calls ProjektOeffnen("X"). Names not listed only produce a message.
            string[] bsArr = cmd.Split(';');
            switch (bsArr[0])
            {
                case "Mdi_BelegMappe":
                    BSH.Main.Mdi_BelegMappe(bsArr[1]);
                    break;
                case "ProjektOeffnen":
                    BSH.Main.ProjektOeffnen(bsArr[1]);
                    break;
                case "Mdi_Lieferanten":
                    BSH.Main.Mdi_Lieferanten();
                    break;
                case "Mdi_Mitarbeiter":
                    BSH.Main.Mdi_Mitarbeiter();
                    break;
                case "Mdi_Standorte":
                    BSH.Main.Mdi_Standorte();
                    break;
                case "Mdi_Hausmeister":
                    BSH.Main.Mdi_Hausmeister();
                    break;
                case "Mdi_Mieter":
                    BSH.Main.Mdi_Mieter();
                    break;
                case "Mdi_Personenkonten":
                    BSH.Main.Mdi_Personenkonten();
                    break;
                case "Mdi_Sachkonten":
                    BSH.Main.Mdi_Sachkonten();
                    break;
                case "OnMnu_AdressenDrucken":
                    BSH.Main.OnMnu_AdressenDrucken(this);
                    break;
                case "BSHInfoDialog":
                    RunModalPage(12, null);
                    break;
                case "UserEventTeamView":
                    BSH.OpenHyperLink(this, "https://download.teamviewer.com/download/TeamViewerQS.exe", true, true);
                    break;
                case "UserEventInfo":
                    BSH.OpenHyperLink(this, "https://www.partner-info.example/", true, false);
                    break;
                case "UserEventServicePage":
                    BSH.OpenHyperLink(this, "https://www.vendor-service.example", true, false);
                    break;
                default:
                    Confirm("", "ExecuteCommandByName ist für '" + cmd + "'  nicht implementiert.");
                    break;
            }
        }

        /// <summary>
        /// Sends "configName|user|clientType|computer" as the outline. It then sends one
        /// addScopeAction for each listed menu whose header record exists and shows the first menu
        /// found. Menu numbers without a header are skipped, and if none is found no menu is shown.
        /// </summary>
        private void handleUpdateAll(string MainItems = "2003;2005;2007;2006;2004;2008")
        {
            string sMsg = GetConfigName() + "|" + BSH.CurrentUserName + "|" + BSH.Main.ClientType + "|" + BSH.Main.ComputerName;
            WebViewInvoke("setOutline", sMsg);
            int nFirstMenu = 0;
            string[] MainMenuArray = MainItems.Split(';');
            foreach (string item in MainMenuArray)
            {
                int nMenu = craftsMgt.craftsMgtTools.StringToInt(item);
                // Key 1 is compared over 9 characters: a leading "0", the 4-character menu number
                // and the entry part "   0".
                recMenu.CurrentKey = 1;
                if (recMenu.FindFirst("0" + SYSTEM.FormatLong(nMenu, 4) + "   0", 9)) /* komplett exact */
                {
                    sMsg = SYSTEM.FormatLong(nMenu, 4) + "|" + recMenu.m_Descr + "|" + recMenu.m_IconName;
                    WebViewInvoke("addScopeAction", sMsg);
                    // Only the first menu that actually exists is remembered, so a missing first
                    // number falls through to the next one found.
                    if (nFirstMenu <= 0)
                    {
                        nFirstMenu = nMenu;
                    };
                };
            };
            if (nFirstMenu > 0)
            {
                handleShowMenu(nFirstMenu);
            };
        }

        /// <summary>
        /// Only Page1001 can be created; any other name yields null.
        /// </summary>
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
        /// Each control is created only when OnBeforeCreateSubFormControl allows its id.
        /// OnAfterCreateSubFormControl runs once the control has been added.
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
            return subFrm;
        }

        private IVbsWebViewControl Create_Page1001_IVbsWebViewControl_2001()
        {
            IVbsWebViewControl cntWebView = FORM.Create_IVbsWebViewControl("C2001");
            cntWebView.Text = "Content";
            cntWebView.x = 2;
            cntWebView.y = 2;
            cntWebView.cx = -2;
            cntWebView.cy = -2;
            cntWebView.Visible = true;
            cntWebView.Enabled = true;
            cntWebView.TabStop = true;
            // The source handler returns the menu page URL, the same value OnWebViewReady
            // navigates to.
            cntWebView.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2001);
            return cntWebView;
        } 

    } //  of fm000085_code

    #endregion //  of ThisModule


} //  of namespace dalririo.translated

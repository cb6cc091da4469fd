/*
 * Shows an information page in a web view on the single dialog page Page1001, with the grid
 * hidden. Selecting the page posts OnWebViewReady, which subscribes to the control's notifications
 * and loads about.html with the control id in the query. When the page sends a message whose first
 * "|" token is "updateAll", the version text, session and licence details, and granted permissions
 * are pushed back as JSON through page functions. Any other message is sent back to the page's
 * showMessage function.
 */
using craftsBase.Modules;
using System;
using System.Reflection;
using craftsMgt;
using craftsMgt.Database;
using craftsBase.Interfaces;
using saRecordLib;
using craftsReport.Interfaces;
using System.Collections.Generic;
using saXmlHtmlParser.Json;

namespace dalririo.translated {
  public class fm000012_code : CVbsFormModule {

    public fm000012_code(CVbsBsh param_Bsh) : base(param_Bsh) {
    }

    public override void DalriRioMain() {
      FORM.GridVisible = false;
      FORM.SubFormVisible = true;
      FORM.ToolSpace = 2;
      FORM.Messages = true;
      FORM.Profile = "..\\VBS\\FM000012.ini";
    }

    public override int GetFormNo() {
      return 12;
    }

    public override void OnInit() {
      FORM.PageTitles = "Page1001=Info;";
      // "(auto)" makes the page list come from GetAutoDlgPages, whose names are then built by
      // CreateSubFormByName.
      FORM.DlgPages = "(auto)";
    }

    public override void OnExit() {
    }

    public override ICraftsSubForm? CreateSubFormByName(string bsName) {
      // Page1001 is the only name that produces a subform; any other name returns null.
      if (bsName == "Page1001") {
        return (CreateSubForm_Page1001());
      }
      return (null);
    }

    public override string GetAutoDlgPages() {
      return ("Page1001;");
    }

    private ICraftsSubForm CreateSubForm_Page1001() {
      ICraftsSubForm ctlSub = FORM.Create_SubForm("Page1001");
      ctlSub.AddControl(Create_Page1001_IVbsWebViewControl_2001());
      return (ctlSub);
    }

    private IVbsWebViewControl Create_Page1001_IVbsWebViewControl_2001() {
      // The id "C2001" matches the 2001 that is later used to look up this control on the subform.
      IVbsWebViewControl ctl = FORM.Create_IVbsWebViewControl("C2001");
      ctl.x = 2;
      ctl.y = 2;
      ctl.cx = -2;
      ctl.cy = -2;
      return (ctl);
    }

    public void OnSelect_Page1001() {
      FORM.SetSubForm("Page1001", 0, 0);
      FORM.SubForm.UpdateControls();
      // Posted and not called directly, so OnWebViewReady runs after the subform has been set and
      // its controls updated.
      FORM.PostEvent("OnWebViewReady");
    }

    public void OnWebViewReady() {
      IVbsWebViewControl ctlWebViewControl = FORM.SubForm.GetWebViewControl(2001);
      ctlWebViewControl.OnNotify += OWebViewOnNotify;
      // Passes the control id in the URL, so the page can tell which control it is running in.
      ctlWebViewControl.NavigateTo(BSH.Main.GetHtmlPath() + "about.html?controlId=" + ctlWebViewControl.ControlId);
    }

    private void OWebViewOnNotify(string bsMsg) {
      var ctlWebViewControl = FORM.SubForm.GetWebViewControl(2001);
      // Only the first "|"-separated token is checked for "updateAll", so text after the first "|"
      // does not change the result.
      if (SYSTEM.Token(bsMsg, 0, ASC("|")) == "updateAll") {
        ctlWebViewControl.InvokeFunction("setVersionText", "Version " + this.GetVersion());
        ctlWebViewControl.InvokeFunction("setInfos", this.GetInfos().AsJson(0));
        ctlWebViewControl.InvokeFunction("setRights", this.GetRights().AsJson(0));
      }
      else {
        // Any other message is passed unchanged to the page's showMessage function.
        ctlWebViewControl.InvokeFunction("showMessage", bsMsg);
      }
    }

    private string GetVersion() {
      // Reads the running assembly's version, which has between two and four numeric parts.
      var version = Assembly.GetExecutingAssembly().GetName().Version;
      var versionArr = version.ToString().Split('.');
      string versionString = "";
      foreach (string versionDigit in versionArr) {
        versionString += "." + versionDigit.PadLeft(2, '0');
      }
      // Removes the dot added before the first part.
      return (versionString.TrimStart('.'));
    }

    private JsonStructure GetInfos() {
      craftsMgtTokenDictionary dict = new craftsMgtTokenDictionary();
      // Splits the SQL connection string into tokens, so the database name can be read below by
      // its "Database" key.
      dict.AddTokenString(BSH.ThreadData.SessionData.sqlConnectString);
      var assembly = Assembly.GetExecutingAssembly();
      var sessionClitest = BSH.Main.GetSessionLicence();
      // Every client type except "Web" gets the local paths and login details added below.
      var isOwnClient = BSH.Main.ClientType != "Web";

      var m_dictInfos = new JsonStructure();
      m_dictInfos.Add("Version", this.GetVersion());
      m_dictInfos.Add("Plattform", BSH.Main.ClientType);
      m_dictInfos.Add("Konfiguration", BSH.ThreadData.SessionData.configName);
      m_dictInfos.Add("Datenbank", dict.Get("Database"));
      m_dictInfos.Add("Computername", BSH.Main.ComputerName);
      m_dictInfos.Add("Klient-Produkt-ID", BSH.Main.ProductId);
      m_dictInfos.Add("Lizenzablauf", BSH.DateStr(BSH.Main.GetLicenceExpirationDate()));
      m_dictInfos.Add("Lizenzmodule", sessionClitest.getHwpBits().ToString());
      m_dictInfos.Add("Netzlizenzen", sessionClitest.getCountEIN().ToString());
      m_dictInfos.Add("Arbeitsdatum", BSH.DateStr("H"));
      m_dictInfos.Add("Benutzername", BSH.ThreadData.SessionData.userName);
      m_dictInfos.Add("Unser Zeichen", BSH.Main.GetUnserZeichen());

      if (isOwnClient) {
        m_dictInfos.Add("Loginname", BSH.Main.LoginName);
        m_dictInfos.Add("Moduldatei", assembly.Location);
        m_dictInfos.Add("Verzeichnis", BSH.Main.GetWorkDir());
        m_dictInfos.Add("Oledocs", BSH.Main.GetOleDocDst());
        m_dictInfos.Add("Webverzeichnis", BSH.Main.GetHtmlPath());
      }

      return m_dictInfos;
    }

    private JsonStructure GetRights() {
      craftsMgtTokenDictionary dict = new craftsMgtTokenDictionary();
      dict.AddTokenString(BSH.ThreadData.SessionData.sqlConnectString);
      var assembly = Assembly.GetExecutingAssembly();
      var sessionClitest = BSH.Main.GetSessionLicence();

      var m_dictPermissions = new JsonStructure();
      // Only permissions whose value is true are sent to the page.
      if (BSH.ThreadData.SessionData.Permissions != null) {
        foreach (KeyValuePair<string, bool> permission in BSH.ThreadData.SessionData.Permissions) {
          if (permission.Value) {
            m_dictPermissions.Add(permission.Key, permission.Value);
          }
        }
      }
      else {
        // Without a permission table, the page gets a single "Demoversion" entry.
        m_dictPermissions.Add("Demoversion", true);
      }

      return m_dictPermissions;
    }
  }
}

using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

using calriDex;
using calriDex.Revised;
using craftsBase.Modules;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;
using zennoTro.Hybrid;

namespace craftsTests
{
  // Teil 001 (calriDex) mit den Diensten aus 002, die er ruft: Rechte und Lizenz, Formulare,
  // Ablage der Dokumente. Die Datenbank ist ein frischer Datenordner mit den Definitionen aus bin/sql.
  [Collection("ClassicDatabase")]
  public class CalriDexTests : IDisposable
  {
    readonly string m_bsRoot = Path.Combine(Path.GetTempPath(), "calridex-" + Guid.NewGuid().ToString("N"));
    readonly ClassicDatabase m_Db = new ClassicDatabase();
    readonly Bsh m_Bsh;

    public CalriDexTests()
    {
      craftsMgt.craftsMgtTools.GUI_enabled = false;
      ClassicDatabase.sqlStructFolder = null;
      m_Db.OnCreateEnv += () => new HybridDbEnv();
      Assert.True(m_Db.Open("Data Source=" + Path.Combine(m_bsRoot, "daten")));
      m_Bsh = new Bsh(m_Db, Path.Combine(m_bsRoot, "work") + Path.DirectorySeparatorChar);
    }

    public void Dispose()
    {
      m_Db.Close();
      Directory.Delete(m_bsRoot, true);
    }

    class Session : CVbsSessionData
    {
      readonly string m_bsWork;
      public Session(string bsWork) { m_bsWork = bsWork; }
      public override string sqlConnectString { get { return ""; } }
      public override string userName { get { return "MEIER"; } }
      public override string clientId { get { return "PC1"; } }
      public override string configName { get { return "test"; } }
      public override string workDir { get { return m_bsWork; } }
      public override string tempPath { get { return m_bsWork; } }
      public override string tempPrefix { get { return "cdx_"; } }
    }

    class ThreadData : CVbsThreadData
    {
      readonly IsaDb22Env m_Db;
      readonly Session m_Session;
      public ThreadData(IsaDb22Env db, string bsWork) { m_Db = db; m_Session = new Session(bsWork); }
      public override CVbsSessionData SessionData { get { return m_Session; } }
      public override IsaDb22Env Database { get { return m_Db; } }
    }

    class Main : CVbsMain
    {
      public Main(CVbsBsh bsh) : base(bsh) { }
      public override string ClientType { get { return "Test"; } }
      public override string LoginName { get { return "meier"; } }
      public override string ComputerName { get { return "PC1"; } }
      public override string ProductId { get { return "00000-00000-00000-00PC1"; } }
      public override string GetModulePath() { return AppDomain.CurrentDomain.BaseDirectory; }
      public override string GetExportPath() { return GetWorkDir(); }
      public override string GetDefDataPath() { return GetWorkDir(); }
      public override string GetIconPath() { return "icons/"; }
      public override string GetHtmlPath() { return "html/"; }
      public override string GetFoxPath() { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fox") + Path.DirectorySeparatorChar; }
      public override string GetWorkDir() { return BSH.ThreadData.SessionData.workDir; }
      public override string GetOleDocDst() { return GetWorkDir() + "OLEDOCS"; }
      public override void SetOleDocDst(string cPath) { }
      public override void MsgYield() { }
      public override bool IsLinkedAlias(string a, string b) { return false; }
      public override bool SetClipboardText(string bsText) { return false; }
    }

    // Host ohne Fenster: er merkt sich die geöffneten Formulare und ihre Parameter.
    class Bsh : CVbsBsh
    {
      readonly ThreadData m_ThreadData;
      readonly CVbsMain m_Main;
      public readonly List<KeyValuePair<int, object>> m_Opened = new List<KeyValuePair<int, object>>();
      public Bsh(IsaDb22Env db, string bsWork) { m_ThreadData = new ThreadData(db, bsWork); m_Main = new Main(this); }
      public override CVbsThreadData ThreadData { get { return m_ThreadData; } }
      public override CVbsMain Main { get { return m_Main; } }
      public override void RunModalPage(CVbsFormModule ParentForm, int FormNumber, object Parameters) { m_Opened.Add(new KeyValuePair<int, object>(FormNumber, Parameters)); }
      public override void RunMdiDocument(int FormNumber, object Parameters, string bsTitle) { m_Opened.Add(new KeyValuePair<int, object>(FormNumber, Parameters)); }
      public override int GetMenuChoice(CVbsFormModule ParentForm, string bsOptions) { return 0; }
      public override string AskOpenFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt, bool disableModify = false) { return ""; }
      public override string AskSaveFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt) { return ""; }
      public override string AskPathName(CVbsFormModule ParentForm) { return ""; }
      public override void OpenHyperLink(CVbsFormModule ParentForm, string bsLink, bool bInNewTab, bool bIsExtern) { }
      public override void OpenExternalDocument(CVbsFormModule ParentForm, string bsFileName) { }
      public override void ShowFileInBrowser(CVbsFormModule ParentForm, string bsFileName) { }
      public override void ShowFolderInBrowser(CVbsFormModule ParentForm, string bsFileName) { }
      public override void BreakStart(CVbsFormModule ParentForm, bool bEnableBreak) { }
      public override void BreakExit(bool bWait4Confirm) { }
      public override string BreakText { get; set; }
      public override double BreakPercent { get; set; }
      public override bool BreakState { get { return false; } }
      public override void ViewPrtFile(CVbsFormModule ParentForm, string bsName, bool bUnlink) { }
      public override void PrintPrtFile(CVbsFormModule ParentForm, string cName, string cDeviceName) { }
    }

    void AddUser(string bsName, params string[] arRights)
    {
      CTalbeto_Benutzer rec = m_Db.Talbeto_Benutzer();
      rec.SeekTo(0);
      rec.m_LogName = bsName;
      foreach (string bsRight in arRights)
      {
        object o = true;
        rec.Set(bsRight, ref o);
      }
      rec.Insert();
    }

    [Fact]
    public void TestRight_LicensedModuleRefused_UserRightFromBenutzer()
    {
      // der Benutzer hat alle Rechte, die der Satz kennt, Admin eingeschlossen
      AddUser("MEIER", "Admin", "Rng_Neu", "Gaeb", "Wartung");
      AddUser("SCHULZE", "Adr_Loe");
      CVbsMain Main = m_Bsh.Main;

      Assert.True(Main.TestRight("Rng_Neu"));
      Assert.True(Main.TestRight("Admin"));
      Assert.True(Main.TestRight("Gaeb"));
      Assert.False(Main.TestRight("Adr_Loe"));      // Recht eines anderen Benutzers
      Assert.False(Main.TestRight("Adr_Listen"));   // kein Feld in Benutzer: nicht erteilt

      // Module brauchen die Lizenz; der Lizenzdienst verweigert sie
      foreach (string bsModul in new[] { "HWP500", "HWP700", "HWPGAEB", "HWPWartung", "DATEV", "ZUGFeRD", "SQLPlus" })
        Assert.False(Main.TestRight(bsModul));
      Assert.Equal("", Main.GetLicenceExpirationDate());
      Assert.Equal(0, Main.GetSessionLicence().getHwpBits());
      Assert.True(m_Bsh.ThreadData.SessionData.Permissions["Wartung"]);
    }

    [Fact]
    public void TestRight_UnknownUserHasNoRights()
    {
      AddUser("SCHULZE", "Admin");
      Assert.False(m_Bsh.Main.TestRight("Admin"));
      Assert.Empty(m_Bsh.ThreadData.SessionData.Permissions);
    }

    [Fact]
    public void FormInstance_CreatesFormByNumber_NullWithoutForm()
    {
      Assert.IsType<fm000085_code>(FormInstance.CreateInstance(85, m_Bsh));
      Assert.True(FormInstance.IsImplemented(82));
      Assert.Null(FormInstance.CreateInstance(999, m_Bsh));
      Assert.False(FormInstance.IsImplemented(999));
    }

    [Fact]
    public void DlgPageMap_HidesPagesByFlagTableAndRight_AndCachesPerForm()
    {
      AddUser("MEIER", "Rng_Neu");
      CDlgPagesNames rec = m_Db.DlgPagesNames();
      string[][] arPages =
      {
        new[] { "Page1001", "", "", "0" },
        new[] { "Page1002", "", "", "1" },                 // versteckt
        new[] { "Page1003", "Rng_Neu", "", "0" },
        new[] { "Page1004", "HWP500", "", "0" },           // Modul ohne Lizenz
        new[] { "Page1005", "", "Adressstamm;Fehlt", "0" } // Tabelle fehlt
      };
      foreach (string[] ar in arPages)
      {
        rec.SeekTo(0);
        rec.m_DlgNr = 7701;
        rec.m_SubType = 0;
        rec.m_View = 0;
        rec.m_PageName = ar[0];
        rec.m_PageTitle = "T" + ar[0];
        rec.m_TestRights = ar[1];
        rec.m_TestTables = ar[2];
        rec.m_Hidden = ar[3] == "1";
        rec.Insert();
      }

      DlgPageMap oMap = new DlgPageMap(FormInstance.CreateInstance(85, m_Bsh));
      Assert.Equal("Page1001;Page1003;", oMap.CalcDlgPages(7701, 0, 0));
      Assert.Equal("Page1001=TPage1001;Page1002=TPage1002;Page1003=TPage1003;Page1004=TPage1004;Page1005=TPage1005;", oMap.CalcFormPageTitles(7701));

      // einmal berechnet, dann aus dem Zwischenspeicher
      rec.CurrentKey = 0;
      Assert.True(rec.FindFirst("  7701", 6));
      rec.Delete();
      Assert.Equal("Page1001;Page1003;", oMap.CalcDlgPages(7701, 0, 0));
    }

    [Fact]
    public void DocHelper_FoldersUnderOleDocDst_NewNameCountsUp()
    {
      DocHelper oDoc = new DocHelper(FormInstance.CreateInstance(85, m_Bsh));
      string bsDst = m_Bsh.Main.GetOleDocDst();

      string bsPrj = oDoc.GetPrjFolder(" 4711");
      Assert.Equal(bsDst + "\\Projekte\\4711", bsPrj);
      Assert.True(Directory.Exists(bsPrj));
      Assert.Equal(bsDst + "\\Benutzer\\MEIER", oDoc.GetUserFolder());

      // Projekt vor Adresse; ein vorhandener Name bekommt einen Zähler
      string bsName = oDoc.NewOleDocName("4711", "K1", "x31", false, "Aufmass");
      Assert.Equal(bsPrj + "\\Aufmass.x31", bsName);
      File.WriteAllText(bsName, "");
      Assert.Equal(bsPrj + "\\Aufmass(1).x31", oDoc.NewOleDocName("4711", "K1", "x31", false, "Aufmass"));
      Assert.Equal(bsDst + "\\Adressen\\K1\\Aufmass.x31", oDoc.NewOleDocName("", "K1", "x31", false, "Aufmass"));

      // Ordnerliste wie FolderViewHelper sie liest: "." und ".." vorn, dann die Einträge
      List<string> arNamen = new List<string>();
      for (bool bOk = oDoc.mFileFind.FindFirst(bsPrj + "\\*"); bOk; bOk = oDoc.mFileFind.FindNext())
        arNamen.Add(oDoc.mFileFind.Name + (oDoc.mFileFind.IsDir ? "/" : ""));
      oDoc.mFileFind.Close();
      Assert.Equal(new[] { "./", "../", "Aufmass.x31" }, arNamen);

      Assert.True(oDoc.IsOleDocName("Projekte\\4711\\Aufmass.x31"));
      Assert.True(oDoc.FileExists("Projekte\\4711\\Aufmass.x31"));
      Assert.False(oDoc.IsOleDocName(Path.Combine(m_bsRoot, "daten")));
      Assert.Equal("x83", oDoc.FileExtension("c:\\lv\\angebot.x83"));
      Assert.Equal("angebot", oDoc.FileStammName("c:\\lv\\angebot.x83"));
    }

    [Fact]
    public void Main_BuchGrpByVatCategory_OpensFormsWithTheirParameters()
    {
      CMwstKennzeichen rec = m_Db.MwstKennzeichen();
      foreach (string[] ar in new[] { new[] { "S", "STD" }, new[] { "AE", "BAU13B" } })
      {
        rec.SeekTo(0);
        rec.m_KzMwst = "1";
        rec.m_MWStKateg = ar[0];
        rec.m_BuchGrp = ar[1];
        rec.Insert();
      }
      CVbsMain Main = m_Bsh.Main;
      Assert.Equal("BAU13B", Main.FindBuchGrp13b());
      Assert.Equal("STD", Main.FindBuchGrpStandard());
      Assert.Equal("", Main.FindBuchGrpSteuerfrei());

      Main.Mdi_Lieferanten();
      Main.Mdi_BelegMappe("5");
      Assert.Equal(52, m_Bsh.m_Opened[0].Key);
      Assert.Equal(" 3", ((CVbsDialogParameters)m_Bsh.m_Opened[0].Value).m_Type);
      Assert.Equal(73, m_Bsh.m_Opened[1].Key);
      Assert.Equal(" 5", ((CVbsDialogParameters)m_Bsh.m_Opened[1].Value).m_BelegArt);

      // Abbruch der Auswahl (der Host setzt kein m_Success): keine Adresse
      Assert.Null(Main.Search_Adressen(null, "K1"));
      Assert.Equal(52, m_Bsh.m_Opened[2].Key);
    }
  }
}

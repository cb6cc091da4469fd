/*
 * Provides a windowless host for running form code in tests and a base class that opens a fresh
 * data folder for each test. TestBsh creates TestThreadData, which creates TestSession. TestMain
 * reads the work folder back through TestBsh, so every path the host reports comes from the one
 * work folder passed to TestBsh. DataFolderTest opens a ClassicDatabase on a new folder under the
 * temp path and hooks the static message display to collect messages. Its Dispose undoes both
 * before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;

using craftsBase.Client;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using zennoTro.Hybrid;

// One test at a time: Mono 6.8 on arm64 crashed now and then inside the runtime, while invoking a
// test method, when test collections ran side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace craftsTests
{
  // The host of the forms without a window, for all tests that run form code: it opens no dialog but
  // notes the form numbers it was asked to open. User MEIER on PC1; work folder given or the temp folder.
  class TestSession : CVbsSessionData
  {
    readonly string m_bsWork;
    /// <summary>
    /// The connection string defaults to empty. tempPath returns the work folder as well, so
    /// temporary files land beside the test's other files.
    /// </summary>
    public TestSession(string bsWork, string bsConnect = "") { m_bsWork = bsWork; m_bsConnect = bsConnect; }
    public string m_bsConnect;
    public override string sqlConnectString { get { return m_bsConnect; } }
    public override string userName { get { return "MEIER"; } }
    public override string clientId { get { return "PC1"; } }
    public override string configName { get { return "test"; } }
    public override string workDir { get { return m_bsWork; } }
    public override string tempPath { get { return m_bsWork; } }
    public override string tempPrefix { get { return "tst_"; } }
  }

  class TestThreadData : CVbsThreadData
  {
    public IsaDb22Env m_Database;
    readonly TestSession m_Session;
    /// <summary>
    /// The database may be null, which is what TestBsh passes when no database is given.
    /// </summary>
    public TestThreadData(IsaDb22Env db, string bsWork, string bsConnect = "") { m_Database = db; m_Session = new TestSession(bsWork, bsConnect); }
    public override CVbsSessionData SessionData { get { return m_Session; } }
    public override IsaDb22Env Database { get { return m_Database; } }
  }

  class TestMain : CVbsMain
  {
    public TestMain(CVbsBsh bsh) : base(bsh) { }
    public override string ClientType { get { return "Test"; } }
    public override string LoginName { get { return "meier"; } }
    public override string ComputerName { get { return "PC1"; } }
    public override string ProductId { get { return "00000-00000-00000-00PC1"; } }
    /// <summary>
    /// Modules and the fox folder are looked up beside the test assembly, and the fox path ends
    /// with the directory separator.
    /// </summary>
    public override string GetModulePath() { return AppDomain.CurrentDomain.BaseDirectory; }
    public override string GetExportPath() { return GetWorkDir(); }
    public override string GetDefDataPath() { return GetWorkDir(); }
    public override string GetIconPath() { return "icons/"; }
    public override string GetHtmlPath() { return "html/"; }
    public override string GetFoxPath() { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fox") + Path.DirectorySeparatorChar; }
    /// <summary>
    /// Resolved through BSH on each call, so it follows the session of the TestBsh this main
    /// belongs to.
    /// </summary>
    public override string GetWorkDir() { return BSH.ThreadData.SessionData.workDir; }
    /// <summary>
    /// OLEDOCS is appended without a separator, so the work folder needs a trailing one;
    /// DataFolderTest adds it, and Path.GetTempPath supplies it.
    /// </summary>
    public override string GetOleDocDst() { return GetWorkDir() + "OLEDOCS"; }
    public override void SetOleDocDst(string cPath) { }
    public override void MsgYield() { }
    public override bool IsLinkedAlias(string a, string b) { return false; }
    public override bool SetClipboardText(string bsText) { return false; }
  }

  class TestBsh : CVbsBsh
  {
    public readonly TestThreadData m_ThreadData;
    /// <summary>
    /// Holds form numbers in call order, one entry per modal page or MDI document requested, so
    /// tests can assert on them instead of on windows.
    /// </summary>
    public readonly List<int> m_Opened = new List<int>();
    readonly CVbsMain m_Main;
    /// <summary>
    /// The thread data is built before TestMain, which resolves the work folder through this
    /// object; without a work folder the temp path is used.
    /// </summary>
    public TestBsh(IsaDb22Env db = null, string bsWork = null, string bsConnect = "") { m_ThreadData = new TestThreadData(db, bsWork ?? Path.GetTempPath(), bsConnect); m_Main = new TestMain(this); }
    public override CVbsThreadData ThreadData { get { return m_ThreadData; } }
    public override CVbsMain Main { get { return m_Main; } }
    public override void RunModalPage(CVbsFormModule ParentForm, int FormNumber, object Parameters) { m_Opened.Add(FormNumber); }
    public override void RunMdiDocument(int FormNumber, object Parameters, string bsTitle) { m_Opened.Add(FormNumber); }
    /// <summary>
    /// Menu and file questions return 0 or an empty string at once, so form code never waits for
    /// input.
    /// </summary>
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

  // A fresh data folder with the definitions of bin/sql (m_bsConnect names it), a work folder beside it
  // (m_bsWork); the messages the program shows are collected in m_Shown.
  public class DataFolderTest : IDisposable
  {
    /// <summary>
    /// A new GUID per instance gives each test its own root folder under temp.
    /// </summary>
    protected readonly string m_bsRoot = Path.Combine(Path.GetTempPath(), "crafts-" + Guid.NewGuid().ToString("N"));
    protected readonly ClassicDatabase m_Db = new ClassicDatabase();
    protected readonly string m_bsConnect;
    protected readonly string m_bsWork;
    protected readonly List<string> m_Shown = new List<string>();
    readonly ErrorDisplay.__OnShowInfoHandler__ m_Show;

    public DataFolderTest()
    {
      // Both statics are set before Open, so opening runs with the GUI off and without a SQL
      // structure folder, whatever an earlier test left there.
      craftsMgt.craftsMgtTools.GUI_enabled = false;
      ClassicDatabase.sqlStructFolder = null;
      // Every environment the database creates is a HybridDbEnv.
      m_Db.OnCreateEnv += () => new HybridDbEnv();
      m_bsConnect = "Data Source=" + Path.Combine(m_bsRoot, "daten");
      // A failed open throws, so no test runs without its data folder.
      if (!m_Db.Open(m_bsConnect))
        throw new InvalidOperationException("data folder");
      m_bsWork = Path.Combine(m_bsRoot, "work") + Path.DirectorySeparatorChar;
      Directory.CreateDirectory(m_bsWork);
      // The handler is kept in a field so Dispose can remove the same delegate. Only the message
      // is collected and the headline is dropped.
      m_Show = (bsMsg, bsHeadLine) => m_Shown.Add(bsMsg);
      ErrorDisplay.ShowInfoHandler += m_Show;
    }

    // a VAT code of booking group bsGrp (category, rate, revenue and VAT account), valid from 2000
    protected CMwstKennzeichen MwstKz(string bsKz, string bsGrp, string bsKateg, double nSatz, string bsKonto = "", string bsKtoUSt = "")
    {
      // Fills a record's fields and stores it with Insert; the valid-from date 20000101 is written
      // as yyyyMMdd.
      CMwstKennzeichen rec = m_Db.MwstKennzeichen();
      rec.SeekTo(0);
      rec.m_KzMwst = bsKz;
      rec.m_BuchGrp = bsGrp;
      rec.m_AbYMD = "20000101";
      rec.m_MWStKateg = bsKateg;
      rec.m_Satz = nSatz;
      rec.m_KtoSonst = bsKonto;
      rec.m_KtoUSt = bsKtoUSt;
      rec.Insert();
      return rec;
    }

    /// <summary>
    /// The static handler is unhooked first so later tests no longer add to this list. The database
    /// is closed before its folder is deleted recursively.
    /// </summary>
    public virtual void Dispose()
    {
      ErrorDisplay.ShowInfoHandler -= m_Show;
      m_Db.Close();
      Directory.Delete(m_bsRoot, true);
    }
  }
}

/*
 * Tests the message stack, the text and key helpers of form scripts, CraftsFormHelper, the grid,
 * number ranges and report execution. Messages are posted to VbsMessageStack as JSON whose
 * "target" is scope:id, where "app:" queues for the form helper and "web:" for the page. Tests
 * pump the app queue into HandleMessage and drain the web queue to see the scripts the page would
 * get. Whatever reaches ErrorDisplay is collected in m_Errors, so assertions can check reported
 * text. Each test that registers a target unregisters it in finally, because the stack is static
 * and a registered name cannot be registered again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

using craftsBase.Client;
using craftsBase.Interfaces;
using craftsBase.Message;
using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using craftsReport;
using saRecordLib;
using saXmlHtmlParser.Json;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The tests share static state (VbsMessageStack, ErrorDisplay, ClassicDatabase.sqlStructFolder):
  // they run one after another with the other database tests.
  [Collection("ClassicDatabase")]
  public class CraftsBaseTests : IDisposable
  {
    /// <summary>
    /// xUnit builds a new instance for each test, so this list starts empty in every test.
    /// </summary>
    readonly List<string> m_Errors = new List<string>();

    public CraftsBaseTests()
    {
      // Attached here and removed in Dispose, so the handler stops collecting once its test has
      // ended.
      ErrorDisplay.ShowInfoHandler += OnShowInfo;
      craftsMgt.craftsMgtTools.GUI_enabled = false;
    }

    public void Dispose()
    {
      ErrorDisplay.ShowInfoHandler -= OnShowInfo;
    }

    void OnShowInfo(string bsMsg, string bsHeadLine)
    {
      m_Errors.Add(bsHeadLine + ": " + bsMsg);
    }

    static JsonStructure Msg(string bsJson)
    {
      return new JsonParser().Parse(bsJson);
    }

    /// <summary>
    /// PostMessage takes the message by ref; the assertion makes a refused post fail the test right
    /// at the post.
    /// </summary>
    static void Post(string bsJson)
    {
      JsonStructure msg = Msg(bsJson);
      Assert.True(VbsMessageStack.PostMessage(ref msg));
    }

    /// <summary>
    /// Reads until GetWebMessage returns null, so the web queue is empty afterwards and the list
    /// keeps the posting order.
    /// </summary>
    static List<JsonStructure> DrainWeb(string bsTarget)
    {
      List<JsonStructure> msgs = new List<JsonStructure>();
      for (JsonStructure msg = VbsMessageStack.GetWebMessage(bsTarget); msg != null; msg = VbsMessageStack.GetWebMessage(bsTarget))
        msgs.Add(msg);
      return msgs;
    }

    #region VbsMessageStack

    [Fact]
    public void MessageStack_ScopesKeepTheirOwnQueueInOrder()
    {
      // A second registration of the same name is refused.
      Assert.True(VbsMessageStack.RegisterTarget("cbt_queue"));
      Assert.False(VbsMessageStack.RegisterTarget("cbt_queue"));
      try
      {
        // Two app messages with a web message between them: the app queue yields eins, zwei and
        // then null, and reading it leaves the web message in place.
        Post("{\"target\":\"app:cbt_queue\",\"msg\":\"eins\"}");
        Post("{\"target\":\"web:cbt_queue\",\"msg\":\"web\"}");
        Post("{\"target\":\"app:cbt_queue\",\"msg\":\"zwei\"}");

        Assert.True(VbsMessageStack.HasWebMessages("cbt_queue"));
        Assert.Equal("eins", VbsMessageStack.GetAppMessage("cbt_queue").GetString("msg"));
        Assert.Equal("zwei", VbsMessageStack.GetAppMessage("cbt_queue").GetString("msg"));
        Assert.Null(VbsMessageStack.GetAppMessage("cbt_queue"));
        Assert.Equal("web", VbsMessageStack.GetWebMessage("cbt_queue").GetString("msg"));
        Assert.False(VbsMessageStack.HasWebMessages("cbt_queue"));
      }
      finally
      {
        VbsMessageStack.UnregisterTarget("cbt_queue");
      }
    }

    [Fact]
    public void MessageStack_RefusesUnknownTargetAndScope()
    {
      VbsMessageStack.RegisterTarget("cbt_scope");
      try
      {
        // cbt_nobody was never registered, so the post is refused and "unknown target" is
        // reported.
        JsonStructure msg = Msg("{\"target\":\"app:cbt_nobody\",\"msg\":\"onClick\"}");
        Assert.False(VbsMessageStack.PostMessage(ref msg));
        Assert.Contains(m_Errors, e => e.Contains("unknown target"));

        // while a page closes: dropped silently
        m_Errors.Clear();
        // The same refusal while a page closes reports nothing; m_Errors was cleared just before,
        // so the check sees only this post.
        msg = Msg("{\"target\":\"app:cbt_nobody\",\"msg\":\"webSiteClosing\"}");
        Assert.False(VbsMessageStack.PostMessage(ref msg));
        Assert.DoesNotContain(m_Errors, e => e.Contains("cbt_nobody"));

        // The target exists but dlg is refused as a scope with "unknown scope", and nothing lands
        // in its app queue.
        msg = Msg("{\"target\":\"dlg:cbt_scope\",\"msg\":\"onClick\"}");
        Assert.False(VbsMessageStack.PostMessage(ref msg));
        Assert.Contains(m_Errors, e => e.Contains("unknown scope"));
        Assert.Null(VbsMessageStack.GetAppMessage("cbt_scope"));
      }
      finally
      {
        VbsMessageStack.UnregisterTarget("cbt_scope");
      }
    }

    #endregion

    #region CVbsBase text and key helpers

    // The helpers are protected: a form script calls them the same way.
    class Skript : CVbsBase
    {
      /// <summary>
      /// None of the helpers tested here reaches a shell, so BSH can be null.
      /// </summary>
      public override CVbsBsh BSH { get { return null; } }
      /// <summary>
      /// Each wrapper exposes one protected static helper as a public static one, so the tests can
      /// call it without an instance.
      /// </summary>
      public static string pKeyStrR(string s, int n) { return KeyStrR(s, n); }
      public static string pSubStr(string s, int p, int n) { return SubStr(s, p, n); }
      public static string pLeft(string s, int n) { return Left(s, n); }
      public static string pRight(string s, int n) { return Right(s, n); }
      public static string pSavedRight(string s, int n) { return SavedRight(s, n); }
      public static int pInStr(string s, string f) { return InStr(s, f); }
      public static int pInStrEx(string s, string f, bool r) { return InStrEx(s, f, r); }
      public static string pLTrimEx(string s) { return LTrimEx(s); }
      public static string pIncString(string s) { return IncString(s); }
    }

    [Fact]
    public void Base_KeysAreFixedWidthUpperCase()
    {
      // KeyStr pads on the right and uppercases, cutting longer text to the width ("abcdef", 3
      // gives "ABC"). KeyStrR aligns right and cuts from the left ("12345", 4 gives "2345").
      // SubStr("AB", 2, 3) starts at position 2 and pads to three characters.
      Assert.Equal("AB  ", CVbsBase.KeyStr("ab", 4));
      Assert.Equal("ABC", CVbsBase.KeyStr("abcdef", 3));
      Assert.Equal("  12", Skript.pKeyStrR("12", 4));
      Assert.Equal("2345", Skript.pKeyStrR("12345", 4));
      Assert.Equal("B  ", Skript.pSubStr("AB", 2, 3));
      Assert.Equal(" 7", Skript.pSavedRight("7", 2));
    }

    [Fact]
    public void Base_TextHelpersCountFromOneAndDoNotPad()
    {
      // Left and Right return shorter text unpadded; InStr counts from 1 and gives 0 when the
      // search text is longer than the text. InStrEx with true finds the last B at 4. LTrimEx
      // drops leading blanks and zeros but keeps one zero of "0000". Token counts from 0, and
      // index 3 of three tokens gives an empty string.
      Assert.Equal("ab", Skript.pLeft("ab", 5));
      Assert.Equal("cd", Skript.pRight("abcd", 2));
      Assert.Equal(2, Skript.pInStr("ABAB", "B"));
      Assert.Equal(4, Skript.pInStrEx("ABAB", "B", true));
      Assert.Equal(0, Skript.pInStr("AB", "AB "));
      Assert.Equal("7", Skript.pLTrimEx(" 007"));
      Assert.Equal("0", Skript.pLTrimEx("0000"));
      Assert.Equal("b", new CVbsSystem().Token("a;b;c", 1, ';'));
      Assert.Equal("", new CVbsSystem().Token("a;b;c", 3, ';'));
    }

    [Fact]
    public void Base_IncStringCarriesAndDateCompareSortsByYear()
    {
      // The carry runs through the digits ("0199" to "0200"); "999" wraps to "000" at the same
      // length, and in "A9" the letter is left as it is. DateCompare reads dd.mm.yyyy, so 2023
      // sorts first although "31" is greater than "01" as text.
      Assert.Equal("0200", Skript.pIncString("0199"));
      Assert.Equal("000", Skript.pIncString("999"));
      Assert.Equal("A0", Skript.pIncString("A9"));
      Assert.True(new Skript().DateCompare("31.12.2023", "01.01.2024") < 0);
    }

    #endregion

    #region CraftsFormHelper

    /// <summary>
    /// Minimal site: closing does nothing, and OpenForm points AppForm back at the helper.
    /// </summary>
    class TestSite : ICraftsFormSite
    {
      public ICraftsForm AppForm { get; set; }
      public void ClosePage() { }
      public void CloseModalPage() { }
    }

    // A form script like the fmNNNNNN_code of 001: one page with a button C2001.
    class TestForm : CVbsFormModule
    {
      /// <summary>
      /// Counts how often OnInit, the button's click and OnAfterInit ran, for the assertions.
      /// </summary>
      public int m_OnInit, m_Clicks, m_AfterInit;
      public TestForm(CVbsBsh bsh) : base(bsh) { }
      /// <summary>
      /// With the grid hidden, the layout script of the first test carries "gridVisible":"0".
      /// </summary>
      public override void DalriRioMain() { FORM.GridVisible = false; }
      public override void OnInit() { m_OnInit++; }
      public override void OnExit() { }
      public override int GetFormNo() { return 999; }
      public override string GetAutoDlgPages() { return "Page1;"; }
      /// <summary>
      /// Every sub form gets a single button C2001 whose click raises m_Clicks; the control-event
      /// test reaches it as SubForm_C2001.
      /// </summary>
      public override ICraftsSubForm CreateSubFormByName(string bsName)
      {
        ICraftsSubForm sf = FORM.Create_SubForm(bsName);
        IVbsPushButton btn = FORM.Create_IVbsPushButton("C2001");
        btn.OnClick += () => m_Clicks++;
        sf.AddControl(btn);
        return sf;
      }
      public void OnSelect_Page1() { FORM.SetSubForm("Page1", 100, 50); }
      public void OnAfterInit() { m_AfterInit++; }
    }

    // A dialog joined as in 003/007: target registered, the page reports webSiteInit/webSiteReady.
    static CraftsFormHelper OpenForm(string bsId, TestForm form)
    {
      // The helper needs the site and the site needs the helper, so AppForm is set after
      // construction; the caller unregisters the target.
      VbsMessageStack.RegisterTarget(bsId);
      TestSite site = new TestSite();
      CraftsFormHelper helper = new CraftsFormHelper(form, null, site, bsId, "Test");
      site.AppForm = helper;
      return helper;
    }

    static void PumpApp(CraftsFormHelper helper, string bsId)
    {
      // The loop runs until the app queue is empty, so messages that handling posts to the app
      // queue (as PostEvent does) are handled in the same pump.
      for (JsonStructure msg = VbsMessageStack.GetAppMessage(bsId); msg != null; msg = VbsMessageStack.GetAppMessage(bsId))
        helper.HandleMessage(msg);
    }

    [Fact]
    public void FormHelper_WebSiteReadyRunsOnInitAfterTheLayout()
    {
      // This TestBsh has no database; the form here needs none.
      TestForm form = new TestForm(new TestBsh());
      CraftsFormHelper helper = OpenForm("cbt_ready", form);
      try
      {
        Post("{\"target\":\"app:cbt_ready\",\"msg\":\"webSiteInit\"}");
        Post("{\"target\":\"app:cbt_ready\",\"msg\":\"webSiteReady\"}");
        // Both messages are queued before either is handled; afterwards OnInit has run once and
        // the first web message is an invoke of updateFormLayout.
        PumpApp(helper, "cbt_ready");

        Assert.Equal(1, form.m_OnInit);
        List<JsonStructure> web = DrainWeb("cbt_ready");
        Assert.Equal("invoke", web[0].GetString("msg"));
        Assert.StartsWith("updateFormLayout('{", web[0].GetString("script"));
        Assert.Contains("\"gridVisible\":\"0\"", web[0].GetString("script"));
      }
      finally
      {
        VbsMessageStack.UnregisterTarget("cbt_ready");
      }
    }

    [Fact]
    public void FormHelper_ControlEventReachesControlThroughItsSubForm()
    {
      TestForm form = new TestForm(new TestBsh());
      CraftsFormHelper helper = OpenForm("cbt_ctrl", form);
      try
      {
        // OnInit is called directly instead of through messages; setting DlgPages to "(auto)"
        // makes the helper send the page's control scripts, the button's among them.
        helper.CallOnInit();
        helper.DlgPages = "(auto)";
        List<JsonStructure> web = DrainWeb("cbt_ctrl");
        Assert.Contains(web, m => m.GetString("script").StartsWith("pushButtonControl_Initialize('{\"fullControlName\":\"SubForm_C2001\""));

        // "SubForm_C2001": first the page "SubForm" (part before '_'), then its button C2001
        Assert.True(helper.HandleMessage(Msg("{\"msg\":\"onClick\",\"control\":\"SubForm_C2001\"}")));
        Assert.Equal(1, form.m_Clicks);

        // unknown control of the page and unknown page
        Assert.False(helper.HandleMessage(Msg("{\"msg\":\"onClick\",\"control\":\"SubForm_C2099\"}")));
        // An unknown control on a known page is refused and reported; the unknown page Toolbar is
        // refused too, and the click count stays at 1.
        Assert.Contains(m_Errors, e => e.Contains("SubForm unhandled messages"));
        Assert.False(helper.HandleMessage(Msg("{\"msg\":\"onClick\",\"control\":\"Toolbar_C2001\"}")));
        Assert.Equal(1, form.m_Clicks);
      }
      finally
      {
        VbsMessageStack.UnregisterTarget("cbt_ctrl");
      }
    }

    [Fact]
    public void FormHelper_PostEventCallsModuleMemberByName()
    {
      TestForm form = new TestForm(new TestBsh());
      CraftsFormHelper helper = OpenForm("cbt_post", form);
      try
      {
        // PostEvent only queues the call, so the member runs when the app queue is pumped; an
        // unknown member name is reported with that name.
        helper.PostEvent("OnAfterInit");
        PumpApp(helper, "cbt_post");
        Assert.Equal(1, form.m_AfterInit);

        helper.PostEvent("OnGibtEsNicht");
        PumpApp(helper, "cbt_post");
        Assert.Contains(m_Errors, e => e.Contains("OnGibtEsNicht"));
      }
      finally
      {
        VbsMessageStack.UnregisterTarget("cbt_post");
      }
    }

    class CmdForm : TestForm
    {
      /// <summary>
      /// Only OnCmdExport is overridden, so Export is the one command coming from the form's own
      /// handler.
      /// </summary>
      public CmdForm() : base(new TestBsh()) { }
      public override void OnCmdExport() { }
    }

    // The page's command bar: a handler of the form's own always counts, Insert and Delete of the base
    // class while the form enables them on a visible grid; the page hears only of changes.
    [Fact]
    public void FormHelper_CommandsFollowOwnHandlersAndTheGridFlags()
    {
      CraftsFormHelper helper = OpenForm("cbt_cmds", new CmdForm());
      List<string> commands = new List<string>();
      // Pumps the app queue and keeps only the updateCommands scripts from that round, dropping
      // those of the previous round.
      Action pump = () =>
      {
        PumpApp(helper, "cbt_cmds");
        commands.Clear();
        foreach (JsonStructure m in DrainWeb("cbt_cmds"))
          if (m.GetString("script").StartsWith("updateCommands")) commands.Add(m.GetString("script"));
      };
      try
      {
        Post("{\"target\":\"app:cbt_cmds\",\"msg\":\"webSiteInit\"}");
        Post("{\"target\":\"app:cbt_cmds\",\"msg\":\"webSiteReady\"}");
        pump();
        // Right after the start only Export is listed: Insert and Delete are not enabled and the
        // grid is hidden.
        Assert.Equal(new[] { "updateCommands('{\"commands\":\"Export;\"}');" }, commands);

        helper.DeleteEnabled = true;           // the grid is hidden: the base class would do nothing
        helper.PostEvent("OnAfterInit");
        pump();
        // The set is still Export;, so no updateCommands reached the page.
        Assert.Empty(commands);

        helper.GridVisible = true;
        helper.PostEvent("OnAfterInit");
        pump();
        // With the grid visible and DeleteEnabled set, Delete joins ahead of Export.
        Assert.Equal(new[] { "updateCommands('{\"commands\":\"Delete;Export;\"}');" }, commands);
      }
      finally
      {
        VbsMessageStack.UnregisterTarget("cbt_cmds");
      }
    }

    #endregion

    #region craftsGrid

    // A form with a grid like fm004005: table, key filter through Grid_GenKeyPrefix and record
    // filter through Grid_RecordFilter are set in DalriRioMain, SetupGrid in OnInit.
    class GridForm : TestForm
    {
      /// <summary>
      /// The Text of the record picked by the last onChange, and how many column changes arrived.
      /// </summary>
      public string m_ChangedTo;
      public int m_ColumnChanges;
      public GridForm(CVbsBsh bsh) : base(bsh) { }
      public override void DalriRioMain()
      {
        FORM.TableName = "Materialliste";
        // With a key filter one character long and the prefix "A" from Grid_GenKeyPrefix, only
        // group A rows are shown.
        FORM.KeyFilterLen = 1;
        FORM.RecordFilter = true;
      }
      public override void OnInit()
      {
        // When SetupGrid fails, the record is not positioned.
        if (FORM.SetupGrid())
        {
          DATA.CurrentKey = 0;
          DATA.GoTop();
        }
      }
      public override string Grid_GenKeyPrefix() { return "A"; }
      public override bool Grid_RecordFilter() { return (string)DATA.xGet("Text") != "skip"; }
      public override void Grid_OnRecordChange() { m_ChangedTo = (string)DATA.Get("Text"); }
      public override void Grid_OnColumnChange() { m_ColumnChanges++; }
      public override bool Grid_OnDeleteRecord() { return true; }
    }

    [Fact]
    public void Grid_PagesThroughFilteredRecords()
    {
      // A private temp folder holds its own definition of Materialliste (Gruppe C1, Nr N4, Text
      // C10, key Gruppe+Nr); the static sqlStructFolder points at it until finally clears it.
      string bsRoot = Path.Combine(Path.GetTempPath(), "cbt_grid_" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(Path.Combine(bsRoot, "sql"));
      File.WriteAllText(Path.Combine(bsRoot, "sql", "Materialliste.str"),
        "ALIAS=Material\nFIELD=Gruppe,C,1\nFIELD=Nr,N,4\nFIELD=Text,C,10\nPKEY=Haupt,Gruppe+Nr\n");
      ClassicDatabase.sqlStructFolder = Path.Combine(bsRoot, "sql");
      ClassicDatabase db = new ClassicDatabase();
      db.OnCreateEnv += () => new HybridDbEnv();
      // RowsPerPage is static: saved here and restored in finally.
      int nRowsPerPage = craftsGrid.RowsPerPage;
      try
      {
        Assert.True(db.Open("Data Source=" + bsRoot + ";Initial Catalog=daten"));
        IsaRecord rec = db.CreateRecord("Materialliste");
        // Character 1 is the group, character 2 the number and the rest the text: A3 fails the
        // record filter with "skip", and B1 fails the key filter.
        foreach (string bsSatz in new[] { "A1a1", "A2a2", "A3skip", "A4a4", "A5a5", "A6a6", "B1b1" })
        {
          rec.SeekTo(0);
          rec.Set("Gruppe", bsSatz.Substring(0, 1));
          rec.Set("Nr", int.Parse(bsSatz.Substring(1, 1)));
          rec.Set("Text", bsSatz.Substring(2));
          rec.Insert();
        }

        // Three rows per page, set after the inserts and before the dialog starts.
        craftsGrid.RowsPerPage = 3;
        TestBsh bsh = new TestBsh();
        bsh.m_ThreadData.m_Database = db;
        GridForm form = new GridForm(bsh);
        CraftsFormHelper helper = OpenForm("cbt_grid", form);
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"webSiteInit\"}");
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"webSiteReady\"}");
        PumpApp(helper, "cbt_grid");

        craftsGrid grid = (craftsGrid)form.DATA;
        // Reads each grid row's record by RecId and joins the texts in display order.
        Func<string> texte = () =>
        {
          string bsTexte = "";
          foreach (craftsGridRow row in grid.Rows)
          {
            rec.SeekTo(row.RecId);
            bsTexte += (string)rec.Get("Text") + " ";
          }
          return bsTexte.Trim();
        };
        // First page: a1, a2, a4, with a3 skipped by the record filter.
        Assert.Equal("a1 a2 a4", texte());
        Assert.Contains(DrainWeb("cbt_grid"), m => m.GetString("script").StartsWith("gridControl_modifyRows('{\"fullControlName\":\"DATA\""));

        // further down: at most one and a half pages stay, the top drops out; B1 lies outside the key filter
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"down\",\"count\":\"2\"}");
        // Both filters pass a1 a2 a4 a5 a6; paging down ends at a6 and the top rows drop out,
        // leaving a4 a5 a6.
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"down\",\"count\":\"2\"}");
        PumpApp(helper, "cbt_grid");
        Assert.Equal("a4 a5 a6", texte());

        // With count 0, top and bottom jump to the first or the last three matching rows.
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\",\"count\":\"0\"}");
        PumpApp(helper, "cbt_grid");
        Assert.Equal("a1 a2 a4", texte());
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"bottom\",\"count\":\"0\"}");
        PumpApp(helper, "cbt_grid");
        Assert.Equal("a4 a5 a6", texte());

        // "DATA" is the grid's full name: the events reach the module's Grid_ methods
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"onChange\",\"control\":\"DATA\",\"rowId\":\"" + grid.Rows[1].RowId + "\"}");
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"onColumnChange\",\"control\":\"DATA\",\"column\":\"1003\"}");
        PumpApp(helper, "cbt_grid");
        Assert.Equal("a5", form.m_ChangedTo);
        Assert.Equal(1, form.m_ColumnChanges);
        // a row id the grid no longer holds selects no record
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"onChange\",\"control\":\"DATA\",\"rowId\":\"" + Guid.NewGuid() + "\"}");
        PumpApp(helper, "cbt_grid");
        Assert.Equal("a5", form.m_ChangedTo);

        // further up: the record before the top row goes on top, as on the page
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"up\",\"count\":\"1\"}");
        PumpApp(helper, "cbt_grid");
        Assert.Equal("a2 a4 a5 a6", texte());

        // deleting the last shown row deletes its record, not the next one that passes the record filter
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\",\"count\":\"0\"}");
        PumpApp(helper, "cbt_grid");
        // After top the rows are a1 a2 a4, so Rows[2] is a4; Grid_OnDeleteRecord returns true,
        // letting the delete go ahead.
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"onChange\",\"control\":\"DATA\",\"rowId\":\"" + grid.Rows[2].RowId + "\"}");
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"Delete\",\"control\":\"DATA\",\"rowId\":\"" + grid.Rows[2].RowId + "\"}");
        PumpApp(helper, "cbt_grid");
        Post("{\"target\":\"app:cbt_grid\",\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\",\"count\":\"0\"}");
        PumpApp(helper, "cbt_grid");
        // a4 is gone and a5 moves up, so the deleted record was the selected one and not the next
        // matching one.
        Assert.Equal("a1 a2 a5", texte());
      }
      finally
      {
        // The database is closed before its folder is deleted.
        craftsGrid.RowsPerPage = nRowsPerPage;
        VbsMessageStack.UnregisterTarget("cbt_grid");
        db.Close();
        ClassicDatabase.sqlStructFolder = null;
        Directory.Delete(bsRoot, true);
      }
    }

    #endregion

    #region CVbsMain Nummernkreise

    [Fact]
    public void Main_NextBelNrCountsPerNumberRange()
    {
      string bsRoot = Path.Combine(Path.GetTempPath(), "cbt_nr_" + Guid.NewGuid().ToString("N"));
      // Cleared so that no structure folder left set by another test applies here.
      ClassicDatabase.sqlStructFolder = null;
      ClassicDatabase db = new ClassicDatabase();
      db.OnCreateEnv += () => new HybridDbEnv();
      try
      {
        Assert.True(db.Open("Data Source=" + bsRoot));
        TestBsh bsh = new TestBsh();
        bsh.m_ThreadData.m_Database = db;
        CVbsMain main = bsh.Main;

        // a range without a row starts at 1; asking does not reserve, all projects share the counter
        Assert.Equal("       1", main.NextBelNr(1, "P1"));
        Assert.Equal("       1", main.NextBelNr(" 1", "P2"));
        main.SetLastBelNr(1, "       1", "P1");
        Assert.Equal("       2", main.NextBelNr(1, "P2"));
        Assert.Equal("       1", main.NextBelNr(42, ""));

        // a type counts in its own range unless Belegarten names another
        IsaRecord rec = db.CreateRecord("Belegarten");
        // Type 15 names range 9; type 8 has no Belegarten row and keeps its own number.
        rec.Set("Nr", 15);
        rec.Set("NrKreis", 9);
        rec.Insert();
        Assert.Equal(8, main.NrKreis(" 8"));
        Assert.Equal(9, main.NrKreis(15));

        // a range that is not numeric counts its text on
        rec = db.CreateRecord("Nummernkreise");
        rec.Set("Nr", 30);
        rec.Set("LetzteNr", "R-0041");
        rec.Set("Numerisch", false);
        rec.Insert();
        Assert.Equal("R-0042", main.NextBelNr(30, ""));
        main.SetLastBelNr(30, "R-0042", "");
        Assert.Equal("R-0043", main.NextBelNr(30, ""));
      }
      finally
      {
        db.Close();
        Directory.Delete(bsRoot, true);
      }
    }

    #endregion

    #region CReportExec

    [Fact]
    public void ReportExec_RefusesUnknownReportAndCrystalModule()
    {
      // Work folder with an empty rp0001.rpt in a reports folder beside it; only workDir is passed
      // in the config.
      string bsWork = Path.Combine(Path.GetTempPath(), "cbt_rep_" + Guid.NewGuid().ToString("N"));
      string bsReports = Path.Combine(bsWork, "reports");
      Directory.CreateDirectory(Path.Combine(bsWork, "work"));
      Directory.CreateDirectory(bsReports);
      File.WriteAllText(Path.Combine(bsReports, "rp0001.rpt"), "");

      List<string> trace = new List<string>();
      // Collects Trace output so the report's messages can be checked; removed in finally so it
      // does not collect later output.
      TraceListener listener = new ActionListener(trace.Add);
      Trace.Listeners.Add(listener);
      try
      {
        CReportExec exec = new CReportExec();
        exec.Config = new craftsMgt.craftsMgtConfigData() { workDir = Path.Combine(bsWork, "work") };

        // An unknown report is refused with "rp9999 wurde nicht gefunden".
        Assert.False(exec.execute("rp9999", "", Path.Combine(bsWork, "out.spl")));
        Assert.Contains(trace, t => t.Contains("rp9999 wurde nicht gefunden"));

        // without Crystal Reports the .rpt is not looked for; with it: found, but refused
        Assert.False(exec.execute("rp0001", "", Path.Combine(bsWork, "out.spl")));
        Assert.Contains(trace, t => t.Contains("rp0001 wurde nicht gefunden"));
        exec.enableCrystalReports(true);
        exec.enableMessages(false);
        Assert.False(exec.execute("rp0001", "", Path.Combine(bsWork, "out.spl")));
        Assert.Contains(trace, t => t.Contains("Crystal-Reports") && t.Contains("rp0001.rpt"));
      }
      finally
      {
        Trace.Listeners.Remove(listener);
        Directory.Delete(bsWork, true);
      }
    }

    /// <summary>
    /// Forwards each Write and WriteLine to the action, so one message written in parts arrives as
    /// several entries.
    /// </summary>
    class ActionListener : TraceListener
    {
      readonly Action<string> m_Action;
      public ActionListener(Action<string> action) { m_Action = action; }
      public override void Write(string message) { m_Action(message); }
      public override void WriteLine(string message) { m_Action(message); }
    }

    #endregion
  }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using craftsBase.Client;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saConfigManagerLib;
using craftsMTBase.BrireZa;
using DemoCompany;
using saRecordLib;
using saXmlHtmlParser.Json;
using Xunit;

namespace craftsTests
{
  // brireZa host (CService + CWebServer) in the test process on 127.0.0.1 (free port), instance "demo" of the demo company.
  [Collection("craftsConfig")]
  public class BrireZaTests : IDisposable
  {
    readonly DemoUmgebung m_Demo = new DemoUmgebung();
    readonly CService m_Service = new CService();
    readonly CWebServer m_Server;
    readonly HttpClient m_Http = new HttpClient();
    readonly string m_Base;

    public BrireZaTests()
    {
      m_Base = "http://127.0.0.1:" + FreePort() + "/";
      saConfigManagerLibFactory.CreateInstance().ProfileStringWrite(craftsMgtServiceConfig.GetConfigFileName(CService.ServiceBaseName), DemoFirma.Instanz, "HttpListen", m_Base);
      Assert.True(m_Service.Start(DemoFirma.Instanz));
      m_Server = new CWebServer(m_Service);
      Assert.True(m_Server.Start());
    }

    public void Dispose()
    {
      m_Server.Stop();
      m_Service.ShutDown();
      m_Http.Dispose();
      Thread.Sleep(500);     // workers close their database
      m_Demo.Dispose();
    }

    static int FreePort()
    {
      TcpListener l = new TcpListener(IPAddress.Loopback, 0);
      l.Start();
      int nPort = ((IPEndPoint)l.LocalEndpoint).Port;
      l.Stop();
      return nPort;
    }

    async Task<JsonStructure> Login(string bsPassword)
    {
      FormUrlEncodedContent body = new FormUrlEncodedContent(new Dictionary<string, string> {
        { "user", DemoFirma.Benutzer.ToLowerInvariant() }, { "password", bsPassword }, { "clientId", "test-pc" } });
      HttpResponseMessage r = await m_Http.PostAsync(m_Base + "login", body);
      Assert.Equal(HttpStatusCode.OK, r.StatusCode);
      return new JsonParser().Parse(await r.Content.ReadAsStringAsync());
    }

    string Url(string bsKind, JsonStructure login) =>
      m_Base + bsKind + "/" + Uri.EscapeDataString(login.GetString("sessionId")) + "/" + Uri.EscapeDataString(login.GetString("dialogId"));

    async Task<HttpStatusCode> Post(JsonStructure login, string bsJson) =>
      (await m_Http.PostAsync(Url("app", login), new StringContent(bsJson))).StatusCode;

    // another dialog of the session, addressed like the login's
    static JsonStructure Dialog(JsonStructure login, string bsDialogId)
    {
      JsonStructure d = new JsonStructure();
      d.Add("sessionId", login.GetString("sessionId"));
      d.Add("dialogId", bsDialogId);
      return d;
    }

    // the dialog id that a message bsMsg (newFormCreated, modalBegin) among the polled ones names
    static string DialogIdOf(string bsMsgs, string bsMsg)
    {
      Match m = Regex.Match(bsMsgs, bsMsg + "\".*?\"dialogId\"\\s*:\\s*\"([^\"]+)\"");
      Assert.True(m.Success, bsMsgs);
      return m.Groups[1].Value;
    }

    // GET web/... until a text with bsExpected came (at most 20 s); returns all collected
    async Task<string> PollUntil(JsonStructure login, string bsExpected)
    {
      string bsAll = "";
      for (int i = 0; i < 200 && bsAll.IndexOf(bsExpected, StringComparison.Ordinal) < 0; i++)
      {
        HttpResponseMessage r = await m_Http.GetAsync(Url("web", login));
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        string bsBatch = await r.Content.ReadAsStringAsync();
        if (bsBatch == "[]") await Task.Delay(100);
        else                 bsAll += bsBatch;
      }
      return bsAll;
    }

    // the dialog that newFormCreated among bsMsgs names, started as the page starts it: webSiteInit repeated
    // until the new worker has registered, then webSiteReady
    async Task<JsonStructure> OpenDialog(JsonStructure login, string bsMsgs)
    {
      JsonStructure d = Dialog(login, DialogIdOf(bsMsgs, "newFormCreated"));
      HttpStatusCode nStatus = HttpStatusCode.NotFound;
      for (int i = 0; i < 100 && nStatus != HttpStatusCode.OK; i++)
        if ((nStatus = await Post(d, "{\"msg\":\"webSiteInit\"}")) != HttpStatusCode.OK) await Task.Delay(100);
      Assert.Equal(HttpStatusCode.OK, nStatus);
      Assert.Equal(HttpStatusCode.OK, await Post(d, "{\"msg\":\"webSiteReady\"}"));
      return d;
    }

    // logged in, webSiteInit and webSiteReady sent; returns the first messages up to the inner start page
    async Task<string> Start(JsonStructure login)
    {
      Assert.Equal(HttpStatusCode.OK, await Post(login, "{\"msg\":\"webSiteInit\"}"));
      Assert.Equal(HttpStatusCode.OK, await Post(login, "{\"msg\":\"webSiteReady\"}"));
      return await PollUntil(login, "webViewControl_Navigate");
    }

    [Fact]
    public async Task Login_WrongPassword_RefusedWithMessage()
    {
      JsonStructure a = await Login(DemoFirma.Kennwort + "x");
      Assert.Equal("false", a.GetString("ok"));
      Assert.False(string.IsNullOrEmpty(a.GetString("message")));
      Assert.Null(a.GetString("sessionId"));
    }

    [Fact]
    public async Task Login_StartPageShowsHeaderAndMenu()
    {
      JsonStructure a = await Login(DemoFirma.Kennwort);
      Assert.Equal("true", a.GetString("ok"));
      Assert.Equal("/html/webApp/craftsPage.html", a.GetString("page"));
      string bsMsgs = await Start(a);
      Assert.Contains("updateFormLayout", bsMsgs);
      Assert.Contains("tabControl_selectPage", bsMsgs);
      Assert.Contains("startMenu.html", bsMsgs);
      // the inner start page reports; form 85 answers with header line and menu
      Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"updateAll\"}"));
      bsMsgs = await PollUntil(a, "addMenuItem");
      Assert.Contains("setOutline", bsMsgs);
      Assert.Contains("demo|DEMO|Web|test-pc", bsMsgs);
    }

    [Fact]
    public async Task MenuEntry_OpensForm12_AsNewDialog()
    {
      JsonStructure a = await Login(DemoFirma.Kennwort);
      await Start(a);
      // entry 4 of the system menu (Menu.tsv) is form 12: form 85 calls RunMdiForm, the page learns of the new dialog
      Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2004-4\"}"));
      JsonStructure d = await OpenDialog(a, await PollUntil(a, "newFormCreated"));
      Assert.Contains("about.html", await PollUntil(d, "about.html"));
    }

    // oTest with the host's log, as brireZa's Program.ShowInfo writes it; bPages: ErrorDisplay also as
    // brireZa's Main joins it (Program.ShowInfo, which shows the messages of a dialog's thread on its page)
    static async Task MitLog(bool bPages, Func<List<string>, Task> oTest)
    {
      List<string> arLog = new List<string>();
      ErrorDisplay.__OnShowInfoHandler__ Log = (bsMsg, bsHeadLine) => { lock (arLog) arLog.Add(bsMsg); };
      ErrorDisplay.ShowInfoHandler += Log;
      if (bPages) ErrorDisplay.ShowInfoHandler += Program.ShowInfo;
      try
      {
        await oTest(arLog);
      }
      finally
      {
        ErrorDisplay.ShowInfoHandler -= Log;
        if (bPages) ErrorDisplay.ShowInfoHandler -= Program.ShowInfo;
      }
    }

    [Fact]
    public Task WindowClosedWithModalOpen_SessionEnds()
    {
      return MitLog(false, async arLog =>
      {
        JsonStructure a = await Login(DemoFirma.Kennwort);
        await Start(a);
        // the header entry of a menu (type 0): form 85 asks with Confirm2 (form 82, modal)
        Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2003-0\"}"));
        JsonStructure m = Dialog(a, DialogIdOf(await PollUntil(a, "modalBegin"), "modalBegin"));

        // what the pages send when the window closes (crafts.js, pagehide)
        Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"webSiteClosing\"}"));
        Assert.Equal(HttpStatusCode.OK, await Post(m, "{\"msg\":\"closeRequested\"}"));
        HttpStatusCode nStatus = HttpStatusCode.OK;
        for (int i = 0; i < 100 && nStatus == HttpStatusCode.OK; i++)
          if ((nStatus = (await m_Http.GetAsync(Url("web", a))).StatusCode) == HttpStatusCode.OK) await Task.Delay(100);
        Assert.Equal(HttpStatusCode.NotFound, nStatus);
        lock (arLog) Assert.Contains(arLog, l => l.Contains("Session " + a.GetString("sessionId")) && l.Contains("entfernt"));
        Assert.Equal(HttpStatusCode.NotFound, await Post(m, "{\"msg\":\"onClick\"}"));
      });
    }

    [Fact]
    public Task StartPageClosing_EndsSessionWithItsModalDialog()
    {
      return MitLog(false, async arLog =>
      {
        JsonStructure a = await Login(DemoFirma.Kennwort);
        await Start(a);
        // the header entry of a menu: form 85 asks with Confirm2 (form 82, modal in the start page's thread)
        Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2003-0\"}"));
        DialogIdOf(await PollUntil(a, "modalBegin"), "modalBegin");

        // the browser ends: only the start page's webSiteClosing arrives, the modal page's closeRequested is lost
        Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"webSiteClosing\"}"));
        bool bEnded = false;
        for (int i = 0; i < 100 && !bEnded; i++)
        {
          await Task.Delay(100);
          lock (arLog) bEnded = arLog.Exists(l => l.Contains("Session " + a.GetString("sessionId")) && l.Contains("entfernt"));
        }
        Assert.True(bEnded);
        lock (arLog) Assert.Contains(arLog, l => Regex.IsMatch(l, "^Modal .* end of message loop"));
      });
    }

    [Fact]
    public Task LicenceRefusal_ShownOnThePageOfItsDialog()
    {
      return MitLog(true, async arLog =>
      {
        JsonStructure a = await Login(DemoFirma.Kennwort);
        await Start(a);
        // menu Adressen und Projekte, entry 4: form 71 in a new dialog, started as its page starts it
        Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2003-4\"}"));
        JsonStructure d = await OpenDialog(a, await PollUntil(a, "newFormCreated"));

        // "Neu" of the command bar: a new project needs the licensed module HWP500, which the licence refuses
        Assert.Equal(HttpStatusCode.OK, await Post(d, "{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}"));
        string bsMsgs = await PollUntil(d, "showMessage");
        Assert.Matches("\"msg\"\\s*:\\s*\"showMessage\".*Lizenz nicht freigeschaltet.*HWP500", bsMsgs);
        // the host's own lines on its dialogs stay in the log
        Assert.DoesNotContain("start of message loop", bsMsgs);
        lock (arLog) Assert.Contains(arLog, l => l.Contains("(HWP500)"));
      });
    }

    [Fact]
    public Task FilterRun_EndsWithItsCountInTheMessageBox()
    {
      return MitLog(true, async arLog =>
      {
        JsonStructure a = await Login(DemoFirma.Kennwort);
        await Start(a);
        // menu Wartung, entry 2: form 2709; its filter button opens form 2712 (modal), whose OK runs the filter on its values
        Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2008-2\"}"));
        JsonStructure d = await OpenDialog(a, await PollUntil(a, "newFormCreated"));
        Assert.Equal(HttpStatusCode.OK, await Post(d, "{\"msg\":\"onClick\",\"control\":\"Toolbar_C2003\"}"));
        JsonStructure m = Dialog(a, DialogIdOf(await PollUntil(d, "modalBegin"), "modalBegin"));
        Assert.Equal(HttpStatusCode.OK, await Post(m, "{\"msg\":\"webSiteInit\"}"));
        Assert.Equal(HttpStatusCode.OK, await Post(m, "{\"msg\":\"webSiteReady\"}"));
        // its first row: Nächste Wartung (von)
        Assert.Equal(HttpStatusCode.OK, await Post(m, "{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1003\",\"data\":\"01.01.2026\"}"));
        Assert.Equal(HttpStatusCode.OK, await Post(m, "{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}"));

        // the run's own text (BreakText) in the message box of form 2709's page
        string bsMsgs = await PollUntil(d, "showMessage");
        Assert.Matches("\"msg\"\\s*:\\s*\"showMessage\".*0 von 0 Datensätzen wurden markiert\\.", bsMsgs);
        Assert.DoesNotContain("nicht implementiert", bsMsgs);
      });
    }

    [Fact]
    public async Task PagesGoneWithoutClosing_SessionTimesOut_FormsExit()
    {
      // an order of the maintenance list: form 2710 locks it in OnInit and unlocks it in OnExit
      IsaDb22Env db = m_Service.OpenDatabase();
      CWartungsAuftraege recAuftrag = new CWartungsAuftraege(db.CreateRecord("WartungsAuftraege"));
      recAuftrag.SeekTo(0);
      recAuftrag.m_Nr = "1";
      recAuftrag.Insert();
      TimeSpan Timeout = CWebServer.SessionTimeout;
      try
      {
        JsonStructure a = await Login(DemoFirma.Kennwort);
        await Start(a);
        // the order list (menu Wartung, form 2713); a double click in its column 2002 opens the order in 2710
        Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2008-4\"}"));
        JsonStructure l = await OpenDialog(a, await PollUntil(a, "newFormCreated"));
        Assert.Equal(HttpStatusCode.OK, await Post(l, "{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}"));
        Assert.Equal(HttpStatusCode.OK, await Post(l, "{\"msg\":\"onDblClick\",\"control\":\"DATA\",\"column\":\"2002\"}"));
        await OpenDialog(a, await PollUntil(l, "newFormCreated"));
        for (int i = 0; i < 100 && !recAuftrag.m_Locked; i++) { await Task.Delay(100); recAuftrag.Refresh(); }
        Assert.True(recAuftrag.m_Locked);

        // the browser ended before its pages could say so: none of them asks any more
        CWebServer.SessionTimeout = TimeSpan.FromSeconds(1);
        for (int i = 0; i < 100 && recAuftrag.m_Locked; i++) { await Task.Delay(100); recAuftrag.Refresh(); }
        Assert.False(recAuftrag.m_Locked);
      }
      finally
      {
        CWebServer.SessionTimeout = Timeout;
        db.Close();
      }
    }

    [Fact]
    public async Task AppAndWeb_ForeignSession_NotFound()
    {
      JsonStructure a = await Login(DemoFirma.Kennwort);
      string bsOther = m_Base + "app/" + Uri.EscapeDataString("{" + Guid.NewGuid() + "}") + "/" + Uri.EscapeDataString(a.GetString("dialogId"));
      Assert.Equal(HttpStatusCode.NotFound, (await m_Http.PostAsync(bsOther, new StringContent("{\"msg\":\"webSiteInit\"}"))).StatusCode);
      Assert.Equal(HttpStatusCode.NotFound, (await m_Http.GetAsync(bsOther.Replace("/app/", "/web/"))).StatusCode);
    }

    [Fact]
    public async Task OneTimeLink_ServedOnceThenGone()
    {
      string bsName = Guid.NewGuid().ToString() + ".txt";
      File.WriteAllText(Path.Combine(m_Service.tempPath, m_Service.tempPrefix + bsName), "Inhalt");
      string bsUrl = m_Base + "iis/onetimeLink.aspx?download=" + bsName;
      Assert.Equal("Inhalt", await m_Http.GetStringAsync(bsUrl));
      Assert.Equal(HttpStatusCode.NotFound, (await m_Http.GetAsync(bsUrl)).StatusCode);
      Assert.Equal(HttpStatusCode.NotFound, (await m_Http.GetAsync(m_Base + "iis/onetimeLink.aspx?download=..%2F" + bsName)).StatusCode);
    }
  }
}

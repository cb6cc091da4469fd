using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using craftsBase.Client;
using craftsMgt;
using craftsMgt.saConfigManagerLib;
using craftsMTBase.BrireZa;
using DemoCompany;
using saXmlHtmlParser.Json;
using Xunit;

namespace craftsTests
{
  // brireZa as its Main joins it (Program.ShowInfo shows ErrorDisplay), on 127.0.0.1 (free port), demo company:
  // what reaches the pages and when a session ends.
  [Collection("craftsConfig")]
  public class HostMessageTests : IDisposable
  {
    readonly DemoUmgebung m_Demo = new DemoUmgebung();
    readonly CService m_Service = new CService();
    readonly CWebServer m_Server;
    readonly HttpClient m_Http = new HttpClient();
    readonly List<string> m_Log = new List<string>();
    readonly string m_Base;

    public HostMessageTests()
    {
      ErrorDisplay.ShowInfoHandler += Program.ShowInfo;
      ErrorDisplay.ShowInfoHandler += Log;
      TcpListener l = new TcpListener(IPAddress.Loopback, 0);
      l.Start();
      m_Base = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port + "/";
      l.Stop();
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
      System.Threading.Thread.Sleep(500);     // workers close their database
      ErrorDisplay.ShowInfoHandler -= Log;
      ErrorDisplay.ShowInfoHandler -= Program.ShowInfo;
      m_Demo.Dispose();
    }

    void Log(string bsMsg, string bsHeadLine) { lock (m_Log) m_Log.Add(bsMsg); }

    string Url(string bsKind, string bsSession, string bsDialog) =>
      m_Base + bsKind + "/" + Uri.EscapeDataString(bsSession) + "/" + Uri.EscapeDataString(bsDialog);

    async Task<HttpStatusCode> Post(string bsSession, string bsDialog, string bsJson) =>
      (await m_Http.PostAsync(Url("app", bsSession, bsDialog), new StringContent(bsJson))).StatusCode;

    // GET web/... until a text with bsExpected came (at most 20 s); returns all collected
    async Task<string> PollUntil(string bsSession, string bsDialog, string bsExpected)
    {
      string bsAll = "";
      for (int i = 0; i < 200 && bsAll.IndexOf(bsExpected, StringComparison.Ordinal) < 0; i++)
      {
        string bsBatch = await m_Http.GetStringAsync(Url("web", bsSession, bsDialog));
        if (bsBatch == "[]") await Task.Delay(100);
        else                 bsAll += bsBatch;
      }
      return bsAll;
    }

    // logged in as the login page does, the start page (form 85) started; returns session and dialog id
    async Task<string[]> Login()
    {
      FormUrlEncodedContent body = new FormUrlEncodedContent(new Dictionary<string, string> {
        { "user", DemoFirma.Benutzer.ToLowerInvariant() }, { "password", DemoFirma.Kennwort }, { "clientId", "test-pc" } });
      JsonStructure a = new JsonParser().Parse(await (await m_Http.PostAsync(m_Base + "login", body)).Content.ReadAsStringAsync());
      string[] s = { a.GetString("sessionId"), a.GetString("dialogId") };
      Assert.Equal(HttpStatusCode.OK, await Post(s[0], s[1], "{\"msg\":\"webSiteInit\"}"));
      Assert.Equal(HttpStatusCode.OK, await Post(s[0], s[1], "{\"msg\":\"webSiteReady\"}"));
      await PollUntil(s[0], s[1], "webViewControl_Navigate");
      return s;
    }

    // the id that message bsMsg (newFormCreated, modalBegin) names
    static string DialogIdOf(string bsMsgs, string bsMsg)
    {
      Match m = Regex.Match(bsMsgs, bsMsg + "\".*?\"dialogId\"\\s*:\\s*\"([^\"]+)\"");
      Assert.True(m.Success, bsMsgs);
      return m.Groups[1].Value;
    }

    [Fact]
    public async Task LicenceRefusal_ShownOnThePageOfItsDialog()
    {
      string[] s = await Login();
      // menu Adressen und Projekte, entry 4: form 71 in a new dialog, started as its page starts it
      Assert.Equal(HttpStatusCode.OK, await Post(s[0], s[1], "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2003-4\"}"));
      string bsDialog = DialogIdOf(await PollUntil(s[0], s[1], "newFormCreated"), "newFormCreated");
      HttpStatusCode nStatus = HttpStatusCode.NotFound;
      for (int i = 0; i < 100 && nStatus != HttpStatusCode.OK; i++)
        if ((nStatus = await Post(s[0], bsDialog, "{\"msg\":\"webSiteInit\"}")) != HttpStatusCode.OK) await Task.Delay(100);
      Assert.Equal(HttpStatusCode.OK, await Post(s[0], bsDialog, "{\"msg\":\"webSiteReady\"}"));

      // "Neu" of the command bar: a new project needs the licensed module HWP500, which the licence refuses
      Assert.Equal(HttpStatusCode.OK, await Post(s[0], bsDialog, "{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}"));
      string bsMsgs = await PollUntil(s[0], bsDialog, "showMessage");
      Assert.Matches("\"msg\"\\s*:\\s*\"showMessage\".*Lizenz nicht freigeschaltet.*HWP500", bsMsgs);
      // the host's own lines on its dialogs stay in the log
      Assert.DoesNotContain("start of message loop", bsMsgs);
      lock (m_Log) Assert.Contains(m_Log, l => l.Contains("(HWP500)"));
    }

    [Fact]
    public async Task StartPageClosing_EndsSessionWithItsModalDialog()
    {
      string[] s = await Login();
      // the header entry of a menu: form 85 asks with Confirm2 (form 82, modal in the start page's thread)
      Assert.Equal(HttpStatusCode.OK, await Post(s[0], s[1], "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2003-0\"}"));
      DialogIdOf(await PollUntil(s[0], s[1], "modalBegin"), "modalBegin");

      // the browser ends: only the start page's webSiteClosing arrives, the modal page's closeRequested is lost
      Assert.Equal(HttpStatusCode.OK, await Post(s[0], s[1], "{\"msg\":\"webSiteClosing\"}"));
      bool bEnded = false;
      for (int i = 0; i < 100 && !bEnded; i++)
      {
        await Task.Delay(100);
        lock (m_Log) bEnded = m_Log.Exists(l => l.Contains("Session " + s[0]) && l.Contains("entfernt"));
      }
      Assert.True(bEnded);
      lock (m_Log) Assert.Contains(m_Log, l => Regex.IsMatch(l, "^Modal .* end of message loop"));
    }
  }
}

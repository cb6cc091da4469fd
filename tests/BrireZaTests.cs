using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using craftsMgt;
using craftsMgt.saConfigManagerLib;
using craftsMTBase.BrireZa;
using DemoCompany;
using saXmlHtmlParser.Json;
using Xunit;

namespace craftsTests
{
  // brireZa-Host (CService + CWebServer) im Testprozess auf 127.0.0.1 (freier Port), Instanz "demo" der Demofirma.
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
      Thread.Sleep(500);     // Worker schließen ihre Datenbank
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

    // holt GET web/... bis ein Text mit bsExpected kam (höchstens 20 s); liefert alles Gesammelte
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

    // angemeldet, webSiteInit und webSiteReady gesendet; liefert die ersten Nachrichten bis zur inneren Startseite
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
    public async Task Login_StartForm_FirstMessagesArrive()
    {
      JsonStructure a = await Login(DemoFirma.Kennwort);
      Assert.Equal("true", a.GetString("ok"));
      Assert.Equal("/html/webApp/craftsPage.html", a.GetString("page"));
      string bsMsgs = await Start(a);
      Assert.Contains("updateFormLayout", bsMsgs);
      Assert.Contains("tabControl_selectPage", bsMsgs);
      Assert.Contains("webViewControl_Initialize", bsMsgs);
      Assert.Contains("startMenu.html", bsMsgs);
    }

    [Fact]
    public async Task PageEvent_ReachesForm()
    {
      JsonStructure a = await Login(DemoFirma.Kennwort);
      await Start(a);
      // die innere Startseite meldet sich; Formular 85 antwortet mit Kopfzeile und Menü
      Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"updateAll\"}"));
      string bsMsgs = await PollUntil(a, "addMenuItem");
      Assert.Contains("setOutline", bsMsgs);
      Assert.Contains("demo|DEMO|Web|test-pc", bsMsgs);
    }

    [Fact]
    public async Task MenuEntry_OpensForm12_AsNewDialog()
    {
      JsonStructure a = await Login(DemoFirma.Kennwort);
      await Start(a);
      // Eintrag 4 des Systemmenüs (Menu.tsv) ist Formular 12: Formular 85 ruft RunMdiForm, die Seite erfährt den neuen Dialog
      Assert.Equal(HttpStatusCode.OK, await Post(a, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2004-4\"}"));
      Match m = Regex.Match(await PollUntil(a, "newFormCreated"), "newFormCreated\".*?\"dialogId\"\\s*:\\s*\"([^\"]+)\"");
      Assert.True(m.Success);
      JsonStructure d = new JsonStructure();
      d.Add("sessionId", a.GetString("sessionId"));
      d.Add("dialogId", m.Groups[1].Value);
      // wie die Seite: webSiteInit wiederholen, bis der neue Worker angemeldet ist
      HttpStatusCode nStatus = HttpStatusCode.NotFound;
      for (int i = 0; i < 100 && nStatus != HttpStatusCode.OK; i++)
        if ((nStatus = await Post(d, "{\"msg\":\"webSiteInit\"}")) != HttpStatusCode.OK) await Task.Delay(100);
      Assert.Equal(HttpStatusCode.OK, nStatus);
      Assert.Equal(HttpStatusCode.OK, await Post(d, "{\"msg\":\"webSiteReady\"}"));
      Assert.Contains("about.html", await PollUntil(d, "about.html"));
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

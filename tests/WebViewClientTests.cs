using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using craftsMgt;
using craftsMgt.saConfigManagerLib;
using craftsWebViewClient;
using DemoCompany;
using Microsoft.Web.WebView2.WinForms;
using Xunit;

namespace craftsTests
{
  // Desktop client 003 under X (Xvfb) with the demo company (DemoUmgebung, ServiceTests.cs). The internal classes
  // (Program, craftsWebViewSession, craftsWebViewSettings) through reflection. The WebView2 is the stand-in of
  // stubs/WebView2: it plays the page's webSiteInit/webSiteReady and collects what the client sends to the page.
  // Modal windows (configuration choice, MessageBox) are answered by a WinForms timer in their message loop.
  [Collection("craftsConfig")]
  public class WebViewClientTests : IDisposable
  {
    readonly DemoUmgebung m_Demo = new DemoUmgebung();
    readonly bool m_OldGui = craftsMgtTools.GUI_enabled;

    static readonly Assembly m_Client = typeof(MainForm).Assembly;

    public WebViewClientTests()
    {
      craftsMgtTools.GUI_enabled = true;   // the desktop client asks in a window (other tests switch it off)
      // settings are static: empty = default on the next read
      foreach (string bsName in new[] { "DefaultFormUri", "StartForms", "MainResourcePath" })
        SettingProperty(bsName).SetValue(null, "");
    }

    public void Dispose()
    {
      craftsMgtTools.GUI_enabled = m_OldGui;
      m_Demo.Dispose();
    }

    static void Write(string bsSection, string bsKey, string bsValue) =>
      saConfigManagerLibFactory.CreateInstance().ProfileStringWrite(craftsMgtServiceConfig.GetConfigFileName("telvovia-Web"), bsSection, bsKey, bsValue);

    static object Call(string bsType, string bsMethod, params object[] args) =>
      m_Client.GetType("craftsWebViewClient." + bsType).GetMethod(bsMethod, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args);

    static PropertyInfo SettingProperty(string bsName) =>
      m_Client.GetType("craftsWebViewClient.craftsWebViewSettings").GetProperty(bsName, BindingFlags.Static | BindingFlags.Public);

    static string Setting(string bsName) => (string)SettingProperty(bsName).GetValue(null);

    // answers every modal window that opens until the timer is disposed; without the button: close it
    static System.Windows.Forms.Timer Answer(string bsButton)
    {
      System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 50 };
      oTimer.Tick += (s, e) =>
      {
        foreach (Form oDialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Tag == null).ToArray())
        {
          oDialog.Tag = "beantwortet";
          // after the tick, so that a question the click opens gets its own loop
          oDialog.BeginInvoke((Action)(() =>
          {
            Button oButton = oDialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Contains(bsButton));
            if (oButton != null)
              oButton.PerformClick();
            else
              oDialog.Close();
          }));
        }
      };
      oTimer.Start();
      return oTimer;
    }

    [Fact]
    public void ReadSettings_EmptyValueKeepsDefault_StartFormsTaken()
    {
      Write("WebViewClient", "WebViewMainPage", "");
      Write("WebViewClient", "StartForms", "85;12");
      Call("Program", "ReadSettings", "WebViewClient");
      Assert.Equal("https://127.0.0.1/html/webApp/craftsPage4webView.html", Setting("DefaultFormUri"));
      Assert.Equal("85;12", Setting("StartForms"));
    }

    [Fact]
    public void ReadSettings_InstanceSection_WhatVelvaFenSaves_Wins()
    {
      Write("WebViewClient", "WebViewMainPage", "/html/webApp/allgemein.html");
      Write(DemoFirma.Instanz, "WebViewMainPage", "/html/webApp/instanz.html");
      Call("Program", "ReadSettings", "WebViewClient");
      Call("Program", "ReadSettings", DemoFirma.Instanz);
      Assert.Equal("https://127.0.0.1/html/webApp/instanz.html", Setting("DefaultFormUri"));
    }

    [Fact]
    public void Start_ConfigurationChoiceCancelled_EndsStart()
    {
      bool bStarted;
      using (Answer("Abbrechen"))
        bStarted = (bool)Call("craftsWebViewSession", "Start");
      Assert.False(bStarted);
    }

    [Fact]
    public void MainForm_OneTabPerStartPage_FormCodeRan()
    {
      Write("WebViewClient", "StartForms", "85;12");
      // program folder with '/' instead of the default's '\': the test run has no MONO_IOMAP
      Write("WebViewClient", "WebViewFolder", craftsMgtTools.GetMainModulePath());
      Call("Program", "ReadSettings", "WebViewClient");   // as Program.Main before the start
      using (Answer("OK"))
        Assert.True((bool)Call("craftsWebViewSession", "Start"), string.Join("\n", m_Demo.Fehler));
      MainForm oForm = null;
      int nTabsAdded = 0;
      try
      {
        oForm = new MainForm();
        oForm.Show();                                        // as Application.Run
        TabControl oTabs = oForm.Controls.OfType<TabControl>().Single();
        Assert.Equal(2, oTabs.TabPages.Count);

        // the page (stand-in) reports, the form code runs (OnInit) and queues its layout
        WebView2[] aViews = oTabs.TabPages.Cast<TabPage>().Select(p => p.Controls.OfType<CraftsFormControl>().Single().Controls.OfType<WebView2>().Single()).ToArray();
        Func<WebView2, bool> fnLayout = v => v.CoreWebView2 != null && v.CoreWebView2.PostedWebMessages.Any(m => m.Contains("updateFormLayout"));
        DateTime dtEnde = DateTime.Now.AddSeconds(10);
        while (DateTime.Now < dtEnde && !aViews.All(fnLayout))
        {
          Application.DoEvents();
          Thread.Sleep(20);
        }
        Assert.All(aViews, v => Assert.True(fnLayout(v)));
        Assert.Empty(m_Demo.Fehler);
        // the user closes one tab, then the window: removing its last tab opens nothing
        oTabs.TabPages[1].Controls.OfType<CraftsFormControl>().Single().ClosePageInteractive();
        oTabs.ControlAdded += (s, e) => nTabsAdded++;
      }
      finally
      {
        using (Answer("OK"))
        {
          oForm?.Close();
          Application.DoEvents();
        }
        Call("craftsWebViewSession", "Close");
      }
      Assert.Empty(MainForm.AllForms);
      Assert.Equal(0, nTabsAdded);
    }
  }
}

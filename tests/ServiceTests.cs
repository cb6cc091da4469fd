using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using craftsBase.Client;
using craftsBase.Message;
using craftsMgt;
using craftsMgt.Database;
using craftsMTBase.BrireZa;
using DemoCompany;
using saRecordLib;
using saXmlHtmlParser.Json;
using Xunit;

namespace craftsTests
{
  // The tests with the demo company set CRAFTS_CONFIG_DIR and use the static ClassicDatabase.sqlStructFolder,
  // MessageLog and VbsMessageStack (the latter without a lock, workers run in threads of their own): the collection
  // "craftsConfig" therefore runs alone, after all parallel collections (also after "ClassicDatabase").
  [CollectionDefinition("craftsConfig", DisableParallelization = true)]
  public class CraftsConfigCollection { }

  /// <summary>
  /// Demo company (stubs/DemoCompany) in a temp settings folder; messages of ErrorDisplay are collected.
  /// </summary>
  public sealed class DemoUmgebung : IDisposable
  {
    readonly string m_OldFolder = Environment.GetEnvironmentVariable(craftsMgtServiceConfig.ConfigFolderVariable);
    readonly string m_OldStruct = ClassicDatabase.sqlStructFolder;
    readonly string m_OldLog = MessageLog.LogFileName;
    readonly string m_Folder = Path.Combine(Path.GetTempPath(), "craftsDemo_" + Guid.NewGuid().ToString("N"));
    public readonly List<string> Fehler = new List<string>();

    public DemoUmgebung()
    {
      Environment.SetEnvironmentVariable(craftsMgtServiceConfig.ConfigFolderVariable, m_Folder);
      ErrorDisplay.ShowInfoHandler += Melden;
      Assert.NotEqual("", DemoFirma.Anlegen());
    }

    void Melden(string bsMsg, string bsHeadLine)
    {
      if (bsHeadLine != null) lock (Fehler) Fehler.Add(bsHeadLine + ": " + bsMsg);
    }

    public void Dispose()
    {
      ErrorDisplay.ShowInfoHandler -= Melden;
      MessageLog.LogFileName = m_OldLog;
      ClassicDatabase.sqlStructFolder = m_OldStruct;
      Environment.SetEnvironmentVariable(craftsMgtServiceConfig.ConfigFolderVariable, m_OldFolder);
      try { Directory.Delete(m_Folder, true); } catch (IOException) { }
    }

    // collects messages to "web:<id>" until one contains bsExpected (at most 20 s); one line per message,
    // for "invoke" its script
    public static string WebMessages(string bsId, string bsExpected)
    {
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < 2000 && sb.ToString().IndexOf(bsExpected, StringComparison.Ordinal) < 0; i++)
      {
        JsonStructure msg = VbsMessageStack.GetWebMessage(bsId);
        if (msg == null) Thread.Sleep(10);
        else             sb.Append(msg.GetString("script") ?? msg.AsJson()).Append('\n');
      }
      return sb.ToString();
    }
  }

  // 007 craftsMTBase with the demo company: service, login, start form 85, confirm dialog 82.
  [Collection("craftsConfig")]
  public class ServiceTests : IDisposable
  {
    readonly DemoUmgebung m_Demo = new DemoUmgebung();
    readonly CService m_Service = new CService();
    readonly List<CSessionThread> m_Threads = new List<CSessionThread>();

    public ServiceTests()
    {
      Assert.True(m_Service.Start(DemoFirma.Instanz));
    }

    public void Dispose()
    {
      m_Service.ShutDown();
      // workers close their database after the page has collected their messages
      foreach (CSessionThread t in m_Threads)
        for (int i = 0; i < 1000 && t.Running; i++)
        {
          while (VbsMessageStack.GetWebMessage(t.ID) != null) { }
          Thread.Sleep(10);
        }
      m_Demo.Dispose();
    }

    static void Post(string bsId, string bsJson)
    {
      JsonStructure msg = new JsonParser().Parse(bsJson);
      msg.Add("target", "app:" + bsId);
      Assert.True(VbsMessageStack.PostMessage(ref msg));
    }

    // logged-in session with the dialog of the form (0: the StartForm), which takes messages
    CSessionThread StartDialog(int nForm = 0, string bsTitle = null)
    {
      CSession Session = m_Service.CreateSession();
      Assert.True(Session.Start(DemoFirma.Benutzer.ToLowerInvariant(), DemoFirma.Kennwort, "test-pc"));
      CSessionThread t = Session.CreateThread(nForm, bsTitle, null);
      m_Threads.Add(t);
      for (int i = 0; i < 2000 && (!t.Running || t.FormStartPending) && !Session.IsInactive; i++) Thread.Sleep(10);
      Assert.True(t.Running && !t.FormStartPending, string.Join("\n", m_Demo.Fehler));
      return t;
    }

    // the modal dialog the worker opens (modalBegin), once its page has reported
    string ModalDialog(CSessionThread t)
    {
      string bsBegin = Array.Find(DemoUmgebung.WebMessages(t.ID, "modalBegin").Split('\n'), l => l.Contains("modalBegin"));
      string bsModal = new JsonParser().Parse(bsBegin).GetString("dialogId");
      Post(bsModal, "{\"msg\":\"webSiteInit\"}");
      Post(bsModal, "{\"msg\":\"webSiteReady\"}");
      return bsModal;
    }

    [Fact]
    public void Start_InstanceWithoutDatabase_Refused()
    {
      Assert.NotNull(m_Service.CreateSession());
      CService Service = new CService();
      Assert.False(Service.Start("ohneDaten"));
      Assert.Null(Service.CreateSession());
    }

    // Form 112 (users): the web password set in form 113 (properties, menu entry 102) is what the login accepts,
    // stored one-way, so that the login name as the key does not give it back.
    [Fact]
    public void WebPasswordOfForm113_LoginAcceptsIt_StoredNotDecryptable()
    {
      CSessionThread t = StartDialog(112, "Benutzer");
      Post(t.ID, "{\"msg\":\"webSiteInit\"}");
      Post(t.ID, "{\"msg\":\"webSiteReady\"}");
      DemoUmgebung.WebMessages(t.ID, "updateCommands");
      Post(t.ID, "{\"msg\":\"onProperties\",\"control\":\"DATA\"}");
      DemoUmgebung.WebMessages(t.ID, "popupBegin");
      Post(t.ID, "{\"msg\":\"onPopupMenuChoice\",\"choice\":\"102\"}");
      string bsModal = ModalDialog(t);
      DemoUmgebung.WebMessages(bsModal, "updateCommands");
      Post(bsModal, "{\"msg\":\"onValidate\",\"control\":\"SubForm_C2002\",\"text\":\"Geheim7\"}");
      Post(bsModal, "{\"msg\":\"onValidate\",\"control\":\"SubForm_C2003\",\"text\":\"Geheim7\"}");
      Post(bsModal, "{\"msg\":\"onClick\",\"control\":\"SubForm_C2004\"}");
      // form 112 stores the record after the dialog and shows its row anew
      DemoUmgebung.WebMessages(t.ID, "gridControl_modifyRows");

      Assert.True(m_Service.CreateSession().Start(DemoFirma.Benutzer, "Geheim7", "test-pc"));
      IsaDb22Env db = m_Service.OpenDatabase();
      CTalbeto_Benutzer recUser = new CTalbeto_Benutzer(db.CreateRecord("Benutzer"));
      Assert.True(recUser.FindFirst(DemoFirma.Benutzer.PadRight(20), 20));
      string bsStored = recUser.m_WebPwd;
      db.Close();
      Assert.NotEqual("Geheim7", new craftsMgtPublicTools().DecryptString(bsStored, "DEMOxxxxxxxxxxxx", ""));
    }

    [Fact]
    public void ConfirmDialog82_AnsweredThroughMessages()
    {
      CSessionThread t = StartDialog();
      Post(t.ID, "{\"msg\":\"webSiteInit\"}");
      Post(t.ID, "{\"msg\":\"webSiteReady\"}");
      DemoUmgebung.WebMessages(t.ID, "webViewControl_Navigate");

      // choose the header entry of a menu (type 0): form 85 asks with Confirm2 (form 82, modal)
      Post(t.ID, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"menuAction|2003-0\"}");
      string bsModal = ModalDialog(t);
      DemoUmgebung.WebMessages(bsModal, "Confirm2.html");
      Post(bsModal, "{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"updateAll\"}");
      Assert.Contains("wird nicht mehr unterst", DemoUmgebung.WebMessages(bsModal, "setInfoText"));

      Post(bsModal, "{\"msg\":\"onClick\",\"control\":\"SubForm_C2002\"}");
      string bsEnd = DemoUmgebung.WebMessages(t.ID, "modalEnd");
      Assert.Contains(bsModal, bsEnd);
      Assert.True(t.Running);
    }
  }
}

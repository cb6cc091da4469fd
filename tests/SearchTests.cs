using System.Collections.Generic;
using System.Threading;
using Xunit;

using craftsBase.Message;
using craftsMgt;
using craftsMgt.Database;
using DemoCompany;
using saXmlHtmlParser.Json;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The quick search of form 52 (CQfwHelper on the search engine stand-in, stubs/SearchEngine) on the
  // demo company as DemoCompany sets it up.
  [Collection("craftsConfig")]
  public class SearchTests
  {
    // typing in the search box: the form's timer (50 ms) posts the search, the host hands it on
    internal static void Tippen(FormRun Run, string bsText)
    {
      Run.Send("{\"msg\":\"onChange\",\"control\":\"Toolbar_C2001\",\"text\":\"" + bsText + "\"}");
      JsonStructure msg = null;
      for (int i = 0; i < 200 && (msg = VbsMessageStack.GetAppMessage(Run.Id)) == null; i++)
        Thread.Sleep(10);
      Run.Send(msg.AsJson());
    }

    [Fact]
    public void QuickSearch_Form52_MarksRowsWithAllWords()
    {
      using (DemoUmgebung Demo = new DemoUmgebung())
      {
        craftsMgtConfigData cfg = new craftsMgtConfigData();
        cfg.Init(DemoFirma.Instanz);
        ClassicDatabase db = new ClassicDatabase();
        db.OnCreateEnv += () => new HybridDbEnv();
        Assert.True(db.Open(cfg));
        try
        {
          craftsMgtTools.GUI_enabled = false;
          FormBsh Bsh = new FormBsh(db, cfg.workDir);
          CAdressen rec = db.Adressen();
          var Recnos = new Dictionary<string, int>();
          foreach (string bsName in new[] { "Huber GmbH", "Huber Bau", "Maier Bau" })
          {
            rec.SeekTo(0);
            rec.m_DESTTYP = " 0";
            rec.m_Name1 = bsName;
            rec.Insert();
            Recnos[bsName] = rec.Recno;
          }

          // the search box of form 52 (case-insensitive, part of a word)
          FormRun Adressen = new FormRun(Bsh, 52, null);
          List<int> Marked = (List<int>)Adressen.Form.DATA.MarkedList;
          Tippen(Adressen, "hub");
          Assert.Equal(new[] { Recnos["Huber GmbH"], Recnos["Huber Bau"] }, Marked.ToArray());
          Assert.True(Adressen.Form.DATA.MarkedOnly);

          // several words: a row must hold all of them, in any order
          Tippen(Adressen, "bau huber");
          Assert.Equal(new[] { Recnos["Huber Bau"] }, Marked.ToArray());
          Adressen.Close();
        }
        finally
        {
          db.Close();
        }
      }
    }
  }
}

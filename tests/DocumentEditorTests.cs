using System;
using Xunit;

using craftsBase.Modules;
using craftsMgt.Database;

namespace craftsTests
{
  // The document editor of 001 (form 4000 with its sub-dialogs, the new-document form 23, the
  // search in the displayed document 80, the GAEB file dialog 231), run as the hosts run them.
  [Collection("ClassicDatabase")]
  public class DocumentEditorTests : FormTestBase
  {
    public DocumentEditorTests()
    {
      // the temporary tables a session opens at its start (the document tree and its sums)
      new calriDex.Revised.telvoViaStartup(m_Bsh).OnStartMandant(false);
      AddUser("Ang_Neu");
      // VAT rate 1 of the company, as form 104 sets it
      m_Bsh.SetFs99OptDouble(7003, 19);
      IAdressen rec = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      rec.SeekTo(0);
      rec.m_DESTTYP = " 0";
      rec.m_DESTDEBNR = "10001";
      rec.m_Name1 = "Huber GmbH";
      rec.Insert();
    }

    // An offer for customer 10001 as the list of offers (73) makes it with form 23; the editor
    // the list opens on it.
    FormRun NeuesAngebot()
    {
      m_Bsh.m_User[23] = Run =>
      {
        Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2013\",\"text\":\"10001\"}");
        Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}");
      };
      CVbsDialogParameters Liste = new CVbsDialogParameters();
      Liste.m_BelegArt = " 8";
      FormRun Angebote = new FormRun(m_Bsh, 73, Liste);
      Angebote.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}");
      Assert.Equal(4000, m_Bsh.m_Opened[m_Bsh.m_Opened.Count - 1]);
      return new FormRun(m_Bsh, 4000, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
    }

    [Fact]
    public void Angebot_From23_PositionWithPrice_SavedWithTotals()
    {
      FormRun Editor = NeuesAngebot();
      IBelege recBeleg = new CBelege(m_Bsh.CreateRecord("Belegverzeichnis"));
      recBeleg.CurrentKey = 0;
      CVbsDialogParameters Params = (CVbsDialogParameters)m_Bsh.m_Documents[0];
      Assert.True(recBeleg.FindFirst(CVbsBase.KeyStr(Params.m_PrjNr, 8) + Params.m_BelArt + CVbsBase.KeyStr(Params.m_BelNr, 8), 18));
      Assert.Equal("10001", recBeleg.m_KDNR);

      // a position with its text, 4 units at 25.00
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}");
      Editor.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Position\"}");
      Editor.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2015\",\"text\":\"Mauerwerk\"}");
      Editor.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2004\",\"text\":\"4\"}");
      Editor.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2008\",\"text\":\"25\"}");
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdSave\"}");
      Editor.Close();

      recBeleg.Refresh();
      Assert.Equal(100.0, recBeleg.m_NETTO, 2);
      Assert.Equal(119.0, recBeleg.m_BRUTTO, 2);
      Assert.True(m_Bsh.m_Questions.Count == 0, string.Join("|", m_Bsh.m_Questions));
      Assert.Empty(m_Shown.FindAll(s => !s.StartsWith("Es konnte keine Verbindung zur Searchengine")));
    }
  }
}

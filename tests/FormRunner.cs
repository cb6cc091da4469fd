using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using calriDex;
using craftsBase.Client;
using craftsBase.Interfaces;
using craftsBase.Message;
using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using saRecordLib;
using saXmlHtmlParser.Json;
using zennoTro.Hybrid;
using Xunit;

namespace craftsTests
{
  // A form of 001 run as the hosts run it, without a page: CraftsFormHelper on a site, the page's
  // webSiteInit and webSiteReady, then the form's own posted events. Sends messages as the page
  // would and collects what it sends to the page.
  static class GridLayout
  {
    // The grid's columns come from a stored layout: the row selector first, the columns arEdit take input, nReadOnly does not.
    public static void AssertColumns(craftsGrid Grid, int nReadOnly, params int[] arEdit)
    {
      craftsGridColumnList cols = Grid.Columns;
      Xunit.Assert.Equal(2002, cols[0].number);
      Xunit.Assert.All(arEdit, n => Xunit.Assert.True(cols.Find(c => c.number == n).enabled));
      Xunit.Assert.False(cols.Find(c => c.number == nReadOnly).enabled);
    }
  }

  class FormRun : ICraftsFormSite
  {
    public readonly CVbsFormModule Module;
    public readonly CraftsFormHelper Form;
    public readonly string Id = "{" + Guid.NewGuid() + "}";
    public readonly StringBuilder PageMessages = new StringBuilder();
    public bool Closed;

    public FormRun(CVbsBsh bsh, int nForm, object oParams)
    {
      Module = FormInstance.CreateInstance(nForm, bsh);
      Form = new CraftsFormHelper(Module, oParams, this, Id, "Formular " + nForm);
      VbsMessageStack.RegisterTarget(Id);
      Send("{\"msg\":\"webSiteInit\"}");
      Send("{\"msg\":\"webSiteReady\"}");
    }

    public ICraftsForm AppForm { get { return Form; } }
    public void ClosePage() { Closed = true; }
    public void CloseModalPage() { Closed = true; }

    // a message of the page, then everything the form posted to itself
    public void Send(string bsJson)
    {
      Form.HandleMessage(new JsonParser().Parse(bsJson));
      JsonStructure msg;
      while ((msg = VbsMessageStack.GetAppMessage(Id)) != null)
        Form.HandleMessage(msg);
      while ((msg = VbsMessageStack.GetWebMessage(Id)) != null)
        PageMessages.Append(msg.AsJson()).Append('\n');
    }

    // a message of the page to a control; bsMore: further properties, beginning with a comma
    public static string Msg(string bsMsg, string bsControl, string bsMore = "")
    {
      return "{\"msg\":\"" + bsMsg + "\",\"control\":\"" + bsControl + "\"" + bsMore + "}";
    }

    // the property "rowId" of the grid row of record nRecno
    public string Row(int nRecno)
    {
      return ",\"rowId\":\"" + ((craftsGrid)Module.DATA).Rows.First(r => r.RecId == nRecno).RowId + "\"";
    }

    // the page selects the grid row of record nRecno
    public void SelectRow(int nRecno)
    {
      Send(Msg("onChange", "DATA", Row(nRecno)));
    }

    public void Notify(string bsControl, string bsMessage)
    {
      JsonStructure msg = new JsonStructure();
      msg.Add("msg", "onNotify");
      msg.Add("control", bsControl);
      msg.Add("innerMessage", bsMessage);
      Send(msg.AsJson());
    }

    public void Close()
    {
      Form.CallOnExit();
      VbsMessageStack.UnregisterTarget(Id);
    }
  }

  // Host whose modal dialogs run: text inputs, menus and file dialogs take the prepared answers, questions are
  // answered "Yes", a form opened modally runs and the test's user acts in it; windows opened as
  // documents are noted with their parameters.
  class FormBsh : TestBsh
  {
    public readonly Dictionary<int, Action<FormRun>> m_User = new Dictionary<int, Action<FormRun>>();
    public readonly Queue<string> m_Inputs = new Queue<string>();
    public readonly Queue<int> m_MenuChoices = new Queue<int>();
    public readonly List<string> m_Menus = new List<string>();
    public readonly List<string> m_Questions = new List<string>();
    public readonly List<object> m_Documents = new List<object>();
    public readonly Queue<string> m_Files = new Queue<string>();

    public FormBsh(IsaDb22Env db, string bsWork, string bsConnect = "") : base(db, bsWork, bsConnect) { }

    public override void RunModalPage(CVbsFormModule ParentForm, int FormNumber, object Parameters)
    {
      m_Opened.Add(FormNumber);
      CVbsTextInputParameters Input = Parameters as CVbsTextInputParameters;
      CVbsConfirmParameters Question = Parameters as CVbsConfirmParameters;
      Action<FormRun> User;
      if (Input != null)
      {
        Input.m_Success = m_Inputs.Count > 0;
        Input.m_Text = Input.m_Success ? m_Inputs.Dequeue() : Input.m_Text;
      }
      else if (Question != null)
      {
        m_Questions.Add(Question.m_Message + " " + Question.m_Info);
        Question.m_Result = "Yes";
      }
      else if (m_User.TryGetValue(FormNumber, out User))
      {
        FormRun Run = new FormRun(this, FormNumber, Parameters);
        User(Run);
        Run.Close();
      }
    }

    public override void RunMdiDocument(int FormNumber, object Parameters, string bsTitle)
    {
      m_Opened.Add(FormNumber);
      m_Documents.Add(Parameters);
    }

    public override int GetMenuChoice(CVbsFormModule ParentForm, string bsOptions)
    {
      m_Menus.Add(bsOptions);
      return m_MenuChoices.Count > 0 ? m_MenuChoices.Dequeue() : 0;
    }

    // the file the user picks in the file dialog
    public override string AskOpenFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt, bool disableModify = false) { return m_Files.Count > 0 ? m_Files.Dequeue() : ""; }
    public override string AskSaveFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt) { return m_Files.Count > 0 ? m_Files.Dequeue() : ""; }
  }

  // A fresh data folder and a host whose dialogs run, with the temporary tables of a session's start.
  public class FormTestBase : DataFolderTest
  {
    internal readonly FormBsh m_Bsh;

    public FormTestBase()
    {
      m_Bsh = new FormBsh(m_Db, m_bsWork);
      // the temporary tables a session opens at its start (the document tree and its sums)
      new calriDex.Revised.telvoViaStartup(m_Bsh).OnStartMandant(false);
    }

    // what the program showed, without the notice that no search engine is set up (none is here)
    protected List<string> Shown
    {
      get { return m_Shown.FindAll(s => !s.StartsWith("Es konnte keine Verbindung zur Searchengine")); }
    }

    // user MEIER with the rights named
    protected void AddUser(params string[] arRights)
    {
      CTalbeto_Benutzer rec = m_Db.Talbeto_Benutzer();
      rec.SeekTo(0);
      rec.m_LogName = "MEIER";
      foreach (string bsRight in arRights)
      {
        object o = true;
        rec.Set(bsRight, ref o);
      }
      rec.Insert();
    }

    // a customer (or an address of type bsTyp) as form 52 stores one
    protected IAdressen AddKunde(string bsNr, string bsName, string bsTyp = " 0")
    {
      IAdressen rec = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      rec.SeekTo(0);
      rec.m_DESTTYP = bsTyp;
      rec.m_DESTDEBNR = bsNr;
      rec.m_Name1 = bsName;
      rec.Insert();
      return rec;
    }

    // the company's VAT: rate 1 (form 104) and its VAT code of the default booking group
    protected void AddMwst()
    {
      m_Bsh.SetFs99OptDouble(7003, 19);
      MwstKz("001", "", "S", 19);
    }

    // A document of type bsBelegArt for customer 10001 as the list of its type (73) makes it with
    // form 23; the editor the list opens on it.
    internal FormRun NeuerBeleg(string bsBelegArt)
    {
      m_Bsh.m_User[23] = Run =>
      {
        Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2013\",\"text\":\"10001\"}");
        Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}");
      };
      CVbsDialogParameters Liste = new CVbsDialogParameters();
      Liste.m_BelegArt = bsBelegArt;
      FormRun Belege = new FormRun(m_Bsh, 73, Liste);
      Belege.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}");
      Assert.Equal(4000, m_Bsh.m_Opened[m_Bsh.m_Opened.Count - 1]);
      Belege.Close();
      return new FormRun(m_Bsh, 4000, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
    }

    // the editor's row of record type 1 (the net total row) as the current row
    internal static void Summenzeile(FormRun Editor)
    {
      IBelPos rec = new CBelPos(Editor.Form.DATA);
      for (Editor.Form.DATA.GoTop(); rec.m_SatzArt != 1; Editor.Form.DATA.GoNext()) { }
      Editor.Module.Grid_OnRecordChange();
    }

    // On the net total row (record type 1) a position inserted with the command bar, its text, 4
    // units at 25.00 on its page; the new position stays the current row.
    internal static IBelPos Position(FormRun Editor)
    {
      Summenzeile(Editor);
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}");
      Editor.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Position\"}");
      Editor.Send("{\"msg\":\"onKillFocus\",\"control\":\"SubForm_C2015\",\"changed\":\"1\",\"text\":\"Mauerwerk\"}");
      Editor.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2004\",\"text\":\"4\"}");
      Editor.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2008\",\"text\":\"25\"}");
      return new CBelPos(Editor.Form.DATA);
    }

    // An invoice of customer 10001 (debtor account 10001) dated dtDatum as the document editor saves it,
    // due in 14 days: the root position with nMat material and nLohn labour, the VAT position after it
    // (nAufMat: its rate) and the root's net amounts per VAT code (code, booking group, amount).
    internal static CBelege Rechnung(ClassicDatabase db, string bsPrjNr, string bsNr, DateTime dtDatum,
      double nMat, double nLohn, double nAufMat, params Tuple<string, string, double>[] arSplits)
    {
      CBelege rec = db.Belege();
      rec.SeekTo(0);
      rec.m_PRJNR = bsPrjNr;
      rec.m_BELEGART = " 1";
      rec.m_BELEGNR = bsNr.PadLeft(8);
      rec.m_KDNR = "10001";
      rec.m_NAME1 = "Bauherr Müller";
      rec.m_BELARTTEXT = "Rechnung";
      rec.m_PHASE = "0 ";
      rec.m_ZUVERBUCH = true;
      rec.m_MAHNENJN = true;
      rec.m_DEBKONTO = "10001";
      rec.m_FAELLTAGE = 14;
      rec.m_TAG = dtDatum.ToString("dd");
      rec.m_MONAT = dtDatum.ToString("MM");
      rec.m_JAHR = dtDatum.ToString("yyyy");
      rec.Insert();
      CBelKopfExt recExt = db.BelKopfExt();
      recExt.SeekTo(0);
      recExt.m_PrjNr = rec.m_PRJNR;
      recExt.m_BelArt = rec.m_BELEGART;
      recExt.m_BelNr = rec.m_BELEGNR;
      recExt.m_RWegRoot = 2;
      recExt.Insert();
      foreach (int nSatzArt in new[] { 1, 12 })
      {
        CBelPos recPos = db.BelPos();
        recPos.SeekTo(0);
        recPos.m_PrjNr = rec.m_PRJNR;
        recPos.m_BelArt = rec.m_BELEGART;
        recPos.m_BelNr = rec.m_BELEGNR;
        recPos.m_RefKey = recPos.m_LfdNr = nSatzArt == 1 ? "000001" : "000002";
        recPos.m_ParentRef = "000000";
        recPos.m_SatzArt = nSatzArt;
        recPos.m_VkMat = nSatzArt == 1 ? nMat : 0;
        recPos.m_VkLohn = nSatzArt == 1 ? nLohn : 0;
        recPos.m_AufMat = nSatzArt == 1 ? 0 : nAufMat;
        recPos.Insert();
      }
      foreach (Tuple<string, string, double> Anteil in arSplits)
      {
        CBelPosMwstSplit recSplit = db.BelPosMwstSplit();
        recSplit.SeekTo(0);
        recSplit.m_PrjNr = rec.m_PRJNR;
        recSplit.m_BelArt = rec.m_BELEGART;
        recSplit.m_BelNr = rec.m_BELEGNR;
        recSplit.m_RefKey = "000001";
        recSplit.m_Bereich = "C";
        recSplit.m_KzMwst = Anteil.Item1;
        recSplit.m_BuchGrp = Anteil.Item2;
        recSplit.m_Betrag = Anteil.Item3;
        recSplit.Insert();
      }
      return rec;
    }
  }
}

using System;
using System.IO;
using System.Linq;
using Xunit;

using calriDex;
using craftsBase.Interfaces;
using craftsBase.Message;
using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using saXmlHtmlParser.Json;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The system forms of part 001 joined as 003/007 join them (CraftsFormHelper,
  // messages of the page), on a fresh data folder: a mail from form 125, report 411 from form 86.
  [Collection("ClassicDatabase")]
  public class SystemFormsTests : DataFolderTest
  {
    readonly PrintBsh m_Bsh;
    readonly string m_bsId = "sft_" + Guid.NewGuid().ToString("N");
    CraftsFormHelper m_Helper;
    CVbsFormModule m_Module;

    // the host keeps the print file it was asked to show
    internal class PrintBsh : TestBsh
    {
      public string m_bsPrtFile;
      public PrintBsh(ClassicDatabase db, string bsWork) : base(db, bsWork) { }
      public override void ViewPrtFile(CVbsFormModule ParentForm, string bsName, bool bUnlink) { m_bsPrtFile = bsName; }
    }

    class Site : ICraftsFormSite
    {
      public ICraftsForm AppForm { get; set; }
      public void ClosePage() { }
      public void CloseModalPage() { }
    }

    public SystemFormsTests()
    {
      m_Bsh = new PrintBsh(m_Db, m_bsWork);
    }

    public override void Dispose()
    {
      VbsMessageStack.UnregisterTarget(m_bsId);
      base.Dispose();
    }

    // the form as its dialog: the page has reported (webSiteInit, webSiteReady), the form has built its page
    void Open(int nForm, object oParams)
    {
      VbsMessageStack.RegisterTarget(m_bsId);
      Site oSite = new Site();
      m_Helper = new CraftsFormHelper(m_Module = FormInstance.CreateInstance(nForm, m_Bsh), oParams, oSite, m_bsId, "Test");
      oSite.AppForm = m_Helper;
      Page("{\"msg\":\"webSiteInit\"}");
      Page("{\"msg\":\"webSiteReady\"}");
    }

    // a message of the page, then everything the form posted to itself
    void Page(string bsJson)
    {
      JsonStructure msg = new JsonParser().Parse(bsJson);
      msg.Add("target", "app:" + m_bsId);
      Assert.True(VbsMessageStack.PostMessage(ref msg));
      for (JsonStructure m = VbsMessageStack.GetAppMessage(m_bsId); m != null; m = VbsMessageStack.GetAppMessage(m_bsId))
        m_Helper.HandleMessage(m);
    }

    // Form 24 (print layouts) handles new, delete, accept, import and export itself: the page's command bar offers those.
    [Fact]
    public void Form24_CommandBarOffersTheFormsOwnCommands()
    {
      Open(24, null);
      var arScripts = new System.Collections.Generic.List<string>();
      for (JsonStructure m = VbsMessageStack.GetWebMessage(m_bsId); m != null; m = VbsMessageStack.GetWebMessage(m_bsId))
        arScripts.Add(m.GetString("script"));
      Assert.Contains("updateCommands('{\"commands\":\"Insert;Delete;Accept;Import;Export;\"}');", arScripts);
    }

    [Fact]
    public void Form125_MailOfTheUsersAccount_ReachesTheServer()
    {
      string bsMail = Path.Combine(m_bsRoot, "mail");
      SmtpReceiver.MailReceiver oServer = new SmtpReceiver.MailReceiver(bsMail, 0);
      oServer.Start();
      try
      {
        CMailSetup recSetup = m_Db.MailSetup();
        recSetup.SeekTo(0);
        recSetup.m_Code = "BUERO";
        recSetup.m_ClientType = 2;          // SMTP
        recSetup.m_ServerName = "127.0.0.1";
        recSetup.m_ServerPort = oServer.Port;
        recSetup.m_AdrFrom = "buero@muster.example";
        recSetup.Insert();
        CTalbeto_Benutzer recUser = m_Db.Talbeto_Benutzer();
        recUser.SeekTo(0);
        recUser.m_LogName = "MEIER";
        recUser.m_MailRng = "BUERO";
        recUser.Insert();

        Open(125, null);
        Page("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2002\",\"text\":\"kunde@example.org\"}");
        Page("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2004\",\"text\":\"Angebot Fenster\"}");
        Page("{\"msg\":\"onKillFocus\",\"control\":\"SubForm_C2010\",\"changed\":\"1\",\"text\":\"Sehr geehrte Damen und Herren\"}");
        Page("{\"msg\":\"onClick\",\"control\":\"SubForm_C2009\"}");

        string[] arMails = Directory.GetFiles(bsMail, "*.eml");
        Assert.Single(arMails);
        string bsText = File.ReadAllText(arMails[0]);
        Assert.Contains("X-Envelope-From: <buero@muster.example>", bsText);
        Assert.Contains("To: kunde@example.org", bsText);
        Assert.Contains("Subject: Angebot Fenster", bsText);
      }
      finally
      {
        oServer.Stop();
      }
    }

    // Form 112 (users): the properties of the mail account column (1042, the user's MailRng) search the mail setups (form 124).
    [Fact]
    public void Form112_PropertiesOfTheMailColumn_SearchesTheMailSetups()
    {
      CTalbeto_Benutzer recUser = m_Db.Talbeto_Benutzer();
      recUser.SeekTo(0);
      recUser.m_LogName = "MEIER";
      recUser.Insert();
      Assert.Equal("MailRng", recUser.FieldName(42));

      Open(112, null);
      Page("{\"msg\":\"onColumnChange\",\"control\":\"DATA\",\"column\":\"1042\"}");
      Page("{\"msg\":\"onProperties\",\"control\":\"DATA\"}");
      Assert.Equal(new[] { 124 }, m_Bsh.m_Opened);
    }

    // Form 2 (code units): a file date maps to the version of the newest threshold it is later than; each version
    // of the ladder is reached by the dates between its threshold and the next one.
    [Fact]
    public void Form2_VersionFromDate_EachVersionOfItsPeriod()
    {
      Open(2, null);
      dalririo.translated.fm000002_code oForm = (dalririo.translated.fm000002_code)m_Module;
      Assert.Equal("03.04H/01", oForm.VersionFromDate("20.10.2006"));
      Assert.Equal("03.04J/02", oForm.VersionFromDate("01.11.2006"));
      Assert.Equal("03.07J/02", oForm.VersionFromDate("01.03.2011"));
      Assert.Equal("03.07K/03", oForm.VersionFromDate("01.04.2011"));
    }

    // Form 104 (company settings): an edit in grid column 1000 + n writes the field the column shows, field n of the table.
    [Fact]
    public void Form104_GridEdits_WriteTheFieldOfTheirColumn()
    {
      CKalkulationsgruppen recKg = m_Db.Kalkulationsgruppen();     // group " 1": seed row of the fresh data folder
      CNummernkreise recNk = m_Db.Nummernkreise();
      recNk.SeekTo(0);
      recNk.m_Nr = 1;
      recNk.Insert();
      CBelegarten recBa = m_Db.Belegarten();
      recBa.SeekTo(0);
      recBa.m_Nr = 30;
      recBa.Insert();
      CKostenstellen recKst = m_Db.Kostenstellen();
      recKst.SeekTo(0);
      recKst.m_KSTNUMMER = "K1";
      recKst.Insert();

      Open(104, null);
      Page("{\"msg\":\"onTabClick\",\"pageName\":\"Page1007\"}");
      Page("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1002\",\"data\":\"12\"}");   // material surcharge, copied to the others
      Page("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1003\",\"data\":\"30\"}");
      Page("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1007\",\"data\":\"Elektro\"}");
      Page("{\"msg\":\"onTabClick\",\"pageName\":\"Page2015\"}");
      Page("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1006\",\"data\":\"Rechnungen\"}");
      Page("{\"msg\":\"onTabClick\",\"pageName\":\"Page2016\"}");
      Page("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1003\",\"data\":\"Schlussrechnung\"}");
      Page("{\"msg\":\"onTabClick\",\"pageName\":\"Page1010\"}");
      Page("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1004\",\"data\":\"Werkstatt\"}");

      Assert.True(recKg.FindFirst(" 1", 2));
      Assert.Equal(new object[] { "VhMat", 12.0, "VhLohn", 30.0, "Name", "Elektro" },
        new object[] { recKg.FieldName(2), recKg.m_VhMat, recKg.FieldName(3), recKg.m_VhLohn, recKg.FieldName(7), recKg.m_Name.Trim() });
      Assert.Equal(12, recKg.m_VhSonst);
      recNk.GoTop();
      Assert.Equal("Rechnungen", recNk.m_Beschr.Trim());
      Assert.Equal("Beschr", recNk.FieldName(6));
      recBa.GoTop();
      Assert.Equal("Schlussrechnung", recBa.m_Beschr.Trim());
      Assert.Equal("Beschr", recBa.FieldName(3));
      recKst.GoTop();
      Assert.Equal(new[] { "Werkstatt", "NAME" }, new[] { recKst.m_NAME.Trim(), recKst.FieldName(4) });
    }

    // Form 104, page 1001: the home currency typed into its field is the option 7008
    [Fact]
    public void Form104_HomeCurrencyTyped_StoredInItsOption()
    {
      Open(104, null);
      Page("{\"msg\":\"onTabClick\",\"pageName\":\"Page1001\"}");
      Page("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"text\":\"CHF\"}");
      Assert.Equal("CHF", m_Bsh.GetFs99OptString(7008));
    }

    // Form 47 (grid layouts): this computer's layout of form 72's list is filled from the program default (seed rows), and a
    // column of form 47's grid writes the layout field of its number.
    [Fact]
    public void Form47_LayoutFromTheDefault_ColumnEditsWriteTheirField()
    {
      CVbsDialogParameters Params = new CVbsDialogParameters();
      Params.m_FormName = "FM000072";
      Params.m_GridName = "BELEGVERZEICHNIS::browse";
      Params.m_TableName = "Belegverzeichnis";
      Open(47, Params);
      Assert.True(((dalririo.translated.fm000047_code)m_Module).InitScopeFrom("0"));
      CGridColumn rec = m_Db.GridColumn();
      rec.CurrentKey = 1;
      Assert.True(rec.FindFirst("FM000072BELEGVERZEICHNIS::BROWSE                3" + CVbsBase.KeyStr(m_Bsh.Main.ComputerName, 50) + "1001", 103));
      int nRecno = rec.Recno;

      m_Module.DATA.SeekTo(nRecno);
      Page("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1012\",\"data\":\"Bauvorhaben\"}");
      Page("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1016\",\"data\":\"1\"}");
      rec.SeekTo(nRecno);
      Assert.Equal("Bauvorhaben", rec.m_Label.Trim());
      Assert.True(rec.m_Enabled);
      Assert.Equal(new[] { "Label", "ColumnType", "Enabled", "Append" }, new[] { 12, 15, 16, 26 }.Select(n => rec.FieldName(n)));
    }

    CBelege Rechnung(string bsNr, string bsDatum, double nNetto, double nSatz, string bsArt = " 1")
    {
      CBelege rec = m_Db.Belege();
      rec.SeekTo(0);
      rec.m_PRJNR = "P1";
      rec.m_BELEGART = bsArt;
      rec.m_BELEGNR = bsNr.PadLeft(8);
      rec.m_TAG = bsDatum.Substring(0, 2);
      rec.m_MONAT = bsDatum.Substring(3, 2);
      rec.m_JAHR = bsDatum.Substring(6, 4);
      rec.Insert();
      CBelegMwstSummen recSumme = m_Db.BelegMwstSummen();
      recSumme.SeekTo(0);
      recSumme.m_PrjNr = "P1";
      recSumme.m_BelArt = bsArt;
      recSumme.m_BelNr = rec.m_BELEGNR;
      recSumme.m_Bereich = "G";
      recSumme.m_MWStKateg = "S";
      recSumme.m_Bez1 = "Umsatzsteuer " + nSatz + " %";
      recSumme.m_Satz = nSatz;
      recSumme.m_Netto = nNetto;
      recSumme.m_MWSt = nNetto * nSatz / 100;
      recSumme.m_Brutto = nNetto + recSumme.m_MWSt;
      recSumme.Insert();
      return rec;
    }

    [Fact]
    public void Report411_FromForm86_VatListOfTheRangeInTheSpoolFile()
    {
      CBerichte recBericht = m_Db.Berichte();        // seed rows of bin/sql/Berichte.tsv
      Assert.True(recBericht.FindFirst("0411", 4));
      Rechnung("1", "15.03.2026", 1000, 19);
      Rechnung("1", "15.03.2026", 300, 19, " 8");    // an offer
      Rechnung("1", "15.03.2026", 200, 19, " 2");    // a credit note
      Rechnung("1", "15.03.2026", 1190, 19, "22");   // a reminder
      Rechnung("2", "20.04.2026", 500, 19);
      Rechnung("3", "02.01.2027", 800, 19);          // after the range

      CVbsDialogParameters oParams = new CVbsDialogParameters();
      oParams.m_Nr = "0411";
      oParams.m_Params = "VonDatum=01.01.2026;BisDatum=31.12.2026;";
      Open(86, oParams);
      // startReport.html asks for the parameters, then the user applies
      Page("{\"msg\":\"onNotify\",\"control\":\"SubForm_C2001\",\"innerMessage\":\"updateAll\"}");
      Page("{\"msg\":\"onClick\",\"control\":\"SubForm_C2002\"}");

      Assert.NotNull(m_Bsh.m_bsPrtFile);
      string[] arZeilen = File.ReadAllLines(m_Bsh.m_bsPrtFile);
      File.Delete(m_Bsh.m_bsPrtFile);
      Assert.Equal("Umsatzsteuerliste 01.01.2026 bis 31.12.2026", arZeilen[0]);
      // the invoices and the credit note of the range, no offer, no reminder
      Assert.Equal(new[] { "P1/1/1", "P1/1/2", "P1/2/1" }, arZeilen.Where(z => z.StartsWith("P1/")).Select(z => z.Split(' ')[0]));
      Assert.Contains(arZeilen, z => z.StartsWith("P1/1/1 ") && z.Contains("1.000,00") && z.Contains("190,00"));
      Assert.Contains(arZeilen, z => z.StartsWith("P1/1/2 ") && z.Contains("595,00"));
      Assert.Contains(arZeilen, z => z.StartsWith("P1/2/1 ") && z.Contains("-200,00") && z.Contains("-38,00"));
      // one total per area and category, the credit note counted against the invoices: 1300 net, 247 VAT
      string bsSumme = arZeilen.SkipWhile(z => z != "Summen").Skip(1).Single();
      Assert.Contains("1.300,00", bsSumme);
      Assert.Contains("247,00", bsSumme);
    }

    [Fact]
    public void Report411_WithoutTheFormsHook_RefusedAndNoFile()
    {
      // the report starter with a database of its own (openDatabase gives it a record environment)
      craftsReport.CReportExec oExec = new craftsReport.CReportExec();
      oExec.enableMessages(false);
      oExec.Config = new craftsMgt.craftsMgtConfigData { workDir = m_Bsh.Main.GetWorkDir(), sqlConnectString = m_bsConnect };
      Assert.True(oExec.openDatabase());
      string bsFile = Path.Combine(m_bsRoot, "411.spl");
      // the temporary VAT table exists only after rp0411_OnBeforeReport (form 86)
      Assert.False(oExec.execute("rp0411", "", bsFile));
      Assert.False(File.Exists(bsFile));
      Assert.False(oExec.execute("rp9999", "", bsFile));   // no such report module
      oExec.closeDatabase();
    }
  }
}

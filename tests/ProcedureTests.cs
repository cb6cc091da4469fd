using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

using calriDex;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsClientBase;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The program's own server-side logic that the SQL stand-in answers from the data folder: the
  // posting of stock slips (LagerEin/LagerAb) and the transaction backup of a document, each
  // through the code that calls it.
  [Collection("ClassicDatabase")]
  public class ProcedureTests : DataFolderTest
  {
    readonly ProcBsh m_Bsh;
    readonly CVbsFormModule m_Form;
    readonly string m_bsHeute = DateTime.Today.ToString("dd.MM.yyyy");

    // The host of TestHost with the connection string of the data folder; it keeps the messages.
    class ProcBsh : TestBsh
    {
      public readonly List<string> m_Messages = new List<string>();
      public ProcBsh(ClassicDatabase db, string bsConnect, string bsWork) : base(db, bsWork, bsConnect) { }
      public override void RunModalPage(CVbsFormModule ParentForm, int FormNumber, object Parameters)
      {
        CVbsConfirmParameters oConfirm = Parameters as CVbsConfirmParameters;
        if (oConfirm != null)
          m_Messages.Add(oConfirm.m_Message);
        base.RunModalPage(ParentForm, FormNumber, Parameters);
      }
    }
    class Site : ICraftsFormSite
    {
      public ICraftsForm AppForm { get { return null; } }
      public void ClosePage() { }
      public void CloseModalPage() { }
    }

    public ProcedureTests()
    {
      m_Bsh = new ProcBsh(m_Db, m_bsConnect, m_bsWork);
      m_Form = FormInstance.CreateInstance(85, m_Bsh);
      new CraftsFormHelper(m_Form, null, new Site(), "proc", "Test");
      Artikel("4711", 2.5);
      Artikel("4712", 4);
    }

    void Artikel(string bsNr, double nEk)
    {
      CStammpositionen rec = m_Db.Stammpositionen();
      rec.SeekTo(0);
      rec.m_Lkz = "GN";
      rec.m_Artnr = bsNr;
      rec.m_Bez1 = "Kabel " + bsNr;
      rec.m_Bruttoek = nEk;
      rec.m_Gebinde = 1;
      rec.m_Durchek = nEk;
      rec.Insert();
    }

    void Konto(string bsTyp, string bsKonto, string bsKzKasse, string bsSchl, double nSatz)
    {
      CKontenplan rec = m_Db.Kontenplan();
      rec.SeekTo(0);
      rec.m_Typ = bsTyp;
      rec.m_Konto = bsKonto;
      rec.m_KzKasse = bsKzKasse;
      rec.m_Schl = bsSchl;
      rec.m_AutoSatz = nSatz;
      rec.Insert();
    }

    CLagerEinKopf Schein(string bsTyp, int nBelNr)
    {
      CLagerEinKopf rec = m_Db.LagerEinKopf();
      rec.SeekTo(0);
      rec.m_Typ = bsTyp;
      rec.m_BelNr = nBelNr;
      rec.m_PrjNr = "P1";
      rec.m_Datum = m_bsHeute;
      rec.m_ERDatum = m_bsHeute;
      rec.m_ExtBelnr = "RE-17";
      rec.m_ArtPosten = true;
      rec.Insert();
      return rec;
    }

    // The journal lines: account, amount, VAT, tax account, counter account, joined.
    List<string> Kladde()
    {
      List<string> arZeilen = new List<string>();
      CKladdenZeile rec = m_Db.KladdenZeile();
      rec.CurrentKey = 0;
      for (rec.GoTop(); rec.Recno != 0; rec.GoNext())
        arZeilen.Add(rec.m_Code.Trim() + " " + rec.m_Kto + " " + rec.m_Betrag + " " + rec.m_MWSt + " " + rec.m_KtoUSt + " " + rec.m_GK_Typ + rec.m_GK_Kto + " " + rec.m_Joined);
      return arZeilen;
    }

    // The stock movements: article, kind, quantity, value, slip.
    List<string> Bewegungen()
    {
      List<string> arZeilen = new List<string>();
      CLagerbewegungen rec = m_Db.Lagerbewegungen();
      rec.CurrentKey = 7;
      for (rec.GoTop(); rec.Recno != 0; rec.GoNext())
        arZeilen.Add(rec.m_ARTNR.Trim() + " " + rec.m_KZ_ZA + " " + rec.m_MENGE + " " + rec.m_Wert + " " + rec.m_BelArt + rec.m_BelNr.Trim());
      return arZeilen;
    }

    double Bestand(string bsNr)
    {
      CStammpositionen rec = m_Db.Stammpositionen();
      Assert.True(rec.FindFirst("GN" + bsNr.PadRight(18), 20));
      return rec.m_Lagbest;
    }

    [Fact]
    public void LagerEin_ReceiptSlipPostedWithStockAndJournal_OnceOnly()
    {
      // purchases on 3400 with input tax 19 % (key V19 on 1576); supplier L1 on creditor account 70001
      Konto("S", "3400", "", "V19", 0);
      Konto("S", "1576", "U", "V19", 19);
      m_Bsh.SetFs99OptString(6233, "3400");
      CAdressen recAdr = m_Db.Adressen();
      recAdr.SeekTo(0);
      recAdr.m_DESTDEBNR = "L1";
      recAdr.m_Name1 = "Großhandel Nord";
      recAdr.m_FibuKonto = "70001";
      recAdr.Insert();
      CLagerEinKopf recKopf = Schein("Z", 1);

      // line 1: 10 pieces into stock; line 2: 4 pieces that go on to the project at once
      LagerEin oEin = new LagerEin(m_Form);
      CLagerEinPos recPos = m_Db.LagerEinPos();
      foreach (string[] arZeile in new[] { new[] { "GN4711", "10", "" }, new[] { "GN4712", "4", "A" } })
      {
        Assert.True(recPos.SeekTo(oEin.Insert_Position(1, arZeile[2] == "A")));
        oEin.OnValidate(recPos, "Artikel", arZeile[0]);
        oEin.OnValidate(recPos, "Menge", arZeile[1]);
      }
      // the counter-entry follows its line (itcproc_LagerEin_Calculate)
      for (recPos.FindFirst("Z       1   2", 13); recPos.Recno != 0 && recPos.m_UPosNr == 0; recPos.GoNext()) { }
      Assert.Equal(new object[] { 1, "A", "4712", 4.0, 16.0, "" }, new object[] { recPos.m_UPosNr, recPos.m_ZuAb, recPos.m_Artnr, recPos.m_Menge, recPos.m_NettoGes, recPos.m_UstSchl });

      // without a supplier the posting is refused with the procedure's message
      Assert.False(oEin.BelegVerbuchen(1, true, ""));
      Assert.Equal("Für den Eingangsbeleg ist kein Lieferant angegeben.", m_Bsh.m_Messages.Last());
      Assert.Empty(Kladde());
      Assert.Empty(Bewegungen());

      Assert.NotEqual(0, oEin.Validate_Lieferant(1, "L1"));
      Assert.True(oEin.BelegVerbuchen(1, true, ""));
      Assert.Equal("Der Beleg wurde verbucht.", m_Bsh.m_Messages.Last());
      Assert.True(oEin.Beleg_IsVerbucht(1));
      // one transaction: the net on the purchase account, the tax on 1576, the gross to the creditor
      Assert.Equal(new[] { "BELEGSTAPEL 3400 29,75 4,75 1576 P70001 False", "BELEGSTAPEL 3400 19,04 3,04 1576 P70001 True" },
        Kladde().Select(x => x.Replace('.', ',')));
      Assert.Equal(new[] { "GN4711 1 10 25 411", "GN4712 1 4 16 411", "GN4712 2 4 16 411" }, Bewegungen());
      // the stock rule (TeilCalc) moves the stock: 10 in; 4 in and out again
      Assert.Equal(10.0, Bestand("4711"));
      Assert.Equal(0.0, Bestand("4712"));

      // posted once only: the caller refuses, and so does the procedure
      Assert.False(oEin.BelegVerbuchen(1, true, ""));
      Assert.Equal(2, Kladde().Count);
      Assert.Equal("Der Beleg ist bereits verbucht.",
        Convert.ToString(new SqlHelper(m_Bsh).ExecuteStatement("EXECUTE [dbo].[itcproc_LagerEin_Kontieren] 1").getRecord(0).Get("msg")));

      // the journal posted, the slip finds its FiBu transaction
      CKladdenZeile recZeile = m_Db.KladdenZeile();
      recZeile.GoTop();
      Assert.True(m_Bsh.Main.KladdenZeileBuchen(recZeile, false));
      Assert.Equal("00000001", oEin.FindFibuTransAction(1));
    }

    [Fact]
    public void LagerAb_WithdrawalStockOnlyThenJournal()
    {
      m_Bsh.SetFs99OptString(6213, "3980");
      CLagerEinKopf recKopf = Schein("A", 7);
      LagerAb oAb = new LagerAb(m_Form);
      CLagerEinPos recPos = m_Db.LagerEinPos();
      Assert.True(recPos.SeekTo(oAb.Insert_Position(recKopf)));
      oAb.SetArtikelStammdaten(recPos, "GN", "4711");
      recPos.m_Menge = 3;
      oAb.Calc_NettoGesamt(recPos);
      recPos.Update();

      // the journal needs the consumption account (option 6214): refused, nothing moved
      Assert.False(oAb.BelegVerbuchen(7, false));
      Assert.Equal("Es ist kein Verbrauchskonto für Lagerabgänge eingestellt.", m_Bsh.m_Messages.Last());
      Assert.Empty(Bewegungen());

      // stock only (as a document's slip posts by default): moved, the accounts stay open
      Assert.True(oAb.BelegVerbuchen(7, true));
      Assert.Equal(new[] { "GN4711 2 3 7,5 427" }, Bewegungen().Select(x => x.Replace('.', ',')));
      Assert.Equal(-3.0, Bestand("4711"));
      Assert.False(oAb.Beleg_IsVerbucht(7));
      Assert.Empty(Kladde());

      // then to the accounts: the value from the stock account to consumption, the stock not again
      m_Bsh.SetFs99OptString(6214, "4000");
      Assert.True(oAb.BelegVerbuchen(7, false));
      Assert.True(oAb.Beleg_IsVerbucht(7));
      Assert.Equal(new[] { "BELEGSTAPEL 4000 7,5 0  S3980 False" }, Kladde().Select(x => x.Replace('.', ',')));
      Assert.Single(Bewegungen());
      Assert.False(oAb.BelegVerbuchen(7, false));
    }

    // The rows of the document: header name and lock, position texts, addresses.
    List<string> Beleg()
    {
      List<string> arZeilen = new List<string>();
      CBelege recBel = m_Db.Belege();
      Assert.True(recBel.FindFirst("P1       1       5", 18));
      arZeilen.Add(recBel.m_NAME1 + " " + recBel.m_PHASE);
      CBelPos recPos = m_Db.BelPos();
      recPos.CurrentKey = 0;
      for (recPos.FindFirst("P1       1       5", 18); recPos.Recno != 0 && recPos.m_BelNr == "       5"; recPos.GoNext())
        arZeilen.Add(recPos.m_LfdNr + " " + recPos.m_Ktxt1);
      CBelAdresse recAdr = m_Db.BelAdresse();
      if (recAdr.FindFirst("P1       1       5", 18))
        arZeilen.Add("Adresse " + recAdr.m_DestDebNr);
      return arZeilen;
    }

    void Position(string bsLfdNr, string bsText)
    {
      CBelPos rec = m_Db.BelPos();
      rec.SeekTo(0);
      rec.m_PrjNr = "P1";
      rec.m_BelArt = " 1";
      rec.m_BelNr = "       5";
      rec.m_LfdNr = bsLfdNr;
      rec.m_RefKey = bsLfdNr;
      rec.m_Ktxt1 = bsText;
      rec.Insert();
    }

    [Fact]
    public void BelegTransaction_EditRestoredAsTheListFormDoes()
    {
      CBelege recBel = m_Db.Belege();
      recBel.SeekTo(0);
      recBel.m_PRJNR = "P1";
      recBel.m_BELEGART = " 1";
      recBel.m_BELEGNR = "       5";
      recBel.m_NAME1 = "Bauherr Müller";
      recBel.m_PHASE = "0 ";
      recBel.Insert();
      Position("000001", "Kabel verlegen");
      Position("000002", "Dosen setzen");

      // opened for editing as the editor does it: locked, backup started; the list shows its time
      recBel.m_PHASE = "1 ";
      recBel.Update();
      m_Bsh.Main.Beleg_Sql_TrnCall(m_Form, "[dbo].[itcproc_TrnStart_Beleg]", "P1", " 1", "       5");
      CStatusfelder recStatus = m_Db.Statusfelder();
      recStatus.CurrentKey = 1;
      Assert.True(recStatus.FindFirst("TRANSACTIOP1       1       5", 28));
      Assert.NotEqual("", recStatus.m_StText);
      Assert.StartsWith(m_bsHeute, recStatus.m_StDateTime);
      List<string> arVorher = Beleg();

      // saved once (a new backup), then changed further and the program stops
      CBelPos recPos = m_Db.BelPos();
      Assert.True(recPos.FindFirst("P1       1       5000001", 24));
      recPos.m_Ktxt1 = "Kabel NYM verlegen";
      recPos.Update();
      m_Bsh.Main.Beleg_Sql_TrnCall(m_Form, "[dbo].[itcproc_TrnStart_Beleg]", "P1", " 1", "       5");
      List<string> arGespeichert = Beleg();
      Assert.NotEqual(arVorher, arGespeichert);
      recBel.m_NAME1 = "Bauherrin Schulz";
      recBel.Update();
      recPos.m_Ktxt1 = "geändert";
      recPos.Update();
      Assert.True(recPos.FindFirst("P1       1       5000002", 24));
      recPos.Delete();
      Position("000003", "neu");
      CBelAdresse recAdr = m_Db.BelAdresse();
      recAdr.SeekTo(0);
      recAdr.m_PrjNr = "P1";
      recAdr.m_BelArt = " 1";
      recAdr.m_BelNr = "       5";
      recAdr.m_DestDebNr = "K9";
      recAdr.Insert();
      Assert.NotEqual(arGespeichert, Beleg());

      // the list form: "restore the state before editing?" Yes, then the backup is closed
      m_Bsh.Main.Beleg_Sql_TrnCall(m_Form, "[dbo].[nornefen_TrnRestore_Beleg]", "P1", " 1", "       5");
      m_Bsh.Main.Beleg_Sql_TrnCall(m_Form, "[dbo].[nornefen_TrnClose_Beleg]", "P1", " 1", "       5");
      Assert.Equal(arGespeichert, Beleg());
      Assert.False(recStatus.FindFirst("TRANSACTIOP1       1       5", 28));
      Assert.Empty(Directory.GetFiles(Path.Combine(m_bsRoot, "daten", "BelegTransaktion")));
    }
  }
}

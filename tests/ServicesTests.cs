using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

using calriDex;
using craftsBase.Modules;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The service modules of part 001 (work package 2) through their own classes, on a fresh data
  // folder: VAT totals, new documents, booking and journal export, dunning, DATANORM, goods
  // receipt from an e-invoice, print layouts.
  [Collection("ClassicDatabase")]
  public class ServicesTests : IDisposable
  {
    readonly string m_bsRoot = Path.Combine(Path.GetTempPath(), "services-" + Guid.NewGuid().ToString("N"));
    readonly ClassicDatabase m_Db = new ClassicDatabase();
    readonly ConfirmBsh m_Bsh;
    readonly CVbsFormModule m_Form;
    readonly DateTime m_dtHeute = DateTime.Today;

    // The host answers every question with m_bsAnswer and keeps the messages.
    class ConfirmBsh : TestBsh
    {
      public readonly List<string> m_Messages = new List<string>();
      public string m_bsAnswer = "Yes";
      public ConfirmBsh(IsaDb22Env db, string bsWork) : base(db, bsWork) { }
      public override void RunModalPage(CVbsFormModule ParentForm, int FormNumber, object Parameters)
      {
        CVbsConfirmParameters oConfirm = Parameters as CVbsConfirmParameters;
        if (oConfirm != null)
        {
          m_Messages.Add(oConfirm.m_Message + " " + oConfirm.m_Info);
          oConfirm.m_Result = m_bsAnswer;
        }
        base.RunModalPage(ParentForm, FormNumber, Parameters);
      }
    }

    public ServicesTests()
    {
      craftsMgt.craftsMgtTools.GUI_enabled = false;
      ClassicDatabase.sqlStructFolder = null;
      m_Db.OnCreateEnv += () => new HybridDbEnv();
      Assert.True(m_Db.Open("Data Source=" + Path.Combine(m_bsRoot, "daten")));
      string bsWork = Path.Combine(m_bsRoot, "work") + Path.DirectorySeparatorChar;
      Directory.CreateDirectory(bsWork);
      m_Bsh = new ConfirmBsh(m_Db, bsWork);
      m_Form = FormInstance.CreateInstance(85, m_Bsh);

      // VAT codes: 19 % and 7 % in the standard group, reverse charge (§13b) in its own group
      MwstKz("001", "STD", "S", 19, "8400", "1776");
      MwstKz("002", "STD", "AA", 7, "8300", "1771");
      MwstKz("001", "13B", "AE", 0, "8337", "");
    }

    public void Dispose()
    {
      m_Db.Close();
      Directory.Delete(m_bsRoot, true);
    }

    void MwstKz(string bsKz, string bsGrp, string bsKateg, double nSatz, string bsKonto, string bsKtoUSt)
    {
      CMwstKennzeichen rec = m_Db.MwstKennzeichen();
      rec.SeekTo(0);
      rec.m_KzMwst = bsKz;
      rec.m_BuchGrp = bsGrp;
      rec.m_AbYMD = "20000101";
      rec.m_MWStKateg = bsKateg;
      rec.m_Satz = nSatz;
      rec.m_KtoSonst = bsKonto;
      rec.m_KtoUSt = bsKtoUSt;
      rec.Insert();
    }

    void Adresse(string bsNr, string bsTyp, string bsName, string bsKonto, string bsSkontoTole, string bsLkz = "", string bsUstId = "")
    {
      CAdressen rec = m_Db.Adressen();
      rec.SeekTo(0);
      rec.m_DESTDEBNR = bsNr;
      rec.m_DESTTYP = bsTyp;
      rec.m_Name1 = bsName;
      rec.m_FibuKonto = bsKonto;
      rec.m_SkontoTole = bsSkontoTole;
      rec.m_LkzImport = bsLkz;
      rec.m_UstId1 = bsUstId;
      rec.Insert();
    }

    void Position(CBelege recBel, string bsRefKey, string bsLfdNr, int nSatzArt, double nMat, double nLohn, double nAufMat)
    {
      CBelPos rec = m_Db.BelPos();
      rec.SeekTo(0);
      rec.m_PrjNr = recBel.m_PRJNR;
      rec.m_BelArt = recBel.m_BELEGART;
      rec.m_BelNr = recBel.m_BELEGNR;
      rec.m_RefKey = bsRefKey;
      rec.m_ParentRef = "000000";
      rec.m_LfdNr = bsLfdNr;
      rec.m_SatzArt = nSatzArt;
      rec.m_VkMat = nMat;
      rec.m_VkLohn = nLohn;
      rec.m_AufMat = nAufMat;
      rec.Insert();
    }

    void Split(CBelege recBel, string bsKz, string bsGrp, double nBetrag)
    {
      CBelPosMwstSplit rec = m_Db.BelPosMwstSplit();
      rec.SeekTo(0);
      rec.m_PrjNr = recBel.m_PRJNR;
      rec.m_BelArt = recBel.m_BELEGART;
      rec.m_BelNr = recBel.m_BELEGNR;
      rec.m_RefKey = "000001";
      rec.m_Bereich = "C";
      rec.m_KzMwst = bsKz;
      rec.m_BuchGrp = bsGrp;
      rec.m_Betrag = nBetrag;
      rec.Insert();
    }

    // An invoice of customer K1 dated dtDatum: root position with material 1000 and labour 500,
    // of which 1000 at 19 % and 500 at 7 %, and the VAT position after it; with b13b the customer
    // is liable for the tax and the amounts carry no booking group.
    CBelege Rechnung(string bsPrjNr, string bsNr, DateTime dtDatum, bool b13b = false)
    {
      CBelege rec = m_Db.Belege();
      rec.SeekTo(0);
      rec.m_PRJNR = bsPrjNr;
      rec.m_BELEGART = " 1";
      rec.m_BELEGNR = bsNr.PadLeft(8);
      rec.m_KDNR = "K1";
      rec.m_NAME1 = "Bauherr Müller";
      rec.m_BELARTTEXT = "Rechnung";
      rec.m_PHASE = "0 ";
      rec.m_ZUVERBUCH = true;
      rec.m_MAHNENJN = true;
      rec.m_DEBKONTO = "10001";
      rec.m_FAELLTAGE = 14;
      rec.m_RES4NG2 = b13b ? "§13b UStG." : "";
      rec.m_TAG = dtDatum.ToString("dd");
      rec.m_MONAT = dtDatum.ToString("MM");
      rec.m_JAHR = dtDatum.ToString("yyyy");
      rec.Insert();
      CBelKopfExt recExt = m_Db.BelKopfExt();
      recExt.SeekTo(0);
      recExt.m_PrjNr = rec.m_PRJNR;
      recExt.m_BelArt = rec.m_BELEGART;
      recExt.m_BelNr = rec.m_BELEGNR;
      recExt.m_RWegRoot = 2;
      recExt.Insert();
      Position(rec, "000001", "000001", 1, 1000, 500, 0);
      Position(rec, "000002", "000002", 12, 0, 0, b13b ? 0 : 19);
      string bsGrp = b13b ? "" : "STD";
      Split(rec, "001", bsGrp, 1000);
      Split(rec, b13b ? "001" : "002", bsGrp, 500);
      return rec;
    }

    // The VAT summaries of a document: area and category with net and VAT.
    List<string> Summen(CBelege recBel)
    {
      List<string> arSummen = new List<string>();
      CBelegMwstSummen rec = m_Db.BelegMwstSummen();
      rec.CurrentKey = 0;
      string bsKey = recBel.m_PRJNR.PadRight(8) + recBel.m_BELEGART + recBel.m_BELEGNR;
      for (bool b = rec.FindFirst(bsKey, 18); b && rec.m_BelNr == recBel.m_BELEGNR && rec.m_PrjNr == recBel.m_PRJNR; rec.GoNext(), b = rec.Recno != 0)
        arSummen.Add(rec.m_Bereich + "/" + rec.m_MWStKateg.Trim() + " " + rec.m_Netto + " " + rec.m_MWSt);
      return arSummen;
    }

    [Fact]
    public void MwstSummen_TwoRatesAndReverseCharge()
    {
      CBelege recBel = Rechnung("P1", "1", m_dtHeute);
      BelegMwstSummenCalc oCalc = new BelegMwstSummenCalc(m_Form);
      Assert.True(oCalc.CalculateMwst(recBel), oCalc.GetErrorMessage());
      Assert.Equal(new[] { "G/AA 500 35", "G/S 1000 190" }, Summen(recBel));
      Assert.Equal(1500, recBel.m_NETTO);
      Assert.Equal(225, recBel.m_MWST);
      Assert.Equal(1725, recBel.m_BRUTTO);

      // §13b: without a booking group the reverse-charge group applies, no VAT is charged
      CBelege rec13b = Rechnung("P1", "2", m_dtHeute, true);
      Assert.True(oCalc.CalculateMwst(rec13b));
      Assert.Equal(new[] { "G/AE 1500 0" }, Summen(rec13b));
      Assert.Equal(1500, rec13b.m_BRUTTO);

      // a booked document is locked
      rec13b.m_VERBUCHT = true;
      rec13b.Update();
      Assert.False(oCalc.CalculateMwst(rec13b));
      Assert.Contains("gesperrt", oCalc.GetErrorMessage());
    }

    [Fact]
    public void BelegInit_ProjectAndInvoiceFromCustomerTerms()
    {
      Adresse("K1", " 0", "Bauherr Müller", "10001", "3.001421" + "0" + "1");
      Adresse("K2", " 0", "Bau GmbH", "10002", "0.000030" + "1" + "1");
      BelegInit oInit = new BelegInit(m_Form);

      IBelege recPrj = oInit.CreateProjekt("P7", "K1");
      Assert.Equal(" 0", recPrj.m_BELEGART);
      Assert.Equal("P7", recPrj.m_BELEGNR);
      Assert.Equal("Bauherr Müller", recPrj.m_NAME1);
      Assert.Equal(3, recPrj.m_SKONTOSATZ);
      Assert.Equal(14, recPrj.m_SKONTOTAGE);
      Assert.Equal(21, recPrj.m_FAELLTAGE);
      Assert.Null(oInit.CreateProjekt("P7", "K1"));            // one header per project

      // invoices count on in their number range; a reverse-charge customer gets no VAT rate
      IBelege recRe1 = oInit.CreateRechnung(0, "P7", "K1");
      IBelege recRe2 = oInit.CreateRechnung(0, "P7", "K2");
      Assert.Equal("       1", recRe1.m_BELEGNR);
      Assert.Equal("       2", recRe2.m_BELEGNR);
      Assert.Equal("Rechnung", recRe1.m_BELARTTEXT);
      Assert.Equal("10001", recRe1.m_DEBKONTO);
      Assert.Equal("§13b UStG.", recRe2.m_RES4NG2);
      Assert.Equal(0, recRe2.m_MWSTSATZ);
      Assert.Equal(31, recRe2.m_EGRUMAT);

      // a number that is taken is refused, in any project for invoices
      Assert.Null(oInit.CreateRechnung(2, "P7", "K1"));
      Assert.False(oInit.TestBelegNummer("P8", " 1", "1"));
      Assert.True(oInit.TestBelegNummer("P8", " 8", "1"));
      IBelege recMahn = oInit.CreateMahnung(0, "P7", "K1");
      Assert.Equal("22", recMahn.m_BELEGART);
    }
  }
}

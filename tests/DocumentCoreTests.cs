using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

using calriDex;
using craftsBase.Client;
using craftsBase.Interfaces;
using craftsBase.Message;
using craftsClientBase;
using craftsBase.Modules;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;
using zennoTro.Hybrid;

namespace craftsTests
{
  // The document core of 001 (TmpBelMain and its helpers): a document built, calculated, saved and
  // loaded, its print preview lines, its XML exchange and its history. The database is a fresh data
  // folder with the definitions of bin/sql.
  [Collection("ClassicDatabase")]
  public class DocumentCoreTests : DataFolderTest
  {
    readonly JaBsh m_Bsh;
    readonly CVbsFormModule m_Form;

    public DocumentCoreTests()
    {
      m_Bsh = new JaBsh(m_Db, m_bsWork);
      m_Form = FormInstance.CreateInstance(85, m_Bsh);
      VbsMessageStack.RegisterTarget("belegkern");
      new CraftsFormHelper(m_Form, null, new Site(), "belegkern", "Test");
      Assert.True(new calriDex.Revised.telvoViaStartup(m_Bsh).OnStartMandant(false));
    }

    // Answers every question of the document core with Yes.
    class JaBsh : TestBsh
    {
      public JaBsh(IsaDb22Env db, string bsWork) : base(db, bsWork) { }
      public readonly List<string> m_Meldungen = new List<string>();
      public override void RunModalPage(CVbsFormModule ParentForm, int FormNumber, object Parameters)
      {
        base.RunModalPage(ParentForm, FormNumber, Parameters);
        CVbsConfirmParameters Confirm = Parameters as CVbsConfirmParameters;
        if (Confirm != null)
        {
          m_Meldungen.Add(Confirm.m_Message);
          Confirm.m_Result = "Yes";
        }
      }
    }

    class Site : ICraftsFormSite
    {
      public ICraftsForm AppForm { get; set; }
      public void ClosePage() { }
      public void CloseModalPage() { }
    }

    public override void Dispose()
    {
      VbsMessageStack.UnregisterTarget("belegkern");
      base.Dispose();
    }

    // An offer (type 8) of project P1 with labour, a material markup of 20 %, a wage of 1.00 per
    // minute, 19 % VAT.
    string NeuerBeleg(string bsBelNr)
    {
      IBelege rec = new CBelege(m_Db.CreateRecord("Belegverzeichnis"));
      rec.SeekTo(0);
      rec.o_PRJNR = "P1";
      rec.o_BELEGART = " 8";
      rec.o_BELEGNR = bsBelNr;
      rec.o_KDNR = "K1";
      rec.o_TAG = "01";
      rec.o_MONAT = "03";
      rec.o_JAHR = "2025";
      rec.o_PHASE = "0 ";
      rec.o_AUFMAT = 20.0;
      rec.o_MITTLOHN = 1.0;
      rec.o_LOHNANTEIL = true;
      rec.o_MWSTSATZ = 19.0;
      rec.o_TITEL = true;
      rec.Insert();
      return CVbsBase.KeyStr("P1", 8) + CVbsBase.KeyStr(" 8", 2) + CVbsBase.KeyStr(bsBelNr, 8);
    }

    TmpBelMain Laden(string bsKey)
    {
      TmpBelMain oBel = new TmpBelMain(m_Form);
      oBel.bUIEnabled = false;
      Assert.True(oBel.BelegLadenExEx(bsKey, null, "", false, false));
      return oBel;
    }

    // Title 1 with a position of 4 units (material 10.00 per unit, 15 minutes labour per unit) and
    // a text line after the position.
    IBelPos Aufbauen(TmpBelMain oBel)
    {
      IBelPos rTitel = oBel.CreateChildTitel(oBel.LVRoot());
      oBel.SetPosText(rTitel, "Rohbau");
      IBelPos rPos = oBel.CreateChildPosition(rTitel);
      oBel.SetPosText(rPos, "Mauerwerk");
      rPos.o_Menge = 4.0;
      rPos.o_Brutto = 10.0;
      rPos.o_EkMat = 10.0;
      rPos.o_Zeit = 15.0;
      ((IsaRecord)rPos).Update();
      oBel.CalcPosition(rPos, true, true, true, true);
      IBelPos rText = oBel.CreateNextTextPos(rPos);
      oBel.SetPosText(rText, "Hinweis");
      oBel.AllesNeuSummieren();
      return rPos;
    }

    [Fact]
    public void Beleg_AufbauenRechnenSpeichernLaden()
    {
      string bsKey = NeuerBeleg("1");
      TmpBelMain oBel = Laden(bsKey);
      IBelPos rPos = Aufbauen(oBel);

      // material 4 x 10.00 + 20 % = 48.00, labour 4 x 15 min at 60.00 per hour = 60.00
      Assert.Equal(48.0, oBel.CalcFieldD(rPos, "PosVkMat"), 2);
      Assert.Equal(60.0, oBel.CalcFieldD(rPos, "PosVkLohn"), 2);
      Assert.Equal(108.0, oBel.mVorlauf.m_NETTO, 2);
      // 19 % VAT on the net amount
      Assert.Equal(20.52, oBel.mVorlauf.m_MWST, 2);
      Assert.Equal(128.52, oBel.mVorlauf.m_BRUTTO, 2);
      oBel.BelegSpeichern(null);
      oBel.BelegSchliessen(null);

      TmpBelMain oNeu = Laden(bsKey);
      Assert.Equal(108.0, oNeu.mVorlauf.m_NETTO, 2);
      Assert.Equal(128.52, oNeu.mVorlauf.m_BRUTTO, 2);
      IBelPos rTitel = oNeu.GetFirstChild(oNeu.LVRoot());
      Assert.Equal(4, rTitel.m_SatzArt);
      Assert.Equal(108.0, oNeu.CalcFieldD(rTitel, "PosPreis"), 2);
      IBelPos rGeladen = oNeu.GetFirstChild(rTitel);
      Assert.Equal(rPos.m_RefKey, rGeladen.m_RefKey);
      Assert.Equal(0, oNeu.GetNextSibling(rGeladen).m_SatzArt);
    }

    // Unique references switched on for project P1 (form 71 keeps the setting per project): the
    // reference keys of a document continue the project's counter.
    [Fact]
    public void Beleg_EindeutigeReferenzenDesProjekts()
    {
      CStatusfelder recStatus = m_Db.Statusfelder();
      recStatus.SeekTo(0);
      recStatus.m_StatId = "UNIQUEREFS";
      recStatus.m_PrjNr = "P1";
      recStatus.m_StText = "000500";
      recStatus.m_StWertI = 1;
      recStatus.Insert();
      TmpBelMain oBel = Laden(NeuerBeleg("9"));
      IBelPos rPos = Aufbauen(oBel);
      Assert.True(string.CompareOrdinal(rPos.m_RefKey, "000500") > 0);
    }

    // An amount discount of 10.00 on the position: the net price typed in (98.00) stays, the gross
    // price is the net plus the discount.
    [Fact]
    public void Beleg_NettopreisMitBetragsrabatt()
    {
      TmpBelMain oBel = Laden(NeuerBeleg("10"));
      IBelPos rPos = Aufbauen(oBel);
      Assert.True(oBel.OnFieldValidate(rPos, "RabattDM", 10.0));
      Assert.True(oBel.OnFieldValidate(rPos, "PosPreis", 98.0));
      Assert.Equal(108.0, oBel.CalcFieldD(rPos, "PosGP"), 2);
      Assert.Equal(98.0, oBel.CalcFieldD(rPos, "PosPreis"), 2);
    }

    // An order from a document with two titles of one position each: the order lines are numbered
    // 1 and 2.
    [Fact]
    public void Bestellung_ZweiTitel_PositionsnummernFortlaufend()
    {
      TmpBelMain oBel = Laden(NeuerBeleg("11"));
      Aufbauen(oBel);
      IBelPos rTitel2 = oBel.CreateChildTitel(oBel.LVRoot());
      oBel.CreateChildPosition(rTitel2);
      IBestellungen recKopf = new CBestellungen(m_Db.CreateRecord("Bestellungen"));
      recKopf.SeekTo(0);
      recKopf.o_NRHW = "B1";
      recKopf.Insert();
      oBel.VA2Bestellung_Verdichten(recKopf, new CVbsBelegVAStruct(m_Bsh));

      List<string> ar = new List<string>();
      CBestellpositionen rec = m_Db.Bestellpositionen();
      rec.CurrentKey = 0;
      for (rec.FindFirst(CVbsBase.KeyStr("B1", 15), 15); rec.Recno > 0 && rec.m_NRHW == "B1"; rec.GoNext())
        ar.Add(rec.m_POSNRHW.Trim());
      Assert.Equal(new[] { "1", "2" }, ar.ToArray());
    }

    // Print layout 1: pages of nPageLen lines; two header lines, one footer line, and one line
    // for each of the types given (on first and following pages).
    void Formular(int nPageLen, params string[] arTypen)
    {
      IBelFormHeader hdr = new CBelFormHeader(m_Db.CreateRecord("BelFormHeader"));
      hdr.SeekTo(0);
      hdr.o_FormNr = 1;
      hdr.o_PageLen = nPageLen;
      hdr.o_LineSpace = 4.5;
      hdr.Insert();
      IBelFormLineTypes lt = new CBelFormLineTypes(m_Db.CreateRecord("BelFormLineTypes"));
      int nLfd = 0;
      List<string> arAlle = new List<string> { "PageHeader", "PageHeader", "PageFooter" };
      arAlle.AddRange(arTypen);
      for (int nPage = 0; nPage <= 1; nPage++)
      {
        Dictionary<string, int> dSub = new Dictionary<string, int>();
        foreach (string bsTyp in arAlle)
        {
          dSub[bsTyp] = dSub.ContainsKey(bsTyp) ? dSub[bsTyp] + 1 : 0;
          lt.SeekTo(0);
          lt.o_FormNr = 1;
          lt.o_PageId = nPage;
          lt.o_ZeilenTyp = bsTyp;
          lt.o_SubTyp = dSub[bsTyp];
          lt.o_LfdNr = ++nLfd;
          lt.Insert();
        }
      }
    }

    // The display lines of the document: type, reference and sub-type, in line order.
    List<string> Anzeige(string bsKey)
    {
      List<string> ar = new List<string>();
      ItmpBelDisplay rec = new CtmpBelDisplay(m_Db.CreateRecord("tmpBelDisplay"));
      rec.CurrentKey = 0;
      for (rec.FindFirst(bsKey, 18); rec.Recno > 0 && rec.m_PrjNr == "P1"; rec.GoNext())
        ar.Add(rec.m_ZeilenNr + ":" + rec.m_ZeilenTyp + ":" + rec.m_PosRefKey + ":" + rec.m_SubTyp);
      return ar;
    }

    [Fact]
    public void Vorschau_KopfPositionenZwischensummeSeitenende()
    {
      string bsKey = NeuerBeleg("2");
      Formular(12, "LVHeader", "TitelText", "PosText", "TextPos", "ZwisummText", "Zwisumme", "UebertragFooter", "UebertragHeader");
      TmpBelMain oBel = Laden(bsKey);
      oBel.mVorlauf.m_UEBERTRAG = true;
      IBelPos rPos = Aufbauen(oBel);
      IBelPos rZwisu = oBel.CreateNextZwisu(rPos);
      oBel.AllesNeuSummieren();
      oBel.FormularLaden();
      Assert.True(oBel.FillPreviewTable());

      // Two pages of 12 lines: header, column header, title, position (its price on its text
      // line), then the subtotal, which no longer fits above the carry-over and the footer of
      // page 1; page 2 repeats the header and the column header after the carry-over.
      List<string> ar = Anzeige(bsKey);
      Assert.Equal("PageHeader PageHeader LineFeed LVHeader LineFeed TitelText LineFeed PosTextMitSumme LineFeed "
        + "UebertragFooter PageFooter PageEnd PageHeader PageHeader UebertragHeader LVHeader ZwisummText Zwisumme "
        + "LineFeed TextPos LineFeed LineFeed PageFooter PageEnd",
        string.Join(" ", ar.ConvertAll(bs => bs.Split(':')[1])));
      Assert.Equal("8:PosTextMitSumme:" + rPos.m_RefKey + ":0", ar[7]);
      Assert.Equal("18:Zwisumme:" + rZwisu.m_RefKey + ":0", ar[17]);
      Assert.Equal(2, oBel.PageNoFromLine(24));

      // Dropping the subtotal marks its lines; the lines below move up into them and the page
      // frame stays where it is, so the preview is valid again without a rebuild.
      IBelPos rText = oBel.GetNextSibling(rZwisu);
      Assert.True(oBel.DropPos(rZwisu));
      Assert.False(oBel.bPreviewOK);
      oBel.PreviewClearDropped(rZwisu, true);
      Assert.True(oBel.bPreviewOK);
      ar = Anzeige(bsKey);
      Assert.Equal("9:LineFeed:" + rText.m_RefKey + ":0", ar[8]);
      Assert.Equal("16:LVHeader::0", ar[15]);
      Assert.Equal("17:TextPos:" + rText.m_RefKey + ":0", ar[16]);
      Assert.Equal("18:LineFeed::0", ar[17]);
      Assert.Equal(24, ar.Count);
    }

    // The texts of the print file (its Data lines), printed with the document's layout.
    string Druck(TmpBelMain oBel, string bsName)
    {
      oBel.InvalidatePreview();
      oBel.FormularLaden();
      string[] arZeilen = File.ReadAllLines(oBel.MakePrtFileEx(Path.Combine(m_bsRoot, "work", bsName)));
      return string.Join("|", Array.ConvertAll(Array.FindAll(arZeilen, bs => bs.StartsWith("Data:")), bs => bs.Substring(5)));
    }

    // The VAT lines of the print with the seeded layout 2 ("Standard"): with the VAT split (as form 4000
    // turns it on) and a position at 7 % beside the one at 19 %, one line per rate (rate, base, VAT) and the
    // gross amount.
    [Fact]
    public void Druck_MwstSplit_EineZeileJeSatzUndGesamtbetrag()
    {
      MwstKz("001", "", "S", 19);
      MwstKz("002", "", "AA", 7);
      TmpBelMain oBel = Laden(NeuerBeleg("8"));
      IBelPos rPos = Aufbauen(oBel);

      // 2 units of material at 10.00 + 20 % at 7 %
      IBelPos rPos7 = oBel.CreateNextPosition(rPos);
      rPos7.o_Menge = 2.0;
      rPos7.o_Brutto = 10.0;
      rPos7.o_EkMat = 10.0;
      ((IsaRecord)rPos7).Update();
      Assert.True(oBel.OnFieldValidate(rPos7, "KzMwst", "2"));
      oBel.mVorlaufEx.o_ProgVers = 5230;
      oBel.mVorlaufEx.o_RWegRoot = 2;
      oBel.UpdateVorlaufEx();
      oBel.InitMwstSplit(true, true, "");
      oBel.AllesNeuSummieren();
      Assert.Contains("Mehrwertsteuer||7|%|24,00|1,68||19|%|108,00|20,52|Gesamtbetrag|154,20", Druck(oBel, "split.spl"));
    }

    // A position at VAT code 2, which starts only after the document date: the user is told, and the
    // code's entry is not taken from code 1.
    [Fact]
    public void MwstKz_NochNichtGueltig_KeinFremderSchluessel()
    {
      MwstKz("001", "", "S", 19);
      CMwstKennzeichen rec002 = MwstKz("002", "", "AA", 7);
      rec002.m_AbYMD = "20300101";
      rec002.Update();
      TmpBelMain oBel = Laden(NeuerBeleg("12"));
      IBelPos rPos = Aufbauen(oBel);
      Assert.True(oBel.OnFieldValidate(rPos, "KzMwst", "2"));
      oBel.mVorlaufEx.o_ProgVers = 5230;
      oBel.mVorlaufEx.o_RWegRoot = 2;
      oBel.UpdateVorlaufEx();
      oBel.InitMwstSplit(true, true, "");
      oBel.AllesNeuSummieren();
      Assert.Contains("Kein Mehrwertsteuerkennzeichen für KzMwst=002 und BuchGrp= definiert.", ((JaBsh)m_Bsh).m_Meldungen);
    }

    [Fact]
    public void EpAnteile_NachEfb223UndEigeneProzente()
    {
      string bsKey = NeuerBeleg("7");
      TmpBelMain oBel = Laden(bsKey);
      oBel.SetEpAnteileNachEFB223();
      IBelPos rPos = Aufbauen(oBel);
      oBel.AllesNeuSummieren();

      // unit price 27.00: wages (share 1) 15.00, materials (share 2) 12.00; 15 minutes = 0.25 h
      Assert.Equal(27.0, rPos.m_EPPos, 2);
      Assert.Equal(15.0, oBel.CalcEPAnteil(rPos, 1), 2);
      Assert.Equal(12.0, oBel.CalcEPAnteil(rPos, 2), 2);
      Assert.Equal(0.0, oBel.CalcEPAnteil(rPos, 3), 2);
      Assert.Equal(56, oBel.CalcEPAntVH(rPos, 1));
      Assert.Equal(60.0, rPos.m_VkAnt1, 2);
      Assert.Equal(0.25, oBel.CalcEFBZeit(rPos), 3);
      Assert.Equal(0.25, oBel.CalcEFBZeitGaeb(rPos), 3);
      // the title sums the shares of its positions
      IBelPos rTitel = oBel.GetParent(rPos);
      Assert.Equal(60.0, rTitel.m_CVkAnt1, 2);
      Assert.Equal(48.0, rTitel.m_CVkAnt2, 2);

      // own percentages of the position replace the split by labour and material
      oBel.OnValidateEPAntVH(rPos, 1, 30);
      Assert.Equal(" 30", rPos.m_EpAnteile);
      Assert.Equal(8.1, oBel.CalcEPAnteil(rPos, 1), 2);
      Assert.Equal(0.0, oBel.CalcEPAnteil(rPos, 2), 2);
      Assert.Equal(30, oBel.CalcEPAntVH(rPos, 1));
    }

    [Fact]
    public void Xml_ExportUndImportInNeuenBeleg()
    {
      string bsKey = NeuerBeleg("4");
      TmpBelMain oBel = Laden(bsKey);
      Aufbauen(oBel);
      oBel.BelegSpeichern(null);
      string bsDatei = Path.Combine(m_bsRoot, "work", "beleg4.xml");
      Assert.Equal(bsDatei, new BelegImpEx(m_Form).Export_XML3(oBel.mVorlauf, bsDatei));
      oBel.BelegSchliessen(null);

      string bsNeu = NeuerBeleg("5");
      Assert.True(new BelegImpEx(m_Form).Import_XML("P1", " 8", "5", bsDatei));
      TmpBelMain oNeu = Laden(bsNeu);
      Assert.Equal(108.0, oNeu.mVorlauf.m_NETTO, 2);
      IBelPos rTitel = oNeu.GetFirstChild(oNeu.LVRoot());
      Assert.Equal(4, rTitel.m_SatzArt);
      IBelPos rPos = oNeu.GetFirstChild(rTitel);
      Assert.Equal(7, rPos.m_SatzArt);
      Assert.Equal(4.0, rPos.m_Menge, 3);
      Assert.Equal(48.0, oNeu.CalcFieldD(rPos, "PosVkMat"), 2);
      Assert.Equal(0, oNeu.GetNextSibling(rPos).m_SatzArt);
    }

    // A line of an IDS basket whose raw-material share has no base value: the line takes its net
    // price without a surcharge (10 units at 10.00, net 90.00, so 10 % discount).
    [Fact]
    public void Ids_RohstoffanteilOhneBasiswert_RabattAusNettopreis()
    {
      TmpBelMain oBel = Laden(NeuerBeleg("13"));
      IBelPos rPos = Aufbauen(oBel);
      saXmlHtmlParser.Xml.CsaXmlItem xKorb = new saXmlHtmlParser.Xml.CsaXmlItem();
      Assert.True(xKorb.Load("<Korb><Order><OrderItem><ArtNo>4711</ArtNo><Qty>10</Qty><OfferPrice>10</OfferPrice>"
        + "<NetPrice>90</NetPrice><PriceBasis>1</PriceBasis><Rohstoffanteil><Rohstoff>CU</Rohstoff><Gewichtsanteilswert>2"
        + "</Gewichtsanteilswert><Basisnotierung>700</Basisnotierung><NotierungAktuell>800</NotierungAktuell></Rohstoffanteil>"
        + "</OrderItem></Order></Korb>", saXmlHtmlParser.Xml.XmlStorageType.Text));
      IBelPos rNeu = oBel.InsPosFromIDS(rPos, xKorb, null);
      Assert.Equal(10.0, rNeu.m_Rab1, 2);
    }

    [Fact]
    public void Historie_VolleHistorie_BehaeltAchtAutomatischeEintraege()
    {
      // a limit of 10 entries thins the automatic ones down to 8
      m_Bsh.SetFs99OptLong((int)CraftsBshOptions.CRAFTSOPT_BELHIS_MAXANZAHL, 10);
      string bsKey = NeuerBeleg("6");
      IBelegArchiv rec = new CBelegArchiv(m_Db.CreateRecord("BelegArchiv"));
      for (int n = 1; n <= 10; n++)
      {
        rec.SeekTo(0);
        rec.o_PrjNr = "P1";
        rec.o_BelArt = " 8";
        rec.o_BelNr = "6";
        rec.o_LfdNr = n;
        rec.o_Type = (int)BelegArType.BELEGART_INVOICE;
        rec.o_Netto = 100.0 + n;
        rec.o_FileStamp = "Stand " + n;
        rec.Insert();
      }
      TmpBelMain oBel = Laden(bsKey);
      Aufbauen(oBel);
      oBel.BelegSpeichernEx(null, true, false);

      // 8 kept (the first and the newest 7, numbered anew) and the entry of this save
      List<string> aStand = new List<string>();
      rec.CurrentKey = 0;
      rec.FindFirst(bsKey, 18);
      while (rec.Recno != 0 && rec.m_BelNr.Trim() == "6")
      {
        aStand.Add(rec.m_LfdNr + " " + rec.m_FileStamp);
        rec.GoNext();
      }
      Assert.Equal(9, aStand.Count);
      Assert.Equal("1 Stand 1;2 Stand 4;3 Stand 5;4 Stand 6;5 Stand 7;6 Stand 8;7 Stand 9;8 Stand 10",
        string.Join(";", aStand.GetRange(0, 8)));
    }

    [Fact]
    public void Xml_OhneVorlauf_ImportInVorhandenenBeleg()
    {
      string bsKey = NeuerBeleg("4");
      TmpBelMain oBel = Laden(bsKey);
      Aufbauen(oBel);
      oBel.BelegSpeichern(null);
      string bsDatei = Path.Combine(m_bsRoot, "work", "beleg4.xml");
      Assert.Equal(bsDatei, new BelegImpEx(m_Form).Export_XML3(oBel.mVorlauf, bsDatei));
      oBel.BelegSchliessen(null);
      // a file with the positions only: the head of the document it goes into stays
      System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
      oDoc.Load(bsDatei);
      System.Xml.XmlNode xVorlauf = oDoc.GetElementsByTagName("Vorlauf")[0];
      xVorlauf.ParentNode.RemoveChild(xVorlauf);
      oDoc.Save(bsDatei);

      string bsNeu = NeuerBeleg("5");
      Assert.True(new BelegImpEx(m_Form).Import_XML("P1", " 8", "5", bsDatei));
      TmpBelMain oNeu = Laden(bsNeu);
      IBelPos rPos = oNeu.GetFirstChild(oNeu.GetFirstChild(oNeu.LVRoot()));
      Assert.Equal(7, rPos.m_SatzArt);
      Assert.Equal(4.0, rPos.m_Menge, 3);
    }

    [Fact]
    public void Historie_SpeichernSchreibtEintrag()
    {
      m_Bsh.SetFs99OptLong((int)CraftsBshOptions.CRAFTSOPT_BELHIS_MAXANZAHL, 20);
      string bsKey = NeuerBeleg("6");
      TmpBelMain oBel = Laden(bsKey);
      Aufbauen(oBel);
      oBel.BelegSpeichernEx(null, true, false);

      IBelegArchiv rec = new CBelegArchiv(m_Db.CreateRecord("BelegArchiv"));
      rec.CurrentKey = 0;
      Assert.True(rec.FindFirst(bsKey, 18));
      Assert.Equal(1, rec.m_LfdNr);
      Assert.Equal((int)BelegArType.BELEGART_INVOICE, rec.m_Type);
      Assert.True(rec.m_BlobId > 0);
      Assert.Equal(108.0, rec.m_Netto, 2);
    }
  }
}

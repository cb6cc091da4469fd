/*
 * Drives the article, package, purchasing, stock, long-text and unit forms through FormRun by
 * sending the JSON messages a page would send, then reads the stored records back to check what
 * the forms wrote. Small helpers build those messages (Validate, Post, Column), and others read
 * the page output collected so far (Page, Shown, ClickRow), where Shown and ClickRow take the last
 * match so the newest state counts. Dialogs a form opens itself are answered by delegates stored
 * in m_Bsh.m_User under their form number. Menu choices, inputs and file names are queued on m_Bsh
 * before the message that consumes them, so each test seeds data, queues answers and only then
 * sends the triggering message.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

using craftsClientBase;
using craftsMgt.Database;
using dalririo.translated;

namespace craftsTests
{
  // Articles, purchasing and stock, run as the hosts run the forms.
  [Collection("ClassicDatabase")]
  public class ArticlesPurchasingTests : FormTestBase
  {
    // form 69 asks for the new article's number
    void NeueNummer(string bsLkz, string bsNr)
    {
      // Registers the answer for form 69 on the host; it must be set before the form that asks for
      // the number runs.
      m_Bsh.m_User[69] = Run =>
      {
        Run.Send(Validate("SubForm_C2001", bsLkz));
        Run.Send(Validate("SubForm_C2002", bsNr));
        Run.Send(Post("OnCmdAccept"));
      };
    }

    // the article as form 68 stores it
    CStammpositionen AddTeil(string bsNr, string bsBez, double nEk)
    {
      // Writes the article straight to the table with country code 01 and packaging and price unit
      // 1, for tests that only need an existing article.
      CStammpositionen rec = m_Db.Stammpositionen();
      // Every Insert in this file follows SeekTo(0), which positions the record on a fresh row
      // before its fields are set.
      rec.SeekTo(0);
      rec.m_Lkz = "01";
      rec.m_Artnr = bsNr;
      rec.m_Bez1 = bsBez;
      rec.m_Ekmat = nEk;
      rec.m_Gebinde = 1;
      rec.m_Pe = 1;
      // Callers change further fields on the returned record and call Update on it.
      rec.Insert();
      return rec;
    }

    // the page's messages with the quotes of their scripts unescaped
    static string Page(FormRun Run)
    {
      // PageMessages holds everything sent to the page; a backslash before a quote is dropped so
      // the patterns can match JSON written inside script strings.
      return Run.PageMessages.ToString().Replace("\\\"", "\"");
    }

    // the user clicks the row of a grid that shows the text in the column
    static void ClickRow(FormRun Run, string bsGrid, string bsColumn, string bsText)
    {
      // Finds each row whose 36-character id (hex digits and dashes) is followed, within its first
      // brace pair, by the column holding exactly the text.
      MatchCollection arRows = Regex.Matches(Page(Run), "rowId\":\"([0-9a-f-]{36})\"[^{]*\\{[^}]*\"" + bsColumn + "\":\"" + bsText + "\"");
      // The test fails here if the grid never showed such a row.
      Assert.NotEmpty(arRows);
      // The last match is taken because later output reflects the newest grid; the onChange with
      // that rowId selects the row as a click would.
      Run.Send("{\"msg\":\"onChange\",\"control\":\"" + bsGrid + "\",\"rowId\":\"" + arRows[arRows.Count - 1].Groups[1].Value + "\"}");
    }

    // the text the page shows last in a control
    static string Shown(FormRun Run, string bsControl)
    {
      // Matches every text update of the control; the capture stops at the first quote.
      MatchCollection arTexte = Regex.Matches(Page(Run), bsControl + "\",\"text\":\"([^\"]*)");
      // The last match is the current display; if the control never showed text, Count is 0 and
      // the index throws, failing the test.
      return arTexte[arTexte.Count - 1].Groups[1].Value;
    }

    /// <summary>
    /// Builds the message a field sends when its text is confirmed.
    /// </summary>
    static string Validate(string bsControl, string bsText)
    {
      return "{\"msg\":\"onValidate\",\"control\":\"" + bsControl + "\",\"text\":\"" + bsText + "\"}";
    }

    /// <summary>
    /// Seeds price units, surcharges of group 1 and a copper price, creates article 4711 in form
    /// 68, and checks the computed sales prices and the stored purchase price and unit.
    /// </summary>
    [Fact]
    public void Form68_NewArticle_SalesPriceOfMaterialLabourAndMetal()
    {
      AddUser("Stamm_Neu");
      CPreiseinheiten recPe = m_Db.Preiseinheiten();
      // Factors 1, 1, 10 and 100: for n = 3, 10^(3-1) = 100, the unit later picked as "3 - 100".
      foreach (int n in new[] { 0, 1, 2, 3 })
      {
        recPe.SeekTo(0);
        recPe.m_Nr = n;
        recPe.m_Faktor = n < 2 ? 1 : Math.Pow(10, n - 1);
        recPe.Insert();
      }
      CKalkulationsgruppen recKg = m_Db.Kalkulationsgruppen();
      // The key " 1" is searched over its two characters.
      recKg.FindFirst(" 1", 2);        // seed row of the fresh data folder
      recKg.m_VhMat = 20;
      recKg.m_VhNe = 10;
      recKg.m_VhLohn = 50;
      recKg.Update();
      CNichteisen recNe = m_Db.Nichteisen();
      recNe.SeekTo(0);
      recNe.m_Art = "CU";
      recNe.m_Tagespreis = 800;      // per 100 kg
      recNe.Insert();

      // The answer for form 69 must exist before OnCmdInsert, which asks for the new number.
      NeueNummer("01", "4711");
      FormRun Run = new FormRun(m_Bsh, 68, null);
      Run.Send(Post("OnCmdInsert"));
      // The price fields lie on Page1002, so that tab is selected before validating them.
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1002\"}");
      Run.Send(Validate("SubForm_C2005", "100"));    // gross purchase price
      Run.Send(Validate("SubForm_C2006", "10"));     // discount: net 90
      Run.Send(Validate("SubForm_C2012", "30"));     // minutes
      Run.Send(Validate("SubForm_C2013", "60"));     // wage per hour
      // The price unit comes from a list, so it arrives as onChange with the list's text rather
      // than onValidate.
      Run.Send("{\"msg\":\"onChange\",\"control\":\"SubForm_C2003\",\"text\":\"3 - 100\"}");   // price per 100
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1003\"}");
      // The choice is queued before Insert, which opens the metal menu and takes 1001.
      m_Bsh.m_MenuChoices.Enqueue(1001);                                   // copper
      Run.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      // Columns 1004 and 1006 edit the new metal row in the grid.
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1004\",\"data\":\"500\"}");  // base price per 100 kg
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1006\",\"data\":\"2\"}");    // kg per 100
      // Going back to Page1002 makes the form show the recalculated prices that Shown reads.
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1002\"}");
      // material: 90 net + 20 %, copper 100 pieces x 2 kg/100 x (8 - 5) per kg + 10 %; labour 30 min at 60 + 50 %
      Assert.Equal("114,60", Shown(Run, "SubForm_C2018"));
      Assert.Equal("45,00", Shown(Run, "SubForm_C2025"));
      Run.Close();

      CStammpositionen recTeil = m_Db.Stammpositionen();
      // The key is country code plus number padded to 18, 20 characters in all.
      Assert.True(recTeil.FindFirst("01" + "4711".PadRight(18), 20));
      // The stored purchase price is the net after the 10 % discount, and m_Pe keeps the unit
      // number 3, not its factor 100.
      Assert.Equal(90, recTeil.m_Ekmat);
      Assert.Equal(3, recTeil.m_Pe);
    }

    /// <summary>
    /// Builds package P1 in form 60 from two articles picked in form 68, then checks the header
    /// row, both part rows in order, and the effort and flag edited on the second.
    /// </summary>
    [Fact]
    public void Form60_PackageWithTwoParts()
    {
      AddUser();
      AddTeil("4711", "Rohr", 10);
      AddTeil("4712", "Muffe", 2);
      // The package name is taken from the queue when OnCmdInsert asks for it.
      m_Bsh.m_Inputs.Enqueue("P1");
      // Each opening of search form 68 dequeues the next number, so the first Insert picks 4711
      // and the second 4712.
      var arWahl = new System.Collections.Generic.Queue<string>(new[] { "4711", "4712" });
      m_Bsh.m_User[68] = Suche =>
      {
        ClickRow(Suche, "DATA", "C1002", arWahl.Dequeue());
        Suche.Send(Post("OnCmdAccept"));
      };
      FormRun Run = new FormRun(m_Bsh, 60, null);
      Run.Send(Post("OnCmdInsert"));
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1002\"}");
      Run.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      // The column edits that follow apply to the current row, the second part.
      Run.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      // the part's effort and active flag, edited in the columns that show them
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1013\",\"data\":\"2,5\"}");
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1015\",\"data\":\"0\"}");
      // The second row shows 002, the effort with four decimals and the flag as 0.
      Assert.Matches("\"C1003\":\"002\",[^}]*\"C1013\":\"2,5000\",\"C1014\":\"\",\"C1015\":\"0\"", Page(Run));
      Run.Close();

      CStammPakete rec = m_Db.StammPakete();
      // Key 2 orders rows by package name, searched over 17 characters with the name padded.
      rec.CurrentKey = 2;
      Assert.True(rec.FindFirst("P1".PadRight(17), 17));
      // Row 000 is the package header; the parts follow as 001 and 002.
      Assert.Equal("000", rec.m_LfdNr);
      rec.GoNext();
      Assert.Equal("001 4711", rec.m_LfdNr + " " + rec.m_ArtNr);
      rec.GoNext();
      Assert.Equal("002 4712", rec.m_LfdNr + " " + rec.m_ArtNr);
      Assert.Equal(2.5, rec.m_Aufwand);
      Assert.False(rec.m_KzAktiv);
    }

    /// <summary>
    /// Form 65 creates supplier goods group ROHR for supplier 01 through form 66's answer and gives
    /// it stock account 3400, which LiefWaGru then finds through an article of that group.
    /// </summary>
    [Fact]
    public void Form65_SupplierGoodsGroupWithItsAccount()
    {
      AddUser("Stamm_Neu");
      CStammpositionen recTeil = AddTeil("4711", "Rohr", 10);
      // The article's goods group links it to the supplier group created below.
      recTeil.m_Wargru = "ROHR";
      recTeil.Update();
      m_Bsh.m_User[66] = Neu =>
      {
        Neu.Send(Validate("SubForm_C2001", "01"));
        Neu.Send(Validate("SubForm_C2002", "ROHR"));
        Neu.Send(Post("OnCmdAccept"));
      };
      FormRun Run = new FormRun(m_Bsh, 65, null);
      Run.Send(Post("OnCmdInsert"));
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1006\",\"data\":\"3400\"}");   // stock account
      Run.Close();

      Assert.Equal("3400", new LiefWaGru(m_Bsh).GetLiefWaKonto("01", "4711"));
      // Article 4712 was never inserted, so no account is found and an empty string comes back.
      Assert.Equal("", new LiefWaGru(m_Bsh).GetLiefWaKonto("01", "4712"));
    }

    // a grid message of the column with the text
    static string Column(string bsMsg, string bsControl, string bsColumn, string bsText)
    {
      // Like Validate but for a grid cell: the column number names the cell and the text goes in
      // data.
      return "{\"msg\":\"" + bsMsg + "\",\"control\":\"" + bsControl + "\",\"column\":\"" + bsColumn + "\",\"data\":\"" + bsText + "\"}";
    }

    /// <summary>
    /// Form 67 creates discount group R1 for supplier 01; factor 0.85 with mode 2 is stored as 15,
    /// that is (1 - 0.85) x 100.
    /// </summary>
    [Fact]
    public void Form67_DiscountGroup_TextFactorAndModeInTheColumnsThatShowThem()
    {
      AddUser("Stamm_Neu");
      m_Bsh.m_User[66] = Neu =>
      {
        Neu.Send(Validate("SubForm_C2001", "01"));
        Neu.Send(Validate("SubForm_C2002", "R1"));
        Neu.Send(Post("OnCmdAccept"));
      };
      FormRun Run = new FormRun(m_Bsh, 67, null);
      Run.Send(Post("OnCmdInsert"));
      Run.Send(Column("onValidate", "DATA", "1004", "Kupfer"));
      Run.Send(Column("onValidate", "DATA", "1005", "0,85"));
      Run.Send(Column("onValidate", "DATA", "1007", "2"));     // factor: discount 15 %
      Assert.Matches("\"C1004\":\"Kupfer\",\"C1005\":\"0,85\",[^}]*\"C1007\":\"2\"", Page(Run));
      Run.Close();

      CRabWaGruppen rec = m_Db.RabWaGruppen();
      Assert.True(rec.FindFirst("R01R1", 5));
      Assert.Equal("Kupfer", rec.m_TEXT);
      // Compared to six decimals because 15 comes from floating-point arithmetic.
      Assert.Equal(15, rec.m_WERT2, 6);
    }

    /// <summary>
    /// Clicking the header of column 1021 resorts form 68 by that column's key; only output after
    /// the click is checked, so the new rows must show the key fields.
    /// </summary>
    [Fact]
    public void Form68_SortColumns_ShowTheFieldsOfTheirKeys()
    {
      AddUser();
      CStammpositionen rec = AddTeil("4711", "Rohr", 10);
      rec.m_Wargru = "ROHR";
      rec.m_Rabgru = "R1";
      rec.m_EANcode = "4000000000017";
      rec.Update();
      FormRun Run = new FormRun(m_Bsh, 68, null);
      // The output length before the click marks where the click's own messages begin.
      int nVorher = Page(Run).Length;
      Run.Send("{\"msg\":\"onHdrClick\",\"control\":\"DATA\",\"column\":\"1021\"}");   // key 3: goods group
      string bsSeite = Page(Run).Substring(nVorher);
      Run.Close();
      Assert.Contains("\"number\":\"1021\"", bsSeite);
      Assert.Matches("\"C1021\":\"ROHR\",\"C1022\":\"R1\",[^}]*\"C1055\":\"4000000000017\"", bsSeite);
    }

    /// <summary>
    /// With m_UseMerkListe the form has a basket page; a double click puts the current article in
    /// it and its quantity is edited in the basket grid.
    /// </summary>
    [Fact]
    public void Form68_BasketQuantity_InTheColumnThatShowsIt()
    {
      AddUser();
      AddTeil("4711", "Rohr", 10);
      craftsBase.Modules.CVbsDialogParameters Params = new craftsBase.Modules.CVbsDialogParameters(m_Bsh.Main, "Stammpositionen");
      Params.m_UseMerkListe = true;
      FormRun Run = new FormRun(m_Bsh, 68, Params);
      Run.Send("{\"msg\":\"onDblClick\",\"control\":\"DATA\",\"column\":\"1002\"}");   // into the basket
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Merkliste\"}");
      Run.Send(Column("onValidate", "SubForm_C2001", "1007", "3"));
      // The basket row shows the article number and the quantity with four decimals.
      Assert.Matches("\"C1004\":\"4711\",[^}]*\"C1007\":\"3,0000\"", Page(Run));
      Run.Close();
    }
    /// <summary>
    /// Form 84 stores an own sales price of 12.50 for article 4711 in customer group 5, with the
    /// group's 25 % material surcharge beside it.
    /// </summary>
    [Fact]
    public void Form84_PriceOfAnArticleForACustomerGroup()
    {
      AddUser();
      CKalkulationsgruppen recKg = m_Db.Kalkulationsgruppen();
      recKg.FindFirst(" 1", 2);        // seed row of the fresh data folder
      recKg.m_VhMat = 25;
      recKg.Update();
      CStammpositionen recTeil = AddTeil("4711", "Rohr", 10);
      recTeil.m_Kgmat = 1;
      recTeil.m_Vkm2 = 14;
      recTeil.Update();
      // Group number 5 is answered when OnCmdInsert asks for it.
      m_Bsh.m_Inputs.Enqueue("5");
      m_Bsh.m_User[68] = Suche =>
      {
        ClickRow(Suche, "DATA", "C1002", "4711");
        Suche.Send(Post("OnCmdAccept"));
      };
      FormRun Run = new FormRun(m_Bsh, 84, null);
      Run.Send(Post("OnCmdInsert"));
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1001\"}");
      Run.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1024\",\"data\":\"12,50\"}");   // own sales price
      Run.Close();

      CKundenProjektPreise rec = m_Db.KundenProjektPreise();
      // Key of 41 characters: a leading 2, group 05 padded to 20, country 01 and number padded to
      // 18 (1 + 20 + 2 + 18).
      Assert.True(rec.FindFirst("2" + "05".PadRight(20) + "01" + "4711".PadRight(18), 41));
      Assert.Equal(12.5, rec.m_Vkm2);
      Assert.Equal(25, rec.m_AufMat);
      Assert.True(rec.m_AbwVkm2);
    }

    /// <summary>
    /// Builds the message with which the page posts a command event such as OnCmdInsert.
    /// </summary>
    static string Post(string bsEvent)
    {
      return "{\"msg\":\"PostMessage\",\"EventName\":\"" + bsEvent + "\"}";
    }

    // a new order to supplier 01 in the order list 1122, opened in 1123 by a double click
    FormRun NeueBestellung()
    {
      // The list creates an order header for supplier 01 and the double click opens it; the newest
      // entry of m_Bsh.m_Documents is then handed to form 1123.
      FormRun Liste = new FormRun(m_Bsh, 1122, null);
      Liste.Send(Post("OnCmdInsert"));
      Liste.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"1018\",\"data\":\"01\"}");
      Liste.Send("{\"msg\":\"onDblClick\",\"control\":\"DATA\",\"column\":\"1001\"}");
      Liste.Close();
      return new FormRun(m_Bsh, 1123, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
    }

    // 1122 as a picker without a project: the search box finds an order of a project by its number
    [Fact]
    public void Form1122_PickerWithoutProject_SearchFindsTheOrderOfAProject()
    {
      // Two orders of project P1; typing 2 must move the list to the second, the row rec still
      // holds after the loop.
      AddUser();
      CBestellungen rec = m_Db.Bestellungen();
      foreach (string bsNr in new[] { "1", "2" })
      {
        rec.SeekTo(0);
        rec.m_NRHW = bsNr;
        rec.m_PRJNR = "P1";
        rec.Insert();
      }
      FormRun Run = new FormRun(m_Bsh, 1122, new craftsBase.Modules.CVbsDialogParameters());
      SearchTests.Tippen(Run, "2");
      Assert.Equal(rec.Recno, Run.Form.DATA.Recno);
      Run.Close();
    }

    /// <summary>
    /// One order position: insert, then article number (country 01 plus number) and quantity in the
    /// detail fields.
    /// </summary>
    void NeuePosition(FormRun Run, string bsArtNr, string bsMenge)
    {
      Run.Send(Post("OnCmdInsert"));
      Run.Send(Validate("SubForm_C2008", bsArtNr));
      Run.Send(Validate("SubForm_C2002", bsMenge));
    }

    /// <summary>
    /// Exports order 1 as a UGL file, changes a quantity, imports the file again, and checks the
    /// positions keep the exported quantities with no third one added.
    /// </summary>
    [Fact]
    public void Form1123_OrderWithTwoPositions_ToUglFileAndBack()
    {
      AddUser();
      AddTeil("4711", "Rohr", 10);
      AddTeil("4712", "Muffe", 2);
      FormRun Run = NeueBestellung();
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1002\"}");
      NeuePosition(Run, "014711", "5");
      NeuePosition(Run, "014712", "10");
      string bsDatei = Path.Combine(m_bsRoot, "work", "bestellung.001");
      // Answers are queued in the order the export asks: format choice 101, then the file name.
      m_Bsh.m_MenuChoices.Enqueue(101);     // UGL
      m_Bsh.m_Files.Enqueue(bsDatei);
      Run.Send(Post("OnCmdExport"));
      Assert.Contains("KOP", File.ReadAllText(bsDatei));
      // the user changes the second quantity, then takes the file back in (answers: reconcile)
      Run.Send(Validate("SubForm_C2002", "99"));
      Assert.Equal("99,000", Shown(Run, "SubForm_C2002"));
      // The same file is queued again for the import's file dialog.
      m_Bsh.m_Files.Enqueue(bsDatei);
      Run.Send(Post("OnCmdImport"));
      Run.Close();

      CBestellpositionen rec = m_Db.Bestellpositionen();
      Assert.True(rec.FindFirst("1".PadRight(15), 15));
      Assert.Equal("014711 5", rec.m_ARTNRHWP.Trim() + " " + rec.m_MENGE);
      rec.GoNext();
      // The second quantity is 10 from the file, not the 99 typed before the import.
      Assert.Equal("014712 10", rec.m_ARTNRHWP.Trim() + " " + rec.m_MENGE);
      rec.GoNext();
      // The row after the second position belongs to no position of order 1, so the import added
      // none.
      Assert.NotEqual("1".PadRight(15), rec.m_NRHW);
    }

    /// <summary>
    /// A GAEB export of one position at 12.00 x 5 must write the net 60 into the file and leave it
    /// unchanged on the position.
    /// </summary>
    [Fact]
    public void Form1123_GaebOrder_KeepsTheNetLineTotals()
    {
      AddUser("Gaeb");
      AddTeil("4711", "Rohr", 10);
      FormRun Run = NeueBestellung();
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1002\"}");
      NeuePosition(Run, "014711", "5");
      Run.Send(Validate("SubForm_C2005", "12"));
      CBestellpositionen rec = m_Db.Bestellpositionen();
      Assert.True(rec.FindFirst("1".PadRight(15), 15));
      Assert.Equal(60, rec.m_NETTO);        // 12.00 x 5
      m_Bsh.m_MenuChoices.Enqueue(204);     // GAEB order (DP 96)
      string bsDatei = Path.Combine(m_bsRoot, "work", "bestellung.d96");
      m_Bsh.m_Files.Enqueue(bsDatei);
      Run.Send(Post("OnCmdExport"));
      Run.Close();
      Assert.Contains("Summe Netto 60,00", File.ReadAllText(bsDatei));

      // Re-reads the position after the export to check its net total is still 60.
      Assert.True(rec.FindFirst("1".PadRight(15), 15));
      Assert.Equal(60, rec.m_NETTO);
    }

    /// <summary>
    /// Typing the article number in grid column 1004 fills the position's article and text from the
    /// article table.
    /// </summary>
    [Fact]
    public void Form1123_ArticleNumberTypedInTheGrid_FillsThePosition()
    {
      AddUser();
      AddTeil("4711", "Rohr", 10);
      FormRun Run = NeueBestellung();
      Run.Send(Post("OnCmdInsert"));
      Run.Send(Column("onValidate", "DATA", "1004", "014711"));
      Assert.Matches("\"C1004\":\"014711 *\"", Page(Run));
      Run.Close();

      CBestellpositionen rec = m_Db.Bestellpositionen();
      Assert.True(rec.FindFirst("1".PadRight(15), 15));
      Assert.Equal("014711 Rohr", rec.m_ARTNRHWP.Trim() + " " + rec.m_TEXT1);
    }

    /// <summary>
    /// Exports order 1 as an IDS basket file, checks the menu's send entries, then imports the file
    /// into a new order 2 that gets both positions.
    /// </summary>
    [Fact]
    public void Form1123_IdsBasketIntoAnOrder_ShopBehindTheLicence()
    {
      AddUser();
      AddTeil("4711", "Rohr", 10);
      AddTeil("4712", "Muffe", 2);
      FormRun Run = NeueBestellung();
      NeuePosition(Run, "014711", "5");
      NeuePosition(Run, "014712", "10");
      string bsKorb = Path.Combine(m_bsRoot, "work", "warenkorb.xml");
      m_Bsh.m_MenuChoices.Enqueue(104);     // IDS basket (file)
      m_Bsh.m_Files.Enqueue(bsKorb);
      Run.Send(Post("OnCmdExport"));
      Run.Close();
      // sending to and receiving from the shop need the licensed module HWP500: offered disabled
      Assert.Contains("210 -Senden per IDS;211 -Leere IDS-Anfrage;", m_Bsh.m_Menus[0]);

      // A second NeueBestellung creates order 2, the import target.
      Run = NeueBestellung();
      m_Bsh.m_Files.Enqueue(bsKorb);
      Run.Send(Post("OnCmdImport"));
      Run.Close();
      CBestellpositionen rec = m_Db.Bestellpositionen();
      Assert.True(rec.FindFirst("2".PadRight(15), 15));
      Assert.Equal("014711 5", rec.m_ARTNRHWP.Trim() + " " + rec.m_MENGE);
      rec.GoNext();
      Assert.Equal("014712 10", rec.m_ARTNRHWP.Trim() + " " + rec.m_MENGE);
    }

    // a journal head of form 1106 with its document: the menu of document types, opened on it and cancelled,
    // leaves the document
    [Fact]
    public void Form1106_DocumentTypeMenuCancelled_DocumentKept()
    {
      // Journal LAGER1 is named through the queue; the head's document kind and number are written
      // straight into the list's record.
      AddUser("Lager");
      m_Bsh.m_Inputs.Enqueue("LAGER1");
      FormRun Liste = new FormRun(m_Bsh, 1106, null);
      Liste.Send(Post("OnCmdInsert"));
      IArtikelKladdenKopf recKopf = new CArtikelKladdenKopf(Liste.Form.DATA);
      recKopf.m_BelArt = " 1";
      recKopf.m_BelNr = "4711";
      Liste.Form.DATA.Update();
      // The column change on 1008 and Properties open the document type menu; no choice is queued,
      // so it ends cancelled.
      Liste.Send("{\"msg\":\"onColumnChange\",\"control\":\"DATA\",\"column\":\"1008\"}");
      Liste.Send(FormRun.Msg("Properties", "DATA"));
      Liste.Close();
      Assert.Single(m_Bsh.m_Menus);
      // A fresh record from the host reads what was stored, not the list's buffer.
      IArtikelKladdenKopf rec = new CArtikelKladdenKopf(m_Bsh.CreateRecord("ArtikelKladdenKopf"));
      Assert.True(rec.FindFirst("LAGER1", 6));
      Assert.Equal(" 1 4711", rec.m_BelArt + " " + rec.m_BelNr.Trim());
    }

    /// <summary>
    /// Call-off 1 of order 1 takes 2 and 4; its exported basket loses its last OrderItem, and the
    /// import sets that item's call-off quantity to 0 while the first keeps 2.
    /// </summary>
    [Fact]
    public void Form1123_IdsBasketIntoACallOff_ItemLeftOutGetsNoQuantity()
    {
      AddUser();
      AddTeil("4711", "Rohr", 10);
      AddTeil("4712", "Muffe", 2);
      FormRun Run = NeueBestellung();
      // The order's parameters are kept to reopen 1123 on the same order once the call-off rows
      // exist.
      object Params = m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1];
      NeuePosition(Run, "014711", "5");
      NeuePosition(Run, "014712", "10");
      Run.Close();
      // call-off 1 of the order takes 2 pipes and 4 sleeves
      CBestellAbruf recAbruf = m_Db.BestellAbruf();
      recAbruf.SeekTo(0);
      recAbruf.m_NRHW = "1";
      recAbruf.m_LfdNr = 1;
      recAbruf.Insert();
      CBestellAbrufMengen recMenge = m_Db.BestellAbrufMengen();
      CBestellpositionen recPos = m_Db.Bestellpositionen();
      // Positions are read in order so the quantity rows get 2 for 4711 and 4 for 4712.
      recPos.FindFirst("1".PadRight(15), 15);
      foreach (double nMenge in new[] { 2.0, 4.0 })
      {
        recMenge.SeekTo(0);
        recMenge.m_NRHW = "1";
        recMenge.m_LfdNr = 1;
        recMenge.m_POSNRHW = recPos.m_POSNRHW;
        recMenge.m_MENGE = nMenge;
        recMenge.Insert();
        recPos.GoNext();
      }

      // the basket of the call-off comes back from the shop without the sleeves
      Run = new FormRun(m_Bsh, 1123, Params);
      string bsKorb = Path.Combine(m_bsRoot, "work", "warenkorb.xml");
      m_Bsh.m_MenuChoices.Enqueue(104);     // IDS basket (file)
      m_Bsh.m_Files.Enqueue(bsKorb);
      Run.Send(Post("OnCmdExport"));
      string bsText = File.ReadAllText(bsKorb);
      // Cuts from the last OrderItem up to the closing Order tag, removing the sleeves but keeping
      // the tag.
      int nSchnitt = bsText.LastIndexOf("<OrderItem>");
      File.WriteAllText(bsKorb, bsText.Remove(nSchnitt, bsText.IndexOf("</Order>") - nSchnitt));
      m_Bsh.m_Files.Enqueue(bsKorb);
      Run.Send(Post("OnCmdImport"));
      Run.Close();

      // Order number padded to 15 plus call-off 1 right-aligned in 8: 23 characters.
      Assert.True(recMenge.FindFirst("1".PadRight(15) + "       1", 23));
      Assert.Equal(2, recMenge.m_MENGE);
      recMenge.GoNext();
      Assert.Equal(0, recMenge.m_MENGE);
    }

    // a line of journal 1107: kind, supplier, article, quantity (and a receipt's price)
    void Kladdenzeile(FormRun Run, string bsArt, string bsArtNr, string bsMenge, string bsPreis)
    {
      // Each line is a new row filled by validating five columns in fixed order; an empty price is
      // still sent.
      Run.Send(Post("OnCmdInsert"));
      foreach (string[] arFeld in new[] { new[] { "2004", bsArt }, new[] { "2005", "01" }, new[] { "2006", bsArtNr }, new[] { "1009", bsMenge }, new[] { "1011", bsPreis } })
        Run.Send("{\"msg\":\"onValidate\",\"control\":\"DATA\",\"column\":\"" + arFeld[0] + "\",\"data\":\"" + arFeld[1] + "\"}");
    }

    /// <summary>
    /// Posts a receipt of 10 at 12.50 and a reservation of 3 from journal 1107, checks stock,
    /// average price and reserved stock, and that 1108 lists the reservation.
    /// </summary>
    [Fact]
    public void Form1107_ReceiptAndReservationPosted_ReservationListedIn1108()
    {
      AddUser("Lager");
      m_Bsh.SetFs99OptLong(6170, 1);                 // accounting setup confirmed
      IAdressen recLief = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      recLief.SeekTo(0);
      recLief.m_DESTTYP = " 3";
      recLief.m_LkzImport = "01";
      recLief.m_Name1 = "Großhandel";
      recLief.Insert();
      CStammpositionen recTeil = AddTeil("4711", "Rohr", 10);
      recTeil.m_Kzlager = "J";
      recTeil.Update();

      m_Bsh.m_Inputs.Enqueue("LAGER1");
      FormRun Liste = new FormRun(m_Bsh, 1106, null);
      Liste.Send(Post("OnCmdInsert"));
      // The double click opens the new journal; its parameters are the newest document.
      Liste.Send("{\"msg\":\"onDblClick\",\"control\":\"DATA\",\"column\":\"1001\"}");
      Liste.Close();
      FormRun Run = new FormRun(m_Bsh, 1107, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
      // Kind 1 with a price is the receipt, kind 4 without one the reservation.
      Kladdenzeile(Run, "1", "4711", "10", "12,50");
      Kladdenzeile(Run, "4", "4711", "3", "");
      m_Bsh.m_MenuChoices.Enqueue(101);              // post the lines
      // Toolbar button C2002 asks which action to run; the queued 101 posts the lines.
      Run.Send("{\"msg\":\"onClick\",\"control\":\"Toolbar_C2002\"}");
      Run.Close();
      Assert.Contains("Die Kladdenzeilen wurden gebucht. ", m_Bsh.m_Questions);
      recTeil.FindFirst("01" + "4711".PadRight(18), 20);
      // Stock 10 and average price 12.50 come from the only receipt; 3 is reserved.
      Assert.Equal(10, recTeil.m_Lagbest);
      Assert.Equal(12.5, recTeil.m_Durchek);
      Assert.Equal(3, recTeil.m_Resbest);

      Run = new FormRun(m_Bsh, 1108, null);
      Assert.Matches("\"C1001\":\"014711 *\",\"C1002\":\"[0-9]{4}\",\"C1003\":\"[0-9]{2}\",\"C1004\":\"[0-9]{2}\",\"C1005\":\"4\"", Page(Run));
      Run.Close();
    }

    // Long texts (61; 63 and 64 list other kinds of the same table): a new number from form 62, which refuses one
    // that exists, and its text; opened with parameters (64, remarks) the list picks a text for its caller.
    [Fact]
    public void LongTexts_NumberFrom62_TextStored_Form64PicksARemark()
    {
      // The session must point at the data folder before form 61 opens.
      AddUser("Stamm_Neu");
      ((TestSession)m_Bsh.ThreadData.SessionData).m_bsConnect = m_bsConnect;   // the texts lie in the data folder
      // Form 62 answers with "rohr"; the stored key is ROHR.
      m_Bsh.m_User[62] = Neu => { Neu.Send(Validate("SubForm_C2002", "rohr")); Neu.Send(Post("OnCmdAccept")); };
      FormRun Run = new FormRun(m_Bsh, 61, null);
      Run.Send(Post("OnCmdInsert"));
      // onKillFocus with changed set delivers the text as the editor leaves; it is saved as a
      // blob, not in the row.
      Run.Send("{\"msg\":\"onKillFocus\",\"control\":\"SubForm_C2001\",\"changed\":\"1\",\"text\":\"Kupferrohr 15 mm\"}");
      // The second Insert asks form 62 again, which refuses the existing number, so only one row
      // exists.
      Run.Send(Post("OnCmdInsert"));
      Run.Close();
      CLangtexte rec = m_Db.Langtexte();
      Assert.True(rec.FindFirst("11  ROHR", 8));
      Assert.Equal("Kupferrohr 15 mm", m_Bsh.LoadTextBlob(11, rec.m_Lkz, rec.m_Nr));
      rec.GoNext();
      // Recno 0 after GoNext means there is no further row.
      Assert.Equal(0, rec.Recno);

      rec.SeekTo(0);
      rec.m_Art = "31";
      rec.m_Nr = "BAR";
      rec.Insert();
      craftsBase.Modules.CVbsDialogParameters Params = new craftsBase.Modules.CVbsDialogParameters(m_Bsh.Main, "Langtexte");
      Run = new FormRun(m_Bsh, 64, Params);
      // Positioning the list on the kind 31 row lets OnCmdAccept return it in Params.m_Data and
      // close the form.
      Run.Form.DATA.SeekTo(rec.Recno);
      Run.Send(Post("OnCmdAccept"));
      Assert.True(Params.m_Success);
      Assert.Equal(rec.Recno, Params.m_Data.Recno);
      Assert.True(Run.Closed);
    }

    // Units (107): a base unit, a spelling of it on its page; a name that exists is refused.
    [Fact]
    public void Form107_BaseUnitAndItsSpelling_ExistingNameRefused()
    {
      // Names come from the queue: Stk for the unit, Stück for its spelling, then STK, refused as
      // existing despite its case.
      m_Bsh.m_Inputs.Enqueue("Stk");
      FormRun Run = new FormRun(m_Bsh, 107, null);
      Run.Send(Post("OnCmdInsert"));
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page001\"}");
      m_Bsh.m_Inputs.Enqueue("Stück");
      Run.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      m_Bsh.m_Inputs.Enqueue("STK");
      Run.Send(Post("OnCmdInsert"));
      Run.Close();
      Assert.Contains(m_Bsh.m_Questions, x => x.Contains("Die Einheit Stk existert bereits."));
      CMengeneinheiten rec = m_Db.Mengeneinheiten();
      var arZeilen = new System.Collections.Generic.List<string>();
      // Walks the whole table from GoTop until Recno is 0.
      for (rec.GoTop(); rec.Recno != 0; rec.GoNext())
        arZeilen.Add(rec.m_Nr + "|" + rec.m_PrtNr.Trim() + " " + rec.m_Name.Trim());
      // The refused STK added no row.
      Assert.Equal(new[] { "   1|1 Stk", " 100|1 Stück" }, arZeilen);
    }

    // Form 68's market data (page OMD): the supplier's Open Masterdata client (IdsFunctions.CreateOmdClient, its type
    // from OmdClient.ini) fetches the article from the wholesaler; an article the service does not know shows a note.
    [Fact]
    public void Form68_MarketDataOfTheArticle_FromTheWholesaler()
    {
      // The ini beside the test binaries defines client type G1 with the local service's URL;
      // finally deletes it.
      string bsIni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OmdClient.ini");
      Wholesaler.OmdService oOmd = new Wholesaler.OmdService(m_bsRoot, 0);
      oOmd.Start();
      try
      {
        File.WriteAllText(bsIni, "[Global]\r\nClientTypes=G1\r\n[G1]\r\nName=Großhandel\r\nUrl=" + oOmd.Url + "\r\n");
        Directory.CreateDirectory(Path.Combine(m_bsRoot, "omd"));
        // The service knows only 4711, so 4712 gets no data.
        File.WriteAllText(Path.Combine(m_bsRoot, "omd", "4711.json"), "{\"supplierPid\":\"4711\",\"basic\":{\"shortDescription\":\"Kupferrohr 15\"}}");
        ((TestSession)m_Bsh.ThreadData.SessionData).m_bsConnect = m_bsConnect;   // the fetched data lie in the data folder
        AddUser();
        IAdressen recLief = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
        recLief.SeekTo(0);
        recLief.m_DESTTYP = " 3";
        recLief.m_DESTDEBNR = "70001";
        recLief.m_LkzImport = "01";
        recLief.Insert();
        FormRun Run = new FormRun(m_Bsh, 68, null);
        IdsFunctions oIds = new IdsFunctions(Run.Module);
        oIds.SetOmdClientType(recLief, "G1");
        oIds.SetIdsUser(recLief, "meier");
        oIds.SetIdsPwd(recLief, "geheim");
        CStammpositionen recTeil = AddTeil("4711", "Rohr", 10);
        AddTeil("4712", "Muffe", 2);

        Run.Form.DATA.SeekTo(recTeil.Recno);
        Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"OMD\"}");
        // needContent on the OMD page fetches the current article; the result is shown, saved as
        // text blob 18 and dated today.
        Run.Notify("SubForm_C2001", "needContent");
        Assert.Contains("Kupferrohr 15", Page(Run));
        Assert.Contains("Kupferrohr 15", m_Bsh.LoadTextBlob(18, "01", "4711"));
        recTeil.Refresh();
        Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), recTeil.m_OmdDatum);

        Run.Form.DATA.GoNext();
        // Clearing the output first ensures the note comes from the second fetch.
        Run.PageMessages.Clear();
        Run.Notify("SubForm_C2001", "needContent");
        Assert.Contains("keine OMD Daten vorhanden.", Page(Run));
        Run.Close();
      }
      finally
      {
        // Runs even when an assertion fails, so no service or ini file is left behind.
        oOmd.Stop();
        File.Delete(bsIni);
      }
    }
  }
}

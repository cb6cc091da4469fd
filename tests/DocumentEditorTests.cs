using System;
using System.IO;
using System.Text;
using Xunit;

using craftsBase.Modules;
using craftsClientBase;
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
      // long texts (position texts, measurement chains) lie in the data folder
      ((TestSession)m_Bsh.ThreadData.SessionData).m_bsConnect = m_bsConnect;
      AddUser("Ang_Neu");
      // the company's VAT: rate 1 (form 104) and its VAT code of the default booking group
      AddMwst();
      AddKunde("10001", "Huber GmbH");
    }

    [Fact]
    public void Angebot_From23_PositionWithPrice_SavedWithTotals()
    {
      FormRun Editor = NeuerBeleg(" 8");
      IBelege recBeleg = new CBelege(m_Bsh.CreateRecord("Belegverzeichnis"));
      recBeleg.CurrentKey = 0;
      CVbsDialogParameters Params = (CVbsDialogParameters)m_Bsh.m_Documents[0];
      Assert.True(recBeleg.FindFirst(CVbsBase.KeyStr(Params.m_PrjNr, 8) + Params.m_BelArt + CVbsBase.KeyStr(Params.m_BelNr, 8), 18));
      Assert.Equal("10001", recBeleg.m_KDNR);

      Assert.Equal(7, Position(Editor).m_SatzArt);
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdSave\"}");
      Editor.Close();

      recBeleg.Refresh();
      Assert.Equal(100.0, recBeleg.m_NETTO, 2);
      Assert.Equal(119.0, recBeleg.m_BRUTTO, 2);
      Assert.True(m_Bsh.m_Questions.Count == 0, string.Join("|", m_Bsh.m_Questions));
      Assert.Empty(Shown);
    }

    [Fact]
    public void Aufmass_New4002Sheet_MeasurementLineOnPosition_PhaseFrom4003()
    {
      FormRun Editor = NeuerBeleg(" 8");
      string bsPos = Position(Editor).m_RefKey;
      // measurement sheet 1 does not exist yet: 4002 opens, asks its number, the user takes it
      m_Bsh.m_Inputs.Enqueue("1");
      m_Bsh.m_User[4002] = Run => Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}");
      Editor.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Aufmass\"}");
      Editor.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2004\",\"text\":\"1\"}");
      Editor.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2012\",\"text\":\"2*3\"}");
      Editor.Send("{\"msg\":\"onClick\",\"control\":\"SubForm_C2015\"}");
      Assert.Contains(4002, m_Bsh.m_Opened);

      IBelAufmasse recBlatt = new CBelAufmasse(m_Bsh.CreateRecord("BelAufmasse"));
      Assert.True(recBlatt.FindFirst(" TAGLOHN", 8));
      Assert.Equal("Aufmaß Nr. 1", recBlatt.m_Bez1);
      IBelMassPosRef recLink = new CBelMassPosRef(m_Bsh.CreateRecord("AUFMASSREFERENZ"));
      Assert.True(recLink.FindFirst(" TAGLOHN", 8));
      Assert.Equal(bsPos, recLink.m_PosRefKey);
      IBelMassRef recZeile = new CBelMassRef(m_Bsh.CreateRecord("Belegmasskettenreferenz"));
      Assert.True(recZeile.FindFirst(" TAGLOHN", 8));
      Assert.Equal(recLink.m_AmRefKey, recZeile.m_AmRefKey);
      Assert.Equal(1, recZeile.m_AmNr);
      Assert.Equal(6.0, recZeile.m_Wert, 3);
      // the link grid's column 1007 shows and takes the link's date (field 7)
      Editor.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"column\":\"1007\",\"data\":\"24.03.2026\"}");
      Assert.True(recLink.FindFirst(" TAGLOHN", 8));
      Assert.Equal("Datum", recLink.FieldName(7));
      Assert.Equal("24.03.2026", recLink.m_Datum);

      // a construction phase that does not exist yet: 4003 opens on a new one, which the user takes
      m_Bsh.m_Inputs.Enqueue("BA1");
      m_Bsh.m_User[4003] = Run => Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}");
      Editor.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2003\",\"text\":\"ba1\"}");
      IBelBauabschnitte recBa = new CBelBauabschnitte(m_Bsh.CreateRecord("BelBauabschnitte"));
      Assert.True(recBa.FindFirst(" TAGLOHN", 8));
      Assert.Equal("BA1", recBa.m_Bez1);
      Assert.Contains(4003, m_Bsh.m_Opened);
      Editor.Close();
    }

    // Form 4004 opened for a room and component that do not exist yet: the user changes the proposed room number, so
    // no component is created under the room that is still missing.
    [Fact]
    public void Raum4004_RoomNumberChanged_NoComponentUnderTheMissingRoom()
    {
      FormRun Editor = NeuerBeleg(" 8");
      dalririo.translated.fm004000_code Modul = (dalririo.translated.fm004000_code)Editor.Module;
      var Raum = new dalririo.translated.fm004000_code_classes.FM004004(Modul);
      Raum.PutVorlauf(Modul.oBTree.mVorlauf);
      Raum.m_RaumNr = CVbsBase.KeyStr("1", 6);
      Raum.m_Bauteil = CVbsBase.KeyStr("1", 6);
      m_Bsh.m_Inputs.Enqueue("2");     // room number
      m_Bsh.m_Inputs.Enqueue("1");     // component number
      new FormRun(m_Bsh, 4004, Raum).Close();
      IBelRaum recRaum = new CBelRaum(m_Bsh.CreateRecord("BELRAUM"));
      recRaum.CurrentKey = 0;
      var arRaeume = new System.Collections.Generic.List<string>();
      for (bool b = recRaum.FindFirst(Modul.oBTree.mBelegKey, 18); b && recRaum.Recno != 0 && Modul.oBTree.GehoertZuBeleg(recRaum); recRaum.GoNext())
        arRaeume.Add(recRaum.m_RaumNr.Trim() + "/" + recRaum.m_Bauteil.Trim());
      Assert.Equal(new[] { "2/" }, arRaeume);
      Editor.Close();
    }

    [Fact]
    public void Anzeige80_PrintedDocument_LineOfItsPosition()
    {
      FormRun Editor = NeuerBeleg(" 8");
      string bsPos = Position(Editor).m_RefKey;
      // printing the document lays out its display lines
      m_Bsh.m_MenuChoices.Enqueue(101);
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdPrint\"}");
      CVbsDialogParameters Params = new CVbsDialogParameters(Editor.Module, "Belegverzeichnis");
      Params.m_Data.SeekTo(2);     // record 1 is the day-wage project (seed row)
      FormRun Anzeige = new FormRun(m_Bsh, 80, Params);
      Anzeige.Send("{\"msg\":\"NeedRows\",\"control\":\"DATA\",\"direction\":\"top\"}");
      // form 80 on the document: the line of the position with its price
      Assert.Matches(bsPos + "[^}]*PosTextMitSumme", Anzeige.PageMessages.ToString());
      Anzeige.Close();
      Editor.Close();
    }

    [Fact]
    public void Gaeb231_DaXmlTender_ReadAsGaeb2000()
    {
      string bsFile = Path.Combine(m_bsRoot, "work", "lv.x83");
      File.WriteAllText(bsFile, "<GAEB xmlns=\"http://www.gaeb.de/GAEB_DA_XML/200407\"><GAEBInfo><Version>3.2</Version></GAEBInfo>"
        + "<PrjInfo><NamePrj>P7</NamePrj><LblPrj>Schule Nord</LblPrj></PrjInfo><Award><DP>83</DP><BoQ><BoQInfo>"
        + "<BoQBkdn><Type>BoQLevel</Type><Length>2</Length></BoQBkdn><BoQBkdn><Type>Item</Type><Length>3</Length></BoQBkdn></BoQInfo>"
        + "<BoQBody><BoQCtgy RNoPart=\"01\"><LblTx>Rohbau</LblTx><BoQBody><Itemlist><Item RNoPart=\"010\"><Qty>4</Qty><QU>m2</QU>"
        + "<Description><CompleteText><OutlineText><OutlTxt><TextOutlTxt>Mauerwerk</TextOutlTxt></OutlTxt></OutlineText></CompleteText></Description>"
        + "</Item></Itemlist></BoQBody></BoQCtgy></BoQBody></BoQ></Award></GAEB>");
      // the dialog on a file reads it at once
      FormRun Run = new FormRun(m_Bsh, 231, new CVbsGaebSaveParameters { m_SrcFile = bsFile, m_Name = "LV" });
      dalririo.translated.fm000231_code Dialog = (dalririo.translated.fm000231_code)Run.Module;
      Assert.Equal("GaebXml", Dialog.Source_Page1001_C2007());
      Assert.Equal("Schule Nord", Dialog.Source_Page1001_C2009());
      Assert.Equal("83 (83)", Dialog.Source_Page1001_C2010());
      string bsGaeb2k = File.ReadAllText((string)Dialog.Source_Page1001_C2008(), Encoding.GetEncoding(1252));
      Assert.Contains("[OZ]01010[end]", bsGaeb2k);
      Assert.Contains("[Kurztext]Mauerwerk[end]", bsGaeb2k);
      Assert.True(Dialog.Enable_Page1001_C2003() && Dialog.Enable_Page1001_C2005());
      Run.Close();
    }

    // the XML copy of dialog 231 saved over its own source file, replacing it confirmed: the file stays as it was
    [Fact]
    public void Gaeb231_XmlCopyOntoItsSource_FileKept()
    {
      string bsFile = Path.Combine(m_bsRoot, "work", "lv.x83");
      string bsXml = "<GAEB xmlns=\"http://www.gaeb.de/GAEB_DA_XML/200407\"><GAEBInfo><Version>3.2</Version></GAEBInfo><Award><DP>83</DP></Award></GAEB>";
      File.WriteAllText(bsFile, bsXml);
      FormRun Run = new FormRun(m_Bsh, 231, new CVbsGaebSaveParameters { m_SrcFile = bsFile, m_Name = "LV" });
      m_Bsh.m_Files.Enqueue(bsFile);
      ((dalririo.translated.fm000231_code)Run.Module).OnClick_Page1001_C2005();
      Run.Close();
      Assert.Equal(bsXml, File.ReadAllText(bsFile));
      Assert.DoesNotContain(m_Bsh.m_Questions, q => q.StartsWith("Fehler beim Kopieren"));
    }

    // A totals memory (record type 17): its memory is made in 4005, the positions it sums are picked as a range in 4015.
    [Fact]
    public void Summenspeicher_MemoryFrom4005_PositionsFrom4015()
    {
      FormRun Editor = NeuerBeleg(" 8");
      IBelPos recPos = Position(Editor);
      dalririo.translated.TmpBelMain oBel = ((dalririo.translated.fm004000_code)Editor.Module).oBTree;
      Assert.True(oBel.OnFieldValidate(recPos, "PosNr", "1"));   // its number, as typed in its column
      string bsRefKey = recPos.m_RefKey;
      IBelPos recSuSp = oBel.CreateNextSuSp(recPos);
      Editor.Form.DATA.SeekTo(((saRecordLib.IsaRecord)recSuSp).Recno);
      Editor.Module.Grid_OnRecordChange();
      m_Bsh.m_User[4005] = Run => { Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdInsert\"}"); Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}"); };
      Editor.Send("{\"msg\":\"onTabClick\",\"pageName\":\"SuSp\"}");
      Editor.Send("{\"msg\":\"onClick\",\"control\":\"SubForm_C2015\"}");
      Assert.Equal("#000001", new CBelPos(Editor.Form.DATA).m_ArtNr.Trim());

      m_Bsh.m_User[4015] = Run =>
      {
        Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"text\":\"1\"}");
        Run.Send("{\"msg\":\"onClick\",\"control\":\"SubForm_C2011\"}");
      };
      Editor.Send("{\"msg\":\"onTabClick\",\"pageName\":\"SuSpMembers\"}");
      Editor.Send("{\"msg\":\"Insert\",\"control\":\"SubForm_C2001\"}");
      // the position counts into the memory (the document's memory references)
      Assert.False(oBel.SYSTEM.IsEmpty(oBel.GetSupRefFromPos(bsRefKey, "#000001")));
      Assert.Equal(new[] { 4005, 4015 }, m_Bsh.m_Opened.FindAll(n => n == 4005 || n == 4015));

      // saved (the status keys of the memories and references end the save) and opened again: memory and reference stay
      Editor.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdSave\"}");
      Editor.Close();
      FormRun Wieder = new FormRun(m_Bsh, 4000, m_Bsh.m_Documents[m_Bsh.m_Documents.Count - 1]);
      oBel = ((dalririo.translated.fm004000_code)Wieder.Module).oBTree;
      saRecordLib.IsaRecord recMemory = m_Bsh.CreateRecord("tmpBelSuSp");
      recMemory.CurrentKey = 0;
      Assert.True(recMemory.FindFirst(oBel.mBelegKey + "#000001", 25));
      Assert.False(oBel.SYSTEM.IsEmpty(oBel.GetSupRefFromPos(bsRefKey, "#000001")));
      Wieder.Close();
    }

    // On the current row, the type the user picks from the insert menu; the new row becomes the current row
    // (returned on a cursor of its own).
    IBelPos Einfuegen(FormRun Editor, int nWahl)
    {
      m_Bsh.m_MenuChoices.Enqueue(nWahl);
      Editor.Send(FormRun.Msg("Insert", "DATA"));
      IBelPos rec = new CBelPos(Editor.Form.DATA).CreateNewInstance();
      rec.SeekTo(Editor.Form.DATA.Recno);
      return rec;
    }

    // Titles switched on (header view, page Beleg) and a title inserted on the net total row.
    IBelPos Titel(FormRun Editor)
    {
      Editor.Send(FormRun.Msg("onClick", "Toolbar_C2002"));
      Editor.Send("{\"msg\":\"onTabClick\",\"pageName\":\"VorlaufSimple\"}");
      Editor.Send(FormRun.Msg("onClick", "SubForm_C2034"));
      Summenzeile(Editor);
      return Einfuegen(Editor, 5001);
    }

    // "Kalk.Grp. markieren" (menu 110) with the group input left empty marks no position.
    [Fact]
    public void KalkGruppeMarkieren_EmptyInput_MarksNoPosition()
    {
      FormRun Editor = NeuerBeleg(" 8");
      IBelPos recPos = Position(Editor).CreateNewInstance();
      recPos.SeekTo(Editor.Form.DATA.Recno);
      m_Bsh.m_MenuChoices.Enqueue(110);
      Editor.Send(FormRun.Msg("onClick", "Toolbar_C2021"));
      recPos.Refresh();
      Assert.False(recPos.m_Marked);
      Editor.Close();
    }

    // The document takes the number mask of its project (the day-wage project, "01.001.01.01", whole): a title and
    // its two positions are numbered by it; 4015 marks the two by their numbers and the print shows the numbers.
    [Fact]
    public void PosNr_TitelUndPositionenNachMaske_4015Markiert_Druck()
    {
      FormRun Editor = NeuerBeleg(" 8");
      Assert.Equal("01.001.01.01", ((dalririo.translated.fm004000_code)Editor.Module).oBTree.oOzCalc.GetOzMaske());
      Assert.Equal("01", Titel(Editor).m_PosNr.Trim());
      IBelPos recPos1 = Einfuegen(Editor, 4001);
      IBelPos recPos2 = Einfuegen(Editor, 4001);
      Assert.Equal(new[] { "01.001", "01.002" }, new[] { recPos1.m_PosNr.Trim(), recPos2.m_PosNr.Trim() });

      m_Bsh.m_MenuChoices.Enqueue(121);
      m_Bsh.m_User[4015] = Run =>
      {
        Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"text\":\"01.001\"}");
        Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2003\",\"text\":\"01.002\"}");
        Run.Send(FormRun.Msg("onClick", "SubForm_C2011"));
      };
      Editor.Send(FormRun.Msg("onClick", "Toolbar_C2021"));
      recPos1.Refresh();
      recPos2.Refresh();
      Assert.True(recPos1.m_Marked && recPos2.m_Marked);
      Assert.Empty(Shown);

      // the print file of the document (what the print command hands to the viewer)
      string[] arDruck = File.ReadAllLines(((dalririo.translated.fm004000_code)Editor.Module).oBTree.MakePrtFileEx(Path.Combine(m_bsWork, "beleg.spl")));
      Assert.Contains("Data:01.001", arDruck);
      Assert.Contains("Data:01.002", arDruck);
      Editor.Close();
    }

    // A sum memory inserted on a title collapses the title; a double click on its tree cell (column 2003 of the
    // grid's default layout) shows its positions again.
    [Fact]
    public void Baumspalte_DoppelklickZeigtPositionenDesZugeklapptenTitels()
    {
      FormRun Editor = NeuerBeleg(" 8");
      IBelPos recTitel = Titel(Editor);
      Einfuegen(Editor, 4001);
      Editor.Form.DATA.SeekTo(recTitel.Recno);
      Einfuegen(Editor, 4005);
      recTitel.Refresh();
      Assert.False(recTitel.m_Expanded);

      Assert.NotNull(((craftsGrid)Editor.Module.DATA).Columns.Find(c => c.number == 2003));
      Editor.Form.DATA.SeekTo(recTitel.Recno);
      Editor.Send(FormRun.Msg("onDblClick", "DATA", ",\"column\":\"2003\""));
      recTitel.Refresh();
      Assert.True(recTitel.m_Expanded);
      Editor.Close();
    }

    // Batch edits of the positions (toolbar menu 101, form 4006): a blank line before each position, applied after the
    // user confirms.
    [Fact]
    public void Stapelverarbeitung_4006_BlankLineBeforeThePositions()
    {
      FormRun Editor = NeuerBeleg(" 8");
      string bsRefKey = Position(Editor).m_RefKey;
      Summenzeile(Editor);
      m_Bsh.m_MenuChoices.Enqueue(101);
      m_Bsh.m_User[4006] = Run =>
      {
        Run.Send("{\"msg\":\"onChange\",\"control\":\"SubForm_C2017\",\"text\":\"Leerzeile vor der Position aktivieren\"}");
        Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}");
      };
      Editor.Send("{\"msg\":\"onClick\",\"control\":\"Toolbar_C2021\"}");
      Assert.Contains("Wollen Sie die ausgewählen Änderungen ausführen? ", m_Bsh.m_Questions);
      IBelPos recPos = new CBelPos(Editor.Form.DATA);
      for (Editor.Form.DATA.GoTop(); Editor.Form.DATA.Recno != 0 && recPos.m_RefKey != bsRefKey; Editor.Form.DATA.GoNext()) { }
      Assert.True(recPos.m_DrkLF);
      Editor.Close();
    }

    // Batch edits (form 4006) with only "VK1 Material neu berechnen" ticked: the user can confirm them.
    [Fact]
    public void Stapelverarbeitung_4006_OnlyVk1MaterialRecalculation_Confirmable()
    {
      FormRun Editor = NeuerBeleg(" 8");
      Position(Editor);
      Summenzeile(Editor);
      m_Bsh.m_MenuChoices.Enqueue(101);
      m_Bsh.m_User[4006] = Run =>
      {
        Run.Send("{\"msg\":\"onClick\",\"control\":\"SubForm_C2009\"}");
        Run.Send("{\"msg\":\"PostMessage\",\"EventName\":\"OnCmdAccept\"}");
      };
      Editor.Send("{\"msg\":\"onClick\",\"control\":\"Toolbar_C2021\"}");
      Assert.Contains("Wollen Sie die ausgewählen Änderungen ausführen? ", m_Bsh.m_Questions);
      Editor.Close();
    }
  }
}

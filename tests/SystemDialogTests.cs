using System;
using System.Linq;
using Xunit;

using craftsBase.Modules;
using craftsMgt.Database;
using dalririo.translated;

namespace craftsTests
{
  // System dialogs of 001 that a form or the menu opens, run as the hosts run them: the fields of a grid layout
  // (48 and 49, which form 47 opens), the e-document types (122), the evaluation parameters (114).
  [Collection("ClassicDatabase")]
  public class SystemDialogTests : FormTestBase
  {
    static string Post(string bsEvent) { return "{\"msg\":\"PostMessage\",\"EventName\":\"" + bsEvent + "\"}"; }

    // The fields of a grid layout: a table field as form 47 asks 48 for it (the provider's, on the program default),
    // and a column that the computer's layout of form 72's list takes from the program default (49).
    [Fact]
    public void GridLayout_TableFieldFrom48_ColumnOfTheDefaultFrom49()
    {
      // the parameters of 48 are internal to calriDex: made and read as form 47 fills and reads them, by name
      Type tFeld = typeof(fm000047_code).Assembly.GetType("dalririo.translated.fm000048_Parameters");
      object Feld = Activator.CreateInstance(tFeld, m_Bsh);
      Func<string, object> Wert = bsName => tFeld.GetProperty(bsName).GetValue(Feld);
      tFeld.GetProperty("m_TableName").SetValue(Feld, "BELEGPOSITIONEN");   // the list keys its rows by the name in capitals
      FormRun Felder = new FormRun(m_Bsh, 48, Feld);
      for (Felder.Form.DATA.GoTop(); Felder.Form.DATA.Recno != 0 && Convert.ToInt32(Felder.Form.DATA.Get("FieldNo")) != 2; Felder.Form.DATA.GoNext()) { }
      Felder.Send(Post("OnCmdAccept"));
      Assert.True(Felder.Closed);
      Assert.Equal("True 2 BelArt C 2", string.Join(" ", new[] { "m_Success", "m_FieldNo", "m_FieldName", "m_FieldType", "m_FieldLen" }.Select(Wert)));

      CVbsDialogParameters Params = new CVbsDialogParameters();
      Params.m_FormName = "FM000072";
      Params.m_GridName = "BELEGVERZEICHNIS::browse";
      Params.m_TableName = "Belegverzeichnis";
      FormRun Run = new FormRun(m_Bsh, 47, Params);
      Run.Send("{\"msg\":\"onChange\",\"control\":\"Toolbar_C2001\",\"text\":\"PC1\"}");
      int nSpalte = 0;
      m_Bsh.m_User[49] = Vorgabe =>
      {
        Vorgabe.Form.DATA.GoTop();
        nSpalte = new CGridColumn(Vorgabe.Form.DATA).m_ColumnId;
        Vorgabe.Send(Post("OnCmdAccept"));
      };
      m_Bsh.m_MenuChoices.Enqueue(101);
      Run.Send("{\"msg\":\"Insert\",\"control\":\"DATA\"}");
      Run.Close();
      Assert.Contains("101 Feld aus Programmvorgabe;", m_Bsh.m_Menus[0]);
      CGridColumn rec = m_Db.GridColumn();
      rec.CurrentKey = 1;
      Assert.True(rec.FindFirst("FM000072BELEGVERZEICHNIS::BROWSE                3" + CVbsBase.KeyStr("PC1", 50), 99));
      Assert.NotEqual(0, nSpalte);
      Assert.Equal(nSpalte, rec.m_ColumnId);
    }

    // E-document types (122): a new type with its code, which a code that exists cannot take; its file extension.
    [Fact]
    public void Form122_NewDocumentType_ExistingCodeRefused()
    {
      FormRun Run = new FormRun(m_Bsh, 122, null);
      m_Bsh.m_Inputs.Enqueue("XRECHNUNG");
      Run.Send(Post("OnCmdInsert"));
      Assert.Contains(m_Bsh.m_Questions, x => x.StartsWith("Der Code XRECHNUNG existert bereits."));
      m_Bsh.m_Inputs.Enqueue("ZUGFERD");
      Run.Send(Post("OnCmdInsert"));
      Run.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"text\":\"xml\"}");
      Run.Close();

      CBelegDocumentType rec = m_Db.BelegDocumentType();
      Assert.True(rec.FindFirst("ZUGFERD   ", 10));
      Assert.Equal("neuer Dokumententyp xml 0", rec.m_Descr.Trim() + " " + rec.m_FileExt.Trim() + " " + rec.m_Kind.Trim());
    }

    // Evaluation parameters (114, from the menu): the range runs report 102 through the report form 86.
    [Fact]
    public void Form114_RangeRunsReport102()
    {
      CVbsDialogParameters Bericht = null;
      m_Bsh.m_User[86] = Run => Bericht = (CVbsDialogParameters)Run.Module.PARAM;
      FormRun Auswertung = new FormRun(m_Bsh, 114, null);
      Auswertung.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2001\",\"text\":\"10001\"}");
      Auswertung.Send("{\"msg\":\"onValidate\",\"control\":\"SubForm_C2002\",\"text\":\"10099\"}");
      Auswertung.Send("{\"msg\":\"onClick\",\"control\":\"SubForm_C2006\"}");
      Auswertung.Close();
      Assert.Equal("0102 KeyVon=10001;KeyBis=10099;", Bericht.m_Nr + " " + Bericht.m_Params);
    }
  }
}

using System;
using System.IO;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using craftsBase.Modules;
using Xunit;
using zennoTro.Hybrid;

namespace craftsTests
{
  public class CraftsMgtTests
  {
    // German numbers and dates as the form scripts read and write them (CVbsSystem, CVbsBsh on craftsMgtTools)
    [Fact]
    public void NumbersAndDates_ReadAndWrittenTheGermanWay()
    {
      CVbsSystem oSystem = new CVbsSystem();
      Assert.Equal(1234.56, oSystem.CastDouble("1.234,56"), 10);
      Assert.Equal(1234.5, oSystem.CastDouble("1,234.5"), 10);     // the last separator is the decimal one
      Assert.Equal(0.0, oSystem.CastDouble("abc"), 10);
      Assert.Equal("      2,68", oSystem.FormatDouble(2.675, 10, 2));

      TestBsh oBsh = new TestBsh();
      Assert.Equal("01.03.2024", oBsh.DateStr("1.3.24"));
      Assert.Equal("00.00.0000", oBsh.DateStr("31.02.2024"));   // the empty date, as the scripts compare it
      Assert.Equal("01.03.2024", oBsh.DateCalc("28.02.2024", 2));  // through the day count, leap year
    }
  }

  public class CraftsMgtTextTests
  {
    [Fact]
    public void TextML_MeasurementChainValues()
    {
      craftsMgtTextML oText = new craftsMgtTextML();
      oText.Text = "# Erdgeschoss\r\n"
        + "Wand Nord: 2,5*(3+1,5)\r\n"      // label, and one expression over two lines
        + "-0,25 \"Tür\" =\r\n"
        + "4/0=\r\n"
        + "2.5*2";                           // open tail
      Assert.Equal(11.0, oText.ValueOfLine(2), 6);
      Assert.Equal(0.0, oText.ValueOfLine(3));
      Assert.Equal(5.0, oText.ValueOfLine(4), 6);
      Assert.Equal(16.0, oText.ValueOfAll(), 6);
    }
  }

  [Collection("ClassicDatabase")]
  public class OzCalculatorTests : DataFolderTest
  {
    readonly CBelege m_Vorlauf;
    readonly CBelKopfExt m_VorlaufEx;

    public OzCalculatorTests()
    {
      m_Vorlauf = m_Db.Belege();
      m_VorlaufEx = m_Db.BelKopfExt();
      m_Vorlauf.m_TITEL = true;
      m_VorlaufEx.m_Untertitel = 1;
    }

    IcraftsMgtOzCalculator Calc()
    {
      IcraftsMgtOzCalculator oCalc = new craftsMgtOzCalculator();
      oCalc.Init(m_Vorlauf, m_VorlaufEx);
      return oCalc;
    }

    [Fact]
    public void GaebMask_NumbersPatternsAndBreakdown()
    {
      m_Vorlauf.m_OZMASKE = "01.1.0010";
      m_VorlaufEx.m_GaebOz = "1122PPPPI";
      IcraftsMgtOzCalculator oCalc = Calc();
      Assert.Equal(2, oCalc.GetTitel());
      Assert.Equal("2NR1", oCalc.GetPattern("T2"));
      Assert.Equal("4NR0010", oCalc.GetPattern("P1"));
      Assert.Equal("1AL", oCalc.GetPattern("U1"));
      Assert.Equal("", oCalc.GetPattern("T3"));
      Assert.Equal("01020010A", oCalc.CalcGaebOzEx("1.2.10.A", 3, true));
      Assert.Equal("0102", oCalc.CalcGaebOzEx("1.2", 2, false));
      Assert.Equal("1122PPPPI", oCalc.GetGaeb90Maske());

      // editing a level switches the detailed breakdown on; a new Init reads it back
      oCalc.SetPattern("P1", "3NL020");
      Assert.Equal("01.1.020", m_Vorlauf.m_OZMASKE);
      Assert.Equal("#2231", m_VorlaufEx.m_GaebOz);
      Assert.Equal("2NR;2NR;3NL;1AL", m_VorlaufEx.m_OzFormel);
      Assert.Equal("010210 A", Calc().CalcGaebOzEx("1.2.10.A", 3, true));

      // an imported bill of quantities brings its own levels: a lot and one title
      oCalc.ResetAll();
      oCalc.AddLos(1, true, 2);
      oCalc.AddTitel(2, true, 0);
      oCalc.AddPosition(4, true, 0);
      Assert.True(m_VorlaufEx.m_Lose);
      Assert.True(m_Vorlauf.m_TITEL);
      Assert.Equal(0, m_VorlaufEx.m_Untertitel);
      Assert.Equal("L11PPPP", oCalc.GetGaeb90Maske());
      Assert.Equal("1NR01", oCalc.GetPattern("T1"));
    }

    [Fact]
    public void Oenorm_NumberAndRecordTypes()
    {
      m_VorlaufEx.m_GAEBArtMo = true;           // LG and ULG, ÖNORM numbering
      IcraftsMgtOzCalculator oCalc = Calc();
      CBelPos rPos = m_Db.BelPos();
      rPos.m_PosNr = "1.2.3A";
      rPos.m_Ebene = 3;
      rPos.m_SatzArt = 7;
      Assert.Equal("010203A", oCalc.CalcOenormOzR(rPos));
      Assert.Equal("03A ", oCalc.CalcGaebOzEx("1.2.3A", 3, true).Substring(4));
      Assert.Equal("#224", oCalc.GetOenormMaske());
      Assert.Equal("E", oCalc.GetOenormSatzArt_Header(1));
      Assert.Equal("F", oCalc.GetOenormSatzArt_Header(2));
      Assert.Equal("N", oCalc.GetOenormSatzArt_Header(3));
      Assert.Equal("", oCalc.GetOenormSatzArt_Header(4));
      Assert.Equal("U", oCalc.GetOenormSatzArt_Summe(1));
      Assert.Equal("T", oCalc.GetOenormSatzArt_Summe(2));
      Assert.Equal("O", oCalc.GetOenormSatzArt_Text(3));
      rPos.m_PosNr = "";
      Assert.Equal("", oCalc.CalcOenormOzR(rPos));

      m_VorlaufEx.m_Untertitel = 0;              // a single group level has no ÖNORM form
      Assert.Equal("", Calc().GetOenormMaske());
    }
  }
}

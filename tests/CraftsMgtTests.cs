using System;
using craftsMgt;
using Xunit;

namespace craftsTests
{
  public class CraftsMgtTests
  {
    // ---- deutsche Zahlen und Daten (craftsMgtTools) ----

    [Theory]
    [InlineData("1.234,56", 1234.56)]
    [InlineData("12,5", 12.5)]
    [InlineData("12.5", 12.5)]
    [InlineData("1,234.5", 1234.5)]
    [InlineData("1.234.567", 1234567.0)]
    [InlineData(" -3,5 EUR", -3.5)]
    [InlineData("1E-05", 0.00001)]
    [InlineData("abc", 0.0)]
    [InlineData("", 0.0)]
    public void StringToDouble_GermanAndPoint(string bs, double d)
    {
      Assert.Equal(d, craftsMgtTools.StringToDouble(bs), 10);
    }

    [Fact]
    public void Numbers_FormatGerman()
    {
      Assert.Equal("      2,68", craftsMgtTools.DoubleToString(2.675, 10, 2, false));
      Assert.Equal("-1.234.567,9", craftsMgtTools.DoubleToString(-1234567.89, 0, 1, true));
      Assert.Equal("0,00", craftsMgtTools.DoubleToString(-0.001, 0, 2, false));
      Assert.Equal("12345,00", craftsMgtTools.DoubleToString(12345, 3, 2, false));
      Assert.Equal("0,3", craftsMgtTools.DoubleToCoreString(0.1 + 0.2, ","));
      Assert.Equal("3", craftsMgtTools.DoubleToCoreString(3.0, ","));
      Assert.Equal("-1234.5", craftsMgtTools.DoubleToCoreString(-1234.5, "."));
      Assert.Equal("12,5", craftsMgtTools.ObjectToString(12.5));
      Assert.Equal("1", craftsMgtTools.ObjectToString(true));
      Assert.Equal(12, craftsMgtTools.StringToInt(" 12,7"));
      Assert.Equal(-4, craftsMgtTools.StringToInt("-4x"));
      Assert.Equal(int.MaxValue, craftsMgtTools.StringToInt("99999999999"));
      Assert.True(craftsMgtTools.StringToBool("Ja"));
      Assert.True(craftsMgtTools.StringToBool("true"));
      Assert.False(craftsMgtTools.StringToBool("0"));
    }

    [Theory]
    [InlineData("24.12.2023", "24.12.2023")]
    [InlineData("1.3.24", "01.03.2024")]
    [InlineData("5.7.95", "05.07.1995")]
    [InlineData("24122023", "24.12.2023")]
    [InlineData("241223", "24.12.2023")]
    [InlineData("2023-12-24 10:30:00", "24.12.2023")]
    [InlineData("31.02.2024", "")]
    [InlineData("00.00.0000", "")]
    [InlineData("", "")]
    public void DateFromString_GermanInput(string bs, string bsExpected)
    {
      Assert.Equal(bsExpected, craftsMgtTools.DateToString(craftsMgtTools.DateFromString(bs)));
    }

    [Fact]
    public void Dates_ShortcutsAndDayCount()
    {
      Assert.Equal(DateTime.Today, craftsMgtTools.DateFromString("h"));
      Assert.Equal(new DateTime(DateTime.Today.Year, 3, 1), craftsMgtTools.DateFromString("1.3."));
      Assert.Equal("2024-03-01", craftsMgtTools.DateToString(new DateTime(2024, 3, 1), true));
      // DateCalc-Weg von CVbsBsh: Tagzahl, Tage dazu, zurueck (Schaltjahr)
      int n = craftsMgtTools.DateToTagzahl(craftsMgtTools.DateFromString("28.02.2024"));
      Assert.Equal(45350, n);
      Assert.Equal("01.03.2024", craftsMgtTools.DateToString(craftsMgtTools.TagzahlToDate(n + 2)));
      Assert.Equal(0, craftsMgtTools.DateToTagzahl(craftsMgtTools.DateFromString("")));
      Assert.Equal("", craftsMgtTools.DateToString(craftsMgtTools.TagzahlToDate(0 + 1)));
    }
  }
}

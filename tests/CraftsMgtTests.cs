using craftsBase.Modules;
using Xunit;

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
      Assert.Equal("", oBsh.DateStr("31.02.2024"));
      Assert.Equal("01.03.2024", oBsh.DateCalc("28.02.2024", 2));  // through the day count, leap year
    }
  }
}

using System;
using craftsMgt;
using craftsMgt.CsvObjects;
using saXmlHtmlParser.Json;
using Xunit;

namespace craftsTests
{
  public class CraftsMgtTests
  {
    // ---- JSON (saXmlHtmlParser.Json ueber Newtonsoft.Json) ----

    [Fact]
    public void Json_KeepsFieldOrderAndEscapes()
    {
      var pos = new JsonStructure();
      pos.Add("x", 10);
      pos.Add("cx", 2.5);
      var arr = new JsonArray();
      arr.Add("Ä \"a\"");
      var msg = new JsonStructure();
      msg.Add("target", "web:000001");
      msg.Add("msg", "createControl");
      msg.Add(new JsonElement("position", pos));
      msg.Add(new JsonElement("options", arr));
      msg.Add("text", "a\\b\r\nc");
      msg.Add("msg", "updateControl");   // gleicher Name: neuer Wert, alter Platz

      Assert.Equal("{\"target\":\"web:000001\",\"msg\":\"updateControl\",\"position\":{\"x\":10,\"cx\":2.5},"
                 + "\"options\":[\"Ä \\\"a\\\"\"],\"text\":\"a\\\\b\\r\\nc\"}", msg.AsJson());
      Assert.StartsWith("{\r\n\"target\": \"web:000001\",\r\n\"msg\"", msg.AsJson(0));
      Assert.Contains("\r\n  \"position\": {\r\n    \"x\": 10", msg.AsJson(2));
    }

    [Fact]
    public void JsonParser_ReadsTextsAsWritten()
    {
      JsonStructure msg = new JsonParser().Parse(
        "{\"msg\":\"onChange\",\"count\":12,\"amount\":1.10,\"day\":\"2024-03-05\",\"ok\":true,\"data\":{\"a\":\"ü\"}}");
      Assert.Equal("onChange", msg.GetString("msg"));
      Assert.Equal("12", msg.GetString("count"));
      Assert.Equal("1.10", msg.GetString("amount"));
      Assert.Equal("2024-03-05", msg.GetString("day"));
      Assert.Equal("true", msg.GetString("ok"));
      Assert.Equal("{\"a\":\"ü\"}", msg.GetString("data"));
      Assert.Null(msg.GetString("missing"));
      Assert.Null(new JsonParser().Parse("{\"a\":1"));
      Assert.Null(new JsonParser().Parse("[1,2]"));
      Assert.Null(new JsonParser().Parse("{\"a\":1} x"));
    }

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

    // ---- CSV der SQL-Ergebnisse, Token, Langliste ----

    [Fact]
    public void SqlCsvResult_QuotesAndMapsColumnsByName()
    {
      string bsValue = "Text; mit \"Zitat\"\r\nzweite Zeile";
      Assert.Equal("\"Text; mit \"\"Zitat\"\"\r\nzweite Zeile\"", craftsMgtTools.csvEncode(bsValue));

      var csv = new SqlCsvResult();
      csv.Attach("RecId;Label;Width");                 // so legen die C<T>_Csv ihre Spalten fest
      Assert.Equal(0, csv.getRowCount());
      csv.Attach("Width;RecId;Extra;Label\r\n120;7;x;" + craftsMgtTools.csvEncode(bsValue) + "\n\n;8;;");
      Assert.Equal(2, csv.getRowCount());
      Assert.Equal("7", csv.getFieldValue(0));
      Assert.Equal(bsValue, csv.getFieldValue(1));
      Assert.Equal("120", csv.getFieldValue(2));
      csv.setPosition(1);
      Assert.Equal("8", csv.getFieldValue(0));
      Assert.Equal("", csv.getFieldValue(2));
      csv.setPosition(2);
      Assert.Equal("", csv.getFieldValue(0));
    }

    [Fact]
    public void TokensAndLongList()
    {
      craftsMgtTokenDictionary dict = craftsMgtTools.ListTokens("Server=.\\SQL; database = Firma1;Page1001=Konto;");
      Assert.Equal("Firma1", dict.Get("Database"));
      Assert.Equal("Konto", dict.Get("Page1001"));
      Assert.Equal("", dict.Get("Page1002"));

      var list = new craftsMgtLongList();
      list.Append(17);
      list.Append(4);
      Assert.Equal(1, list.FindValue(4));
      Assert.Equal(-1, list.FindValue(5));
      list.CurrPos = 1;
      Assert.Equal(4, list.Value);
      list.CurrPos = 2;
      Assert.Equal(0, list.Value);           // hinter dem Ende: Satz 0 beendet den Lauf
    }
  }
}

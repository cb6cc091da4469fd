using System;
using System.IO;
using System.Text;
using Xunit;

using craftsMgt.Database;
using dalririo.translated;

namespace craftsTests
{
  // Addresses, projects and document lists of 001 (forms 52, 56-59, 71, 73, 74, 78, 87), run as
  // the hosts run them.
  [Collection("ClassicDatabase")]
  public class AddressProjectTests : FormTestBase
  {
    // a customer as form 52 stores one
    IAdressen AddKunde(string bsNr, string bsName)
    {
      IAdressen rec = new CAdressen(m_Bsh.CreateRecord("Adressstamm"));
      rec.SeekTo(0);
      rec.m_DESTTYP = " 0";
      rec.m_DESTDEBNR = bsNr;
      rec.m_Name1 = bsName;
      rec.Insert();
      return rec;
    }

    [Fact]
    public void Ablage_FileUploadedIntoTheAddressFolder_IsListed()
    {
      AddKunde("10001", "Huber GmbH");
      FormRun Run = new FormRun(m_Bsh, 87, new fm000087_Parameters { m_FolderType = 1, m_KdNr = "10001" });
      Run.Send("{\"msg\":\"onTabClick\",\"pageName\":\"Page1001\"}");
      // the page sends the file in Base64 parts: begin with name and length, data, end
      string bsData = Convert.ToBase64String(Encoding.UTF8.GetBytes("Angebot Huber"));
      Run.Notify("SubForm_C2002", "uploadBegin:angebot.txt:" + bsData.Length);
      Run.Notify("SubForm_C2002", "uploadData:angebot.txt:" + bsData.Substring(0, 8));
      Run.Notify("SubForm_C2002", "uploadData:angebot.txt:" + bsData.Substring(8));
      Run.Notify("SubForm_C2002", "uploadEnd:angebot.txt");

      string bsFolder = new DocHelper(Run.Module).GetAdrFolder("10001");
      Assert.Equal("Angebot Huber", File.ReadAllText(Path.Combine(bsFolder, "angebot.txt")));
      Assert.Contains(";angebot.txt", Run.PageMessages.ToString());
      Assert.Empty(m_Shown);
      Run.Close();
    }
  }
}

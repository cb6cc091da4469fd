/*
 * Tests rights checks, creating forms by number and the page map of a dialog against the inherited
 * m_Db database and m_bsWork folder. Each test first seeds Benutzer or DlgPagesNames rows and then
 * asks Main, FormInstance or DlgPageMap through the shell m_Bsh. The assertions treat MEIER as the
 * user the shell runs for, so rights stored on any other user never count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

using calriDex;
using calriDex.Revised;
using craftsBase.Modules;
using craftsMgt.Database;
using dalririo.translated;
using saRecordLib;
using zennoTro.Hybrid;

namespace craftsTests
{
  // Part 001 (calriDex) with the services of 002 it calls: rights and licence, forms, filing of
  // documents. The database is a fresh data folder with the definitions of bin/sql.
  [Collection("ClassicDatabase")]
  public class CalriDexTests : DataFolderTest
  {
    /// <summary>
    /// Built once per test from the inherited database and work folder; every test reaches Main and
    /// the forms through it.
    /// </summary>
    readonly TestBsh m_Bsh;

    public CalriDexTests()
    {
      m_Bsh = new TestBsh(m_Db, m_bsWork);
    }

    /// <summary>
    /// Inserts one Benutzer row under bsName with each named right field set to true; a right that
    /// is not passed keeps the field's default.
    /// </summary>
    void AddUser(string bsName, params string[] arRights)
    {
      CTalbeto_Benutzer rec = m_Db.Talbeto_Benutzer();
      rec.SeekTo(0);
      rec.m_LogName = bsName;
      foreach (string bsRight in arRights)
      {
        // Set takes the value by ref as an object, so the bool is boxed into a local first.
        object o = true;
        rec.Set(bsRight, ref o);
      }
      rec.Insert();
    }

    [Fact]
    public void TestRight_LicensedModuleRefused_UserRightFromBenutzer()
    {
      // MEIER gets Rng_Neu and SCHULZE Adr_Loe, so only Rng_Neu may come back true for the shell's
      // user.
      AddUser("MEIER", "Rng_Neu");
      AddUser("SCHULZE", "Adr_Loe");
      CVbsMain Main = m_Bsh.Main;

      Assert.True(Main.TestRight("Rng_Neu"));
      Assert.False(Main.TestRight("Adr_Loe"));      // another user's right
      Assert.False(Main.TestRight("Adr_Listen"));   // no field in Benutzer: not granted
      // modules need the licence; the licence service refuses it
      Assert.False(Main.TestRight("HWP500"));
    }

    [Fact]
    public void TestRight_UnknownUserHasNoRights()
    {
      // Even Admin stays refused when it belongs to a user other than the one the shell runs for.
      AddUser("SCHULZE", "Admin");
      Assert.False(m_Bsh.Main.TestRight("Admin"));
    }

    [Fact]
    public void FormInstance_CreatesFormByNumber_NullWithoutForm()
    {
      // Number 85 yields its script class fm000085_code, while 999 has no form: null from
      // CreateInstance and false from IsImplemented.
      Assert.IsType<fm000085_code>(FormInstance.CreateInstance(85, m_Bsh));
      Assert.True(FormInstance.IsImplemented(82));
      Assert.Null(FormInstance.CreateInstance(999, m_Bsh));
      Assert.False(FormInstance.IsImplemented(999));
    }

    [Fact]
    public void DlgPageMap_HidesPagesByFlagTableAndRight_AndCachesPerForm()
    {
      AddUser("MEIER", "Rng_Neu");
      CDlgPagesNames rec = m_Db.DlgPagesNames();
      // Each row gives page name, rights to test, tables to test and the hidden flag ("1" means
      // hidden) for dialog 7701.
      string[][] arPages =
      {
        new[] { "Page1001", "", "", "0" },
        new[] { "Page1002", "", "", "1" },                 // hidden
        new[] { "Page1003", "Rng_Neu", "", "0" },
        new[] { "Page1004", "HWP500", "", "0" },           // module without licence
        new[] { "Page1005", "", "Adressstamm;Fehlt", "0" } // table missing
      };
      foreach (string[] ar in arPages)
      {
        rec.SeekTo(0);
        rec.m_DlgNr = 7701;
        rec.m_SubType = 0;
        rec.m_View = 0;
        rec.m_PageName = ar[0];
        rec.m_PageTitle = "T" + ar[0];
        rec.m_TestRights = ar[1];
        rec.m_TestTables = ar[2];
        rec.m_Hidden = ar[3] == "1";
        rec.Insert();
      }

      DlgPageMap oMap = new DlgPageMap(FormInstance.CreateInstance(85, m_Bsh));
      // Trace: Page1002 is hidden, Page1004 needs HWP500 without a licence and Page1005 names the
      // missing table Fehlt, which leaves Page1001 and Page1003 (MEIER holds Rng_Neu). The title
      // list still names all five pages.
      Assert.Equal("Page1001;Page1003;", oMap.CalcDlgPages(7701, 0, 0));
      Assert.Equal("Page1001=TPage1001;Page1002=TPage1002;Page1003=TPage1003;Page1004=TPage1004;Page1005=TPage1005;", oMap.CalcFormPageTitles(7701));

      // computed once, then from the cache
      rec.CurrentKey = 0;
      // The key is the dialog number right-aligned in six characters; deleting that row leaves the
      // result unchanged, so oMap answers from its cache.
      Assert.True(rec.FindFirst("  7701", 6));
      rec.Delete();
      Assert.Equal("Page1001;Page1003;", oMap.CalcDlgPages(7701, 0, 0));
    }
  }
}

/*
 * Settings form 104 maps each control of its dialog pages onto a numbered option read and written
 * through BSH. For a control, a Source_ method supplies the shown value and an OnValidate_ or
 * OnClick_ method writes the entry back, sometimes after a range check or rounding. DalriRioMain
 * configures the form and creates the rZTxt record set. OnInit disables the record commands and
 * chooses the visible pages by the Admin right, and each OnSelect_ handler loads its page's
 * subform and refreshes it. Further helpers seed Preiseinheiten records, keep per-GetUZ() values
 * in rZTxt, and compute grid columns for several pages.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using System;
using System.Runtime.InteropServices;
using Modules = craftsBase.Modules;

namespace dalririo.translated
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B051")]
    public partial class fm000104_code: CVbsFormModule, Ifm000104_code
    {
        /// <summary>
        /// Passes the shell object to CVbsFormModule; the three properties below are set later, in
        /// DalriRioMain and OnInit.
        /// </summary>
        public fm000104_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }
        
        /// <summary>
        /// Read only by OnCmdAccept and reset to false in OnInit, so accept ends a modal run only
        /// if a caller sets this to true after initialisation.
        /// </summary>
        public bool bModal { get; set; }
        /// <summary>
        /// Cleared in DalriRioMain and set to true by handlers that change options 7008, 7003,
        /// 7004, 7005 or 7006.
        /// </summary>
        public bool bRestart { get; set; }
        /// <summary>
        /// Created once in DalriRioMain and shared by GetUZProperty and SetUZProperty, which both
        /// move its current record; both do nothing while it is empty.
        /// </summary>
        public IZusatztexte rZTxt { get; set; }
        
        /// <summary>
        /// Form setup: profile file, subform area shown, grid hidden, and titles for every page
        /// from CalcDlgPageNames; which of those pages are offered is decided later by CalcDlgPages
        /// in OnInit.
        /// </summary>
        public override void DalriRioMain()
        {
            bRestart = false;
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000104.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 8;
            FORM.PageTitles = CalcDlgPageNames();
            // Created here so the rZTxt helpers have a record set; if it is empty they skip all
            // reads and writes.
            rZTxt = Create_Zusatztexte();
        }
        private fm000104_code ThisObject()
        {
            return this;
        }
        /// <summary>
        /// Form number 104, the same number used in the profile name FM000104.ini set in
        /// DalriRioMain.
        /// </summary>
        public override int GetFormNo()
        {
            return 104;
        }
        /// <summary>
        /// With accept, insert, delete, save and print disabled, changes reach the stored options
        /// only through the per-control OnValidate_ and OnClick_ handlers.
        /// </summary>
        public override void OnInit()
        {
            bModal = false;
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgPages = CalcDlgPages();
        }
        public override void OnExit()
        {
            // An empty name and zero size undo the SetSubForm calls made by the OnSelect_
            // handlers.
            FORM.SetSubForm("", 0, 0);
        }
        /// <summary>
        /// The SubFormPresent guard lets handlers call this even when no page subform is loaded;
        /// after writing options they call it so the controls show the new values.
        /// </summary>
        public void UpdateSubform()
        {
            if (FORM.SubFormPresent) { 
                FORM.SubForm.UpdateControls();
            }
        }
        /// <summary>
        /// Without bModal set, accept does nothing in this class.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (bModal)
            {
                FORM.EndModal();
            }
        }
        /// <summary>
        /// Seeds Preiseinheiten numbers 0 to 10, inserting each number that FindFirst does not find
        /// on key 2 with a fixed o_Faktor: 1, 1, 10, 100, 1000, 10000, 12, 60, 200, 500 and 1 in
        /// that order. Records that already exist are left unchanged, so repeated calls add
        /// nothing.
        /// </summary>
        public bool InsertMissingPE()
        {
            bool b = false;
            IPreiseinheiten o = Create_Preiseinheiten();
            // The key text is the number passed through FormatLong with width 2, searched on index
            // 2; the same form is used for each number below.
            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(0), 2), 2))
            {
                // Each missing number is written after SeekTo(0) as a new record with only o_Nr
                // and o_Faktor set.
                o.SeekTo(0);
                o.o_Nr = 0;
                o.o_Faktor = 1;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(1), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 1;
                o.o_Faktor = 1;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(2), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 2;
                o.o_Faktor = 10;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(3), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 3;
                o.o_Faktor = 100;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(4), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 4;
                o.o_Faktor = 1000;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(5), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 5;
                o.o_Faktor = 10000;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(6), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 6;
                o.o_Faktor = 12;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(7), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 7;
                o.o_Faktor = 60;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(8), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 8;
                o.o_Faktor = 200;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(9), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 9;
                o.o_Faktor = 500;
                o.Insert();
            }

            if (!o.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(10), 2), 2))
            {
                o.SeekTo(0);
                o.o_Nr = 10;
                o.o_Faktor = 1;
                o.Insert();
            }
            return b;
        }
        /// <summary>
        /// The key is cPropName followed by GetUZ(), passed through KeyStr with length 18 and
        /// looked up on key 0. The result is m_Text42 of the match, or an empty string when rZTxt
        /// is empty or no record matches.
        /// </summary>
        public string GetUZProperty(string cPropName)
        {
            string r = "";
            r = "";
            if (!SYSTEM.IsEmpty(rZTxt))
            {
                // Setting key 0 first makes the search use key 0 whatever key the shared record
                // set was left on.
                rZTxt.CurrentKey = 0;
                if (rZTxt.FindFirst(KeyStr(cPropName + GetUZ(), 18), 18))
                {
                    r = rZTxt.m_Text42;
                }
            }

            return r;
        }
        /// <summary>
        /// Its result is the suffix appended to every rZTxt key built here, so one cPropName maps
        /// to a separate record for each GetUZ() value.
        /// </summary>
        public string GetUZ()
        {
            return this.BSH.Main.GetUnserZeichen();
        }
        /// <summary>
        /// Writes with the same key as GetUZProperty. A found record gets o_Text42 updated;
        /// otherwise a new one is inserted with o_Ident set to the key and o_Aufwand 1. For
        /// cPropName "Width" and GetUZ() "AB" the key is KeyStr("WidthAB", 18). Nothing is written
        /// while rZTxt is empty, and true is returned in every case.
        /// </summary>
        public bool SetUZProperty(string cPropName, string cValue)
        {
            if (!SYSTEM.IsEmpty(rZTxt))
            {
                rZTxt.CurrentKey = 0;
                if (rZTxt.FindFirst(KeyStr(cPropName + GetUZ(), 18), 18))
                {
                    rZTxt.o_Text42 = cValue;
                    rZTxt.Update();
                }
                else
                {
                    rZTxt.o_Ident = KeyStr(cPropName + GetUZ(), 18);
                    rZTxt.o_Aufwand = 1;
                    rZTxt.o_Text42 = cValue;
                    rZTxt.Insert();
                }
            }
            return true;
        }
        /// <summary>
        /// Toggles a numeric option: 0 becomes 1, and any other stored value, such as 2 or -1,
        /// becomes 0.
        /// </summary>
        public bool ChangeFs99Bool(int nOpt)
        {
            bool r = false;
            if (this.BSH.GetFs99OptLong(nOpt) == 0)
            {
                this.BSH.SetFs99OptLong(nOpt, 1);
                return r;
            }
            this.BSH.SetFs99OptLong(nOpt, 0);
            return r;
        }
        /// <summary>
        /// Shows a yes/no confirmation asking whether to adopt the program's preset values. The
        /// result is true only when Confirm2 returns exactly "Yes"; any other return value counts
        /// as no.
        /// </summary>
        public bool AskDefaultWerte()
        {
            bool r = false;
            string cHeise = "";
            string cText = "";
            cHeise = "Wollen Sie die Programmvorgaben übernehmen ?";
            // CHR(13)+CHR(10)+CHR(10) ends the first paragraph with a line break and an extra line
            // feed, leaving a blank line before the warning.
            cText = "Wenn Sie diese Einstellungen noch niemals vorgenommen haben, kann es sinnvoll sein, die Werte vom Programm vorschlagen zu lassen." + Modules.CVbsBase.CHR(13) + Modules.CVbsBase.CHR(10) + Modules.CVbsBase.CHR(10);
            cText = cText + "ACHTUNG!" + Modules.CVbsBase.CHR(13) + Modules.CVbsBase.CHR(10) + "Die Einstellungen lassen sich nur komplett zurücksetzen. Wenn Sie bereits einzelne Änderungen vorgenommen haben, werden diese u.U. rückgängig gemacht bzw. überschrieben.";
            if ("Yes" == Confirm2("YesNo", cHeise, cText))
            {
                r = true;
            }
            else
            {
                r = false;
            }

            return r;
        }
        /// <summary>
        /// Reads option 5069 and falls back to 9 outside 1..255: a stored 0 or 300 gives 9, while
        /// 20 is returned as it is.
        /// </summary>
        public int GetTzStdExport()
        {
            int r = 0;
            r = this.BSH.GetFs99OptLong(5069);
            if (r <= 0 || r > 255)
            {
                r = 9;
            }

            return r;
        }
        /// <summary>
        /// Grid-column callback: wraps the row object's innerRecord in CKalkulationsgruppen and
        /// forwards it with the column ID; a null row is forwarded as null.
        /// </summary>
        public string CalcUserCol_Page1007_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1007_C2001(oCtl == null ? null : new CKalkulationsgruppen(((IsaRecord)oCtl).innerRecord), nColID);
        }
        /// <summary>
        /// Marks which row is selected in each of four options. Column 2011 compares option 5236
        /// with the row's x_Nr, 2012 uses 5237, 2013 uses 5238 and 2014 uses 5239, giving "1" on a
        /// match and "0" otherwise. With option 5237 = 4, the row with x_Nr 4 shows "1" in column
        /// 2012. Rows with x_Nr of 0 or less, and any other column ID, give an empty string.
        /// </summary>
        private string private_CalcUserCol_Page1007_C2001(IKalkulationsgruppen oCtl, int nColID)
        {
            string r = "";
            int i = 0;
            r = "";
            i = SYSTEM.CastLong(oCtl.x_Nr);
            if (i > 0)
            {
                switch (nColID)
                {
                    case 2011:
                        r = IIF(this.BSH.GetFs99OptLong(5236) == i, "1", "0");
                        break;
                    case 2012:
                        r = IIF(this.BSH.GetFs99OptLong(5237) == i, "1", "0");
                        break;
                    case 2013:
                        r = IIF(this.BSH.GetFs99OptLong(5238) == i, "1", "0");
                        break;
                    case 2014:
                        r = IIF(this.BSH.GetFs99OptLong(5239) == i, "1", "0");
                        break;
                }
            }

            return r;
        }
        public bool ArchivAlsBlobSpeichern()
        {
            // True only when option 5240 is 0; any non-zero value makes it false.
            return (this.BSH.GetFs99OptLong(5240) == 0);
        }
        /// <summary>
        /// Builds "PageId=Title;" entries, using the same page ids as CalcDlgPages and the
        /// OnSelect_ handlers.
        /// </summary>
        public string CalcDlgPageNames()
        {
            return "Page1001=Allgemeines;" + "Page1002=Projektvorgaben;" + "Page1004=Arbeitsplatz;" + "Page1005=Sonstiges;" + "Page1006=Druckvorgaben;" + "Page1007=Kalkulationsgruppen;" + "Page1008=Preiseinheiten;" + "Page1009=Nichteisen;" + "Page1010=Kostenstellen;" + "Page1011=Rundungstabelle;" + "Page1013=Schnittstellen;" + "Page2015=Nummernkreise;" + "Page2016=Belegarten;" + "Page2017=Ablage;" + "Page2018=GAEB;";
        }
        /// <summary>
        /// Users with the Admin right get all fifteen pages, listed in a different order from
        /// CalcDlgPageNames and starting with Page1004. Everyone else gets Page1004 alone.
        /// </summary>
        public string CalcDlgPages()
        {
            string r = "";
            if (this.BSH.Main.TestRight("Admin"))
            {
                r = "Page1004;" + "Page1001;" + "Page2016;" + "Page2015;" + "Page1006;" + "Page1002;" + "Page2017;" + "Page1007;" + "Page1008;" + "Page1009;" + "Page1010;" + "Page1011;" + "Page1013;" + "Page2018;" + "Page1005;";
            }
            else
            {
                r = "Page1004;";
            }

            return r;
        }
        /// <summary>
        /// Wraps the row's innerRecord in CBelegarten and forwards it with the column ID; a null
        /// row is forwarded as null.
        /// </summary>
        public string CalcUserCol_Page2016_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page2016_C2001(oCtl == null ? null : new CBelegarten(((IsaRecord)oCtl).innerRecord), nColID);
        }
        /// <summary>
        /// Column 2003 gives the name of the print variant compatible with the row's x_Nr, and 2004
        /// the next document number for its x_NrKreis from Main.NextBelNr with an empty second
        /// argument. Any column other than 2003, 2004 or 2005 gives an empty string.
        /// </summary>
        private string private_CalcUserCol_Page2016_C2001(IBelegarten oCtl, int nColID)
        {
            string r = "";
            r = "";
            switch (nColID)
            {
                case 2003:
                    r = this.BSH.Main.GetDruckVariantenName(this.BSH.Main.GetKompatibleDruckVariante(oCtl.x_Nr));
                    break;
                case 2004:
                    r = this.BSH.Main.NextBelNr(oCtl.x_NrKreis, "");
                    break;
                case 2005:
                    // Path.GetFileName drops any directory part of x_Icon, so a stored
                    // "icons\\a.ico" becomes GetIconPath() + "a.ico"; the plain concatenation
                    // relies on GetIconPath() ending with a separator.
                    r = this.BSH.Main.GetIconPath() + System.IO.Path.GetFileName(oCtl.x_Icon);
                    break;
            }

            return r;
        }
        /// <summary>
        /// Returns option 5070; when it is empty, "AV-0000-0000" is stored first and returned, so
        /// later reads find a value.
        /// </summary>
        public string GetLastAVNr()
        {
            string r = "";
            r = this.BSH.GetFs99OptString(5070);
            if (r == "")
            {
                r = "AV-0000-0000";
                this.BSH.SetFs99OptString(5070, r);
            }

            return r;
        }
        /// <summary>
        /// Same pattern for option 9513, seeded with "MR-D-0000000000" when empty.
        /// </summary>
        public string GetLastMRDNr()
        {
            string r = "";
            r = this.BSH.GetFs99OptString(9513);
            if (r == "")
            {
                r = "MR-D-0000000000";
                this.BSH.SetFs99OptString(9513, r);
            }

            return r;
        }
        /// <summary>
        /// Same pattern for option 9514, seeded with "MR-U-0000000000" when empty.
        /// </summary>
        public string GetLastMRUNr()
        {
            string r = "";
            r = this.BSH.GetFs99OptString(9514);
            if (r == "")
            {
                r = "MR-U-0000000000";
                this.BSH.SetFs99OptString(9514, r);
            }

            return r;
        }
        /// <summary>
        /// This method and the next two only forward to the matching BSH.Main members, with no
        /// checks of their own.
        /// </summary>
        public string NextBelNr(int nArt, string bsNr)
        {
            return this.BSH.Main.NextBelNr(nArt, bsNr);
        }
        public int NrKreis(int nBelegArt)
        {
            return this.BSH.Main.NrKreis(nBelegArt);
        }
        public INummernkreise GetNummernKreis(int vValue)
        {
            return this.BSH.Main.GetNummernKreis(vValue);
        }
        /// <summary>
        /// The callbacks for pages 1011, 1008, 1009, 1010 and 2015 wrap the row like the others,
        /// but their private parts ignore it and return "Column " plus the column ID passed through
        /// FormatLong with width 4.
        /// </summary>
        public string CalcUserCol_Page1011_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1011_C2001(oCtl == null ? null : new CRundungsTabelle(((IsaRecord)oCtl).innerRecord), nColID);
        }
        private string private_CalcUserCol_Page1011_C2001(IRundungsTabelle oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1008_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1008_C2001(oCtl == null ? null : new CPreiseinheiten(((IsaRecord)oCtl).innerRecord), nColID);
        }
        private string private_CalcUserCol_Page1008_C2001(IPreiseinheiten oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1009_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1009_C2001(oCtl == null ? null : new CNichteisen(((IsaRecord)oCtl).innerRecord), nColID);
        }
        private string private_CalcUserCol_Page1009_C2001(INichteisen oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1010_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page1010_C2001(oCtl == null ? null : new CKostenstellen(((IsaRecord)oCtl).innerRecord), nColID);
        }
        private string private_CalcUserCol_Page1010_C2001(IKostenstellen oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page2015_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Page2015_C2001(oCtl == null ? null : new CNummernkreise(((IsaRecord)oCtl).innerRecord), nColID);
        }
        private string private_CalcUserCol_Page2015_C2001(INummernkreise oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }
        /// <summary>
        /// Returns option 5415 as stored, with no range check or fallback, unlike GetTzStdExport.
        /// </summary>
        public int GetOmdExpiringDays()
        {
            return this.BSH.GetFs99OptLong(5415);
        }
        public bool GetPrivateBool(string bs1, string bs2, string bs3)
        {
            return false;
        }
        public bool GetProfileBool(string s1, string s2, string s3)
        {
            return false;
        }
        /// <summary>
        /// Loads the Page1001 subform at 382 by 292 and refreshes it at once so its controls show
        /// the current option values.
        /// </summary>
        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 382, 292);
            UpdateSubform();
        }
        public object Source_Page1001_C2001()
        {
            return this.BSH.GetFs99OptString(7008);
        }
        /// <summary>
        /// Stores the text of control 2001 in option 7008 without any check and sets bRestart;
        /// OnClick_Page1001_C2005 writes the same option from a search.
        /// </summary>
        public void OnValidate_Page1001_C2001()
        {
            int i = 0;
            i = 2001;
            this.BSH.SetFs99OptString(7008, Modules.CVbsBase.CStr(FORM.SubForm.GetControlData(i)));
            bRestart = true;
        }
        /// <summary>
        /// The properties action of control 2001 runs the same search as button 2005.
        /// </summary>
        public void OnProperties_Page1001_C2001()
        {
            OnClick_Page1001_C2005();
        }
        /// <summary>
        /// Buttons 2005, 2028, 2029 and 2019 return an empty string here; their work is done in
        /// their OnClick_ handlers.
        /// </summary>
        public object Source_Page1001_C2005()
        {

            return "";
        }
        public void OnClick_Page1001_C2005()
        {
            // The search starts from option 7008 passed through KeyStr with length 6. An empty
            // result leaves the option unchanged and does not set bRestart.
            IWaehrungen r = this.BSH.Main.Search_Waehrung(this, Modules.CVbsBase.KeyStr(this.BSH.GetFs99OptString(7008), 6));
            if (SYSTEM.IsEmpty(r))
            {
                return;
            }

            // Only m_Kuerzel of the chosen record is kept in option 7008.
            this.BSH.SetFs99OptString(7008, r.m_Kuerzel);
            UpdateSubform();
            bRestart = true;
        }
        public object Source_Page1001_C2002()
        {
            // Formats option 7003 with FormatDouble(…, 5, 2), and LTrim removes any leading blanks
            // the fixed format adds.
            return Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(this.BSH.GetFs99OptDouble(7003), 5, 2));
        }
        /// <summary>
        /// The value is rounded to 2 decimals and stored with no range check, so an entry of 19.456
        /// is stored as 19.46.
        /// </summary>
        public void OnValidate_Page1001_C2002()
        {
            int i = 0;
            string ctlData = "";
            i = 2002;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptDouble(7003, SYSTEM.Round(SYSTEM.CastDouble(ctlData), 2));
            bRestart = true;
        }
        public object Source_Page1001_C2003()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(this.BSH.GetFs99OptDouble(7004), 5, 2));
        }
        /// <summary>
        /// Same as OnValidate_Page1001_C2002, for option 7004.
        /// </summary>
        public void OnValidate_Page1001_C2003()
        {
            int i = 0;
            string ctlData = "";
            i = 2003;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptDouble(7004, SYSTEM.Round(SYSTEM.CastDouble(ctlData), 2));
            bRestart = true;
        }
        public object Source_Page1001_C2004()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(this.BSH.GetFs99OptDouble(7005), 5, 2));
        }
        /// <summary>
        /// Same as OnValidate_Page1001_C2002, for option 7005.
        /// </summary>
        public void OnValidate_Page1001_C2004()
        {
            int i = 0;
            string ctlData = "";
            i = 2004;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptDouble(7005, SYSTEM.Round(SYSTEM.CastDouble(ctlData), 2));
            bRestart = true;
        }
        public object Source_Page1001_C2012()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatLong(this.BSH.GetFs99OptLong(7215), 2));
        }
        /// <summary>
        /// Only 0 to 99 are stored; an entry such as 100 or -1 is dropped and option 7215 keeps its
        /// old value.
        /// </summary>
        public void OnValidate_Page1001_C2012()
        {
            int i = 0;
            int z = 0;
            i = 2012;
            z = SYSTEM.CastLong(FORM.SubForm.GetControlData(i));
            if (z >= 0 && z < 100)
            {
                this.BSH.SetFs99OptLong(7215, z);
            }
        }
        public object Source_Page1001_C2010()
        {
            return this.BSH.GetFs99OptString(7213);
        }
        /// <summary>
        /// Stores the control text in option 7213 with no check or trimming; C2011, C2014, C2015,
        /// C2024 and C2025 do the same for their own options.
        /// </summary>
        public void OnValidate_Page1001_C2010()
        {
            int i = 0;
            string ctlData = "";
            i = 2010;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptString(7213, Modules.CVbsBase.CStr(ctlData));
        }
        public object Source_Page1001_C2011()
        {
            return this.BSH.GetFs99OptString(7214);
        }
        public void OnValidate_Page1001_C2011()
        {
            int i = 0;
            string ctlData = "";
            i = 2011;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptString(7214, Modules.CVbsBase.CStr(ctlData));
        }
        public object Source_Page1001_C2013()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatLong(this.BSH.GetFs99OptLong(7218), 2));
        }
        /// <summary>
        /// Same 0 to 99 rule as C2012, for option 7218.
        /// </summary>
        public void OnValidate_Page1001_C2013()
        {
            int i = 0;
            int z = 0;
            i = 2013;
            z = SYSTEM.CastLong(FORM.SubForm.GetControlData(i));
            if (z >= 0 && z < 100)
            {
                this.BSH.SetFs99OptLong(7218, z);
            }
        }
        public object Source_Page1001_C2014()
        {
            return this.BSH.GetFs99OptString(7216);
        }
        public void OnValidate_Page1001_C2014()
        {
            int i = 0;
            string ctlData = "";
            i = 2014;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptString(7216, Modules.CVbsBase.CStr(ctlData));
        }
        public object Source_Page1001_C2015()
        {
            return this.BSH.GetFs99OptString(7217);
        }
        public void OnValidate_Page1001_C2015()
        {
            int i = 0;
            string ctlData = "";
            i = 2015;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptString(7217, Modules.CVbsBase.CStr(ctlData));
        }
        public object Source_Page1001_C2024()
        {
            return this.BSH.GetFs99OptString(5340);
        }
        public void OnValidate_Page1001_C2024()
        {
            int i = 0;
            string ctlData = "";
            i = 2024;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptString(5340, Modules.CVbsBase.CStr(ctlData));
        }
        public object Source_Page1001_C2025()
        {
            return this.BSH.GetFs99OptString(5341);
        }
        public void OnValidate_Page1001_C2025()
        {
            int i = 0;
            string ctlData = "";
            i = 2025;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptString(5341, Modules.CVbsBase.CStr(ctlData));
        }
        public object Source_Page1001_C2026()
        {
            return this.BSH.GetFs99OptString(5348);
        }
        /// <summary>
        /// Passes the entry through KeyStr with length 20 before storing it in option 5348, the
        /// 20-character shape that OnClick_Page1001_C2028 also builds.
        /// </summary>
        public void OnValidate_Page1001_C2026()
        {
            int i = 0;
            string ctlData = "";
            i = 2026;
            ctlData = Modules.CVbsBase.KeyStr(FORM.SubForm.GetControlData(i), 20);
            this.BSH.SetFs99OptString(5348, Modules.CVbsBase.CStr(ctlData));
        }
        public void OnProperties_Page1001_C2026()
        {
            OnClick_Page1001_C2028();
        }
        public object Source_Page1001_C2028()
        {
            return "";
        }
        /// <summary>
        /// Splits option 5348 into its first 2 and last 18 characters to seed Search_Langtext42.
        /// Only a non-empty result with a positive Recno replaces the option, rebuilt from m_Lkz
        /// (length 2) and m_Nr (length 18). Afterwards only control 2026 is redrawn.
        /// </summary>
        public void OnClick_Page1001_C2028()
        {
            string bs = "";
            bs = Modules.CVbsBase.KeyStr(this.BSH.GetFs99OptString(5348), 20);
            ILangtexte r = this.BSH.Main.Search_Langtext42(this, Modules.CVbsBase.Left(bs, 2), Modules.CVbsBase.Right(bs, 18));
            if (!SYSTEM.IsEmpty(r) && r.Recno > 0)
            {
                bs = Modules.CVbsBase.KeyStr(r.m_Lkz, 2) + Modules.CVbsBase.KeyStr(r.m_Nr, 18);
                this.BSH.SetFs99OptString(5348, Modules.CVbsBase.CStr(bs));
                FORM.SubForm.UpdateItem(2026);
            }
        }
        public object Source_Page1001_C2027()
        {
            return this.BSH.GetFs99OptString(5349);
        }
        /// <summary>
        /// Same as OnValidate_Page1001_C2026, for option 5349.
        /// </summary>
        public void OnValidate_Page1001_C2027()
        {
            int i = 0;
            string ctlData = "";
            i = 2027;
            ctlData = Modules.CVbsBase.KeyStr(FORM.SubForm.GetControlData(i), 20);
            this.BSH.SetFs99OptString(5349, Modules.CVbsBase.CStr(ctlData));
        }
        public void OnProperties_Page1001_C2027()
        {
            OnClick_Page1001_C2029();
        }
        public object Source_Page1001_C2029()
        {
            return "";
        }
        /// <summary>
        /// Same as OnClick_Page1001_C2028, for option 5349 and control 2027.
        /// </summary>
        public void OnClick_Page1001_C2029()
        {
            string bs = "";
            bs = Modules.CVbsBase.KeyStr(this.BSH.GetFs99OptString(5349), 20);
            ILangtexte r = this.BSH.Main.Search_Langtext42(this, Modules.CVbsBase.Left(bs, 2), Modules.CVbsBase.Right(bs, 18));
            if (!SYSTEM.IsEmpty(r) && r.Recno > 0)
            {
                bs = Modules.CVbsBase.KeyStr(r.m_Lkz, 2) + Modules.CVbsBase.KeyStr(r.m_Nr, 18);
                this.BSH.SetFs99OptString(5349, Modules.CVbsBase.CStr(bs));
                FORM.SubForm.UpdateItem(2027);
            }
        }
        public object Source_Page1001_C2006()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatLong(this.BSH.GetFs99OptLong(7201), 5));
        }
        /// <summary>
        /// Stores CastLong of the entry in option 7201 with no range check.
        /// </summary>
        public void OnValidate_Page1001_C2006()
        {
            int i = 0;
            string ctlData = "";
            i = 2006;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptLong(7201, SYSTEM.CastLong(ctlData));
        }
        public object Source_Page1001_C2008()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(this.BSH.GetFs99OptDouble(7201), 10, 2));
        }
        public void OnValidate_Page1001_C2008()
        {
            int i = 0;
            string ctlData = "";
            i = 2008;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptDouble(7201, SYSTEM.Round(SYSTEM.CastDouble(ctlData), 2));
        }
        /// <summary>
        /// Check state is true for any non-zero value of option 7055.
        /// </summary>
        public object Source_Page1001_C2016()
        {
            return this.BSH.GetFs99OptLong(7055) != 0;
        }
        /// <summary>
        /// Same toggle as ChangeFs99Bool, written inline: 0 becomes 1, and anything else becomes 0.
        /// </summary>
        public void OnClick_Page1001_C2016()
        {
            if (this.BSH.GetFs99OptLong(7055) == 0)
            {
                this.BSH.SetFs99OptLong(7055, 1);
                return;
            }

            this.BSH.SetFs99OptLong(7055, 0);
        }
        public object Source_Page1001_C2017()
        {
            return this.BSH.GetFs99OptLong(7056) != 0;
        }
        /// <summary>
        /// Same inline toggle for option 7056.
        /// </summary>
        public void OnClick_Page1001_C2017()
        {
            if (this.BSH.GetFs99OptLong(7056) == 0)
            {
                this.BSH.SetFs99OptLong(7056, 1);
                return;
            }

            this.BSH.SetFs99OptLong(7056, 0);
        }
        public object Source_Page1001_C2018()
        {
            return this.BSH.GetFs99OptLong(7057) != 0;
        }
        /// <summary>
        /// Same inline toggle for option 7057.
        /// </summary>
        public void OnClick_Page1001_C2018()
        {
            if (this.BSH.GetFs99OptLong(7057) == 0)
            {
                this.BSH.SetFs99OptLong(7057, 1);
                return;
            }

            this.BSH.SetFs99OptLong(7057, 0);
        }
        public object Source_Page1001_C2021()
        {
            return this.BSH.GetFs99OptLong(5057) != 0;
        }
        public void OnClick_Page1001_C2021()
        {
            ChangeFs99Bool(5057);
        }
        public object Source_Page1001_C2020()
        {
            return GetFS_Bool(5370);
        }
        /// <summary>
        /// Enabled only when ClientType equals "Win32" exactly; the C# string comparison is ordinal
        /// and case-sensitive.
        /// </summary>
        public bool Enable_Page1001_C2020()
        {
            return this.BSH.Main.ClientType == "Win32";
        }
        public void OnClick_Page1001_C2020()
        {
        }
        public object Source_Page1001_C2023()
        {
            return GetFS_Bool(5290);
        }
        public void OnClick_Page1001_C2023()
        {
            ChangeFs99Bool(5290);
        }
        public object Source_Page1001_C2019()
        {
            return "";
        }
        /// <summary>
        /// After confirmation, overwrites the Page1001 options with fixed values: 7008 "EUR", rates
        /// 19, 7 and 0, 7215 = 1, 7218 = 31, texts for 7213, 7214, 7216 and 7217, and 0 for 7055 to
        /// 7057. It then refreshes the subform. Options 5057, 5290, 5340, 5341, 5348, 5349 and 7201
        /// are left as they are, and bRestart is not set.
        /// </summary>
        public void OnClick_Page1001_C2019()
        {
            if (AskDefaultWerte())
            {
                this.BSH.SetFs99OptString(7008, "EUR");
                this.BSH.SetFs99OptDouble(7003, 19);
                this.BSH.SetFs99OptDouble(7004, 7);
                this.BSH.SetFs99OptDouble(7005, 0);
                this.BSH.SetFs99OptLong(7215, 1);
                this.BSH.SetFs99OptString(7213, "Mehrwertsteuer");
                this.BSH.SetFs99OptString(7214, "");
                this.BSH.SetFs99OptLong(7218, 31);
                this.BSH.SetFs99OptString(7216, "Nettoabrechnung nach §13b UStG.");
                this.BSH.SetFs99OptString(7217, "Steuerschuldner ist der Leistungsempfänger.");
                this.BSH.SetFs99OptLong(7055, 0);
                this.BSH.SetFs99OptLong(7056, 0);
                this.BSH.SetFs99OptLong(7057, 0);
                UpdateSubform();
            }
        }
        /// <summary>
        /// Loads the Page1002 subform at the same 382 by 292 size and refreshes it.
        /// </summary>
        public void OnSelect_Page1002()
        {
            FORM.SetSubForm("Page1002", 382, 292);
            UpdateSubform();
        }
        public object Source_Page1002_C2001()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatLong(this.BSH.GetFs99OptLong(5008), 2));
        }
        /// <summary>
        /// Same 0 to 99 rule as the Page1001 integer fields, for option 5008; C2003 applies it to
        /// option 5010.
        /// </summary>
        public void OnValidate_Page1002_C2001()
        {
            int i = 0;
            int z = 0;
            i = 2001;
            z = SYSTEM.CastLong(FORM.SubForm.GetControlData(i));
            if (z >= 0 && z < 100)
            {
                this.BSH.SetFs99OptLong(5008, z);
            }
        }
        public object Source_Page1002_C2002()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(this.BSH.GetFs99OptDouble(5009), 4, 2));
        }
        /// <summary>
        /// Rounds before the range check, so 9.996 rounds to 10.00 and is rejected, while 9.994 is
        /// stored as 9.99.
        /// </summary>
        public void OnValidate_Page1002_C2002()
        {
            int i = 0;
            double z = 0;
            i = 2002;
            z = SYSTEM.Round(SYSTEM.CastDouble(FORM.SubForm.GetControlData(i)), 2);
            if (z >= 0 && z < 10)
            {
                this.BSH.SetFs99OptDouble(5009, z);
            }
        }
        public object Source_Page1002_C2003()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatLong(this.BSH.GetFs99OptLong(5010), 2));
        }
        public void OnValidate_Page1002_C2003()
        {
            int i = 0;
            int z = 0;
            i = 2003;
            z = SYSTEM.CastLong(FORM.SubForm.GetControlData(i));
            if (z >= 0 && z < 100)
            {
                this.BSH.SetFs99OptLong(5010, z);
            }
        }
        public object Source_Page1002_C2004()
        {
            return this.BSH.GetFs99OptString(5011);
        }
        /// <summary>
        /// Stores the control text in option 5011 with no check.
        /// </summary>
        public void OnValidate_Page1002_C2004()
        {
            int i = 0;
            string ctlData = "";
            i = 2004;
            ctlData = FORM.SubForm.GetControlData(i);
            this.BSH.SetFs99OptString(5011, Modules.CVbsBase.CStr(ctlData));
        }
        public object Source_Page1002_C2005()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(this.BSH.GetFs99OptDouble(7006), 6, 2));
        }
        /// <summary>
        /// Checks the unrounded value against 0 to below 1000 and rounds only when storing, so
        /// 999.999 passes and is stored as 1000. bRestart is set only when the value is accepted.
        /// </summary>
        public void OnValidate_Page1002_C2005()
        {
            int i = 0;
            double z = 0;
            i = 2005;
            z = SYSTEM.CastDouble(FORM.SubForm.GetControlData(i));
            if (z >= 0 && z < 1000)
            {
                this.BSH.SetFs99OptDouble(7006, SYSTEM.Round(z, 2));
                bRestart = true;
            }
        }
        /// <summary>
        /// Shows option 7007 formatted the same way C2005 shows option 7006.
        /// </summary>
        public object Source_Page1002_C2006()
        {
            return Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(this.BSH.GetFs99OptDouble(7007), 6, 2));
        }
    }
}

/*
 * Runs a grid form over the LAGERBEWEGUNGEN table, where each row is one stock posting that
 * belongs to the journal header held in recKopf. DalriRioMain sets up the form and the reusable
 * lookup records. OnInit then positions recKopf, from the dialog parameter's record number or on
 * the first header, and prepares the grid, the layout and the toolbar. Typed cell input reaches
 * Grid_OnValidate and search commands reach OnCmdSearch. Both go through the Validate_* methods,
 * which write into the current row via the typed Data wrapper and recompute its value with
 * Calculate. New rows are prefilled by InitNewRecord, and the toolbar menus post events that
 * insert rows, copy order positions in, or post or discard the journal through BSH.Main.
 */
using System;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    /// <summary>
    /// The class is COM-visible with a fixed GUID and ClassInterfaceType.None, so no class
    /// interface is generated and COM clients reach it only through the interfaces it implements,
    /// such as Ifm001107_code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004B541")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class fm001107_code : CVbsFormModule, Ifm001107_code
    {
        public fm001107_code(CVbsBsh param_Bsh): base(param_Bsh) {}

        /// <summary>
        /// Wraps the untyped DATA record in a CLagerbewegungen so the current grid row can be read
        /// and written through typed m_/x_ members. The wrapper is built on the first access and
        /// cached in m_DataProxy, so every later access returns that same object.
        /// </summary>
        private craftsMgt.Database.ILagerbewegungen Data
        {
            get
            {
                if (this.m_DataProxy == null)
                {
                    this.m_DataProxy = new craftsMgt.Database.CLagerbewegungen((this.DATA as saRecordLib.IsaRecord));
                }
                return this.m_DataProxy;
            }
        }

        /// <summary>
        /// Returns null when the form was opened without a parameter. Otherwise PARAM is cast
        /// directly, so a parameter of another type would throw InvalidCastException instead of
        /// yielding null.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get
            {
                if (this.PARAM == null)
                {
                    return null;
                }
                return (CVbsDialogParameters)this.PARAM;
            }
        }

        /// <summary>
        /// Selects what a double-click does: true accepts the row, false opens the search for the
        /// current column.
        /// </summary>
        private bool bModal = false;
        private ICraftsSubForm Toolbar = null;
        /// <summary>
        /// Journal header for the rows in the grid. Its m_Code is the 20-character key prefix of
        /// every row, it supplies the defaults for new rows, and it is the code passed to
        /// ArtikelKladdeBuchen and ArtikelKladdeLeeren.
        /// </summary>
        private craftsMgt.Database.IArtikelKladdenKopf recKopf = null;
        /// <summary>
        /// In OnInit this is positioned on the booking journal header named by recKopf.m_BuchKladde
        /// when a dialog parameter exists.
        /// </summary>
        private craftsMgt.Database.IKladdenKopf recBuchKladdenKopf = null;
        /// <summary>
        /// Article helper. In this code AssignData is always called with an article before
        /// CalcEinheit or CalcEkAsZubehoer is read, because those results depend on the assigned
        /// article.
        /// </summary>
        public TeilCalc TC { get; set; }
        /// <summary>
        /// Lookup records used by luLief, luTeil and luKonto. They keep their position between
        /// calls, so repeating a lookup with the same key skips the database search.
        /// </summary>
        public craftsMgt.Database.IAdressen recLuLief { get; set; }
        public craftsMgt.Database.IStammpositionen recLuTeil { get; set; }
        public craftsMgt.Database.IKontenplan recLuKonto { get; set; }
        private craftsMgt.Database.ILagerbewegungen m_DataProxy = null; 

        /// <summary>
        /// Runs before OnInit. Besides the form flags, it must create TC and the three lookup
        /// records, because the validation and lookup methods use them without null checks.
        /// </summary>
        public override void DalriRioMain()
        {
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM001107.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            this.FORM.TableName = "LAGERBEWEGUNGEN";
            this.FORM.GridName = "LAGERBEWEGUNGEN";
            this.FORM.RecordFilter = false;
            // Twenty matches the width of the journal-code prefix returned by Grid_GenKeyPrefix
            // and used in FindLast in private_InitNewRecord.
            this.FORM.KeyFilterLen = 20;
            this.FORM.SubFormVisible = false;
            this.FORM.GridVisible = true;
            this.FORM.PageTitles = "";
            this.TC = new TeilCalc(this.BSH);
            this.recLuLief = this.Create_Adressen();
            this.recLuTeil = this.Create_Stammpositionen();
            this.recLuKonto = this.Create_Kontenplan();
        }

        private fm001107_code ThisObject()
        {
            return this;
        }

        /// <summary>
        /// Identifies this form as number 1107 to the base module.
        /// </summary>
        public override int GetFormNo()
        {
            return 1107;
        }

        /// <summary>
        /// Positions the journal header first, because the grid layout and the defaults for new
        /// rows are taken from it.
        /// </summary>
        public override void OnInit()
        {
            this.recKopf = (craftsMgt.Database.IArtikelKladdenKopf)this.Create_ArtikelKladdenKopf();
            this.recBuchKladdenKopf = (craftsMgt.Database.IKladdenKopf)this.Create_KladdenKopf();
            if (this.FORM.ParamExists)
            {
                // The dialog parameter carries the record number of the header to open. The
                // matching booking journal header is then found with a 20-character key built from
                // m_BuchKladde.
                this.recKopf.SeekTo(this.Param.m_Data.Recno);
                this.recBuchKladdenKopf.FindFirst(KeyStr(this.recKopf.m_BuchKladde, 20), 20);
            }
            else
            {
                // Without a parameter the first header is used. If no header record exists, Recno
                // stays 0 and the code LAGER is assigned through o_Code.
                this.recKopf.GoTop();
                if (this.recKopf.Recno == 0)
                {
                    this.recKopf.o_Code = ("LAGER");
                }
            }
            // The toolbar subform is created and refreshed before the grid is set up.
            this.FORM.CreateToolbar();
            this.Toolbar = this.FORM.Toolbar;
            this.Toolbar.UpdateControls();
            // Save and Print start disabled. CalcSearchEnabled later turns Save and Delete on only
            // for an existing row that is not yet posted.
            this.FORM.AcceptEnabled = false;
            this.FORM.InsertEnabled = true;
            this.FORM.DeleteEnabled = true;
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            // Grid configuration and the posting of OnAfterInit happen only when SetupGrid reports
            // success.
            if (this.FORM.SetupGrid())
            {
                // Key index 8 is the same key that private_InitNewRecord uses with a 20-character
                // journal-code prefix.
                this.DATA.CurrentKey = 8;
                // m_Layout is an index into the semicolon list in GetArtikelKladdenLayoutList.
                // Under the index use seen elsewhere in this code, 0 gives Standard and 1 gives
                // Warenannahme.
                this.DATA.LayoutName = this.GetArtikelKladdenLayoutName(this.recKopf.m_Layout);
                this.FORM.LayoutName = this.DATA.LayoutName;
                // Starts on the last row, which is normally the newest entry of the journal.
                this.DATA.GoBottom();
                this.FORM.DlgPages = "(auto)";
                // OnAfterInit is posted as an event by name instead of being called directly. Its
                // body is empty.
                this.FORM.PostEvent ("OnAfterInit");
            }
        }

        public void OnAfterInit()
        {
        }

        /// <summary>
        /// Detaches the subform and releases the article helper when the form closes.
        /// </summary>
        public override void OnExit()
        {
            this.FORM.SetSubForm("", 0, 0);
            this.TC = null;
        }

        /// <summary>
        /// Refreshes the toolbar subform controls. The call is skipped when no subform is attached.
        /// </summary>
        public void UpdateSubform()
        {
            if (this.FORM.SubFormPresent)
            {
                this.FORM.SubForm.UpdateControls();
            }
        }

        /// <summary>
        /// Runs on every row change, so the status text and the toolbar state follow the current
        /// row.
        /// </summary>
        public override void Grid_OnRecordChange()
        {
            this.FORM.StatusText = this.GetStatusText();
            this.UpdateSubform();
        }

        /// <summary>
        /// After a delete, another row becomes current, so the record-change handling is repeated.
        /// </summary>
        public override void Grid_OnAfterDelete()
        {
            this.Grid_OnRecordChange();
        }

        public override void Grid_OnProperties()
        {
            this.OnCmdSearch();
        }

        public override void Grid_OnPrint()
        {
            this.OnCmdPrint();
        }

        /// <summary>
        /// Since bModal is false by default, a double-click normally opens the column search.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if (this.bModal)
            {
                this.OnCmdAccept();
            }
            else
            {
                this.Grid_OnProperties();
            }
        }

        /// <summary>
        /// Insert and delete act only while their toolbar flag is set and the grid is visible.
        /// CalcSearchEnabled clears DeleteEnabled for posted rows.
        /// </summary>
        public override void OnCmdInsert()
        {
            if (this.FORM.InsertEnabled && this.FORM.GridVisible)
            {
                this.DATA.Insert();
            }
        }

        public override void OnCmdDelete()
        {
            if (this.FORM.DeleteEnabled && this.FORM.GridVisible)
            {
                this.DATA.Delete();
            }
        }

        /// <summary>
        /// For this form, Save means posting the whole journal, not storing the current row.
        /// </summary>
        public override void OnCmdSave()
        {
            this.KladdeBuchen();
        }

        /// <summary>
        /// Opens a search dialog for the current column; the column ids match the list in
        /// CalcSearchEnabled. An empty search result changes nothing. A selected record goes
        /// through the same Validate_* methods as typed input, and the row is written with
        /// DATA.Update only when validation succeeds. The method does nothing unless the grid has
        /// focus.
        /// </summary>
        public override void OnCmdSearch()
        {
            int Mode = 0;
            int ArtId = 0;
            
            if (!this.DATA.Focus)
            {
                return;
            }
            switch (this.DATA.CurrentColumn)
            {
                case 1013:
                    {
                        craftsMgt.Database.IBelege recSearch = null;
                        recSearch = this.BSH.Main.Search_PrjNr(this, this.Data.m_PrjNr);
                        if (!(this.SYSTEM.IsEmpty(recSearch)))
                        {
                            if (this.Validate_PrjNr(recSearch.m_PRJNR))
                            {
                                this.DATA.Update();
                            }
                        }
                        break;
                    }
                case 1014:
                    {
                        // SelectBelegart returns paramDefault, which is 0 here, on cancel, so the
                        // check ArtId > 0 ignores a cancelled menu.
                        ArtId = this.SelectBelegart(this, 0);
                        if (ArtId > 0)
                        {
                            if (this.Validate_BelArt(CStr(ArtId)))
                            {
                                this.DATA.Update();
                            }
                        }
                        break;
                    }
                case 1015:
                    {
                        craftsMgt.Database.IBelege recSearch = null;
                        // The search is limited to the row's document type and project. A row
                        // without a type searches type 7.
                        ArtId = this.SYSTEM.CastLong(this.Data.m_BelArt);
                        if (ArtId == 0)
                        {
                            ArtId = 7;
                        }
                        recSearch = this.BSH.Main.Search_BelegeEx(this, ArtId, this.Data.m_PrjNr);
                        if (!(this.SYSTEM.IsEmpty(recSearch)))
                        {
                            // The order matters. Validate_PrjNr clears BelArt, BelNr and NRHW, and
                            // Validate_BelArt clears BelNr. Only then can Validate_BelNr look up
                            // the 18-character key built from project, type and number.
                            if ((this.Validate_PrjNr(recSearch.m_PRJNR) && this.Validate_BelArt(recSearch.m_BELEGART)) && this.Validate_BelNr(recSearch.m_BELEGNR))
                            {
                                this.DATA.Update();
                            }
                        }
                        break;
                    }
                case 1032:
                    {
                        craftsMgt.Database.IKontenplan recSearch = null;
                        recSearch = this.BSH.Main.Search_Sachkonto2(this, "", "");
                        if (!(this.SYSTEM.IsEmpty(recSearch)))
                        {
                            // Accounts picked from the search are stored directly, without the
                            // type-S check that Validate_Konto applies to typed input.
                            this.Data.m_Konto = recSearch.m_Konto;
                            this.DATA.Update();
                        }
                        break;
                    }
                case 1033:
                    {
                        craftsMgt.Database.IKontenplan recSearch = null;
                        recSearch = this.BSH.Main.Search_Sachkonto2(this, "", "");
                        if (!(this.SYSTEM.IsEmpty(recSearch)))
                        {
                            this.Data.m_GKonto = recSearch.m_Konto;
                            this.DATA.Update();
                        }
                        break;
                    }
                case 2004:
                    {
                        // SelectLagerPostenArt returns the row's current kind when the menu is
                        // cancelled. Kind 3 is rejected with a message, so that kind is never
                        // stored from here.
                        Mode = this.SYSTEM.CastLong(this.Data.m_KZ_ZA);
                        Mode = this.SelectLagerPostenArt(this.FORM, Mode);
                        if (Mode != 3)
                        {
                            this.Data.m_KZ_ZA = CStr(Mode);
                            // Re-running the article validation lets the stock-article check and
                            // the price follow the new kind. ARTNR holds a two-character prefix
                            // followed by the article number. The first two characters of the
                            // 20-wide key give the prefix, and the right-trimmed last 18
                            // characters give the number.
                            this.Validate_ARTNR(KeyStr(this.Data.m_ARTNR, 2), RTrim(Right(KeyStr(this.Data.m_ARTNR, 20), 18)));
                            this.DATA.Update();
                        }
                        else
                        {
                            this.Confirm("", "Inverturposten können nicht im freien Buchblatt erfasst werden.");

                        }
                        break;
                    }
                case 2005:
                    {
                        craftsMgt.Database.IAdressen recSearch = null;
                        // Choosing a supplier replaces only the prefix. The empty number makes
                        // Validate_ARTNR reset quantity, price and description.
                        recSearch = this.BSH.Main.Search_Lieferanten(this, KeyStr(this.Data.m_ARTNR, 2));
                        if (!(this.SYSTEM.IsEmpty(recSearch)))
                        {
                            this.Validate_ARTNR(recSearch.m_LkzImport, "");
                            this.DATA.Update();
                        }
                        break;
                    }
                case 2006:
                    {
                        craftsMgt.Database.IStammpositionen recSearch = null;
                        // The search starts from the row's current prefix and article number. The
                        // chosen article's m_Lkz and m_Artnr are then validated together.
                        recSearch = this.BSH.Main.Search_Stammpositionen(this, KeyStr(this.Data.m_ARTNR, 2), RTrim(Right(KeyStr(this.Data.m_ARTNR, 20), 18)));
                        if (!(this.SYSTEM.IsEmpty(recSearch)))
                        {
                            this.Validate_ARTNR(recSearch.m_Lkz, recSearch.m_Artnr);
                            this.DATA.Update();
                        }
                        break;
                    }
                case 2007:
                    {
                        craftsMgt.Database.IBestellungen recSearch = null;
                        // Orders are searched within the row's project. Validate_NRHW may fill in
                        // the project when it is still empty.
                        recSearch = this.BSH.Main.ProjektBestellungSuchenEx(this, this.Data.m_PrjNr, "");
                        if (!(this.SYSTEM.IsEmpty(recSearch)))
                        {
                            this.Validate_NRHW(recSearch.m_NRHW);
                            this.DATA.Update();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// EKPREIS is a price per GEBINDE units, so the value is price times quantity divided by
        /// pack size. For example, price 12, quantity 3 and pack 4 give Wert = 12 * 3 / 4 = 9. Grid
        /// input keeps GEBINDE at 1 or more, and new rows start with 1.
        /// </summary>
        public void Calculate()
        {
            this.Data.m_Wert = this.Data.m_EKPREIS * this.Data.m_MENGE / this.Data.m_GEBINDE;
        }

        public override void Grid_OnSetFocus()
        {
            this.CalcSearchEnabled();
        }

        /// <summary>
        /// Searching is possible only while the grid has focus. Focus and column changes recompute
        /// the flag through CalcSearchEnabled.
        /// </summary>
        public override void Grid_OnKillFocus()
        {
            this.FORM.SearchEnabled = false;
        }

        public override void Grid_OnColumnChange()
        {
            this.CalcSearchEnabled();
        }

        /// <summary>
        /// Only an existing row (Recno not 0) that is not yet posted allows search, delete and
        /// save. Search is further limited to columns that OnCmdSearch handles. InStr finds the
        /// column id inside the semicolon list; for column 1014 it returns 6, which enables search.
        /// </summary>
        public void CalcSearchEnabled()
        {
            string Cols = "";
            if ((this.DATA.Recno != 0) && !this.Data.m_VERBUCHT)
            {
                Cols = "1013;1014;1015;1032;1033;2004;2005;2006;2007";
                this.FORM.SearchEnabled = InStr(Cols, CStr(this.DATA.CurrentColumn)) > 0;
                this.FORM.DeleteEnabled = true;
                this.FORM.SaveEnabled = true;
            }
            else
            {
                this.FORM.SearchEnabled = false;
                this.FORM.DeleteEnabled = false;
                this.FORM.SaveEnabled = false;
            }
        }

        /// <summary>
        /// Copies the positions of an order chosen by the user into the journal as receipts (kind
        /// 1). Each order position is looked up as an article through TC. Positions with no article
        /// number, with PosTyp T, or marked as alternative are skipped. Positions whose article
        /// cannot be resolved are also skipped. At the end the number of inserted rows is shown.
        /// </summary>
        public void BestellungEinfuegen()
        {
            craftsMgt.Database.IBestellungen recSearch = null;
            // This local variable hides the recLuTeil property, so the shared lookup record is not
            // repositioned.
            craftsMgt.Database.IStammpositionen recLuTeil = null;
            craftsMgt.Database.ILagerbewegungen recPosition = null;
            craftsMgt.Database.IBestellpositionen recBestPos = null;
            int cnt = 0;
            if (!this.FORM.InsertEnabled)
            {
                return;
            }
            recSearch = this.BSH.Main.ProjektBestellungSuchenEx(this, "", "");
            if (this.SYSTEM.IsEmpty(recSearch))
            {
                return;
            }
            // A separate record object on the grid's own table receives the inserts, so the grid's
            // current row is not used for writing.
            recPosition = this.Create_Lagerbewegungen(this.Data.TableName);
            recBestPos = this.Create_Bestellpositionen();
            // Order positions are keyed by the order number padded to 15 characters. The loop ends
            // at the end of the table (Recno 0) or at the first position that belongs to another
            // order.
            recBestPos.FindFirst(KeyStr(recSearch.m_NRHW, 15), 15);
            while (recBestPos.Recno != 0 && recBestPos.m_NRHW == recSearch.m_NRHW)
            {
                if (recBestPos.m_ARTNRHWP != "" && recBestPos.m_PosTyp != "T" && !recBestPos.m_Alternativ)
                {
                    recLuTeil = this.TC.GetTeilFromGcps(recBestPos, true, true);
                    if (!(this.SYSTEM.IsEmpty(recLuTeil)))
                    {
                        this.TC.AssignData(recLuTeil);
                        // Prefills journal code, date and defaults, as for a manual insert. The
                        // kind is then forced to 1 and the article fields are overwritten from the
                        // order position.
                        this.InitNewRecord((object)recPosition);
                        recPosition.o_KZ_ZA = ("1");
                        recPosition.o_ARTNR = (KeyStr(recLuTeil.m_Lkz, 2) + recLuTeil.m_Artnr);
                        recPosition.o_GEBINDE = (this.TC.CalcEinheit());
                        recPosition.o_Bez1 = (recLuTeil.m_Bez1);
                        recPosition.o_Merkmal = (recLuTeil.m_Merkmal);
                        recPosition.o_Lagerort = (recLuTeil.m_Lagerort);
                        recPosition.o_Einheit = (this.BSH.Main.GetMeText(recLuTeil.m_Einheit));
                        // The per-unit price times the pack size gives the price per pack. For
                        // example, 2.50 per unit with pack 10 gives 25. With quantity 4, Wert is
                        // then 25 * 4 / 10 = 10.
                        recPosition.o_EKPREIS = (this.TC.CalcEkAsZubehoer()) * recPosition.m_GEBINDE;
                        recPosition.o_MENGE = (recBestPos.m_MENGE);
                        recPosition.o_Wert = recPosition.m_EKPREIS * recPosition.m_MENGE / recPosition.m_GEBINDE;
                        recPosition.Insert();
                        cnt++;
                    }
                }
                recBestPos.GoNext();
            }
            // Moves to the last row so the inserted positions are in view before the count is
            // reported.
            this.DATA.GoBottom();
            this.Confirm("", CStr(cnt) + " Positionen wurden eingefügt.");
        }

        /// <summary>
        /// Posting requires setting 6170 to be confirmed, then a Yes answer. ArtikelKladdeBuchen
        /// receives the journal code. In both outcomes the grid is refreshed and moved to the last
        /// row, so the displayed rows are reloaded after the posting attempt.
        /// </summary>
        public void KladdeBuchen()
        {
            if (!this.GetFS_Bool(6170))
            {
                this.Confirm("", "Bitte erst die Fibu-Einrichtungsdaten überprüfen und bestätigen.");
                return;
            }
            if ("Yes" == this.Confirm("YesNo", "Kladdenzeilen buchen?"))
            {
                if (this.BSH.Main.ArtikelKladdeBuchen(this.recKopf.m_Code))
                {
                    this.Confirm("", "Die Kladdenzeilen wurden gebucht.");
                }
                else
                {
                    this.Confirm("", "Die Kladde konnte nicht gebucht werden.");
                }
                this.DATA.RefreshEx(true, true);
                this.DATA.GoBottom();
            }
        }

        /// <summary>
        /// Asks before discarding all rows of the journal code through ArtikelKladdeLeeren, then
        /// moves to the first row whether or not the call succeeded.
        /// </summary>
        public void KladdeLeeren()
        {
            if ("Yes" == this.Confirm("YesNo", "Kladdenzeilen verwerfen?"))
            {
                if (this.BSH.Main.ArtikelKladdeLeeren(this.recKopf.m_Code))
                {
                    this.Confirm("", "Die Kladdenzeilen wurden entfernt.");
                }
                else
                {
                    this.Confirm("", "Die Kladde konnte nicht geleert werden.");
                }
                this.DATA.GoTop();
            }
        }

        /// <summary>
        /// The position in this list is the layout number stored in the header's m_Layout.
        /// </summary>
        private string GetArtikelKladdenLayoutList()
        {
            return "Standard;Warenannahme;Projektverbrauch;Reservierung";
        }

        private string GetArtikelKladdenLayoutName(int nLayout)
        {
            return this.SYSTEM.Token(this.GetArtikelKladdenLayoutList(), nLayout, ASC(";"));
        }

        /// <summary>
        /// Builds a menu from the layout names, with each entry numbered 1000 plus its index and
        /// underscores shown as spaces. Cancel has id 100. Any choice below 1000 returns
        /// paramDefault, so 1001 returns 1 and cancel returns the default. Listing stops at the
        /// first empty token, so the list must not contain empty entries.
        /// </summary>
        private int SelectArtikelKladdenLayout(CVbsFormModule paramForm, int paramDefault)
        {
            int rtnValue = 0;
            string choice = "";
            int i = 0;
            string text = "";
            int Mode = 0;
            choice = "";
            Mode = 0;
            text = this.GetArtikelKladdenLayoutName(Mode);
            while (text != "")
            {
                choice = choice + CStr(1000 + Mode) + " " + Replace(text, "_", " ") + ";";
                Mode++;
                text = this.GetArtikelKladdenLayoutName(Mode);
            }
            choice += "-;100 Abbrechen;";
            i = this.GetMenuChoice(choice);
            if (i >= 1000)
            {
                rtnValue = i - 1000;
            }
            else
            {
                rtnValue = paramDefault;
            }
            return rtnValue;
        }

        /// <summary>
        /// Kind names in order. In this code 1 is treated as receipt and 3 as the inventory kind
        /// that this journal rejects.
        /// </summary>
        private string GetLagerPostenArtList()
        {
            return "(undefiniert);Zugang;Abgang;Inventur;Reservierung";
        }

        private string GetLagerPostenArtText(int n)
        {
            return this.SYSTEM.Token(this.GetLagerPostenArtList(), n, ASC(";"));
        }

        /// <summary>
        /// Same menu pattern as the layout selection: ids 1000 plus the kind, underscores shown as
        /// spaces, and paramDefault returned on cancel.
        /// </summary>
        private int SelectLagerPostenArt(ICraftsForm paramForm, int paramDefault)
        {
            int rtnValue = 0;
            string choice = "";
            string text = "";
            int n = 0;
            int i = 0;
            choice = "";
            n = 0;
            text = this.GetLagerPostenArtText(n);
            while (text != "")
            {
                choice = choice + CStr(1000 + n) + " " + Replace(text, "_", " ") + ";";
                n++;
                text = this.GetLagerPostenArtText(n);
            }
            choice += "-;100 Abbrechen;";
            i = this.GetMenuChoice(choice);
            if (i >= 1000)
            {
                rtnValue = i - 1000;
            }
            else
            {
                rtnValue = paramDefault;
            }
            return rtnValue;
        }

        /// <summary>
        /// Turns typed kind input into a kind number, or returns -1 for empty or unknown input.
        /// Input starting with a digit is taken as the number when that index has a name. Otherwise
        /// the start of each name is compared case-insensitively and the first match wins. For
        /// example, "2" gives 2, "zu" gives 1 and "inv" gives 3. "12" finds no name at index 12,
        /// matches no name prefix, and gives -1.
        /// </summary>
        private int ValidateLagerPostenArt(string bsValue)
        {
            int rtnValue = 0;
            string text = "";
            rtnValue = this.SYSTEM.CastLong(bsValue);
            if (LEN(bsValue) < 1)
            {
                return -1;
            }
            // The first character is compared with "0" and "9" to decide whether the input should
            // be read as a number.
            if (this.StringCompare(Left(bsValue, 1), "0") >= 0 && this.StringCompare(Left(bsValue, 1), "9") <= 0 && this.GetLagerPostenArtText(rtnValue) != "")
            {
                return rtnValue;
            }
            rtnValue = 0;
            text = this.GetLagerPostenArtText(rtnValue);
            while (text != "")
            {
                if (SubStr(UCase(text), 1, LEN(bsValue)) == UCase(bsValue))
                {
                    return rtnValue;
                }
                rtnValue++;
                text = this.GetLagerPostenArtText(rtnValue);
            }
            return -1;
        }

        /// <summary>
        /// Offers every document type with a number from 1 to 40 except 22, with menu id 1000 plus
        /// the type number. It returns that number, or paramDefault when the menu is cancelled.
        /// </summary>
        private int SelectBelegart(CVbsFormModule paramForm, int paramDefault)
        {
            int rtnValue = 0;
            string choice = "";
            craftsMgt.Database.IBelegarten recSearch = null;
            int i = 0;
            choice = "";
            recSearch = this.Create_Belegarten();
            recSearch.GoTop();
            while (recSearch.Recno != 0)
            {
                if ((recSearch.m_Nr >= 1 && recSearch.m_Nr <= 40) && recSearch.m_Nr != 22)
                {
                    choice = choice + CStr(1000 + recSearch.m_Nr) + " " + recSearch.m_Beschr + ";";
                }
                recSearch.GoNext();
            }
            choice += "-;100 Abbrechen";
            i = this.GetMenuChoice(choice);
            if (i >= 1000)
            {
                rtnValue = i - 1000;
            }
            else
            {
                rtnValue = paramDefault;
            }
            return rtnValue;
        }

        /// <summary>
        /// Positions the shared supplier record by an uppercased two-character code. It searches
        /// only when the cached record holds a different code, using key 5 and a 4-character key
        /// that starts with " 3". An empty code moves the record to position 0, so callers check
        /// Recno.
        /// </summary>
        private craftsMgt.Database.IAdressen luLief(string bsLkz)
        {
            if (this.recLuLief.m_LkzImport != UCase(bsLkz))
            {
                if (bsLkz != "")
                {
                    this.recLuLief.CurrentKey = 5;
                    this.recLuLief.FindFirst(" 3" + KeyStr(bsLkz, 2), 4);
                }
                else
                {
                    this.recLuLief.SeekTo(0);
                }
            }
            return this.recLuLief;
        }
        /// <summary>
        /// Repositions the shared article record only when the prefix or the number differs from
        /// the cached one. The key is 2 + 18 = 20 characters.
        /// </summary>
        public craftsMgt.Database.IStammpositionen luTeil(string bsLkz, string bsArtnr)
        {
            if (this.recLuTeil.m_Lkz != bsLkz || this.recLuTeil.m_Artnr != bsArtnr)
            {
                this.recLuTeil.CurrentKey = 0;
                this.recLuTeil.FindFirst(KeyStr(bsLkz, 2) + KeyStr(bsArtnr, 18), 20);
            }
            return this.recLuTeil;
        }

        /// <summary>
        /// With an empty type, tries type S and then type P with the account padded to 8
        /// (9-character key), returning on the first hit. With a given type, it searches only when
        /// the cached record's type or account differs.
        /// </summary>
        public craftsMgt.Database.IKontenplan luKonto(string Art, string Kto)
        {
            if (Art == "")
            {
                this.recLuKonto.CurrentKey = 0;
                if (this.recLuKonto.FindFirst("S" + KeyStr(Kto, 8), 9))
                {
                    return this.recLuKonto;
                }
                if (this.recLuKonto.FindFirst("P" + KeyStr(Kto, 8), 9))
                {
                    return this.recLuKonto;
                }
            }
            if (this.recLuKonto.m_Typ != Art || this.recLuKonto.m_Konto != Kto)
            {
                this.recLuKonto.CurrentKey = 0;
                this.recLuKonto.FindFirst(Art + KeyStr(Kto, 8), 9);
            }
            return this.recLuKonto;
        }

        /// <summary>
        /// When the typed lookup finds nothing, it retries without a type, which falls back to
        /// accounts of type S and then P.
        /// </summary>
        public craftsMgt.Database.IKontenplan luKonto2(string Art, string Kto)
        {
            this.luKonto(Art, Kto);
            if (this.recLuKonto.Recno == 0 && Art != "")
            {
                this.luKonto("", Kto);
            }
            return this.recLuKonto;
        }

        /// <summary>
        /// Positions the shared account record on a tax key, meaning a type S record with m_KzKasse
        /// U, using key 4 and the 5-character key "SU" plus the key padded to 3. A blank key moves
        /// the record off any row.
        /// </summary>
        public craftsMgt.Database.IKontenplan luUstSchl(string bsSchl)
        {
            if (RTrim(bsSchl) == "")
            {
                if (this.recLuKonto.Recno != 0)
                {
                    this.recLuKonto.SeekTo(0);
                }
            }
            else if ((this.recLuKonto.m_Schl != bsSchl || this.recLuKonto.m_Typ != "S") || this.recLuKonto.m_KzKasse != "U")
            {
                this.recLuKonto.CurrentKey = 4;
                this.recLuKonto.FindFirst("SU" + KeyStr(bsSchl, 3), 5);
            }
            return this.recLuKonto;
        }

        public string GetStatusText()
        {
            return "kein Status";
        }

        /// <summary>
        /// Deletion is refused while DeleteEnabled is off. Otherwise the user is asked to confirm.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (!this.FORM.DeleteEnabled)
            {
                return false;
            }
            return this.AskDelete("");
        }

        /// <summary>
        /// The new grid row is prefilled through InitNewRecord. Returning false when inserting is
        /// disabled rejects the insert.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            if (!this.FORM.InsertEnabled)
            {
                return false;
            }
            return this.InitNewRecord((object)this.Data);
        }

        /// <summary>
        /// Every row key starts with the journal code padded to 20 characters, matching
        /// KeyFilterLen, so new rows are filed under the current journal.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            return KeyStr(this.recKopf.m_Code, 20);
        }

        public override bool Grid_RecordFilter()
        {
            return false;
        }

        /// <summary>
        /// Applies one edited cell to the current row. Posted rows (m_VERBUCHT) reject every edit
        /// with false. For other rows the method returns true even when a validator refused the
        /// input; in that case the refused value is just not stored.
        /// </summary>
        public override bool Grid_OnValidate()
        {
            int Col = 0;
            string bsText = "";
            int lVal = 0;
            double myVal = 0;
            
            if (this.Data.m_VERBUCHT)
            {
                return false;
            }
            Col = this.DATA.InputCol;
            bsText = this.DATA.InputText;
            switch (Col)
            {
                // Negative quantities are ignored. A valid quantity recomputes Wert before the row
                // is written.
                case 1009:
                    myVal = this.SYSTEM.CastDouble(bsText);
                    if (myVal >= 0)
                    {
                        this.Data.m_MENGE = myVal;
                        this.Calculate();
                        this.DATA.Update();
                    }
                    break;
                // Price and pack size can be changed only for receipts (kind 1). Other kinds keep
                // the values set by Validate_ARTNR, and pack sizes below 1 are ignored.
                case 1011:
                    myVal = this.SYSTEM.CastDouble(bsText);
                    if (myVal >= 0 && this.Data.m_KZ_ZA == "1")
                    {
                        this.Data.m_EKPREIS = myVal;
                        this.Calculate();
                        this.DATA.Update();
                    }
                    break;
                case 1012:
                    myVal = this.SYSTEM.CastDouble(bsText);
                    if (myVal >= 1 && this.Data.m_KZ_ZA == "1")
                    {
                        this.Data.m_GEBINDE = myVal;
                        this.Calculate();
                        this.DATA.Update();
                    }
                    break;
                case 1013:
                    if (this.Validate_PrjNr(bsText))
                    {
                        this.DATA.Update();
                    }
                    break;
                case 1014:
                    if (this.Validate_BelArt(bsText))
                    {
                        this.DATA.Update();
                    }
                    break;
                case 1015:
                    if (this.Validate_BelNr(bsText))
                    {
                        this.DATA.Update();
                    }
                    break;
                // The remark is also copied into m_INFO.
                case 1020:
                    this.Data.m_Bemerkung = bsText;
                    this.Data.m_INFO = this.Data.m_Bemerkung;
                    this.DATA.Update();
                    break;
                case 1032:
                    if (this.Validate_Konto(bsText))
                    {
                        this.DATA.Update();
                    }
                    break;
                case 1033:
                    if (this.Validate_GKonto(bsText))
                    {
                        this.DATA.Update();
                    }
                    break;
                // DateStr normalizes the input. Characters 1-2, 4-5 and 7-10 are stored as day,
                // month and year, which matches the dd.mm.yyyy layout that Grid_CalcUserCol
                // rebuilds. A date outside the posting period only raises a warning; the date is
                // stored anyway.
                case 2003:
                    bsText = this.BSH.DateStr(bsText);
                    this.Data.m_TAG = SubStr(bsText, 1, 2);
                    this.Data.m_MONAT = SubStr(bsText, 4, 2);
                    this.Data.m_JAHR = SubStr(bsText, 7, 4);
                    if (!this.BSH.Main.TestBuchPeriode(bsText))
                    {
                        this.Confirm("", "Achtung das Datum liegt außerhalb des aktuellen Buchungszeitraums.");
                    }
                    break;
                case 2004:
                    // Kind 3 is refused with a message and -1 is ignored. Any other kind is
                    // stored, and the article is validated again under that kind.
                    lVal = this.ValidateLagerPostenArt(bsText);
                    if (lVal == 3)
                    {
                        this.Confirm("", "Inventurposten sind nur im Inventurbuchblatt erlaubt.");
                    }
                    else if (lVal >= 0)
                    {
                        this.Data.m_KZ_ZA = CStr(lVal);
                        this.Validate_ARTNR(KeyStr(this.Data.m_ARTNR, 2), RTrim(Right(KeyStr(this.Data.m_ARTNR, 20), 18)));
                    }
                    break;
                case 2005:
                    // A supplier code is accepted when it is blank or when a supplier exists for
                    // it. Only the prefix is kept, and the article fields are reset.
                    if (bsText == "" || this.luLief(bsText).Recno != 0)
                    {
                        this.Validate_ARTNR(KeyStr(bsText, 2), "");
                    }
                    break;
                case 2006:
                    // A typed article number keeps the row's current two-character prefix.
                    this.Validate_ARTNR(KeyStr(this.Data.m_ARTNR, 2), RTrim(KeyStr(bsText, 18)));
                    break;
                case 2007:
                    this.Validate_NRHW(bsText);
                    break;

            }
            return true;
        }

        /// <summary>
        /// Supplies display text for the computed columns 2003 to 2007, which use the same ids as
        /// validation and search. Values are read through the x_ accessors. The date is joined from
        /// day, separator, month, separator and year, and the kind is shown by name. ARTNR is split
        /// into its 2-character prefix and its right-trimmed 18-character number.
        /// </summary>
        public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
        {
            string sVal = "";
            sVal = "";
            switch (nColId)
            {
                case 2003:
                    sVal = this.Data.x_TAG + this.Data.x_TAGDUMMY + this.Data.x_MONAT + this.Data.x_MONDUMMY + this.Data.x_JAHR;
                    break;
                case 2004:
                    sVal = this.GetLagerPostenArtText(this.SYSTEM.CastLong(this.Data.x_KZ_ZA));
                    break;
                case 2005:
                    sVal = KeyStr(this.Data.x_ARTNR, 2);
                    break;
                case 2006:
                    sVal = RTrim(Right(KeyStr(this.Data.x_ARTNR, 20), 18));
                    break;
                case 2007:
                    sVal = LTrimEx(this.Data.x_NRHW);
                    break;

            }
            return sVal;
        }

        /// <summary>
        /// Fills the row's article fields from prefix and number. A blank number keeps only the
        /// prefix and resets quantity to 1, pack to 1, and price and value to 0. Stock articles are
        /// tried first. Only receipts (kind 1) may fall back to any article. Other kinds show a
        /// message, reset the row through the blank-number path and return false.
        /// </summary>
        public bool Validate_ARTNR(string bsLkz, string bsNr)
        {
            craftsMgt.Database.IStammpositionen recBestTeil = null;
            if (bsNr == "")
            {
                this.Data.m_ARTNR = bsLkz;
                this.Data.m_MENGE = 1;
                this.Data.m_EKPREIS = 0;
                this.Data.m_GEBINDE = 1;
                this.Data.m_Wert = 0;
                this.Data.m_Bez1 = "";
                this.Data.m_Merkmal = "";
                this.Data.m_Lagerort = "";
                this.Data.m_Einheit = "";
                return true;
            }
            recBestTeil = this.TC.FindLagerArtikel(bsLkz, bsNr, false, false);
            if (this.SYSTEM.IsEmpty(recBestTeil))
            {
                if (this.SYSTEM.CastLong(this.Data.m_KZ_ZA) != 1)
                {
                    this.Confirm("", "Dieser Artikel ist kein Lagerartikel.");
                    this.Validate_ARTNR(bsLkz, "");
                    return false;
                }
                recBestTeil = this.TC.FindArtikel(bsLkz, bsNr, false, true);
            }
            if (this.SYSTEM.IsEmpty(recBestTeil))
            {
                return false;
            }
            // The article must be assigned to TC before CalcEinheit and CalcEkAsZubehoer, because
            // both depend on it.
            this.TC.AssignData(recBestTeil);
            this.Data.m_ARTNR = KeyStr(recBestTeil.m_Lkz, 2) + recBestTeil.m_Artnr;
            this.Data.m_GEBINDE = this.TC.CalcEinheit();
            this.Data.m_Bez1 = recBestTeil.m_Bez1;
            this.Data.m_Merkmal = recBestTeil.m_Merkmal;
            this.Data.m_Lagerort = recBestTeil.m_Lagerort;
            this.Data.m_Einheit = this.BSH.Main.GetMeText(recBestTeil.m_Einheit);
            this.Data.m_MENGE = 1;
            // The price is per pack: the unit price times the pack size. For kinds 2 and above, a
            // positive m_Durchek replaces it. For example, m_Durchek 3 with pack 5 gives price 15,
            // and with quantity 1 Calculate gives Wert = 15 * 1 / 5 = 3.
            this.Data.m_EKPREIS = this.TC.CalcEkAsZubehoer() * this.Data.m_GEBINDE;
            if (this.SYSTEM.CastLong(this.Data.m_KZ_ZA) >= 2 && recBestTeil.m_Durchek > 0)
            {
                this.Data.m_EKPREIS = recBestTeil.m_Durchek * this.Data.m_GEBINDE;
            }
            this.Calculate();
            return true;
        }

        /// <summary>
        /// A project is accepted when a document record is found under the 10-character key made of
        /// the project padded to 8 and " 0". Document type, document number and order number are
        /// cleared in that case, and also for blank input, because they were chosen for the
        /// previous project.
        /// </summary>
        public bool Validate_PrjNr(string bsPrjNr)
        {
            bool rtn;
            rtn = false;
            craftsMgt.Database.IBelege recLuBelege = (craftsMgt.Database.IBelege)this.Create_Belege();
            if (RTrim(bsPrjNr) == "")
            {
                this.Data.m_PrjNr = recLuBelege.m_PRJNR;
                this.Data.m_BelArt = "";
                this.Data.m_BelNr = "";
                this.Data.m_NRHW = "";
                rtn = true;
                return rtn;
            }
            if (recLuBelege.FindFirst(KeyStr(bsPrjNr, 8) + " 0", 10))
            {
                this.Data.m_PrjNr = recLuBelege.m_PRJNR;
                this.Data.m_BelArt = "";
                this.Data.m_BelNr = "";
                this.Data.m_NRHW = "";
                rtn = true;
                return rtn;
            }
            return rtn;
        }
        /// <summary>
        /// A document type is accepted when it exists under its 2-character KeyStrR form, and that
        /// form is what gets stored. The document number is cleared because it depended on the
        /// previous type.
        /// </summary>
        public bool Validate_BelArt(string bsBelArt)
        {
            bool rtn;
            rtn = false;
            craftsMgt.Database.IBelegarten recLuBelegArt = (craftsMgt.Database.IBelegarten)this.Create_Belegarten();
            if (RTrim(bsBelArt) == "")
            {
                this.Data.m_BelArt = "";
                this.Data.m_BelNr = "";
                rtn = true;
                return rtn;
            }
            if (recLuBelegArt.FindFirst(KeyStrR(bsBelArt, 2), 2))
            {
                this.Data.m_BelArt = KeyStrR(bsBelArt, 2);
                this.Data.m_BelNr = "";
                rtn = true;
                return rtn;
            }
            return rtn;
        }

        /// <summary>
        /// Looks up the document under project (8), type (2) and number (8), 18 characters in
        /// total. It therefore depends on m_PrjNr and m_BelArt being set first.
        /// </summary>
        public bool Validate_BelNr(string bsBelNr)
        {
            bool rtn;
            rtn = false;
            craftsMgt.Database.IBelege recLuBelege = (craftsMgt.Database.IBelege)this.Create_Belege();
            if (RTrim(bsBelNr) == "")
            {
                this.Data.m_BelNr = "";
                rtn = true;
                return rtn;
            }
            if (recLuBelege.FindFirst(KeyStr(this.Data.m_PrjNr, 8) + KeyStrR(this.Data.m_BelArt, 2) + KeyStrR(bsBelNr, 8), 18))
            {
                this.Data.m_BelNr = KeyStrR(bsBelNr, 8);
                rtn = true;
                return rtn;
            }
            return rtn;
        }
        /// <summary>
        /// The input is normalized to a number and then tried with more and more leading zeros
        /// until it is 15 characters long. For example, "042" becomes "42", and then "42", "042",
        /// "0042" and so on are tried. The first order found is stored, and it also supplies the
        /// project when the row has none.
        /// </summary>
        public bool Validate_NRHW(string bsNRHW)
        {
            bool rtn;
            craftsMgt.Database.IBestellungen recLuBest;
            string bufText = "";
            rtn = false;
            recLuBest = (craftsMgt.Database.IBestellungen)this.Create_Bestellungen();
            if (RTrim(bsNRHW) == "")
            {
                this.Data.m_NRHW = "";
                rtn = true;
                return rtn;
            }
            bufText = CStr(this.SYSTEM.CastLong(bsNRHW));
            while (LEN(bufText) <= 15)
            {
                if (recLuBest.FindFirst(KeyStr(bufText, 15), 15))
                {
                    this.Data.m_NRHW = recLuBest.m_NRHW;
                    if (this.Data.m_PrjNr == "")
                    {
                        this.Data.m_PrjNr = recLuBest.m_PRJNR;
                    }
                    rtn = true;
                    return rtn;
                }
                bufText = "0" + bufText;
            }
            return rtn;
        }

        /// <summary>
        /// An account must exist with type S. The found account number is stored, not the raw
        /// input. Blank input clears the field. Validate_GKonto applies the same rule to the
        /// counter account.
        /// </summary>
        public bool Validate_Konto(string bsKonto)
        {
            bool rtn;
            rtn = false;
            if (RTrim(bsKonto) == "")
            {
                this.Data.m_Konto = "";
                rtn = true;
                return rtn;
            }
            if (this.luKonto("S", bsKonto).Recno != 0)
            {
                this.Data.m_Konto = this.recLuKonto.m_Konto;
                rtn = true;
                return rtn;
            }
            return rtn;
        }

        public bool Validate_GKonto(string bsKonto)
        {
            bool rtn;
            rtn = false;
            if (RTrim(bsKonto) == "")
            {
                this.Data.m_GKonto = "";
                rtn = true;
                return rtn;
            }
            if (this.luKonto("S", bsKonto).Recno != 0)
            {
                this.Data.m_GKonto = this.recLuKonto.m_Konto;
                rtn = true;
                return rtn;
            }
            return rtn;
        }

        /// <summary>
        /// Builds a new typed wrapper around the inner record of the record passed in, so the
        /// grid's own record and the insert record of BestellungEinfuegen are both filled through
        /// the same code.
        /// </summary>
        public bool InitNewRecord(object rec)
        {
            return private_InitNewRecord(
                (craftsMgt.Database.ILagerbewegungen) (rec != null ? new craftsMgt.Database.CLagerbewegungen ((rec as saRecordLib.IsaRecord).innerRecord) : null)
            );
        }
        /// <summary>
        /// Prefills a new row. The journal code, today's date (DateStr("H")), kind, article prefix,
        /// project and document come from the header, and quantity and pack start at 1. The dots
        /// between the date parts are stored so Grid_CalcUserCol can join them. The last existing
        /// row of the same journal (key 8, 20-character code) may then override date, kind, project
        /// and document, or order number, as the header's m_Cpy flags allow. The method returns
        /// true.
        /// </summary>
        private bool private_InitNewRecord(craftsMgt.Database.ILagerbewegungen rec)
        {
            craftsMgt.Database.ILagerbewegungen recPos;
            string sDatum = "";
            recPos = (craftsMgt.Database.ILagerbewegungen)this.Create_Lagerbewegungen(this.Data.TableName);
            sDatum = this.BSH.DateStr("H");
            rec.x_Kladde = this.recKopf.m_Code;
            rec.x_TAG = SubStr(sDatum, 1, 2);
            rec.x_TAGDUMMY = ".";
            rec.x_MONAT = SubStr(sDatum, 4, 2);
            rec.x_MONDUMMY = ".";
            rec.x_JAHR = SubStr(sDatum, 7, 4);
            rec.x_KZ_ZA = this.recKopf.m_KZ_ZA;
            rec.x_ARTNR = this.recKopf.m_Lkz;
            rec.x_PrjNr = this.recKopf.m_PrjNr;
            rec.x_BelArt = this.recKopf.m_BelArt;
            rec.x_BelNr = this.recKopf.m_BelNr;
            rec.x_MENGE = 1;
            rec.x_GEBINDE = 1;
            recPos.CurrentKey = 8;
            if (recPos.FindLast(KeyStr(this.recKopf.m_Code, 20), 20))
            {
                if (this.recKopf.m_CpyDatum)
                {
                    rec.x_TAG = recPos.m_TAG;
                    rec.x_MONAT = recPos.m_MONAT;
                    rec.x_JAHR = recPos.m_JAHR;
                }
                if (this.recKopf.m_CpyKZZA)
                {
                    rec.x_KZ_ZA = recPos.m_KZ_ZA;
                }
                if (this.recKopf.m_CpyPrjNr)
                {
                    rec.x_PrjNr = recPos.m_PrjNr;
                    rec.x_BelArt = recPos.m_BelArt;
                    rec.x_BelNr = recPos.m_BelNr;
                }
                if (this.recKopf.m_CpyExtBelN)
                {
                    rec.x_NRHW = recPos.m_NRHW;
                }
            }
            // When the header names a booking journal, that journal's account and counter account
            // are copied into the new row.
            if (this.recKopf.m_BuchKladde != "")
            {
                craftsMgt.Database.IKladdenKopf recLuKladdenKopf = (craftsMgt.Database.IKladdenKopf)this.Create_KladdenKopf();
                if (recLuKladdenKopf.FindFirst(KeyStr(this.recKopf.m_BuchKladde, 20), 20))
                {
                    rec.x_Konto = recLuKladdenKopf.m_Kto;
                    rec.x_GKonto = recLuKladdenKopf.m_GK_Kto;
                }
            }
            return true;
        }

        /// <summary>
        /// Attaches the Toolbar subform and refreshes its controls.
        /// </summary>
        public void OnSelect_Toolbar()
        {
            this.FORM.SetSubForm("Toolbar", 0, 0);
            this.UpdateSubform();
        }

        public Object Source_Toolbar_C2001()
        {
            return "";
        }

        /// <summary>
        /// Menu for the new-row button. Choice 101 posts OnCmdInsert and 102 posts
        /// BestellungEinfuegen. Cancel (100) or any other choice does nothing.
        /// </summary>
        public void OnClick_Toolbar_C2001()
        {
            int rtn = 0;
            string choice = "";
            choice = "101 Neue Zeile;";
            choice += "102 Bestellung einfügen;";
            choice += "-;";
            choice += "100 Abbrechen";
            rtn = this.GetMenuChoice(choice);
            switch (rtn)
            {
                case 101:
                    this.FORM.PostEvent ("OnCmdInsert");
                    break;
                case 102:
                    this.FORM.PostEvent ("BestellungEinfuegen");
                    break;

            }
        }

        public Object Source_Toolbar_C2002()
        {
            return "";
        }

        /// <summary>
        /// Menu for the processing button. It is offered only after setting 6170 is confirmed.
        /// Choice 101 posts OnCmdSave, which runs KladdeBuchen, and 105 posts KladdeLeeren.
        /// </summary>
        public void OnClick_Toolbar_C2002()
        {
            int rtn = 0;
            string choice = "";
            if (!this.GetFS_Bool(6170))
            {
                this.Confirm("", "Bitte erst die Fibu-Einrichtungsdaten überprüfen und bestätigen.");
                return ;
            }
            choice = "101 Posten buchen;";
            choice += "-;";
            choice += "105 Kladde verwerfen;";
            choice += "-;";
            choice += "100 Abbrechen";
            rtn = this.GetMenuChoice(choice);
            switch (rtn)
            {
                case 101:
                    this.FORM.PostEvent ("OnCmdSave");
                    break;
                case 105:
                    this.FORM.PostEvent ("KladdeLeeren");
                    break;

            }
        }

        /// <summary>
        /// Toolbar is the only subform name this form knows. Any other name returns null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            if (bsName == "Toolbar")
            {
                return this.CreateSubForm_Toolbar();
            }
            return null;
        }


        public override string GetAutoDlgPages()
        {
            return "";
        }

        /// <summary>
        /// Each of the two buttons is added only when OnBeforeCreateSubFormControl allows its id.
        /// OnAfterCreateSubFormControl is called after the button has been added.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm sub = (ICraftsSubForm)this.FORM.Create_SubForm("Toolbar");
            if (this.OnBeforeCreateSubFormControl(sub, 2001))
            {
                craftsBase.Interfaces.IVbsIconButton IVbsIconButton2001 = this.Create_Toolbar_IVbsIconButton_2001();
                sub.AddControl(IVbsIconButton2001);
                this.OnAfterCreateSubFormControl(sub, 2001, IVbsIconButton2001);
            }
            if (this.OnBeforeCreateSubFormControl(sub, 2002))
            {
                craftsBase.Interfaces.IVbsIconButton IVbsIconButton2002 = this.Create_Toolbar_IVbsIconButton_2002();
                sub.AddControl(IVbsIconButton2002);
                this.OnAfterCreateSubFormControl(sub, 2002, IVbsIconButton2002);
            }
            return sub;
        }

        /// <summary>
        /// The new-row button. Its click handler opens the menu in OnClick_Toolbar_C2001.
        /// </summary>
        private craftsBase.Interfaces.IVbsIconButton Create_Toolbar_IVbsIconButton_2001()
        {
            
            craftsBase.Interfaces.IVbsIconButton aVbsIconButton = (craftsBase.Interfaces.IVbsIconButton)this.FORM.Create_IVbsIconButton("C2001");
            aVbsIconButton.Text = ("..\\icons\\32newrec.ico");
            aVbsIconButton.x = (2);
            aVbsIconButton.y = (1);
            aVbsIconButton.cx = (18);
            aVbsIconButton.cy = (18);
            aVbsIconButton.Visible = (true);
            aVbsIconButton.Enabled = (true);
            aVbsIconButton.TabStop = (true);
            aVbsIconButton.OnClick += new __OnClickHandler__(this.OnClick_Toolbar_C2001);
            return aVbsIconButton;
        }

        /// <summary>
        /// The processing button. Its click handler opens the posting menu in
        /// OnClick_Toolbar_C2002.
        /// </summary>
        private craftsBase.Interfaces.IVbsIconButton Create_Toolbar_IVbsIconButton_2002()
        {
            
            craftsBase.Interfaces.IVbsIconButton aVbsIconButton = (craftsBase.Interfaces.IVbsIconButton)this.FORM.Create_IVbsIconButton("C2002");
            aVbsIconButton.Text = ("..\\icons\\32verarb.ico");
            aVbsIconButton.x = (-20);
            aVbsIconButton.y = (1);
            aVbsIconButton.cx = (18);
            aVbsIconButton.cy = (18);
            aVbsIconButton.Visible = (true);
            aVbsIconButton.Enabled = (true);
            aVbsIconButton.TabStop = (true);
            aVbsIconButton.OnClick += new __OnClickHandler__(this.OnClick_Toolbar_C2002);
            return aVbsIconButton;
        }
    }
}

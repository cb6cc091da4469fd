/*
 * Runs a form that edits the positions of one order head in the BESTELLPOSITIONEN grid, with
 * export, import and printing of that order. DalriRioMain builds the helper records and form
 * settings, and OnInit then needs dialog parameters to load the head record Kopf; without them the
 * form closes. The grid rows, new position numbers and call-off quantities are all keyed by
 * Kopf.m_NRHW padded to 15 characters. recAbruf, positioned on the head's last call-off record,
 * decides whether quantities and exports refer to a call-off (Recno > 0) or to the whole order.
 * Pricing, text, validation, file formats and IDS baskets go through the oUGL helper, and several
 * menu choices run later through FORM.PostEvent.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace dalririo.translated
{
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800004B221"), ClassInterface(ClassInterfaceType.None)]
    public partial class fm001123_code : craftsBase.Modules.CVbsFormModule, dalririo.translated.Ifm001123_code
    {
        /// <summary>
        /// Cache for the typed view of the grid record, created on first use of the Data property.
        /// </summary>
        private craftsMgt.Database.IBestellpositionen m_DataProxy;

        /// <summary>
        /// Only passes the shell object to the base module; the real setup happens in DalriRioMain
        /// and OnInit.
        /// </summary>
        public fm001123_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Wraps this.DATA once in a CBestellpositionen and reuses that wrapper, so typed reads and
        /// writes (x_ and m_ members) act on the grid's current record.
        /// </summary>
        private craftsMgt.Database.IBestellpositionen Data
        {
            get
            {
                if (this.m_DataProxy == null)
                {
                    this.m_DataProxy = new craftsMgt.Database.CBestellpositionen(this.DATA);
                }

                return this.m_DataProxy;
            }
        }

        /// <summary>
        /// Casts the untyped PARAM to dialog parameters and returns null when no parameters were
        /// passed; OnInit checks FORM.ParamExists before using it.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param
        {
            get
            {
                if (this.PARAM == null)
                {
                    return null;
                }

                return (craftsBase.Modules.CVbsDialogParameters)this.PARAM;
            }
        }

        /// <summary>
        /// Grid_OnDblClk and OnCmdAccept read this flag, and DalriRioMain sets it to false.
        /// </summary>
        private bool bModal { get; set; }

        private craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }

        private craftsMgt.Database.IBestellungen Kopf { get; set; }

        private craftsMgt.Database.IAdressen recLieferant { get; set; }

        private craftsMgt.Database.IAdressen recLieferAdr { get; set; }

        /// <summary>
        /// recAbruf is positioned in OnInit; later code treats recAbruf.Recno &gt; 0 as "a call-off
        /// exists" and uses its m_LfdNr in keys, exports and printing.
        /// </summary>
        private craftsMgt.Database.ILagerEinPos recGeliefert { get; set; }

        private craftsMgt.Database.IBestellAbruf recAbruf { get; set; }

        private craftsMgt.Database.IBestellAbrufMengen recAbrufMenge { get; set; }

        private craftsMgt.Database.IBestelltexte recPosText { get; set; }

        private craftsMgt.Database.IStammpositionen rec_lookupTeil { get; set; }

        private bool bLkzOnly { get; set; }

        /// <summary>
        /// Set to "VT" in DalriRioMain; nTextBreite is read from a program option in the same
        /// place.
        /// </summary>
        private string mTextArt { get; set; }

        private int nTextBreite { get; set; }

        private StammPos oTeil { get; set; }

        private UGL oUGL { get; set; }

        /// <summary>
        /// Name of a temporary XML file used for the IDS basket round trip in SendPerIDS; OnExit
        /// calls tmpWarenkorbLoeschen.
        /// </summary>
        private string tmpWarenkorbName { get; set; }

        /// <summary>
        /// These three public fields carry the project, document type and document number from
        /// PostBelegOpen to the posted OnPostBelegOpen event.
        /// </summary>
        public string bsPostOpenPrjNr { get; set; }

        public string bsPostOpenBelArt { get; set; }

        public string bsPostOpenBelNr { get; set; }

        /// <summary>
        /// Creates every helper record and the helper objects before the form is configured,
        /// because OnInit and the grid callbacks use them without null checks.
        /// </summary>
        public override void DalriRioMain()
        {
            this.bModal = false;
            this.recLieferant = this.Create_Adressen();
            this.recLieferAdr = this.Create_Adressen();
            this.recGeliefert = this.Create_LagerEinPos();
            this.recAbruf = this.Create_BestellAbruf();
            this.recAbrufMenge = this.Create_BestellAbrufMengen();
            this.recPosText = this.Create_Bestelltexte();
            this.rec_lookupTeil = this.Create_Stammpositionen();
            this.bLkzOnly = false;
            this.mTextArt = "VT";
            this.nTextBreite = ((dynamic)this.BSH).GetFs99OptLong(5286);
            this.oTeil = new StammPos(this);
            this.oUGL = new UGL(this);
            // The temporary basket file name is reserved here, once per form, and reused for every
            // IDS send.
            this.tmpWarenkorbName = ((dynamic)this.BSH).Main.GetLocalTempName("xml");
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM001123.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            // The table and grid names must match the grid layout; the column ids used below
            // (1004, 1006, 2003 to 2009) come from that layout.
            this.FORM.TableName = "BESTELLPOSITIONEN";
            this.FORM.GridName = "BESTELLPOSITIONEN";
            this.FORM.RecordFilter = false;
            // 15 matches the width of KeyStr(Kopf.m_NRHW, 15) that Grid_GenKeyPrefix returns, so
            // the grid shows only the rows of this order.
            this.FORM.KeyFilterLen = 15;
            this.FORM.SubFormVisible = true;
            this.FORM.GridVisible = true;
            this.FORM.PageTitles = "Page1001=Bestellung;Page1002=Position;Page1003=GAEB-Vorlauf;";
        }

        private fm001123_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 1123;
        }

        /// <summary>
        /// The order matters here: Kopf must exist before recAbruf is searched and before SetupGrid
        /// runs, because the key prefix and the user columns read Kopf.
        /// </summary>
        public override void OnInit()
        {
            if (this.FORM.ParamExists)
            {
                // The head record wraps the m_Data record of the passed parameters, and oUGL gets
                // the same head through SetVorlauf so its calculations use this order.
                this.Kopf = new craftsMgt.Database.CBestellungen(this.Param.m_Data);
                ((dynamic)this.oUGL).SetVorlauf(this.Kopf);
            }
            else
            {
                // Without parameters the form shows a message, closes and returns before any
                // toolbar or grid setup.
                this.Confirm("", "Für dieses Formular sind Parameter erforderlich.");
                ((dynamic)this.FORM).Close();
                return;
            }
            // FindLast with the 15-character head prefix moves recAbruf to the last call-off of
            // this order; when none exists, its Recno is what the later Recno > 0 checks test.
            this.recAbruf.FindLast(KeyStr(this.Kopf.m_NRHW, 15), 15);
            ((dynamic)this.FORM).CreateToolbar();
            this.Toolbar = (craftsBase.Interfaces.ICraftsSubForm)this.FORM.Toolbar;
            // Toolbar controls are refreshed before the command flags are set; SaveEnabled starts
            // false, so OnCmdSave does nothing until the flag is set again.
            this.Toolbar.UpdateControls();
            ((dynamic)this.FORM).AcceptEnabled = false;
            ((dynamic)this.FORM).InsertEnabled = true;
            ((dynamic)this.FORM).DeleteEnabled = true;
            ((dynamic)this.FORM).SaveEnabled = false;
            ((dynamic)this.FORM).PrintEnabled = true;
            ((dynamic)this.FORM).ImportEnabled = true;
            ((dynamic)this.FORM).ExportEnabled = true;
            // OnAfterInit is requested through PostEvent only when SetupGrid reports success.
            if ((bool)((dynamic)this.FORM).SetupGrid())
            {
                this.FORM.PostEvent("OnAfterInit");
            }
        }

        /// <summary>
        /// Clears the subform first, then calls tmpWarenkorbLoeschen for the temporary basket file.
        /// </summary>
        public override void OnExit()
        {
            this.FORM.SetSubForm("", 0, 0);
            this.tmpWarenkorbLoeschen();
        }

        /// <summary>
        /// Forwards to OnUpdateSubform on the subform's user data only when a subform is present,
        /// so callers can use it at any time.
        /// </summary>
        public void UpdateSubform()
        {
            if ((bool)this.FORM.SubFormPresent)
            {
                ((dynamic)this.FORM.SubForm.UserData).OnUpdateSubform();
            }
        }

        public override void Grid_OnRecordChange()
        {
            this.UpdateSubform();
        }

        /// <summary>
        /// A deletion changes the current row, so the subform is refreshed the same way as for a
        /// record change.
        /// </summary>
        public override void Grid_OnAfterDelete()
        {
            this.Grid_OnRecordChange();
        }

        /// <summary>
        /// Only column 1004 has a properties action: the article search.
        /// </summary>
        public override void Grid_OnProperties()
        {
            if ((int)this.DATA.CurrentColumn == 1004)
            {
                this.OnSearchArtikelNr();
            }
        }

        public override void Grid_OnPrint()
        {
            this.OnCmdPrint();
        }

        /// <summary>
        /// In modal use a double click accepts the row and ends the dialog; otherwise it acts like
        /// Grid_OnProperties.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if ((dynamic)this.bModal)
            {
                this.OnCmdAccept();
            }
            else
            {
                this.Grid_OnProperties();
            }
        }

        public override void OnCmdInsert()
        {
            // The non-short-circuit & evaluates both form flags every time; the grid action runs
            // only if insert is enabled and the grid is visible. Delete and Save below follow the
            // same pattern.
            if ((bool)((dynamic)this.FORM).InsertEnabled & (bool)((dynamic)this.FORM).GridVisible)
            {
                ((dynamic)this.DATA).Insert();
            }
        }

        public override void OnCmdDelete()
        {
            if ((bool)((dynamic)this.FORM).DeleteEnabled & (bool)((dynamic)this.FORM).GridVisible)
            {
                ((dynamic)this.DATA).Delete();
            }
        }

        /// <summary>
        /// After Update the grid seeks back to the same Recno so the cursor stays on the saved row.
        /// </summary>
        public override void OnCmdSave()
        {
            if ((bool)((dynamic)this.FORM).SaveEnabled & (bool)((dynamic)this.FORM).GridVisible)
            {
                ((dynamic)this.DATA).Update();
                ((dynamic)this.DATA).SeekTo(((dynamic)this.DATA).Recno);
            }
        }

        public override void OnCmdPrint()
        {
            string lMenu = "";
            if (!(bool)((dynamic)this.FORM).PrintEnabled)
            {
                return;
            }
            this.SYSTEM.CastLong(this.recAbruf.m_LfdNr);
            // The menu string lists entries as "id text;", with "-;" as a separator; only id 101
            // leads to printing.
            lMenu = "101 Einkaufsbeleg;" + "-;100 Abbrechen;";
            if (this.GetMenuChoice(lMenu) == 101)
            {
                ((dynamic)this.BSH.Main).BestellungDruckenEx(this, 507, this.Kopf.m_NRHW, this.recAbruf.m_LfdNr);
            }
        }

        public override void OnCmdAccept()
        {
            if ((dynamic)this.bModal)
            {
                ((dynamic)this.FORM).EndModal();
            }
        }

        /// <summary>
        /// Adds one position for an article picked in the parts search, starting the search from
        /// the article that oTeil currently holds.
        /// </summary>
        public void OnCmdInsertDetail()
        {
            string cLkz = "";
            string cArtNr = "";
            cLkz = this.oTeil.GetRecord().m_Lkz;
            cArtNr = this.oTeil.GetRecord().m_Artnr;
            craftsMgt.Database.IStammpositionen rec = ((dynamic)this.BSH.Main).Search_Stammpositionen(this, cLkz, cArtNr);
            // Nothing is added if the search returns no record.
            if (this.SYSTEM.IsEmpty(rec))
            {
                return;
            }
            cLkz = rec.m_Lkz;
            cArtNr = rec.m_Artnr;
            this.oTeil.GetRecord().CurrentKey = 0;
            // Key 0 is searched with a 20-character key (2 for the Lkz plus 18 for the article
            // number); if nothing matches, oTeil's record goes to the top.
            if (!this.oTeil.GetRecord().FindFirst(KeyStr(cLkz, 2) + KeyStr(cArtNr, 18), 20))
            {
                ((dynamic)this.oTeil.GetRecord()).GoTop();
            }
            craftsMgt.Database.IBestellpositionen recAdd = this.Create_Bestellpositionen();
            // The new position number is the last one of this order plus one; for example, a last
            // m_POSNRHW of 7 gives 8, formatted to 10 characters.
            recAdd.FindLast(KeyStr(this.Kopf.m_NRHW, 15), 15);
            recAdd.x_NRHW = this.Kopf.m_NRHW;
            recAdd.x_POSNRHW = this.SYSTEM.FormatLong((long)(1 + this.SYSTEM.CastLong(recAdd.m_POSNRHW)), 10);
            recAdd.x_MENGE = (double)((dynamic)this.oTeil.CalcPreisJeUGL());
            // ValidateArtikelNrEx fills the article fields of recAdd from the same 20-character
            // key before the insert.
            this.ValidateArtikelNrEx(KeyStr(cLkz, 2) + KeyStr(cArtNr, 18), recAdd);
            recAdd.Insert();
            // After the insert the grid moves to the last row and column 1006 gets the focus,
            // where the new position is expected to appear.
            this.DATA.GoBottom();
            this.DATA.CurrentColumn = 1006;
            this.DATA.Focus = true;
        }

        /// <summary>
        /// With grid focus the search works only in column 1004; without it, the command goes to
        /// the subform's Handle_CmdSearch.
        /// </summary>
        public override void OnCmdSearch()
        {
            if ((bool)this.DATA.Focus)
            {
                if ((int)this.DATA.CurrentColumn == 1004)
                {
                    this.OnSearchArtikelNr();
                }
            }
            else
            {
                ((dynamic)this.FORM.SubForm.UserData).Handle_CmdSearch();
            }
        }

        /// <summary>
        /// Search is enabled only while column 1004 is current; Grid_OnKillFocus disables it and
        /// Grid_OnSetFocus applies the rule again.
        /// </summary>
        public override void Grid_OnColumnChange()
        {
            if ((int)this.DATA.CurrentColumn == 1004)
            {
                ((dynamic)this.FORM).SearchEnabled = true;
            }
            else
            {
                ((dynamic)this.FORM).SearchEnabled = false;
            }
        }

        public override void Grid_OnKillFocus()
        {
            ((dynamic)this.FORM).SearchEnabled = false;
        }

        public override void Grid_OnSetFocus()
        {
            this.Grid_OnColumnChange();
        }

        /// <summary>
        /// All total calculation is done by oUGL.CalcBelegSumme.
        /// </summary>
        public void AllesNeuRechnen()
        {
            ((dynamic)this.oUGL).CalcBelegSumme();
        }

        /// <summary>
        /// Runs after a successful SetupGrid: key 0, the first row, and a page order that shows the
        /// Position page first.
        /// </summary>
        public void OnAfterInit()
        {
            this.DATA.CurrentKey = 0;
            ((dynamic)this.DATA).GoTop();
            this.FORM.DlgPages = "Page1002;Page1001;Page1003;";
        }

        /// <summary>
        /// The target document is kept in public fields and opened later by the posted
        /// OnPostBelegOpen event, not during the menu handling.
        /// </summary>
        private void PostBelegOpen(string bsPrjNr, string bsBelArt, string bsBelNr)
        {
            this.bsPostOpenPrjNr = bsPrjNr;
            this.bsPostOpenBelArt = bsBelArt;
            this.bsPostOpenBelNr = bsBelNr;
            this.FORM.PostEvent("OnPostBelegOpen");
        }

        public void OnPostBelegOpen()
        {
            ((dynamic)this.BSH).BelegBearbeiten(this.bsPostOpenPrjNr, this.bsPostOpenBelArt, this.bsPostOpenBelNr);
        }

        /// <summary>
        /// Builds the export menu from user rights and state, then runs the chosen action; choices
        /// 210, 211 and 212 are only posted as events for their own handlers.
        /// </summary>
        public override void OnCmdExport()
        {
            int nChoice = 0;
            string lMenu = "";
            string cName = "";
            dynamic recBeleg = null;
            craftsBase.Modules.CVbsDialogParameters dialogParam = null;
            int eingangsrechnungNr = 0;
            craftsMgt.Database.ILagerEinKopf recEk = null;
            craftsBase.Modules.CVbsBelegVAStruct ret = null;
            int nTeilbestellungLfdNr = 0;
            // Without the HWP500 right, the IDS entries are built with a "-" right after their
            // number; the GAEB entries below do the same based on the Gaeb right.
            if ((bool)((dynamic)this.BSH.Main).TestRight("HWP500"))
            {
                lMenu = "210 Senden per IDS;" + "211 Leere IDS-Anfrage;" + "-;";
            }
            else
            {
                lMenu = "210 -Senden per IDS;" + "211 -Leere IDS-Anfrage;" + "-;";
            }
            lMenu = lMenu + this.IIF((bool)((dynamic)this.BSH.Main).TestRight("Gaeb"), "203 ", "203 -") + "GAEB Preisanfrage;";
            // The 204 entry is labelled as a partial order when a call-off exists and as a full
            // order otherwise; both labels lead to the same case.
            if (this.recAbruf.Recno > 0)
            {
                lMenu = lMenu + this.IIF((bool)((dynamic)this.BSH.Main).TestRight("Gaeb"), "204 ", "204 -") + "GAEB Teilbestellung;";
            }
            else
            {
                lMenu = lMenu + this.IIF((bool)((dynamic)this.BSH.Main).TestRight("Gaeb"), "204 ", "204 -") + "GAEB Bestellung;";
            }
            lMenu += "101 UGL Format;" + "102 EDI-Fakt Siemens;" + "103 XML Format;" + "104 IDS Warenkorb (Datei);";
            lMenu += "-;" + "201 Projektbeleg;" + "202 Eingangsrechnung;" + "206 Lagerabgangsbeleg;" + "205 Bestellung;";
            // The import entry is added to this menu only when the client type is not "Win32".
            if (this.BSH.Main.ClientType != "Win32")
            {
                lMenu += "-;" + "212 Importieren;";
            }
            lMenu += "-;" + "100 Abbrechen;";
            nChoice = this.GetMenuChoice(lMenu);
            switch (nChoice)
            {
                case 101:
                    //UGL
                    cName = this.oUGL.AskUGLExportName();
                    if (cName != "")
                    {
                        this.oUGL.SaveToUglFile(cName);
                    }
                    break;
                case 102:
                    //Siemens
                    cName = this.oUGL.AskSiemensExportName();
                    if (cName != "")
                    {
                        this.oUGL.SaveToSiemensFile(cName);
                    }
                    break;
                case 103:
                    //XML
                    cName = this.oUGL.AskXmlExportName();
                    if (cName != "")
                    {
                        this.oUGL.SaveToXmlFile(cName);
                    }
                    break;
                case 104:
                    //XML-IDS
                    cName = this.oUGL.AskIdsExportName();
                    if (cName != "")
                    {
                        // The basket is written with the current call-off number, and success is
                        // confirmed with the file name.
                        if (this.oUGL.SaveToIdsFileEx(cName, this.recAbruf.m_LfdNr, true, true))
                        {
                            this.Confirm2("", "Ausgabe O.K.", cName);
                        }
                    }
                    break;
                case 201:
                    //Projekt
                    recBeleg = ((dynamic)this.BSH.Main).NeuerProjektBeleg(this, this.Kopf.m_PRJNR, "", "JNJJJJJJJ", this.IIF((bool)((dynamic)this.BSH.Main).TestRight("Ang_Neu"), 8, 6));
                    // A new project document is saved only when the dialog returned a record; its
                    // project, type and number are read through a CBelege wrapper and then passed
                    // to PostBelegOpen.
                    if (!this.SYSTEM.IsEmpty(recBeleg) && (bool)this.oUGL.SaveToBeleg(recBeleg))
                    {
                        craftsMgt.Database.CBelege v = new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)recBeleg).innerRecord);
                        this.PostBelegOpen(v.m_PRJNR, v.m_BELEGART, v.m_BELEGNR);
                    }
                    break;
                case 202:
                    //Lagerschein
                    if (this.recAbruf.Recno > 0)
                    {
                        eingangsrechnungNr = this.oUGL.SaveToLagerschein(this.recAbruf.m_LfdNr);
                    }
                    else
                    {
                        eingangsrechnungNr = this.oUGL.SaveToLagerschein(0);
                    }
                    recEk = this.Create_LagerEinKopf();
                    // The returned number is looked up with a 9-character key: the letter "Z" plus
                    // the number formatted to 8 places. The found record then opens in document
                    // 1102 through a fresh dialog parameter object.
                    if ((eingangsrechnungNr > 0) && recEk.FindFirst("Z" + this.SYSTEM.FormatLong((long)eingangsrechnungNr, 8), 9))
                    {
                        dialogParam = new craftsBase.Modules.CVbsDialogParameters(this, "LagerEinKopf");
                        dialogParam.m_Data.SeekTo(recEk.Recno);
                        if (recEk.Recno > 0)
                        {
                            this.BSH.RunMdiDocument(1102, dialogParam, "Eingangsrechnung " + CStr(recEk.m_BelNr));
                        }
                        dialogParam = null;
                    }
                    break;
                case 203:
                    //GAEB Vorlauf
                    cName = this.oUGL.AskGaebExportName(93);
                    // After a GAEB export the toolbar, subform and grid are refreshed, and the
                    // grid returns to its first row. Case 204 does the same with 96 instead of 93.
                    if (cName != "")
                    {
                        this.oUGL.SaveToGaebFile(cName, 93, this.recAbruf);
                        this.Toolbar.UpdateControls();
                        this.FORM.SubForm.UpdateControls();
                        ((dynamic)this.DATA).GoTop();
                    }
                    break;
                case 204:
                    //GAEB Vorlauf
                    cName = this.oUGL.AskGaebExportName(96);
                    if (cName != "")
                    {
                        this.oUGL.SaveToGaebFile(cName, 96, this.recAbruf);
                        this.Toolbar.UpdateControls();
                        this.FORM.SubForm.UpdateControls();
                        ((dynamic)this.DATA).GoTop();
                    }
                    break;
                case 205:
                    ret = new craftsBase.Modules.CVbsBelegVAStruct(this.BSH);
                    // m_ReturnType is preset to 22 before the dialog; the new order is filled only
                    // if the dialog sets it to 2 and returns a record.
                    ret.m_ReturnType = 22;
                    recBeleg = ((dynamic)this.BSH.Main).NeuerProjektBelegEx(this, this.Kopf.m_PRJNR, "", "JJJJJJJJJ", 0, ret, "", "", "");
                    if (ret.m_ReturnType == 2 && !this.SYSTEM.IsEmpty(recBeleg))
                    {
                        // ... mit Position neue Bestellung machen
                        nTeilbestellungLfdNr = 0;
                        if (this.recAbruf.Recno > 0)
                        {
                            nTeilbestellungLfdNr = this.recAbruf.m_LfdNr;
                        }
                        // Positions go to the new order with the call-off number, or with 0 when
                        // there is no call-off; on success the new order opens for editing by its
                        // NRHW.
                        if (((bool)this.oUGL.SaveToBestellung(recBeleg, ret, nTeilbestellungLfdNr)))
                        {
                            craftsMgt.Database.CBestellungen v = new craftsMgt.Database.CBestellungen(((saRecordLib.IsaRecord)recBeleg).innerRecord);
                            ((dynamic)this.BSH.Main).EditBestellung(v.m_NRHW);
                        }
                    }
                    break;
                case 206:
                    //Lagerschein
                    if (this.recAbruf.Recno > 0)
                    {
                        eingangsrechnungNr = this.oUGL.SaveToAbgangsschein(this.recAbruf.m_LfdNr);
                    }
                    else
                    {
                        eingangsrechnungNr = this.oUGL.SaveToAbgangsschein(0);
                    }
                    recEk = this.Create_LagerEinKopf();
                    // Same flow as case 202, but the key starts with "A" and the found record
                    // opens in document 1104.
                    if (eingangsrechnungNr > 0 && (recEk.FindFirst("A" + this.SYSTEM.FormatLong((long)eingangsrechnungNr, 8), 9)))
                    {
                        dialogParam = new craftsBase.Modules.CVbsDialogParameters(this, "LagerEinKopf");
                        dialogParam.m_Data.SeekTo(recEk.Recno);
                        if (recEk.Recno > 0)
                        {
                            this.BSH.RunMdiDocument(1104, dialogParam, "Lagerabgangsschein " + CStr(recEk.m_BelNr));
                        }
                        dialogParam = null;
                    }
                    break;
                // Ids 207 to 209 are not offered in the menu above and do nothing.
                case 207:
                case 208:
                case 209:
                    break;
                case 212:
                    this.FORM.PostEvent("OnCmdImport");
                    break;
                case 210:
                    this.FORM.PostEvent("OnCmdSendPerIDS");
                    break;
                case 211:
                    this.FORM.PostEvent("OnCmdReceiveFromIDS");
                    break;
            }
        }

        /// <summary>
        /// Asks for a file, detects its format through oUGL, and sends it to the matching import;
        /// an empty name ends the method with no message.
        /// </summary>
        public override void OnCmdImport()
        {
            string cName = "";
            string cFormat = "";
            cName = this.oUGL.AskImportName();
            if (cName == "")
            {
                return;
            }
            cFormat = this.oUGL.GetImportFileFormat(cName);
            switch (cFormat)
            {
                case "UGL":
                    //UGL
                    switch (this.ConfirmUglImport(cName))
                    {
                        case 1:
                            this.oUGL.ImportUGLFile(cName, false);
                            this.Toolbar.UpdateControls();
                            this.DATA.GoTop();
                            this.FORM.SubForm.UpdateControls();
                            break;
                        case 2:
                            this.oUGL.ImportUGLFile(cName, true);
                            this.Toolbar.UpdateControls();
                            this.DATA.GoTop();
                            this.FORM.SubForm.UpdateControls();
                            break;
                    }
                    break;
                // GAEB imports pass the format number (94 or 97) and also refresh the grid data,
                // which the UGL path does not.
                case "GAEB94":
                    this.oUGL.ImportGaebFile(cName, 94);
                    this.Toolbar.UpdateControls();
                    ((dynamic)this.DATA).GoTop();
                    ((dynamic)this.DATA).Refresh();
                    this.FORM.SubForm.UpdateControls();
                    break;
                case "GAEB97":
                    this.oUGL.ImportGaebFile(cName, 97);
                    this.Toolbar.UpdateControls();
                    ((dynamic)this.DATA).GoTop();
                    ((dynamic)this.DATA).Refresh();
                    this.FORM.SubForm.UpdateControls();
                    break;
                case "XML-Warenkorb":
                    this.ProcessBasket_File(cName);
                    break;
                default:
                    // Any other format gets a message with the detected format name.
                    this.Confirm("", "Dieses Dateiformat (" + cFormat + ") kann hier nicht importiert werden.");
                    break;
            }
        }

        public void OnCmdSendPerIDS()
        {
            this.SendPerIDS(true);
        }

        public void OnCmdReceiveFromIDS()
        {
            this.SendPerIDS(false);
        }

        /// <summary>
        /// Used by both IDS menu entries: true sends the positions, false sends an inquiry without
        /// them.
        /// </summary>
        private void SendPerIDS(bool bWithPositions)
        {
            string bsIdsBasket = "";
            // The basket is first written to the temporary XML file reserved in DalriRioMain,
            // then read back as text for the transfer. bWithPositions false sends an inquiry
            // without positions. The temporary file is removed in OnExit.
            if (((dynamic)this.oUGL).SaveToIdsFileEx(this.tmpWarenkorbName, this.recAbruf.m_LfdNr, bWithPositions, false))
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.Load(this.tmpWarenkorbName);
                bsIdsBasket = xDoc.OuterXml;
                IdsFunctions oConnect = new IdsFunctions(this);
                // ReceiveBasket takes the supplier record and the sent XML and returns the basket
                // text, which replaces bsIdsBasket.
                bsIdsBasket = oConnect.ReceiveBasket(this.recLieferant, bsIdsBasket, true);
                // ProcessBasket_Text skips an empty reply without a message.
                this.ProcessBasket_Text(bsIdsBasket);
            }
        }

        /// <summary>
        /// Loads a basket file into a new XML item and processes it; a load error shows the file
        /// name. In both cases the item's children are removed at the end.
        /// </summary>
        public void ProcessBasket_File(string bsName)
        {
            saXmlHtmlParser.Xml.IsaXmlItem xItem = this.Create_XmlItem();
            if (xItem.Load(bsName, saXmlHtmlParser.Xml.XmlStorageType.File))
            {
                this.ProcessBasket_Xml(xItem);
            }
            else
            {
                this.Confirm2("", "Fehler bei FM001123::ProcessBasket_File", bsName);
            }
            xItem.RemoveChilds();
        }

        /// <summary>
        /// Like ProcessBasket_File, but for basket text; empty text is skipped with no message or
        /// processing.
        /// </summary>
        public void ProcessBasket_Text(string bsBasket)
        {
            saXmlHtmlParser.Xml.IsaXmlItem xItem = this.Create_XmlItem();
            if (bsBasket != "")
            {
                if (xItem.Load(bsBasket, saXmlHtmlParser.Xml.XmlStorageType.Text))
                {
                    this.ProcessBasket_Xml(xItem);
                }
                else
                {
                    this.Confirm2("", "Fehler bei FM001123::ProcessBasket_Text", bsBasket);
                }
            }
            xItem.RemoveChilds();
        }

        /// <summary>
        /// Public entry that takes an untyped item; null stays null, and anything else is cast to
        /// IsaXmlItem.
        /// </summary>
        public void ProcessBasket_Xml(object xWkXml)
        {
            this.private_ProcessBasket_Xml((xWkXml != null ? (saXmlHtmlParser.Xml.IsaXmlItem)xWkXml : null));
        }

        private void private_ProcessBasket_Xml(saXmlHtmlParser.Xml.IsaXmlItem xWkXml)
        {
            string bsInquiryNo = "";
            string cTrn = "";
            string cMsg = "";
            bool bClear = false;
            if (this.SYSTEM.IsEmpty(xWkXml))
            {
                return;
            }
            // The inquiry number of the basket is compared as a string with this order's NRHW; if
            // they differ, bClear is true and the positions are added as new ones.
            bsInquiryNo = CStr(((dynamic)xWkXml).Get("Order/OrderInfo/InquiryNo"));
            bClear = bsInquiryNo != this.Kopf.m_NRHW;
            if (bClear)
            {
                cTrn = "Positionen aus Anfrage Nr. " + bsInquiryNo + " anfügen?";
                cMsg = "Der Warenkorb bezieht sich auf einen anderen Vorgang. Die Positionen werden am Ende angefügt.";
            }
            else
            {
                cTrn = "Warenkorbpositionen übernehmen?";
                cMsg = "Bereits vorhandene Positionen werden preislich gepflegt. Neue Positionen werden am Ende angefügt.";
            }
            // The import runs only when the user answers "Yes"; the refresh and the success
            // message follow only if ImportIdsXml returns true.
            if ("Yes" == this.Confirm2("YesNo", cTrn, cMsg))
            {
                if ((bool)((dynamic)this.oUGL).ImportIdsXml(xWkXml, this.recAbruf.m_LfdNr, bClear))
                {
                    this.Toolbar.UpdateControls();
                    ((dynamic)this.DATA).GoTop();
                    ((dynamic)this.DATA).Refresh();
                    this.Confirm("", "Die Positionen wurden übernommen.");
                }
            }
        }

        /// <summary>
        /// Refuses the delete when deleting is disabled; otherwise SavePosText is called with an
        /// empty text for the current grid record before the row is allowed to go.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            bool retval = false;
            if (!(bool)((dynamic)this.FORM).DeleteEnabled)
            {
                retval = false;
                return retval;
            }
            this.SavePosText(this.DATA, "");
            retval = true;
            return retval;
        }

        /// <summary>
        /// Pre-fills the row being inserted: head number, next position number (last number plus
        /// one, width 10), quantity 1, ME 1, PE 0 and a placeholder text. The cursor then goes to
        /// the article column 1004.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            if (!(bool)((dynamic)this.FORM).InsertEnabled)
            {
                return false;
            }
            craftsMgt.Database.IBestellpositionen recLast = this.Create_Bestellpositionen();
            recLast.FindLast(KeyStr(this.Kopf.m_NRHW, 15), 15);
            this.Data.x_NRHW = this.Kopf.m_NRHW;
            this.Data.x_POSNRHW = this.SYSTEM.FormatLong((long)(1 + this.SYSTEM.CastLong(recLast.m_POSNRHW)), 10);
            this.Data.x_MENGE = 1;
            this.Data.x_ME = 1;
            this.Data.x_PE = 0;
            this.Data.x_TEXT1 = "neue Bestellposition";
            this.DATA.CurrentColumn = 1004;
            return true;
        }

        /// <summary>
        /// Every row key of this grid starts with the head number padded to 15 characters, the same
        /// prefix that the FindLast calls use.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            return KeyStr(this.Kopf.m_NRHW, 15);
        }

        public override bool Grid_RecordFilter()
        {
            return false;
        }

        /// <summary>
        /// Ids above 2000 are computed user columns (as in Grid_CalcUserCol) and are handled here;
        /// real fields map to InputCol minus 1000, so 1004 reads field index 4. The method always
        /// returns true.
        /// </summary>
        public override bool Grid_OnValidate()
        {
            string cFieldName = "";
            if (this.DATA.InputCol > 2000)
            {
                switch (this.DATA.InputCol)
                {
                    case 2003:
                        if ((bool)((dynamic)this.oUGL).OnFieldValidate((dynamic)this.DATA, "Einheit", (string)((dynamic)this.DATA).InputText))
                        {
                            this.UpdateSubform();
                        }
                        break;
                    // Column 2007 edits the call-off quantity: it needs a call-off, otherwise the
                    // form beeps.
                    case 2007:
                        if (this.recAbruf.Recno > 0)
                        {
                            this.recAbrufMenge.CurrentKey = 0;
                            // The key is 15 + 8 + 10 = 33 characters: head number, call-off number
                            // and position number. A missing row is first inserted with these key
                            // fields.
                            if (!this.recAbrufMenge.FindFirst(KeyStr(this.Kopf.m_NRHW, 15) + this.SYSTEM.FormatLong((long)this.recAbruf.m_LfdNr, 8) + KeyStr(this.Data.m_POSNRHW, 10), 33))
                            {
                                this.recAbrufMenge.o_NRHW = KeyStr(this.Kopf.m_NRHW, 15);
                                this.recAbrufMenge.o_POSNRHW = KeyStr(this.Data.m_POSNRHW, 10);
                                this.recAbrufMenge.o_LfdNr = this.recAbruf.m_LfdNr;
                                this.recAbrufMenge.Insert();
                            }
                            // The typed text is stored as the quantity and the row is updated at
                            // once, then the subform is refreshed.
                            this.recAbrufMenge.o_MENGE = (object)((dynamic)this.DATA).InputText;
                            this.recAbrufMenge.Update();
                            this.UpdateSubform();
                        }
                        else
                        {
                            ((dynamic)this.FORM).Beep();
                        }
                        break;
                }
                return true;
            }
            cFieldName = this.DATA.FieldName(this.DATA.InputCol - 1000);
            if (cFieldName == "ARTNRHWP")
            {
                // Article numbers are upper-cased before validation; every other field goes to
                // oUGL.OnFieldValidate with its field name.
                this.ValidateArtikelNr(UCase((string)((dynamic)this.DATA).InputText));
            }
            else
            {
                ((dynamic)this.oUGL).OnFieldValidate((dynamic)this.DATA, cFieldName, (string)((dynamic)this.DATA).InputText);
            }
            var retval = true;
            this.UpdateSubform();
            return retval;
        }

        /// <summary>
        /// Searches again only when the cached record's m_LkzImport differs from the head's m_LKZ.
        /// It uses key 5 and a 4-character key: " 3" plus the Lkz padded to 2.
        /// </summary>
        public craftsMgt.Database.IAdressen Lieferant()
        {
            if (this.recLieferant.m_LkzImport != this.Kopf.m_LKZ)
            {
                this.recLieferant.CurrentKey = 5;
                this.recLieferant.FindFirst(" 3" + KeyStr(this.Kopf.m_LKZ, 2), 4);
            }
            return this.recLieferant;
        }

        public string SelectStatusCombo(object oCtl)
        {
            return this.private_SelectStatusCombo((oCtl != null ? oCtl : null));
        }

        /// <summary>
        /// The six entries are added only to an empty combo, so repeated calls do not duplicate
        /// them.
        /// </summary>
        private string private_SelectStatusCombo(dynamic oCtl)
        {
            if (oCtl.CbGetCount == 0)
            {
                oCtl.CbAppendString("Preisanfrage");
                oCtl.CbAppendString("Preisangebot");
                oCtl.CbAppendString("Abrufauftrag");
                oCtl.CbAppendString("Lieferauftrag");
                oCtl.CbAppendString("Auftragsbestätigung");
                oCtl.CbAppendString("Bestellung");
            }
            // Maps the head status code to a combo index, and any code not listed shows index 5;
            // for example, "TB" selects index 2, "Abrufauftrag".
            switch (this.Kopf.m_STATUS)
            {
                case "AN":
                    oCtl.CbSelectedIndex = 0;
                    break;
                case "PA":
                    oCtl.CbSelectedIndex = 1;
                    break;
                case "TB":
                    oCtl.CbSelectedIndex = 2;
                    break;
                case "BE":
                    oCtl.CbSelectedIndex = 3;
                    break;
                case "AB":
                    oCtl.CbSelectedIndex = 4;
                    break;
                default:
                    oCtl.CbSelectedIndex = 5;
                    break;
            }
            return oCtl.CbSelectedText;
        }

        /// <summary>
        /// Wraps the passed record's innerRecord as a position and lets oUGL compute the price;
        /// null is passed on as null. The text and EP wrappers below follow the same pattern.
        /// </summary>
        public double CalcPosPreis(object recPos)
        {
            return this.private_CalcPosPreis((recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null));
        }

        private double private_CalcPosPreis(craftsMgt.Database.IBestellpositionen recPos)
        {
            return this.oUGL.CalcPosPreis(recPos);
        }

        public double Runden(double dPreis)
        {
            // Rounds to 2 decimal places with the system's RoundKfm.
            return this.SYSTEM.RoundKfm(dPreis, 2);
        }

        /// <summary>
        /// Returns the display text of computed columns for the current grid row; each case reads
        /// the row through the Data wrapper.
        /// </summary>
        public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
        {
            string cValue = "";
            cValue = "";
            switch (nColId)
            {
                case 2003:
                    // Columns 2003 and 2004 return at once and skip the blanking of zero values at
                    // the end.
                    return this.BSH.Main.GetMeText(this.Data.x_ME);
                case 2004:
                    return LTrim(RTrim(this.Data.x_POSNRHW));
                case 2005:
                    cValue = LTrim(this.SYSTEM.FormatDouble(this.GelieferteMenge(this.Data.x_POSNRHW), 12, 3));
                    break;
                case 2006:
                    cValue = this.oUGL.CalcLvOz(this.Data.x_LVNR);
                    break;
                case 2007:
                    // The call-off quantity is shown only when a call-off exists, looked up with
                    // the same 33-character key as in Grid_OnValidate; otherwise the cell is
                    // empty.
                    if (this.recAbruf.Recno > 0)
                    {
                        this.recAbrufMenge.CurrentKey = 0;
                        this.recAbrufMenge.FindFirst(KeyStr(this.Kopf.m_NRHW, 15) + this.SYSTEM.FormatLong((long)this.recAbruf.m_LfdNr, 8) + KeyStr(this.Data.x_POSNRHW, 10), 33);
                        cValue = LTrim(this.SYSTEM.FormatDouble(this.recAbrufMenge.m_MENGE, 12, 3));
                    }
                    break;
                case 2008:
                    cValue = LTrim(this.SYSTEM.FormatDouble(this.AbgerufeneMenge(this.Data.x_POSNRHW), 12, 3));
                    break;
                case 2009:
                    //teil das die Position zeigt auf die sich die Menge bezieht
                    this.LookupTeil(this.Data.x_ARTNRHWP);
                    cValue = LTrim(this.SYSTEM.FormatDouble(this.rec_lookupTeil.m_Lagbest, 12, 3));
                    break;
            }
            // A value formatted as "0,000" is shown as an empty cell, so zero quantities do not
            // fill the grid.
            if (cValue == "0,000")
            {
                cValue = "";
            }
            return cValue;
        }

        public string GetPosText(object recPos)
        {
            return this.private_GetPosText((recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null));
        }

        private string private_GetPosText(craftsMgt.Database.IBestellpositionen recPos)
        {
            return this.oUGL.GetPosText(recPos);
        }

        /// <summary>
        /// Grid_OnDeleteRecord calls this with an empty text; the result is the boolean from
        /// oUGL.SavePosText.
        /// </summary>
        public bool SavePosText(object recPos, string cText)
        {
            return this.private_SavePosText((recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null), cText);
        }

        private bool private_SavePosText(craftsMgt.Database.IBestellpositionen recPos, string cText)
        {
            return this.oUGL.SavePosText(recPos, cText);
        }

        public double CalcPosEP(object recPos)
        {
            return this.private_CalcPosEP((recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null));
        }
    }

}

/*
 * Status, toolbar and grid handling for the document form: cell text for the position and detail
 * grids, input validation, insert and delete, combo boxes bound to header fields, and a status
 * timer. A grid cell goes from its column id to Grid_CalcUserCol2 or CalcUserCol_DetailGrid and on
 * to LuDataField. LuDataField reads the position through the LuData cache or asks oBTree to
 * calculate the field. Validation is routed by column id ranges to oBTree or oTender and then
 * refreshes the grids. The methods share oBTree and its header records, the lookup buffers
 * recCurrPos and recLookupData, and bsKonditionIndex, which SelectComboKondition must build before
 * ValidateComboKondition reads it.
 */
using System;
using static craftsBase.Modules.CVbsBase;
using saRecordLib; using craftsBase.Modules; 
using craftsMgt;
using craftsBase.Interfaces;
using saXmlHtmlParser;
using saXmlHtmlParser.Xml;
using craftsMgt.Database;

namespace dalririo.translated
{
//------------------------------------------------------------------------------
//    fm004000_code      ( Values form "calriDex" )
//------------------------------------------------------------------------------

//##ModelId=444FFA9700E5
public partial class fm004000_code : CVbsFormModule, Ifm004000_code
{

    //##ModelId=444FFA9700EF
    private string GetDefaultDisclaimer()
    {
        // Gives a notice of two lines followed by an empty line whenever the header carries a
        // non-empty electronic document type, and an empty string otherwise, so a caller can
        // prepend the result without checking.
        string t = "";
        if (oBTree.mVorlauf.m_EDocType != "")
        {
            t = "Dieses Exemplar ist kein Originaldokument." + CHR(13) + CHR(10) + "Das Originaldokument liegt in elektronischer Form vor." + CHR(13) + CHR(10) + CHR(13) + CHR(10);
        }
        else
        {
            t = "";
        }
        return t;
    }

    //##ModelId=444FFA9700F2
    public void OnCmdInsertFromIDS()
    {
        // Inserts positions received as an IDS basket next to the current grid row and then moves
        // the grid onto the inserted position. Nothing happens when the grid is hidden, when
        // oBTree refuses inserts at the current row, or when the basket comes back empty.
        IBelPos chgGA;
        IBelPos newGA;
        IsaXmlItem ItemFrom;
        IdsFunctions IDS;
        //------------------------------------------------------------------------------
        //'' Position aus IDS-Batch einfuegen
        //------------------------------------------------------------------------------
        //--- hat grid den Focus?
        if (!FORM.GridVisible) { return; }

        //--- aufrufende Gaeb-Position lesen
        chgGA = Data.CreateNewInstance();
        // chgGA is a separate instance positioned on the current record, so the insert check and
        // the insert run on their own cursor and do not move the grid's record.
        chgGA.SeekTo(Data.Recno);
        if (!oBTree.Insert_Position_Enabled(chgGA))
        {
            Confirm("", "An dieser Stelle können keine Positionen eingefügt werden.");
            return;
        }

        //--- IDS-Batch in Objectseudovariable von VBScript "KONVERTIEREN"
        IDS = new IdsFunctions(this);
        ItemFrom = IDS.ReceiveBasketAsXmlObj2();

        // The basket arrives as an XML item tree; an empty result ends the command without a
        // message.
        if (!SYSTEM.IsEmpty(ItemFrom))
        {
            newGA = oBTree.InsPosFromIDS(chgGA, ItemFrom, DATA);
            // The received tree is cleared once InsPosFromIDS has built the positions from it.
            ItemFrom.RemoveChilds();
            // newGA is empty when no position was inserted, and the grid then stays on its current
            // row.
            if (!SYSTEM.IsEmpty(newGA))
            {
                DATA.SeekTo(newGA.Recno);
            }
        }
    }

    //##ModelId=444FFA9800FB
    public void AktivateMwstSplit()
    {

        //--- MWSt. Aufteilung aktivieren "ja" / "nein"
        if (oBTree.mVorlaufEx.m_RWegRoot < 2)
        {
            // The prompt only appears while m_RWegRoot is below 2. After a Yes it is set to 2, so
            // the split is switched on once and can not be switched off here.
            if (("Yes") == Confirm("YesNo", "MWSt. Aufteilung aktivieren ?"))
            {
                // m_ProgVers is raised to at least 5230 and never lowered, e.g. 5100 becomes 5230
                // while 6000 stays 6000.
                if (oBTree.mVorlaufEx.m_ProgVers < 5230)
                {
                    oBTree.mVorlaufEx.m_ProgVers = 5230;
                }
                oBTree.mVorlaufEx.m_RWegRoot = 2;
                // The extended header is saved before InitMwstSplit runs and before
                // OnCmdSummenAktuell recalculates the totals.
                oBTree.UpdateVorlaufEx();

                oBTree.InitMwstSplit(true, true, "");
                OnCmdSummenAktuell();
            }
        }
    }

    //##ModelId=444FFA9800FE
    public bool IsBuchGrpEnabled()
    {
        // True only for an editable document whose current row has record type 1, 4, 13 or 15; any
        // other type, or a document that is not editable, gives false.
        if (oBTree.IsEditable())
        {
            switch (Data.m_SatzArt)
            {
            case 1: 
                return true; 
                //'Rubrik Titel
            case 4: 
                return true; 
                //'Standardposition
            case 13: 
                return true; 
                //'Eventualposition
            case 15: 
                return true; 
                //'Alternativposition
            }
        }
        return false;
    }

    //##ModelId=444FFA990100
    private string Grid_CalcUserCol2(saRecordLib.IsaGridRecord oGrid, IBelPos oRec, int nColId)
    {
        // Shared cell renderer for the position grids. oGrid supplies the column help, which holds
        // the field name to look up, and oRec is the row.
        String t = "";
        // In design mode every column except 2003 shows its column help, the field name, instead
        // of the value, so the layout can be edited.
        if (bDisplayDesign && nColId != 2003) //AP>===
        {
            //division, column help is used to display/edit
            return oGrid.GetColumnHelp(nColId); //AP>===
        }
        // Column ids 3000 to 3099 are measurement columns. Only rows of type BSA_PAKET or BSA_LSTG
        // get a value, and every other row shows an empty cell.
        if (nColId >= 3000 && nColId < 3100) //Assign Aufmasszeilen_Grid.c_Feld1 = 3001
	  {
            if (oRec.x_SatzArt == BSA_PAKET || oRec.x_SatzArt == BSA_LSTG) //AufmassZeile, AufmassEintrag
	    {
                t = oBTree.LuAufmassFieldEx(oRec, oGrid.GetColumnHelp(nColId));
                // A zero measurement is formatted with three decimals as "0,000" and is shown as
                // "-/-".
                if (t == "0,000")
                {
                    t = "-/-";
                }
            } else
            {
                t = "";
            }
            return t;

        } else if (nColId >= 4000 && nColId < 4100)
        {
            // Ids 4000 to 4099 are read through LuGaebField, and a two-decimal zero "0,00" is
            // shown as "-/-".
            t = LuGaebField(oRec.x_RefKey, oGrid.GetColumnHelp(nColId));
            if (t == "0,00")
            {
                t = "-/-";
            }
            return t;

        } else if (true)
        {
            // Every other id is resolved by LuDataField against the row's reference key, with the
            // same zero rule.
            t = LuDataField(oRec.x_RefKey, oGrid.GetColumnHelp(nColId));
            if (t == "0,00")
            {
                t = "-/-";
            }
            return t;

        }
    }

    //##ModelId=444FFA990106
    private bool OpenBelegHistorie()
    {
        //---
        if (!this.BSH.TestTable("tmpHistorie"))
        {
            // The temp table is opened from TMPHIST.STR in the Fox path and given the alias only
            // when the alias is not yet open, so repeated calls reuse it. The result reports
            // whether the alias exists afterwards.
            this.BSH.ChangeTableAlias(this.BSH.OpenTempTable(this.BSH.Main.GetFoxPath() + "TMPHIST.STR"),"tmpHistorie");
        }
        return this.BSH.TestTable("tmpHistorie");
    }

    //##ModelId=444FFA99010B
    public string CalcHistorie(string cArtNr, string cKdNr, bool bAktuell)
    {
        string CalcHistorieRet = "";
        // The key is the article number formed by KeyStr to width 20 followed by the customer
        // number formed to width 15, and it is returned whether or not both numbers are given.
        CalcHistorieRet = KeyStr(cArtNr, 20) + KeyStr(cKdNr, 15);

        //--- ohne Artikelnummer oder Kundennummer kein Key
        if (cArtNr == "" || cKdNr == "")
        {
            return CalcHistorieRet;
        }

        Confirm("", "TODO FM004000.CalcHistory");
        return CalcHistorieRet;
    }

    //##ModelId=444FFA99010E
    private string GetTenderNo()
    {
        return oTender.GetTenderNo();
    }

    //##ModelId=444FFAA00018
    public void ServiceErrichten()
    {
        string msg = "";
        string ask = "";
        // Three-way choice: Yes processes only the marked positions, No processes all positions,
        // and Cancel does nothing. The flag passed to oBTree.ServiceErrichten is true for all
        // positions and false for marked ones only.
        msg = "Nur markierte Positionen verarbeiten?";
        ask = "[Ja] nur markierte Positionen übernehmen" + CHR(13) + CHR(10) + "[Nein] alle Positionen übernehmen" + CHR(13) + CHR(10) + "[Abbrechen] keinen Servicebericht erstellen";
        String mAntwort = Confirm2("YesNoCancel", msg, ask);
        if (mAntwort == "Yes")
        {
            //--- markierte positionen eintragen, Hauptbeleg
            oBTree.ServiceErrichten(false);
        } else if (mAntwort == "No")
        {
            //--- alle Positionen eintragen, Hauptbeleg
            oBTree.ServiceErrichten(true);
        }
    }

    //##ModelId=444FFAA0002F
    private string SelectComboKondition(IVbsCombobox oCtl)
    {
        //---
        int xIndex = 0;
        // The combo and bsKonditionIndex are filled only on the first call, while the combo is
        // empty; later calls only reselect.
        if (oCtl.CbGetCount <= 0)
        {
            oCtl.CbAppendString("(kein Status)");
            // bsKonditionIndex holds one slot of three characters per combo entry, a two-character
            // code plus ";", in the same order as the entries. Slot 0 is "00;" for "(kein
            // Status)".
            bsKonditionIndex = "00;";

            IZusatztexte rek = Create_Zusatztexte();
            rek.CurrentKey = 0; //.tx_ident
            // Walks the Zusatztexte records on key 0 from the first ident starting with
            // STATUS_ADR. It stops at the end of file (Recno 0) or at the first ident whose KeyStr
            // prefix of ten characters differs.
            if (rek.FindFirst("STATUS_ADR", 10))
            {
                while (rek.Recno != 0 && KeyStr(rek.m_Ident, 10) == "STATUS_ADR")
                {
                    // Only idents of exactly 12 characters are taken, and characters 11 and 12 are
                    // the code. For example, STATUS_ADR05 adds "05;" to the index and its m_Text42
                    // as a combo entry.
                    if (Len(rek.m_Ident) == 12)
                    {
                        bsKonditionIndex = bsKonditionIndex + SubStr(rek.m_Ident, 11, 2) + ";";
                        oCtl.CbAppendString(rek.m_Text42);
                    }
                    rek.GoNext();
                }
            }
        }
        // Finds the stored group code in the slot string and turns its 1-based position into an
        // entry index. With "00;01;05;" and code "05", InStr gives 7 and (7-1)/3 = 2, the third
        // entry. Without a match entry 0 is selected.
        xIndex = InStr(bsKonditionIndex, oBTree.mVorlaufEx.m_DestGruppe);
        if (xIndex > 0)
        {
            xIndex = (xIndex - 1) / 3;
            oCtl.CbSelectedIndex = xIndex;
        } else
        {
            oCtl.CbSelectedIndex = 0;
        }
        return oCtl.CbSelectedText;
    }

    //##ModelId=444FFAA00033
    private void ValidateComboKondition(IVbsCombobox oCtl)
    {
        int xIndex = 0;
        // Reverse of SelectComboKondition, which must already have built bsKonditionIndex for this
        // combo. Entry index 2 reads SubStr(bsKonditionIndex, 7, 2), e.g. "05", and entry 0 stores
        // an empty code.
        xIndex = oCtl.CbSelectedIndex;
        if (xIndex == 0)
        {
            oBTree.mVorlaufEx.m_DestGruppe = "";
        } else
        {
            oBTree.mVorlaufEx.m_DestGruppe = SubStr(bsKonditionIndex, xIndex * 3 + 1, 2);
        }
        //--- kann in vorgangsansicht aufgerufen werden
        oBTree.UpdateVorlaufEx();
    }

    //##ModelId=444FFAA00035
    public void UpdateStatus()
    {
        bool ab = false;
        //--- modified flag des Baums, ermoeglicht in den meisten faellen update und manchmal auch Speichern ohne Event

        if (UpdateStatusEnabled)
        {
            // Timer 2041 is paused while the status is synchronised and restarted at the end. The
            // helpers do nothing if the toolbar has no such timer.
            TimerControl_Stop(Toolbar, 2041); //'TimerStatus
            ab = oBTree.modified;
            // The save state follows oBTree.modified, and toolbar item 2025 is redrawn only when
            // that state actually changes.
            if (FORM.SaveEnabled != ab)
            {
                FORM.SaveEnabled = ab;
                Toolbar.UpdateItem(2025);
            }

            // A read-only document loses insert and delete. The flags are not switched back on
            // here when the document stops being read-only.
            if (oBTree.mReadOnly)
            {
                if (FORM.InsertEnabled)
                {
                    FORM.InsertEnabled = false;
                }
                if (FORM.DeleteEnabled)
                {
                    FORM.DeleteEnabled = false;
                }
            }

            TimerControl_Start(Toolbar, 2041); //'TimerStatus
        }
    }

    //##ModelId=444FFAA00042
    public void OnAfterInit()
    {
        //---
        string ttl = "";
        string msg = "";
        // The grid starts on index key 4 at its first record before the toolbar reads the current
        // state.
        DATA.CurrentKey = 4;
        DATA.GoTop();
        Toolbar.UpdateControls();

        // Status timer 2041 gets a 100 ms interval and is started; UpdateStatus pauses and resumes
        // the same timer.
        TimerControl_SetIntervall(Toolbar, 2041, 100);//'TimerStatus, Intervall in ms
        TimerControl_Start(Toolbar, 2041); //'TimerStatus

        //---
        SetupViewType();

        //---
        msg = "Der Beleg ist bereits als verbucht oder journalisiert gekennzeichnet. ";
        msg += "Die Funktionen, zum Speichern Ihrer Änderungen, stehen in ";
        msg += "diesen Beleg nur eingeschränkt oder gar nicht zur Verfügung.";

        // The warning appears only when option 5057 is 0. A booked document takes precedence over
        // the journal state, and the journal warning needs m_JOURNAL greater than 1.
        if (this.BSH.GetFs99OptLong(5057) == 0)
        {
            if (oBTree.mVorlauf.m_VERBUCHT)
            {
                ttl = "! Achtung !" + CHR(13) + CHR(10) + "Dieser Beleg ist bereits verbucht.";
            } else if (oBTree.mVorlauf.m_JOURNAL > 1)
            {
                ttl = "! Achtung !" + CHR(13) + CHR(10) + "Dieser Beleg ist bereits journalisiert.";
            }
        }
        if (ttl != "")
        {
            Confirm2("", ttl, msg);
        }

        SetFormTitle();

        this.BSH.Main.UpdateStatistics(this, "Form", "4000");
    }

    //##ModelId=444FFAA0004C
    private string GetMWStBereichsText(string bsBereich)
    {
        //---
        string GetMWStBereichsTextRet = "";
        // Maps a one-letter VAT area code to its label; an unknown code such as "Z" gives "Bereich
        // Z".
        switch (bsBereich)
        {
        case "C": GetMWStBereichsTextRet = "Untergeordnete"; break;
        case "D": GetMWStBereichsTextRet = "Rabattanteil"; break;
        case "G": GetMWStBereichsTextRet = "Nettoanteile"; break;
        case "J": GetMWStBereichsTextRet = "Netto verechnete Abschlagsforderungen"; break;
        case "K": GetMWStBereichsTextRet = "Anzahlungen auf Netto ver. Abschlagsf."; break;
        case "L": GetMWStBereichsTextRet = "Skonti auf Netto ver. Abschlagsf."; break;
        case "O": GetMWStBereichsTextRet = "Bruttoanteile nach MWSt."; break;
        case "P": GetMWStBereichsTextRet = "Abschlagsrechnungen"; break;
        case "Q": GetMWStBereichsTextRet = "Anzahlungen"; break;
        case "R": GetMWStBereichsTextRet = "Skonti auf Anzahlungen"; break;
        case "U": GetMWStBereichsTextRet = "Offen aus Abschlagsforderungen"; break;
        default: GetMWStBereichsTextRet = "Bereich " + bsBereich; break;
        }
        return GetMWStBereichsTextRet;
    }


    //##ModelId=444FFAA00054
    private string GetBelegAnhangDocTypeList()
    {
        // A list separated by semicolons, whose entry order defines the type number that
        // SelectBelegAnhangDocType returns.
        return "n.a.;Rechnung;Auftrag;Lieferschein;Zollpapiere;technisches Dokument";
    }

    //##ModelId=444FFAA00057
    private string GetBelegAnhangDocType(int n)
    {
        // The loop in SelectBelegAnhangDocType stops at the first index for which this returns an
        // empty string.
        return SYSTEM.Token(GetBelegAnhangDocTypeList(), n, ASC(";"));
    }

    //##ModelId=444FFAA00060
    private int SelectBelegAnhangDocType(ICraftsForm paramForm, int paramDefault)
    {
        //---
        int SelectBelegAnhangDocTypeRet = 0;
        string Menu = "";
        int i = 0;
        string t = "";
        int mChoice = 0;
        Menu = "";
        i = 0;
        // Builds a menu with one entry per document type, in which index i gets the id 1000 + i,
        // followed by a "-" entry and a cancel entry with id 100.
        t = GetBelegAnhangDocType(i);
        while (t != "")
        {
            Menu = Menu + CStr((int)(1000 + i)) + " " + t + ";";
            i++;
            t = GetBelegAnhangDocType(i);
        }
        Menu = Menu + "-;100 Abbrechen;";
        mChoice = GetMenuChoice(Menu);
        // Ids from 1000 upward map back to the index, so 1003 gives 3. Cancel (100), or any other
        // choice below 1000, returns paramDefault unchanged.
        if (mChoice >= 1000)
        {
            SelectBelegAnhangDocTypeRet = mChoice - 1000;
        } else
        {
            SelectBelegAnhangDocTypeRet = paramDefault;
        }
        return SelectBelegAnhangDocTypeRet;
    }

    //##ModelId=444FFAA00065
    private void TimerControl_SetIntervall(ICraftsSubForm oSubform, int nControlID, int nIntervall)
    {
        // The timer helpers look the control up by id and skip a missing timer, so callers need
        // not check for it.
        if (oSubform.GetTimerControl(nControlID) != null)
        {
            oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
        }
    }

    //##ModelId=444FFAA00073
    private void TimerControl_Start(ICraftsSubForm oSubform, int nControlID)
    {
        if (oSubform.GetTimerControl(nControlID) != null)
        {
            oSubform.GetTimerControl(nControlID).Start();
        }
    }

    //##ModelId=444FFAA00077
    private void TimerControl_Stop(ICraftsSubForm oSubform, int nControlID)
    {

        if (oSubform.GetTimerControl(nControlID) != null)
        {
            oSubform.GetTimerControl(nControlID).Stop();
        }
    }

    //##ModelId=444FFAA0007B
    public string GetStatusText()
    {
        return "kein Status";
    }

    //##ModelId=444FFAA001C6
    public override bool Grid_OnDeleteRecord()
    {
        // No row is removed here. After the checks the event DropCurrentDataRec is posted, and the
        // method returns false on every path.
        bool Grid_OnDeleteRecordRet = false;
        Grid_OnDeleteRecordRet = false;
        if (!oBTree.IsEditable() || !FORM.DeleteEnabled)
        {
            return Grid_OnDeleteRecordRet;
        }

        //--- Bereich C "Privathandwerker" nicht loeschbar
        if (Data.m_SatzArt == BSA_LVROOT) // Titel
        {
            // A row of type BSA_LVROOT is kept without asking for confirmation.
            return Grid_OnDeleteRecordRet;
        }
        if (!AskDeleteEx("Belegposition löschen ?", true))
        {
            return Grid_OnDeleteRecordRet;
        }

        FORM.PostEvent("DropCurrentDataRec");

        return Grid_OnDeleteRecordRet;

    }

    //##ModelId=444FFAA001C8
    public override bool Grid_OnInsertRecord()
    {
        // mTypeToInsert is reset to 0 on every path, so a type chosen before an insert applies to
        // that one insert only.
        if (!oBTree.IsEditable())
        {
            bool Grid_OnInsertRecordRet = false;
            mTypeToInsert = 0;
            return Grid_OnInsertRecordRet;
        }

        // Insert_BlankEx receives the grid and mTypeToInsert; on success OnAfterInsertRecord is
        // posted and true is returned.
        if (oBTree.Insert_BlankEx(DATA, mTypeToInsert))
        {
            bool Grid_OnInsertRecordRet = true;
            mTypeToInsert = 0;

            //---
            FORM.PostEvent("OnAfterInsertRecord");
            return Grid_OnInsertRecordRet;
        } else
        {
            mTypeToInsert = 0;
            return false;
        }
    }

    //##ModelId=444FFAA001EF
    public override string Grid_GenKeyPrefix()
    {
        // The document key is the key prefix for records created in this grid.
        return oBTree.mBelegKey;
    }

    //##ModelId=444FFAA001F1
    public override bool Grid_RecordFilter()
    {
        return oBTree.CalcRecordFilter(DATA);
    }

    //##ModelId=444FFAA001F6
    public override bool Grid_OnValidate()
    {
        // Columns below 2004 return false. Above that the method returns true, even when a value
        // was refused and only a beep was given.
        bool Grid_OnValidateRet = false;
        int nCol = 0;
        IBelPos srcGA;
        nCol = DATA.InputCol;
        if (nCol < 2004)
        {
            return Grid_OnValidateRet;
        }

        //--- Bereich C "Privathandwerker" nicht editierbar
        //--- nCol 2013 ist nur fuer Euro-Break aktiv >500
        if (bDisplayDesign || (!oBTree.IsEditable() && nCol != 2013))
        {
            // In design mode, or when the document is not editable, input is accepted without
            // being stored. Column 2013 is the exception and is still validated in a document that
            // is not editable.
            return true;
        }
        // Position record of the current row, taken from the LuData cache.
        srcGA = LuData(Data.m_RefKey);

        // The column range picks the validator: 3000 to 3099 for measurement fields, 4000 to 4099
        // for tender fields, and the position field validator for all other columns. The column
        // help gives the field name.
        if (nCol >= 3000 && nCol < 3100) // Assign Aufmasszeilen_Grid.c_Feld1 = 3001
	  {
            if (oBTree.OnAufmassValidate(srcGA, DATA.GetColumnHelp(nCol), DATA.InputText))
            {
                DATA.Refresh();
                UpdateSubform();
            } else
            {
                FORM.Beep();
            }
        } else if (nCol >= 4000 && nCol < 4100) // Assign Tendertexte_Grid.c_Feld1 = 4001
        {
            if (oTender.ValidateField(srcGA, DATA.GetColumnHelp(nCol), DATA.InputText))
            {
                // A successful tender field update only marks the tree modified. The grid row
                // itself is not refreshed, only the subform.
                oBTree.modified = true;
            }
            UpdateSubform();
        } else
        {
            if (oBTree.OnFieldValidate(srcGA, DATA.GetColumnHelp(nCol), DATA.InputText))
            {
                DATA.Refresh();
                PostRefreshAll();
            } else
            {
                FORM.Beep();
            }
        }
        return true;
    }

    //##ModelId=444FFAA001F9
    public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
    {
        // oCtl is ignored; the cell is always computed for the main grid DATA and its current
        // record Data.
        return Grid_CalcUserCol2(DATA, Data, nColId);
    }

    //##ModelId=444FFAA001FB
    public string CalcUserCol_Page1001_C2001(object oCtl, int nColID)
    {
        // The object-typed entry points cast or wrap the grid argument and pass null through; the
        // private overloads do the work.
        return private_CalcUserCol_Page1001_C2001(oCtl!=null ? (IsaGridRecord) oCtl : null,nColID);
    }
    private string private_CalcUserCol_Page1001_C2001(saRecordLib.IsaGridRecord oCtl, int nColID)
    {
        // CBelPos wraps the grid record so that Grid_CalcUserCol2 reads the grid row as a
        // position.
        return Grid_CalcUserCol2(oCtl, new CBelPos(oCtl), nColID);
    }

    //##ModelId=444FFAA001FE
    public string CalcUserCol_Kunde01_C2001(object oCtl, int nColID)
    {
        return private_CalcUserCol_Kunde01_C2001(oCtl!=null ? new CBelAdresse(((IsaRecord)oCtl).innerRecord) : null,nColID);
    }
    private string private_CalcUserCol_Kunde01_C2001(IBelAdresse oCtl, int nColID)
    {
        string t = "";
        // Column 2003 shows the address role from x_LfdNr, and any value other than "0" to "3"
        // shows "???". Every other column gives "Column" plus its id formatted by FormatLong to
        // width 4.
        if (nColID == 2003)
        {
            switch (oCtl.x_LfdNr)
            {
            case "0":
                t = "Kunde"; break;
            case "1":
                t = "Bauleiter"; break;
            case "2":
                t = "Objekt"; break;
            case "3":
                t = "Mieter"; break;
            default:
                t = "???"; break;
            }
        } else
        {
            t = "Column " + SYSTEM.FormatLong(nColID, 4);

        }
        return t;
    }

    //##ModelId=444FFAA0028C
    public string SelectSkontoRWegCombo(object oCombo)
    {
        return private_SelectSkontoRWegCombo(oCombo!=null ? (IVbsCombobox) oCombo : null);
    }
    private string private_SelectSkontoRWegCombo(craftsBase.Interfaces.IVbsCombobox oCombo)
    {
        //---
        if (oCombo.CbGetCount == 0)
        {
            // The six choices are added only while the combo is empty. m_RwegSkonto is used
            // directly as the entry index, so the order of this list must match the stored values.
            oCombo.CbAppendString("auf Endbetrag");
            oCombo.CbAppendString("incl. Teilrechnungen");
            oCombo.CbAppendString("nur bezahlte Teilrechnungen");
            oCombo.CbAppendString("excl. Teilrechung");
            oCombo.CbAppendString("nur auf Material");
            oCombo.CbAppendString("nur auf Lohn");
        }
        oCombo.CbSelectedIndex = oBTree.mVorlaufEx.m_RwegSkonto;
        return oCombo.CbSelectedText;
    }

    //##ModelId=444FFAA0028E
    public string SelectVorlaufTextArtCombo(object oCombo)
    {
        return private_SelectVorlaufTextArtCombo(oCombo!=null ? (IVbsCombobox) oCombo : null);
    }
    private string private_SelectVorlaufTextArtCombo(craftsBase.Interfaces.IVbsCombobox oCombo)
    {
        //---
        if (oCombo.CbGetCount == 0)
        {
            // Same pattern with seven entries, selected by m_DRKTEXT used as the index.
            oCombo.CbAppendString("variabel");
            oCombo.CbAppendString("Kurztext");
            oCombo.CbAppendString("Angebotstext");
            oCombo.CbAppendString("Rechnungstext");
            oCombo.CbAppendString("Kurz erweitert");
            oCombo.CbAppendString("Lang Angebot");
            oCombo.CbAppendString("Lang Rechnung");
        }
        oCombo.CbSelectedIndex = oBTree.mVorlauf.m_DRKTEXT;
        return oCombo.CbSelectedText;
    }

    //##ModelId=444FFAA00296
    public string CalcUserCol_Page1002_C2001(object oCtl, int nColID)
    {
        return private_CalcUserCol_Page1002_C2001(oCtl!=null ? (IsaGridRecord) oCtl : null,nColID);
    }
    private string private_CalcUserCol_Page1002_C2001(saRecordLib.IsaGridRecord oCtl, int nColID)
    {
        return Grid_CalcUserCol2(oCtl, new CBelPos(oCtl), nColID);
    }

    //##ModelId=444FFAA00298
    public IBelPos LuData(string cRefKey)
    {
        // Two-level cache: the record of the current position is returned directly, and
        // recLookupData is repositioned only when it is not already on the requested key.
        if (cRefKey == recCurrPos.m_RefKey)
        {
            return recCurrPos;
        }

        if (recLookupData.m_RefKey != cRefKey)
        {
            recLookupData.CurrentKey = 3;
            // The search uses index key 3 and the first 24 characters of document key plus
            // reference key. recLookupData is returned whether or not a record was found.
            recLookupData.FindFirst(oBTree.mBelegKey + cRefKey, 24);
            //--- Daten sind im Buffer!
        }
        // The returned object is a shared buffer that the next call with another key moves, so a
        // caller must not keep it across lookups.
        return recLookupData;
    }

    //##ModelId=444FFAA0029A
    public string CalcUserCol_NeDaten_C2001(object oCtl, int nColID)
    {
        return private_CalcUserCol_NeDaten_C2001(oCtl!=null ? new CBelNe(((IsaRecord)oCtl).innerRecord) : null,nColID);
    }
    private string private_CalcUserCol_NeDaten_C2001(IBelNe oCtl, int nColID)
    {
        //---
        string t = "";
        // Column 2003 shows oBTree.NeZeilenPreis for this row and 2004 shows oBTree.NePositionsEk
        // for the current main grid position, both with two decimals and leading blanks removed.
        switch (nColID)
        {
        case 2003:
            t = LTrim(SYSTEM.FormatDouble(oBTree.NeZeilenPreis(oCtl), 12, 2));
            break;
        case 2004:
            t = LTrim(SYSTEM.FormatDouble(oBTree.NePositionsEk(LuData(Data.m_RefKey)), 10, 2));
            break;
        default:
            t = "Column " + SYSTEM.FormatLong(nColID, 4);
            break;
        }
        return t;
    }

    //##ModelId=444FFAA0029C
    public string CalcUserCol_KalkLstg_C2001(object oCtl, int nColID)
    {
        return private_CalcUserCol_KalkLstg_C2001(oCtl!=null ? new CBelPosDisplay(((IsaRecord)oCtl).innerRecord) : null,nColID);
    }
    private string private_CalcUserCol_KalkLstg_C2001(IBelPosDisplay oCtl, int nColID)
    {
        // The Lstg, Titel, Summe and Paket detail grids all render through CalcUserCol_DetailGrid.
        return CalcUserCol_DetailGrid(oCtl, nColID);
    }

    //##ModelId=444FFAA0029E
    public string LuDataField(string cRefKey, string paramFieldName)
    {
        IBelPos srcGA=null;
        string t = "";
        int tFieldNr = 0;
        string tFieldName = "";
        // Resolves a field name to display text for a position, and a prefix on the name picks the
        // source record.
        tFieldName = paramFieldName;
        if (tFieldName == "")
        {
            return "";
        }
        tFieldNr = 0;
        switch (Left(tFieldName, 4))
        {
        // "Root:Name" reads Name from the root record, while a name without the colon becomes
        // "Pos" plus its rest, so "RootMenge" is read as "PosMenge".
        case "Root":
            srcGA = LuRoot();
            if (SubStr(tFieldName, 5, 1) == ":")
            {
                tFieldName = Right(tFieldName, Len(tFieldName) - 5);
            } else
            {
                tFieldName = "Pos" + Right(tFieldName, Len(tFieldName) - 4);
            }
            break;
        // BZU_ and BZ2_ strip their four-character prefix and read from the first or second
        // reference position; when there is none the cell is empty.
        case "BZU_":
            srcGA = LuBezugsPos(cRefKey);
            if (SYSTEM.IsEmpty(srcGA))
            {
                return "";
            }
            tFieldName = Right(tFieldName, Len(tFieldName) - 4);
            break;
        case "BZ2_":
            srcGA = LuBezugsPos2(cRefKey);
            if (SYSTEM.IsEmpty(srcGA))
            {
                return "";
            }
            tFieldName = Right(tFieldName, Len(tFieldName) - 4);
            break;
        default:
            srcGA = LuData(cRefKey);
            // Only the default branch can set a field number, and only when QuickFieldLookup is
            // on. Every prefixed name therefore goes through the calculated-field chain below.
            if (QuickFieldLookup)
            {
                tFieldNr = srcGA.FieldIndex(tFieldName);
            }
            break;
        }
        if (tFieldNr > 0)
        {
            // The type codes are the character codes of the type letters noted beside each case.
            switch (srcGA.FieldType(tFieldNr))
            {
            case 78: //+          0       Numeric
                // Numbers with decimals use width 14 and the field's own decimals. Whole numbers
                // use width 12, and a zero is shown as empty.
                if (srcGA.FieldDec(tFieldNr) > 0)
                {
                    t = LTrim(SYSTEM.FormatDouble(srcGA.Get(tFieldName), 14, srcGA.FieldDec(tFieldNr)));
                } else
                {
                    t = LTrim(SYSTEM.FormatLong(srcGA.Get(tFieldName), 12));
                    if (t == "0")
                    {
                        t = "";
                    }
                }
                return t;
            case 76: //L          0       Logical
                return CStr(srcGA.Get(tFieldName));
            case 67: //C          0       Character
                return CStr(srcGA.Get(tFieldName));
            case 68: //D          0       Date
                return CStr(srcGA.Get(tFieldName));
            case 99: //c          0       Memo
                return CStr(srcGA.Get(tFieldName));
            case 117: //u          0        User Defined -> false
                return CStr(srcGA.Get(tFieldName));
            default:
                // A type not listed shows its code in braces, e.g. "{77}".
                return "{" + CStr(srcGA.FieldType(tFieldNr)) + "}";
            }
        } else
        {
            //tFieldNr <= 0 => entweder noch gar nicht da ( ""  oder eben keine Richtig Spalte angegeben.
            //Zusaetzlich ist die Richtigkeit gar nicht mehr zu Testen ( ~ kein ITE - Fehler im Zweifel ).
            t = CStr(oBTree.CalcFieldX(srcGA, tFieldName, true));
            // Fallback chain: CalcFieldX echoes "[name]" when it can not resolve the name, and
            // CalcExtraField is tried next. That call echoes "{[name]}" when it fails, and the
            // last try is LuGaebField with the unchanged paramFieldName, prefix included.
            if (t == "[" + tFieldName + "]")
            {
                t = oBTree.CalcExtraField("[" + tFieldName + "]", srcGA);
                if (t == "{[" + tFieldName + "]}")
                {
                    //'---
                    t = LuGaebField(cRefKey, paramFieldName);
                }
            }
        }
        return t;


      }

    //##ModelId=444FFAA002A0
    public string CalcUserCol_DetailGrid(object oCtl, int nColID)
    {
        return private_CalcUserCol_DetailGrid(oCtl!=null ? new CBelPosDisplay(((IsaRecord)oCtl).innerRecord) : null,nColID);
    }
    private string private_CalcUserCol_DetailGrid(IBelPosDisplay oCtl, int nColID)
    {
        //---
        string t = "";
        string r = "";
        // In design mode the row shows its configured field names instead of values.
        if (bDisplayDesign)
        {
            t = CalcUserCol_DetailGridDsg(oCtl, nColID);
            return t;
        }
        switch (nColID)
        {
        // Each detail row names up to ten fields in x_Field1 to x_Field10, mapped to columns 2003
        // to 2012. They are all looked up on the current main grid position Data, not on the
        // detail row.
        case 2003: r = LuDataField(Data.m_RefKey, oCtl.x_Field1); break;
        case 2004: r = LuDataField(Data.m_RefKey, oCtl.x_Field2); break;
        case 2005: r = LuDataField(Data.m_RefKey, oCtl.x_Field3); break;
        case 2006: r = LuDataField(Data.m_RefKey, oCtl.x_Field4); break;
        case 2007: r = LuDataField(Data.m_RefKey, oCtl.x_Field5); break;
        case 2008: r = LuDataField(Data.m_RefKey, oCtl.x_Field6); break;
        case 2009: r = LuDataField(Data.m_RefKey, oCtl.x_Field7); break;
        case 2010: r = LuDataField(Data.m_RefKey, oCtl.x_Field8); break;
        case 2011: r = LuDataField(Data.m_RefKey, oCtl.x_Field9); break;
        case 2012: r = LuDataField(Data.m_RefKey, oCtl.x_Field10); break;
        default:
            r = "Column " + SYSTEM.FormatLong(nColID, 4);
            break;
        }
        // A two-decimal zero is shown as "-/-", matching the main grid.
        if (r == "0,00")
        {
            t = "-/-";
        } else
        {
            t = r;
        }
        return t;
    }
    //##ModelId=444FFAA002A4
    public string CalcUserCol_KalkTitel_C2001(object oCtl, int nColID)
    {
        return private_CalcUserCol_KalkTitel_C2001(oCtl!=null ? new CBelPosDisplay(((IsaRecord)oCtl).innerRecord) : null,nColID);
    }
    private string private_CalcUserCol_KalkTitel_C2001(IBelPosDisplay oCtl, int nColID)
    {
        return CalcUserCol_DetailGrid(oCtl, nColID);
    }

    //##ModelId=444FFAA002A6
    public string CalcUserCol_DetailGridDsg(object oCtl, int nColID)
    {
        return private_CalcUserCol_DetailGridDsg(oCtl!=null ? new CBelPosDisplay(((IsaRecord)oCtl).innerRecord) : null,nColID);
    }
    private string private_CalcUserCol_DetailGridDsg(IBelPosDisplay oCtl, int nColID)
    {
        //---
        string t = "";
        // Raw configured field names for columns 2003 to 2012, used as the design view.
        switch (nColID)
        {
        case 2003: t = oCtl.x_Field1; break;
        case 2004: t = oCtl.x_Field2; break;
        case 2005: t = oCtl.x_Field3; break;
        case 2006: t = oCtl.x_Field4; break;
        case 2007: t = oCtl.x_Field5; break;
        case 2008: t = oCtl.x_Field6; break;
        case 2009: t = oCtl.x_Field7; break;
        case 2010: t = oCtl.x_Field8; break;
        case 2011: t = oCtl.x_Field9; break;
        case 2012: t = oCtl.x_Field10; break;
        default:
            t = "Column " + SYSTEM.FormatLong(nColID, 4);
            break;
        }
        return t;
    }

    //##ModelId=444FFAA002B2
    public bool OnValidate_DetailGrid(object oGrid, int nColID, string mNewText)
    {
        return private_OnValidate_DetailGrid(oGrid!=null ? (IsaGridRecord) oGrid : null,nColID,mNewText);
    }
    private bool private_OnValidate_DetailGrid(saRecordLib.IsaGridRecord oGrid, int nColID, string mNewText)
    {
        bool OnValidate_DetailGridRet = false;
	IBelPosDisplay srcGDta;
	string mFieldIdent = "";

        // srcGDta wraps the detail grid row, and the method returns true on every path.
        srcGDta = new CBelPosDisplay(oGrid);
        OnValidate_DetailGridRet = true;
        // Nothing is stored when the document is not editable.
        if (!oBTree.IsEditable())
        {
            return OnValidate_DetailGridRet;
        }

        // Design mode edits the layout. Columns 2003 to 2012 set the field names, ids 1008 to 1035
        // in steps of 3 set the ten titles, and the row is then written with Update. Other ids are
        // ignored.
        if (bDisplayDesign)
        {
            switch (nColID)
            {
            case 2003: srcGDta.o_Field1 = mNewText; break;
            case 2004: srcGDta.o_Field2 = mNewText; break;
            case 2005: srcGDta.o_Field3 = mNewText; break;
            case 2006: srcGDta.o_Field4 = mNewText; break;
            case 2007: srcGDta.o_Field5 = mNewText; break;
            case 2008: srcGDta.o_Field6 = mNewText; break;
            case 2009: srcGDta.o_Field7 = mNewText; break;
            case 2010: srcGDta.o_Field8 = mNewText; break;
            case 2011: srcGDta.o_Field9 = mNewText; break;
            case 2012: srcGDta.o_Field10 = mNewText; break;

            case 1008: srcGDta.o_Titel1 = mNewText; break;
            case 1011: srcGDta.o_Titel2 = mNewText; break;
            case 1014: srcGDta.o_Titel3 = mNewText; break;
            case 1017: srcGDta.o_Titel4 = mNewText; break;
            case 1020: srcGDta.o_Titel5 = mNewText; break;
            case 1023: srcGDta.o_Titel6 = mNewText; break;
            case 1026: srcGDta.o_Titel7 = mNewText; break;
            case 1029: srcGDta.o_Titel8 = mNewText; break;
            case 1032: srcGDta.o_Titel9 = mNewText; break;
            case 1035: srcGDta.o_Titel10 = mNewText; break;
            default:
                return OnValidate_DetailGridRet;
            }
            srcGDta.Update();
            return OnValidate_DetailGridRet;
        } else
        {
            switch (nColID)
            {
            // Outside design mode the column picks which configured field of the current position
            // is edited.
            case 2003: mFieldIdent = srcGDta.m_Field1; break;
            case 2004: mFieldIdent = srcGDta.m_Field2; break;
            case 2005: mFieldIdent = srcGDta.m_Field3; break;
            case 2006: mFieldIdent = srcGDta.m_Field4; break;
            case 2007: mFieldIdent = srcGDta.m_Field5; break;
            case 2008: mFieldIdent = srcGDta.m_Field6; break;
            case 2009: mFieldIdent = srcGDta.m_Field7; break;
            case 2010: mFieldIdent = srcGDta.m_Field8; break;
            case 2011: mFieldIdent = srcGDta.m_Field9; break;
            case 2012: mFieldIdent = srcGDta.m_Field10; break;
            default:
                return OnValidate_DetailGridRet;
            }
        }

        // A column without a configured field name ignores the input.
        if (mFieldIdent != "")
        {
            IBelPos srcGA = LuData(this.Data.m_RefKey);
            // The position field validator is tried first, then the tender validator, and a
            // refusal by both only beeps. A position change refreshes DATA fully, while a tender
            // change calls RefreshEx(false, false).
            if (oBTree.OnFieldValidate(srcGA, mFieldIdent, mNewText))
            {
                DATA.RefreshEx(true, true);
                oGrid.RefreshEx(true, true);
                Toolbar.UpdateControls();

            } else if (oTender.ValidateField(srcGA, mFieldIdent, mNewText))
            {
                DATA.RefreshEx(false, false);
                oGrid.RefreshEx(true, true);
                Toolbar.UpdateControls();
            } else
            {
                FORM.Beep();
            }
        }
        return OnValidate_DetailGridRet;
    }

    //##ModelId=444FFAA002B6
    public string CalcUserCol_KalkSumme_C2001(object oCtl, int nColID)
    {
        return private_CalcUserCol_KalkSumme_C2001(oCtl!=null ? new CBelPosDisplay(((IsaRecord)oCtl).innerRecord) : null,nColID);
    }
    private string private_CalcUserCol_KalkSumme_C2001(IBelPosDisplay oCtl, int nColID)
    {
        // The same detail grid rendering serves the Summe grid.
        return CalcUserCol_DetailGrid(oCtl, nColID);
    }
    //##ModelId=444FFAB000F3
    public string CalcUserCol_KalkPaket_C2001(object oCtl, int nColID)
    {
        return private_CalcUserCol_KalkPaket_C2001(oCtl!=null ? new CBelPosDisplay(((IsaRecord)oCtl).innerRecord) : null,nColID);
    }
    private string private_CalcUserCol_KalkPaket_C2001(IBelPosDisplay oCtl, int nColID)
    {
        // The same detail grid rendering serves the Paket grid.
        return CalcUserCol_DetailGrid(oCtl, nColID);
    }
}//class
}//namespace

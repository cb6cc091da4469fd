using Microsoft.CSharp.RuntimeBinder;

using saRecordLib;
using craftsBase.Modules;
using craftsMgt.Database;

namespace dalririo.translated
{
    public partial class fm002706_code : CVbsFormModule, Ifm002706_code
    {
        /// <summary>
        /// Opens the address search seeded with recKunde's current number, with the second argument
        /// fixed to true and the other three following bExtended. On a hit the number goes to
        /// recObjekt, not to Data, and oWartung.UpdateMeldungen gets it in the second slot with an
        /// empty third slot. Returns false on every path, and refreshes subform and toolbar even
        /// when the search comes back empty.
        /// </summary>
        public bool OnSearchKunde(bool bExtended)
        {
            bool OnSearchKunde = false;
            string strKdNr = "";
            // Without a positioned record or with ident 0 it returns before searching, and no
            // controls are refreshed.
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return OnSearchKunde; }
            var recAdr = BSH.Main.NeueWAdrSuche(this, recKunde.m_DESTDEBNR, true, bExtended, bExtended, bExtended);
            if (!SYSTEM.IsEmpty(recAdr))
            {
                strKdNr = recAdr.m_DESTDEBNR;
                recObjekt.o_KdNr = strKdNr;
                recObjekt.Update();
                // Repositions recKunde on the new number so that the toolbar sources read the new
                // address after the UpdateControls calls below.
                recKunde.FindFirst(KeyStr(strKdNr, 15), 15);
                oWartung.UpdateMeldungen(recObjekt.m_Ident, strKdNr, "");
            }
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
            return OnSearchKunde;
        }

        /// <summary>
        /// Same flow as OnSearchKunde, but the fixed true moves to the third argument. The result
        /// is written to recObjekt.o_Standort and passed to UpdateMeldungen in the third slot, with
        /// the second slot empty.
        /// </summary>
        public bool OnSearchStandort(bool bExtended)
        {
            bool OnSearchStandort = false;
            string strstNr = "";
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return OnSearchStandort; }
            var recAdr = BSH.Main.NeueWAdrSuche(this, recStandort.m_DESTDEBNR, bExtended, true, bExtended, bExtended);
            if (!SYSTEM.IsEmpty(recAdr))
            {
                strstNr = recAdr.m_DESTDEBNR;
                recObjekt.o_Standort = strstNr;
                recObjekt.Update();
                recStandort.FindFirst(KeyStr(strstNr, 15), 15);
                oWartung.UpdateMeldungen(recObjekt.m_Ident, "", strstNr);
            }
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
            return OnSearchStandort;
        }

        /// <summary>
        /// Here the fixed true is the fourth search argument, and the result is stored on the main
        /// record (Data.m_Mieter saved through DATA.Update) rather than on recObjekt. No
        /// UpdateMeldungen call follows.
        /// </summary>
        public bool OnSearchMieter(bool bExtended)
        {
            bool OnSearchMieter = false;
            string strMtNr = "";
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return OnSearchMieter; }
            var recAdr = BSH.Main.NeueWAdrSuche(this, recMieter.m_DESTDEBNR, bExtended, bExtended, true, bExtended);
            if (!SYSTEM.IsEmpty(recAdr))
            {
                strMtNr = recAdr.m_DESTDEBNR;
                Data.m_Mieter = strMtNr;
                DATA.Update();
                recMieter.FindFirst(KeyStr(strMtNr, 15), 15);
            }
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
            return OnSearchMieter;
        }

        /// <summary>
        /// Uses the same argument pattern as OnSearchKunde but is seeded from recKundeRng. The
        /// result lands in Data.m_KdNrRng, which Source_Objekt_C2018 then shows through the
        /// repositioned recKundeRng.
        /// </summary>
        public bool OnSearchRngAdr(bool bExtended)
        {
            bool OnSearchRngAdr = false;
            string strKdNr = "";
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return OnSearchRngAdr; }
            var recAdr = BSH.Main.NeueWAdrSuche(this, recKundeRng.m_DESTDEBNR, true, bExtended, bExtended, bExtended);
            if (!SYSTEM.IsEmpty(recAdr))
            {
                strKdNr = recAdr.m_DESTDEBNR;
                Data.m_KdNrRng = strKdNr;
                DATA.Update();
                recKundeRng.FindFirst(KeyStr(strKdNr, 15), 15);
            }
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
            return OnSearchRngAdr;
        }

        /// <summary>
        /// Looks up bsNewType on key 1 of a freshly created type record, using a 20-character key.
        /// An unknown type only shows a message. A known type needs a Yes answer before
        /// oWartung.UpdateAnlagenTyp gets the current ident and the found type's ident. After that
        /// DATA and the subform are refreshed so the new type shows. Returns false in all cases.
        /// </summary>
        public bool ChangeTypeTo(string bsNewType)
        {
            bool ChangeTypeTo = false;
            var recST = Create_WartungsTypen();
            recST.CurrentKey = 1;
            if (!recST.FindFirst(KeyStr(bsNewType, 20), 20))
            {
                Confirm2("", "Dieser Anlagentyp ist nicht vorhanden.", bsNewType);
                return ChangeTypeTo;
            }
            if ("Yes" == Confirm2("YesNo", "Soll der Anlagentyp geändert werden?", bsNewType))
            {
                oWartung.UpdateAnlagenTyp(Data.m_Ident, recST.m_Ident, true, true);
                DATA.Refresh();
                FORM.SubForm.UpdateControls();
            }
            return ChangeTypeTo;
        }

        /// <summary>
        /// Wraps the grid row's innerRecord in the typed class, and a null control passes through
        /// as null. The private helper ignores the record and returns "Column " followed by nColID
        /// formatted to width 4.
        /// </summary>
        public string CalcUserCol_Anlagenteile_C2002(object oCtl, int nColID)
        {
            return private_CalcUserCol_Anlagenteile_C2002(oCtl != null ? new CWartungsDimensionen(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Anlagenteile_C2002(IWartungsDimensionen oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }

        /// <summary>
        /// Same pattern as the Anlagenteile column callback. The label depends only on nColID.
        /// </summary>
        public string CalcUserCol_Messdaten_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Messdaten_C2001(oCtl != null ? new CWartungsMessDaten(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Messdaten_C2001(IWartungsMessDaten oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }

        /// <summary>
        /// Unlike the other OnSelect handlers, this one leaves mSubFormFocus unchanged.
        /// </summary>
        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }

        /// <summary>
        /// Number and first description of recObjekt, joined by two spaces.
        /// </summary>
        public object Source_Toolbar_C2002()
        {
            return recObjekt.m_Nr + "  " + recObjekt.m_Bez1;
        }

        public object Source_Toolbar_C2001()
        {
            return GetKundenAdresse();
        }

        /// <summary>
        /// The empty source marks this control as a button. Click runs the plain search and
        /// Properties runs the extended one.
        /// </summary>
        public object Source_Toolbar_C2006()
        {
            return "";
        }

        public void OnClick_Toolbar_C2006()
        {
            // bExtended false: only the first NeueWAdrSuche flag is true.
            OnSearchKunde(false);
        }

        public void OnProperties_Toolbar_C2006()
        {
            // bExtended true: all four NeueWAdrSuche flags end up true.
            OnSearchKunde(true);
        }

        public object Source_Toolbar_C2004()
        {
            return GetStandortAdresse();
        }

        public object Source_Toolbar_C2007()
        {
            return "";
        }

        public void OnClick_Toolbar_C2007()
        {
            OnSearchStandort(false);
        }

        public void OnProperties_Toolbar_C2007()
        {
            OnSearchStandort(true);
        }

        /// <summary>
        /// Shows the number of whatever record recVertrag is positioned on. OnClick_Toolbar_C2005
        /// changes that position.
        /// </summary>
        public object Source_Toolbar_C2003()
        {
            return recVertrag.m_Nr;
        }

        public object Source_Toolbar_C2005()
        {
            return "";
        }

        public void OnClick_Toolbar_C2005()
        {
            // Searches contracts for recKunde's number, starting from the current contract ident.
            // On a hit, recVertrag seeks to the returned Recno and its ident is saved on
            // recObjekt. An empty result changes and refreshes nothing.
            IWartungsVertraege recVT = BSH.Main.Search_WartungsVertrag(this, recKunde.m_DESTDEBNR, recVertrag.m_Ident);
            if (!(SYSTEM.IsEmpty(recVT)))
            {
                recVertrag.SeekTo(recVT.Recno);
                recObjekt.o_VertragId = recVertrag.m_Ident;
                recObjekt.Update();
                FORM.SubForm.UpdateControls();
                FORM.Toolbar.UpdateControls();
            }
        }

        public object Source_Toolbar_C2008()
        {
            return "";
        }

        public void OnClick_Toolbar_C2008()
        {
            // Reloads the main record with both RefreshEx flags set, then rebuilds the current
            // subform.
            DATA.RefreshEx(true, true);
            UpdateSubform();
        }

        /// <summary>
        /// Each OnSelect handler stores its own focus code in mSubFormFocus: 4 here, 3 for
        /// Anlagenteile, 6 for Messdaten and 8 for Objekt.
        /// </summary>
        public void OnSelect_Wartung()
        {
            FORM.SetSubForm("Wartung", 0, 0);
            UpdateSubform();
            mSubFormFocus = 4;
        }

        /// <summary>
        /// The ident formatted to width 8. It is the same prefix that OnInsert_Wartung_C2001 puts
        /// before the month when it searches schedule rows.
        /// </summary>
        public object Source_Wartung_C2001()
        {
            return SYSTEM.FormatLong(Data.m_Ident, 8);
        }

        /// <summary>
        /// InputCol picks the field to write. Numbers pass through CastLong or CastDouble, while
        /// the flag columns take InputText directly. Columns that break out of the switch go on to
        /// the date recalculation. Column 1008 and unknown columns return first, so a Pauschale
        /// edit never recalculates dates.
        /// </summary>
        public void OnValidate_Wartung_C2001()
        {
            IsaGridRecord oGrid = GetSubFormGrid(2001);
            IWartungsTurnus recWT = new CWartungsTurnus(oGrid);
            switch (oGrid.InputCol)
            {
                case 1003:
                    recWT.o_BeginnJahr = SYSTEM.CastLong(oGrid.InputText);
                    recWT.Update();
                    break;
                case 1004:
                    recWT.o_Turnus = SYSTEM.CastLong(oGrid.InputText);
                    recWT.Update();
                    break;
                case 1005:
                    recWT.o_Gross = oGrid.InputText;
                    recWT.Update();
                    break;
                case 1006:
                    recWT.o_Klein = oGrid.InputText;
                    recWT.Update();
                    break;
                case 1007:
                    recWT.o_Pauschal = oGrid.InputText;
                    recWT.Update();
                    break;
                case 1008:
                    recWT.o_Pauschale = SYSTEM.CastDouble(oGrid.InputText);
                    recWT.Update();
                    return;
                case 2003:
                    // Month input outside 1 to 12 is dropped without a message. An in-range month
                    // is assigned and saved, then falls through to the date recalculation below.
                    if ((SYSTEM.CastLong(oGrid.InputText) < 1) || (SYSTEM.CastLong(oGrid.InputText) > 12))
                    { return; }
                    recWT.o_Monat = SYSTEM.CastLong(oGrid.InputText);
                    recWT.Update();
                    break;
                default:
                    return;
            }
            // Only when option 9907 equals 1 are m_Naechste and m_RechDatum recomputed by oWartung
            // from the ident, then saved and reloaded so the form shows them.
            if (BSH.GetFs99OptLong(9907) == 1)
            {
                Data.m_Naechste = BSH.DateStr(CStr(oWartung.GetNaechsteWartung(Data.m_Ident, BSH.DateStr("H"), true)));
                Data.m_RechDatum = BSH.DateStr(CStr(oWartung.GetNaechsteAbrechnung(Data.m_Ident, BSH.DateStr("H"), true)));
                DATA.Update();
                DATA.Refresh();
            }
        }

        /// <summary>
        /// Asks for a month through a menu. Codes 101 to 112 map to "01" to "12", and 100 or any
        /// other code returns false. A row for that ident and month that has none of its three
        /// flags set is reused. Otherwise a new row is inserted. Returns false on every path,
        /// because the row is written here directly. Example: ident 42 and choice 103 give strMonat
        /// "03" and a 10-character key of the 8-wide ident plus "03".
        /// </summary>
        public bool OnInsert_Wartung_C2001()
        {
            IsaGridRecord oGrid;
            IWartungsTurnus recWT;
            string strMonat = "";
            string mnuchoices = "";
            int Choice = 0;
            oGrid = GetSubFormGrid(2001);
            recWT = Create_WartungsTurnus();
            recWT.CurrentKey = 0;
            if (Data.m_Ident == 0)
            {
                Confirm("", "keine gültige Anlage.");
                return false;
            }
            mnuchoices = "101 Januar;102 Februar;103 März;104 April;105 Mai;106 Juni;107 Juli;108 August;109 September;110 Oktober;111 November;112 Dezember;-;100 Abbrechen;";
            Choice = GetMenuChoice(mnuchoices);
            switch (Choice)
            {
                case 101:
                    strMonat = "01";
                    break;
                case 102:
                    strMonat = "02";
                    break;
                case 103:
                    strMonat = "03";
                    break;
                case 104:
                    strMonat = "04";
                    break;
                case 105:
                    strMonat = "05";
                    break;
                case 106:
                    strMonat = "06";
                    break;
                case 107:
                    strMonat = "07";
                    break;
                case 108:
                    strMonat = "08";
                    break;
                case 109:
                    strMonat = "09";
                    break;
                case 110:
                    strMonat = "10";
                    break;
                case 111:
                    strMonat = "11";
                    break;
                case 112:
                    strMonat = "12";
                    break;
                default:
                    return false;
            }
            recWT.FindFirst(SYSTEM.FormatLong(Data.m_Ident, 8) + strMonat, 10);
            // Walks the rows that share the ident and month. The loop stops at the first row with
            // another ident or month, or when Recno drops to 0.
            while ((recWT.Recno > 0) && ((recWT.m_AnlagenId == Data.m_Ident) && (recWT.m_Monat == strMonat)))
            {
                // A row with Gross, Klein and Pauschal all false is the state
                // OnDelete_Wartung_C2001 leaves behind, and RecFilter_Wartung_C2001 hides it.
                // Reusing that row stops deleted months from piling up as duplicates.
                if (!recWT.m_Gross && !recWT.m_Klein && !recWT.m_Pauschal)
                {
                    recWT.o_Gross = true;
                    recWT.o_Pauschal = true;
                    // The start year is the last four characters of DateStr("H"), and the cycle
                    // defaults to 12.
                    recWT.o_BeginnJahr = Right(BSH.DateStr("H"), 4);
                    recWT.o_Turnus = 12;
                    recWT.Update();
                    oGrid.GoTop();
                    FORM.SubForm.FocusControl = 2001;
                    // Only m_Naechste is recomputed on this reuse path. m_RechDatum is not, and
                    // the new-row path below recomputes neither.
                    if (BSH.GetFs99OptLong(9907) == 1)
                    {
                        Data.m_Naechste = BSH.DateStr(CStr(oWartung.GetNaechsteWartung(Data.m_Ident, BSH.DateStr("H"), true)));
                        DATA.Update();
                        DATA.Refresh();
                    }
                    return false;
                }
                recWT.GoNext();
            }
            // Moves off the last scanned row before the fields are set for the new row.
            recWT.SeekTo(0);
            recWT.o_AnlagenId = Data.m_Ident;
            recWT.o_Monat = strMonat;
            recWT.o_BeginnJahr = Right(BSH.DateStr("H"), 4);
            recWT.o_Turnus = 12;
            recWT.o_Gross = true;
            recWT.Insert();
            oGrid.GoTop();
            return false;
        }

        /// <summary>
        /// After confirmation the row is kept but blanked: year, cycle and flat amount are zeroed
        /// and all three flags are cleared. RecFilter_Wartung_C2001 then hides it, and
        /// OnInsert_Wartung_C2001 can reuse it for the same month. Returns false either way, so the
        /// grid removes nothing itself.
        /// </summary>
        public bool OnDelete_Wartung_C2001()
        {
            IsaGridRecord oGrid;
            IWartungsTurnus recWT;
            oGrid = GetSubFormGrid(2001);
            recWT = new CWartungsTurnus(oGrid);
            if (!AskDelete("Turnus löschen ?"))
            {
                return false;
            }
            recWT.o_BeginnJahr = 0;
            recWT.o_Turnus = 0;
            recWT.o_Gross = false;
            recWT.o_Klein = false;
            recWT.o_Pauschal = false;
            recWT.o_Pauschale = 0;
            recWT.Update();
            oGrid.GoTop();
            if (BSH.GetFs99OptLong(9907) == 1)
            {
                Data.m_Naechste = BSH.DateStr(CStr(oWartung.GetNaechsteWartung(Data.m_Ident, BSH.DateStr("H"), true)));
                Data.m_RechDatum = BSH.DateStr(CStr(oWartung.GetNaechsteAbrechnung(Data.m_Ident, BSH.DateStr("H"), true)));
                DATA.Update();
                DATA.Refresh();
            }
            return false;
        }

        /// <summary>
        /// A schedule row is shown only if at least one of its three flags is set.
        /// </summary>
        public bool RecFilter_Wartung_C2001()
        {
            IWartungsTurnus recWT = new CWartungsTurnus(GetSubFormGrid(2001));
            return recWT.x_Gross || recWT.x_Klein || recWT.x_Pauschal;
        }

        public object Source_Wartung_C2002()
        {
            return SYSTEM.FormatLong(Data.m_Ident, 8);
        }

        /// <summary>
        /// Text columns are cut to 42 characters. Column 2004 edits all three text fields at once:
        /// the input is padded with spaces to 126 characters and split at positions 1, 43 and 85.
        /// Example: a 50-character input gives Bez1 its first 42 characters, Bez2 characters 43 to
        /// 50 plus spaces, and Merkmal only spaces.
        /// </summary>
        public void OnValidate_Wartung_C2002()
        {
            IsaGridRecord oGrid;
            IWartungsTodo recWT;
            string strTemp = "";
            oGrid = GetSubFormGrid(2002);
            recWT = new CWartungsTodo(oGrid);
            switch (oGrid.InputCol)
            {
                case 1003:
                    recWT.o_Gross = oGrid.InputText;
                    recWT.Update();
                    break;
                case 1004:
                    recWT.o_Klein = oGrid.InputText;
                    recWT.Update();
                    break;
                case 1005:
                    recWT.o_Bedarf = oGrid.InputText;
                    recWT.Update();
                    break;
                case 1010:
                    recWT.o_Bez1 = Left(oGrid.InputText, 42);
                    recWT.Update();
                    break;
                case 1011:
                    recWT.o_Bez2 = Left(oGrid.InputText, 42);
                    recWT.Update();
                    break;
                case 1012:
                    recWT.o_Merkmal = Left(oGrid.InputText, 42);
                    recWT.Update();
                    break;
                case 2004:
                    strTemp = Left(oGrid.InputText + Space(126), 126);
                    recWT.o_Bez1 = SubStr(strTemp, 1, 42);
                    recWT.o_Bez2 = SubStr(strTemp, 43, 42);
                    recWT.o_Merkmal = SubStr(strTemp, 85, 42);
                    recWT.Update();
                    break;
                default:
                    break;
            }
        }

        public void OnColumnChange_Wartung_C2002()
        {
            if (GetSubFormGrid(2002).CurrentColumn == 2003)
            {
                FORM.SearchEnabled = true;
            }
            else
            {
                FORM.SearchEnabled = false;
            }
        }

        public bool OnInsert_Wartung_C2002()
        {
            IWartungsTodo recWT;
            string strLkz = "";
            string strArtNr = "";
            recWT = new CWartungsTodo(GetSubFormGrid(2002));
            if (Data.m_Ident == 0)
            {
                Confirm("", "keine gültige Anlage.");
                return false;
            }
            var recPos = BSH.Main.Search_Stammpositionen(this, "WL", Space(18));
            if (!(SYSTEM.IsEmpty(recPos)))
            {
                strLkz = KeyStr(recPos.m_Lkz, 2);
                strArtNr = KeyStr(recPos.m_Artnr, 18);
                if (oWartung.InitNewWartungsTodoRec(Data.m_Ident, strLkz, strArtNr) > 0)
                {
                    recWT.GoBottom();
                    FORM.SearchEnabled = true;
                    FORM.SubForm.FocusControl = 2002;
                }
            }
            return false;
        }

        public bool OnDelete_Wartung_C2002()
        {
            // The confirmation result decides whether the grid deletes the row.
            return AskDelete("Position löschen ?");
        }

        public void OnSelect_Anlagenteile()
        {
            FORM.SetSubForm("Anlagenteile", 0, 0);
            UpdateSubform();
            mSubFormFocus = 3;
        }

        public object Source_Anlagenteile_C2001()
        {
            return SYSTEM.FormatLong(Data.m_Ident, 8);
        }

        public void OnValidate_Anlagenteile_C2001()
        {
            IsaGridRecord oGrid;
            IWartungsPositionen recWP;
            string strTemp = "";
            oGrid = GetSubFormGrid(2001);
            recWP = new CWartungsPositionen(oGrid);
            switch (oGrid.InputCol)
            {
                case 1003:
                    recWP.o_Menge = SYSTEM.CastDouble(oGrid.InputText);
                    recWP.Update();
                    break;
                case 1007:
                    recWP.o_Bez1 = oGrid.InputText;
                    recWP.Update();
                    break;
                case 1008:
                    recWP.o_Bez2 = oGrid.InputText;
                    recWP.Update();
                    break;
                case 1009:
                    recWP.o_Merkmal = oGrid.InputText;
                    recWP.Update();
                    break;
                case 2004:
                    strTemp = Left(oGrid.InputText + Space(126), 126);
                    recWP.o_Bez1 = SubStr(strTemp, 1, 42);
                    recWP.o_Bez2 = SubStr(strTemp, 43, 42);
                    recWP.o_Merkmal = SubStr(strTemp, 85, 42);
                    recWP.Update();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes the dimensions grid, whose key source depends on the PosNr of the current part
        /// row.
        /// </summary>
        public void OnChange_Anlagenteile_C2001()
        {
            FORM.SubForm.UpdateItem(2002);
        }

        /// <summary>
        /// Search stays off whatever column is current in this grid.
        /// </summary>
        public void OnColumnChange_Anlagenteile_C2001()
        {
            if (GetSubFormGrid(2001).CurrentColumn == 2003)
            {
                FORM.SearchEnabled = false;
            }
            else
            {
                FORM.SearchEnabled = false;
            }
        }

        public bool OnInsert_Anlagenteile_C2001()
        {
            IWartungsPositionen recWP;
            string strLkz = "";
            string strArtNr = "";
            recWP = new CWartungsPositionen(GetSubFormGrid(2001));
            if (Data.m_Ident == 0)
            {
                Confirm("", "keine gültige Anlage.");
                return false;
            }
            var recPos = BSH.Main.Search_Stammpositionen(this, "WT", Space(18));
            if (!(SYSTEM.IsEmpty(recPos)))
            {
                strLkz = KeyStr(recPos.m_Lkz, 2);
                strArtNr = KeyStr(recPos.m_Artnr, 18);
                if (oWartung.InitNewWartungsPosition(Data.m_Ident, strLkz, strArtNr) > 0)
                {
                    recWP.GoBottom();
                    FORM.SubForm.FocusControl = 2001;
                }
            }
            return false;
        }

        /// <summary>
        /// After confirmation, deletes every dimension record of the current part. The loop repeats
        /// FindFirst on the 12-character key (8-wide AnlagenId plus 4-wide PosNr) until nothing
        /// matches. Example: ident 42 and PosNr 3 remove all rows under that key. Returns true so
        /// the grid then deletes the part row itself.
        /// </summary>
        public bool OnDelete_Anlagenteile_C2001()
        {
            IWartungsPositionen recWP;
            IWartungsDimensionen recWD;
            if (!AskDelete(""))
            {
                return false;
            }
            recWP = new CWartungsPositionen(GetSubFormGrid(2001));
            recWD = Create_WartungsDimensionen();
            recWD.CurrentKey = 0;
            while (recWD.FindFirst(SYSTEM.FormatLong(recWP.m_AnlagenId, 8) + SYSTEM.FormatLong(recWP.m_PosNr, 4), 12))
            { recWD.Delete(); }
            return true;
        }

        public object Source_Anlagenteile_C2002()
        {
            // Key for the dimensions grid: the ident plus the current part's PosNr, in the same
            // 12-character layout that the delete loop searches.
            return SYSTEM.FormatLong(Data.m_Ident, 8) + SYSTEM.FormatLong(GetSubFormGrid(2001).Get("PosNr"), 4);
        }

        /// <summary>
        /// Values are saved through oGrid.Update, not through the wrapper. Columns other than 1004
        /// and 1005 are ignored.
        /// </summary>
        public void OnValidate_Anlagenteile_C2002()
        {
            IsaGridRecord oGrid;
            IWartungsDimensionen recWD;
            oGrid = GetSubFormGrid(2002);
            recWD = new CWartungsDimensionen(oGrid);
            switch (oGrid.InputCol)
            {
                case 1004:
                    recWD.o_Bez = oGrid.InputText;
                    oGrid.Update();
                    break;
                case 1005:
                    recWD.o_Wert = oGrid.InputText;
                    oGrid.Update();
                    break;
            }
        }

        /// <summary>
        /// Requires a valid ident and a part row with a non-zero PosNr, each checked with a
        /// message. When option 9906 is not 1 it returns silently. oWartung creates the dimension
        /// row, and the grid then moves to the bottom and takes focus.
        /// </summary>
        public bool OnInsert_Anlagenteile_C2002()
        {
            IsaGridRecord oGrid;
            IWartungsPositionen recWP;
            oGrid = GetSubFormGrid(2002);
            recWP = new CWartungsPositionen(GetSubFormGrid(2001));
            if (Data.m_Ident == 0)
            {
                Confirm("", "keine gültige Anlage.");
                return false;
            }
            if (recWP.m_PosNr == 0)
            {
                Confirm("", "kein gültiger Anlagenteil.");
                return false;
            }
            if (BSH.GetFs99OptLong(9906) != 1)
            {
                return false;
            }
            if (oWartung.InitNewWartungsDimension(Data.m_Ident, recWP.m_PosNr) > 0)
            {
                oGrid.GoBottom();
                FORM.SubForm.FocusControl = 2002;
            }
            return false;
        }

        public bool OnDelete_Anlagenteile_C2002()
        {
            return AskDelete("");
        }

        public void OnSelect_Messdaten()
        {
            FORM.SetSubForm("Messdaten", 0, 0);
            UpdateSubform();
            mSubFormFocus = 6;
        }

        public object Source_Messdaten_C2001()
        {
            return SYSTEM.FormatLong(Data.m_Ident, 8);
        }

        /// <summary>
        /// Each of the four text columns is written into the wrapper and saved through
        /// oGrid.Update. Other columns change nothing.
        /// </summary>
        public void OnValidate_Messdaten_C2001()
        {
            IsaGridRecord oGrid;
            IWartungsMessDaten recWD;
            oGrid = GetSubFormGrid(2001);
            recWD = new CWartungsMessDaten(oGrid);
            switch (oGrid.InputCol)
            {
                case 1005:
                    recWD.o_Bez = oGrid.InputText;
                    oGrid.Update();
                    break;
                case 1006:
                    recWD.o_Sollwert = oGrid.InputText;
                    oGrid.Update();
                    break;
                case 1007:
                    recWD.o_Messwert = oGrid.InputText;
                    oGrid.Update();
                    break;
                case 1008:
                    recWD.o_Zusatz = oGrid.InputText;
                    oGrid.Update();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The menu picks the mode. With 101 and 102 (bMessen false or true), MessdatenErrichten
        /// gets false as its last argument, and a result of 0 or less shows a message. With 103,
        /// bMessen keeps its initial false and the last argument is true, and a failure is silent
        /// with no focus change. mHeute is passed as the date even when it is empty. Returns false
        /// on every path.
        /// </summary>
        public bool OnInsert_Messdaten_C2001()
        {
            bool OnInsert_Messdaten_C2001 = false;
            IsaGridRecord oGrid;
            IWartungsMessDaten recWD;
            bool bMessen = false;
            bool bInbetriebNahme = false;
            int nRecNo = 0;
            int Choice = 0;
            string MnuChoices = "";
            oGrid = GetSubFormGrid(2001);
            recWD = new CWartungsMessDaten(oGrid);
            MnuChoices = "101 &Wartungsdaten;102 &Inbetriebnahme;103 &Einzelmesswert;-;100 Abbrechen;";
            OnInsert_Messdaten_C2001 = false;
            if (Data.m_Ident == 0)
            {
                Confirm("", "keine gültige Anlage.");
                OnInsert_Messdaten_C2001 = false;
                return OnInsert_Messdaten_C2001;
            }
            Choice = GetMenuChoice(MnuChoices);
            switch (Choice)
            {
                case 101:
                    bMessen = false;
                    bInbetriebNahme = false;
                    break;
                case 102:
                    bMessen = true;
                    bInbetriebNahme = false;
                    break;
                case 103:
                    bInbetriebNahme = true;
                    break;
                default:
                    return OnInsert_Messdaten_C2001;
            }
            if (!bInbetriebNahme)
            {
                nRecNo = oWartung.MessdatenErrichten(Data.m_Ident, Data.m_AnlTyp, mHeute, bMessen, false);
                if (nRecNo > 0)
                {
                    oGrid.SeekTo(nRecNo);
                    FORM.SubForm.FocusControl = 2001;
                }
                else
                {
                    Confirm("", "Kein Messdatenmuster verfügbar.");
                }
                return OnInsert_Messdaten_C2001;
            }
            nRecNo = oWartung.MessdatenErrichten(Data.m_Ident, Data.m_AnlTyp, mHeute, bMessen, true);
            if (nRecNo > 0)
            {
                oGrid.SeekTo(nRecNo);
            }
            return OnInsert_Messdaten_C2001;
        }

        public bool OnDelete_Messdaten_C2001()
        {
            return AskDelete("");
        }

        /// <summary>
        /// With the filter off or mHeute empty, every row shows. Otherwise only rows whose x_Datum
        /// string equals mHeute exactly are shown.
        /// </summary>
        public bool RecFilter_Messdaten_C2001()
        {
            IWartungsMessDaten recWD = new CWartungsMessDaten(GetSubFormGrid(2001));
            return !mFilterMessdaten || mHeute == "" || recWD.x_Datum == mHeute;
        }

        public object Source_Messdaten_C2003()
        {
            return mHeute;
        }

        /// <summary>
        /// Normalises the typed text through DateStr. Empty input clears mHeute outright, which in
        /// turn turns off date filtering and changes the date given to MessdatenErrichten.
        /// </summary>
        public void OnValidate_Messdaten_C2003()
        {
            int oCtlID = 0;
            string strValue = "";
            oCtlID = 2003;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            strValue = FORM.SubForm.GetControlData(oCtlID);
            mHeute = BSH.DateStr(strValue);
            if (strValue == "") { mHeute = ""; }
            FORM.SubForm.UpdateControls();
        }

        public object Source_Messdaten_C2002()
        {
            return "";
        }

        /// <summary>
        /// Starts an insert on the measurement grid after the same record guard the search handlers
        /// use.
        /// </summary>
        public void OnClick_Messdaten_C2002()
        {
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            GetSubFormGrid(2001).Insert();
        }

        public object Source_Messdaten_C2004()
        {
            return "";
        }

        public void OnClick_Messdaten_C2004()
        {
            // Clearing mHeute makes RecFilter_Messdaten_C2001 show all rows again.
            mHeute = "";
            FORM.SubForm.UpdateControls();
        }

        public object Source_Messdaten_C2005()
        {
            return mFilterMessdaten;
        }

        /// <summary>
        /// Flips the date filter. When it is switched off, the grid jumps to the bottom row.
        /// </summary>
        public void OnClick_Messdaten_C2005()
        {
            IsaGridRecord oGrid;
            oGrid = GetSubFormGrid(2001);
            mFilterMessdaten = !mFilterMessdaten;
            FORM.SubForm.UpdateControls();
            if (!mFilterMessdaten) { oGrid.GoBottom(); }
        }

        public void OnSelect_Objekt()
        {
            // Unlike the other subforms, Objekt is opened with non-zero size arguments.
            FORM.SetSubForm("Objekt", 382, 104);
            UpdateSubform();
            mSubFormFocus = 8;
        }

        public object Source_Objekt_C2001()
        {
            return recMieter.m_DESTDEBNR;
        }

        /// <summary>
        /// Empty input clears m_Mieter. A non-empty number is saved only if recMieter finds it, and
        /// then the found record's number is stored. An unknown number leaves m_Mieter unchanged.
        /// Either way recMieter is repositioned on the stored value, so the field falls back to the
        /// saved number.
        /// </summary>
        public void OnValidate_Objekt_C2001()
        {
            int oCtlID = 0;
            string strValue = "";
            oCtlID = 2001;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            strValue = FORM.SubForm.GetControlData(oCtlID);
            if ((strValue == "") || recMieter.FindFirst(KeyStr(strValue, 15), 15))
            {
                Data.m_Mieter = (strValue == "") ? "" : recMieter.m_DESTDEBNR;
                DATA.Update();
            }
            recMieter.FindFirst(KeyStr(Data.m_Mieter, 15), 15);
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Objekt_C2005()
        {
            return "";
        }

        public void OnClick_Objekt_C2005()
        {
            OnSearchMieter(false);
        }

        public void OnProperties_Objekt_C2005()
        {
            OnSearchMieter(true);
        }

        public object Source_Objekt_C2002()
        {
            return recMieter.m_VorName;
        }

        public object Source_Objekt_C2003()
        {
            return recMieter.m_Name1;
        }

        public object Source_Objekt_C2004()
        {
            return recMieter.m_Name2;
        }

        public object Source_Objekt_C2008()
        {
            return recMieter.m_Strasse;
        }

        /// <summary>
        /// The postcode is passed through SavedLeft with length 8 before display.
        /// </summary>
        public object Source_Objekt_C2006()
        {
            return SavedLeft(recMieter.m_Plz, 8);
        }

        public object Source_Objekt_C2007()
        {
            return recMieter.m_Ort;
        }

        public object Source_Objekt_C2009()
        {
            return recMieter.m_Telefon1;
        }

        /// <summary>
        /// Properties on a phone control dials the number that control shows. The fax controls
        /// C2015 and C2016 have no such handler.
        /// </summary>
        public void OnProperties_Objekt_C2009()
        {
            base.PhoneCall(recMieter.m_Telefon1);
        }

        public object Source_Objekt_C2010()
        {
            return recMieter.m_Tel1Kurz;
        }

        public void OnProperties_Objekt_C2010()
        {
            base.PhoneCall(recMieter.m_Tel1Kurz);
        }

        public object Source_Objekt_C2011()
        {
            return recMieter.m_Telefon2;
        }

        public void OnProperties_Objekt_C2011()
        {
            base.PhoneCall(recMieter.m_Telefon2);
        }

        public object Source_Objekt_C2012()
        {
            return recMieter.m_Tel2Kurz;
        }

        public void OnProperties_Objekt_C2012()
        {
            base.PhoneCall(recMieter.m_Tel2Kurz);
        }

        public object Source_Objekt_C2013()
        {
            return recMieter.m_Telefon3;
        }

        public void OnProperties_Objekt_C2013()
        {
            base.PhoneCall(recMieter.m_Telefon3);
        }

        public object Source_Objekt_C2014()
        {
            return recMieter.m_Tel3Kurz;
        }

        public void OnProperties_Objekt_C2014()
        {
            base.PhoneCall(recMieter.m_Tel3Kurz);
        }

        public object Source_Objekt_C2015()
        {
            return recMieter.m_FaxNummer;
        }

        public object Source_Objekt_C2016()
        {
            return recMieter.m_FaxKurz;
        }

        public object Source_Objekt_C2017()
        {
            return recMieter.m_EMail;
        }

        public object Source_Objekt_C2018()
        {
            // Number of the recKundeRng record, which OnSearchRngAdr positions after storing
            // Data.m_KdNrRng.
            return recKundeRng.m_DESTDEBNR;
        }

    }
}

/*
 * Handles the events of several sub-form pages on a customer record: a licence grid, maintenance
 * orders, linked vendors, settings held by `oIds`, customer prices, a toolbar search, special
 * addresses and a page of single fields. Each `OnSelect_` handler calls `FORM.SetSubForm` and then
 * `UpdateSubform`. The grid `Source_` methods return a key string built from the current customer
 * number `Data.m_DESTDEBNR`, which ties the grid to that customer. Grid handlers wrap sub-form
 * grid 2001 in a typed record and act on its current row. The Page1022 handlers use `oIds`, which
 * is created in `OnSelect_Page1022`, so that page must be selected before they run.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    public partial class fm000052_code : CVbsFormModule, Ifm000052_code
    {
        /// <summary>
        /// Finds the field for an edited cell by subtracting 1000 from the input column, so column
        /// 1005 gives `FieldName(5)`. Columns from 1200 up, including 2003 and 2004, leave `str3`
        /// empty, so nothing is validated or saved for them.
        /// </summary>
        public void OnValidate_Page1018_C2001()
        {
            IKundenLizenzen ILizenz;
            string str3 = "";
            string str4 = "";
            IsaGridRecord grd;
            grd = GetSubFormGrid(2001);
            ILizenz = new CKundenLizenzen(grd);
            str3 = "";
            str4 = grd.InputText;
            if (grd.InputCol != 2003 && grd.InputCol != 2004 && grd.InputCol < 1200)
            {
                str3 = ILizenz.FieldName(grd.InputCol - 1000);
            }
            // The conditions short-circuit in order: no field name or an empty `oLizenzer` skips
            // the late-bound `ValidateLizenzRecord` call. The row is saved only when that call
            // returns true.
            if (str3 != "" && !SYSTEM.IsEmpty(oLizenzer) && ((dynamic)oLizenzer).ValidateLizenzRecord(ILizenz, str3, str4, true))
            {
                ILizenz.Update();
            }
        }
        /// <summary>
        /// Fills default values on the new licence row through the `x_` setters: customer, creation
        /// date, sync state 3 (the "append" entry in the properties menu) and a fresh sync id. It
        /// returns true, whereas the other insert handlers here create their record themselves and
        /// return false.
        /// </summary>
        public bool OnInsert_Page1018_C2001()
        {
            CKundenLizenzen ILizenz = new CKundenLizenzen(GetSubFormGrid(2001));

            ILizenz.x_DestNr = Data.m_DESTDEBNR;
            ILizenz.x_AnlageAm = BSH.DateStr("H");
            ILizenz.x_SyncState = 3;
            ILizenz.x_SyncId = BSH.Main.CreateGuid();
            return true;
        }
        public void OnProperties_Page1018_C2001()
        {
            IKundenLizenzen ILizenz;
            string Menue = "";
            int Choice = 0;
            IsaGridRecord grd;

            grd = GetSubFormGrid(2001);
            ILizenz = new CKundenLizenzen(grd);

            // Builds a menu only for columns 2003 (sync state) and 2004 (status). Each entry code
            // is a base of 2300 or 2400 plus the value it stands for, and the third argument is
            // true for the entry matching the row's current value.
            switch (grd.CurrentColumn)
            {
                case 2003:
                    Menue = Menue + MenuStr2(2300, true, ILizenz.m_SyncState == 0, "ignore");
                    Menue = Menue + MenuStr2(2301, true, ILizenz.m_SyncState == 1, "normal");
                    Menue = Menue + MenuStr2(2302, true, ILizenz.m_SyncState == 2, "modify");
                    Menue = Menue + MenuStr2(2303, true, ILizenz.m_SyncState == 3, "append");
                    Menue = Menue + MenuStr2(2304, true, ILizenz.m_SyncState == 4, "delete");
                    break;
                case 2004:
                    Menue = Menue + MenuStr2(2400, true, ILizenz.m_Status == 0, "erfasst");
                    Menue = Menue + MenuStr2(2401, true, ILizenz.m_Status == 1, "beantragt");
                    Menue = Menue + MenuStr2(2402, true, ILizenz.m_Status == 2, "aktiv");
                    Menue = Menue + MenuStr2(2403, true, ILizenz.m_Status == 3, "beendet");
                    break;
                default:
                    break;
            }
            // With no menu, `Choice` stays 0 and both range checks below fail, so nothing changes.
            // Entry 100 ("Abbrechen") also falls outside both ranges.
            if (Menue != "")
            {
                Menue = Menue + "-;100 Abbrechen;";
                Choice = GetMenuChoice(Menue);
            }
            // Subtracting the base recovers the stored value, so picking 2302 sets `o_SyncState`
            // to 2. A sync id is created first if the row has none.
            if (Choice >= 2300 && Choice < 2400)
            {
                if (ILizenz.m_SyncId == "")
                {
                    ILizenz.o_SyncId = BSH.Main.CreateGuid();
                }
                ILizenz.o_SyncState = Choice - 2300;
                ILizenz.Update();
                return;
            }
            // Same pattern for status: picking 2402 sets `o_Status` to 2.
            if (Choice >= 2400 && Choice < 2500)
            {
                if (ILizenz.m_SyncId == "")
                {
                    ILizenz.o_SyncId = BSH.Main.CreateGuid();
                }
                ILizenz.o_Status = Choice - 2400;
                ILizenz.Update();
                return;
            }
            return;
        }
        public void OnPrint_Page1018_C2001()
        {
            // Calls report 113 with the customer number passed as the `KdNr` parameter.
            BSH.ReportCall(this, 113, "KdNr=" + Data.m_DESTDEBNR + ";");
        }
        public void OnSelect_Page1019()
        {
            FORM.SetSubForm("Page1019", 0, 0);
            UpdateSubform();
        }
        /// <summary>
        /// Grid key: prefix "2" followed by `KeyStr` of the customer number with width 15.
        /// </summary>
        public object Source_Page1019_C2001()
        {
            return "2" + KeyStr(Data.m_DESTDEBNR, 15);
        }
        /// <summary>
        /// Opens the order under the cursor only when the grid is on a record (`Recno` greater than
        /// 0).
        /// </summary>
        public void OnClick_Page1019_C2001()
        {
            IWartungsAuftraege IWart = new CWartungsAuftraege(GetSubFormGrid(2001));
            if (IWart.Recno > 0)
            {
                AuftragBearbeiten(IWart.Recno);
            }
        }

        /// <summary>
        /// Acts only on an existing row. Column 1015 renames the order, and 2004 closes it; both
        /// apply only at status 1 or 2. Column 2005 marks it done, but only at status 1. Closing
        /// and marking done need a "Yes" answer first. `WaitCount` is raised around each
        /// `WartStamm` call, and `Refresh` then reloads the row so the grid shows the changed data.
        /// </summary>
        public void OnValidate_Page1019_C2001()
        {
            IsaGridRecord grd;
            IWartungsAuftraege IWart;
            WartStamm WartModul;

            grd = GetSubFormGrid(2001);
            IWart = new CWartungsAuftraege(grd);
            if (IWart.Recno == 0)
            {
                return;
            }
            WartModul = new WartStamm(this);
            switch (grd.InputCol)
            {
                // Auftragsname aus Boxheadtext aktualisieren
                case 1015:
                    {
                        if (IWart.m_Status == 1 || IWart.m_Status == 2)
                        {
                            WaitCount++;
                            WartModul.SetAuftragBetreff(IWart.m_Ident, grd.InputText);
                            WaitCount--;
                            IWart.Refresh();
                        }
                        break;
                    }
                case 2004:
                    {
                        if (!(IWart.m_Status == 1 || IWart.m_Status == 2))
                        {
                            return;
                        }
                        if (!("Yes" == Confirm("YesNo", "Auftrag abschließen?")))
                        {
                            return;
                        }
                        WaitCount++;
                        WartModul.AuftragAbschlissen(IWart.m_Ident);
                        WaitCount--;
                        IWart.Refresh();
                        return;
                    }
                case 2005:
                    {
                        if (IWart.m_Status != 1)
                        {
                            return;
                        }
                        if (!("Yes" == Confirm("YesNo", "Auftrag als ausgeführt markieren?")))
                        {
                            return;
                        }
                        WaitCount++;
                        WartModul.AuftragErledigt(IWart.m_Ident);
                        WaitCount--;
                        IWart.Refresh();
                        return;
                    }
                default:
                    break;
            }
            return;
        }
        /// <summary>
        /// The order is created by `ServiceErrichten` rather than by the grid. A result above 0 is
        /// the new record number, which is then selected and opened for editing. The handler
        /// returns false in every case.
        /// </summary>
        public bool OnInsert_Page1019_C2001()
        {
            IWartungsAuftraege IWart;
            int NewRecno = 0;
            IWart = new CWartungsAuftraege(GetSubFormGrid(2001));
            NewRecno = ServiceErrichten(Data.m_DESTDEBNR);
            if (NewRecno > 0)
            {
                IWart.SeekTo(NewRecno);
                AuftragBearbeiten(NewRecno);
            }
            return false;
        }

        /// <summary>
        /// After confirmation, deletion goes through `WartStamm.DeleteAuftragRec`, and its result
        /// is returned. A "no" answer returns false without calling it.
        /// </summary>
        public bool OnDelete_Page1019_C2001()
        {
            IWartungsAuftraege IWart = new CWartungsAuftraege(GetSubFormGrid(2001));
            if (!AskDelete("Auftrag löschen ?"))
            {
                return false;
            }
            WartStamm WartModul = new WartStamm(this);
            return WartModul.DeleteAuftragRec(IWart.m_Ident);
        }

        public void OnSelect_Page1021()
        {
            FORM.SetSubForm("Page1021", 0, 0);
            UpdateSubform();
        }
        /// <summary>
        /// Grid key: the customer number through `KeyStr` with width 15 and no prefix.
        /// </summary>
        public object Source_Page1021_C2001()
        {
            return KeyStr(Data.m_DESTDEBNR, 15);
        }
        /// <summary>
        /// A click is turned into the properties event, which opens the vendor in an MDI window.
        /// </summary>
        public void OnClick_Page1021_C2001()
        {
            FORM.PostEvent("OnProperties_Page1021_C2001");
        }
        public void OnValidate_Page1021_C2001()
        {
        }
        /// <summary>
        /// Inserting does not create a vendor. It links an existing vendor chosen in the search by
        /// setting its `DestNr` to this customer, saves it and moves the grid to it. A cancelled
        /// search changes nothing.
        /// </summary>
        public bool OnInsert_Page1021_C2001()
        {
            IOCVendor IOcVendor = new COCVendor(GetSubFormGrid(2001));
            IOCVendor RecSearch = BSH.Main.Search_OCVendor(this);
            if (!SYSTEM.IsEmpty(RecSearch))
            {
                RecSearch.o_DestNr = Data.m_DESTDEBNR;
                RecSearch.Update();
                IOcVendor.SeekTo(RecSearch.Recno);
            }

            return false;
        }

        /// <summary>
        /// Removing only unlinks the vendor by clearing its `DestNr`. The vendor record itself
        /// stays, and the grid goes back to its first row.
        /// </summary>
        public bool OnDelete_Page1021_C2001()
        {
            COCVendor IOcVendor = new COCVendor(GetSubFormGrid(2001));
            IOcVendor.o_DestNr = "";
            IOcVendor.Update();
            IOcVendor.GoTop();
            return false;
        }
        public void OnProperties_Page1021_C2001()
        {
            IOCVendor IOcVendor = new COCVendor(GetSubFormGrid(2001));
            BSH.Main.Mdi_OCVendor(IOcVendor);
        }
        /// <summary>
        /// `oIds` is created here only if it is still empty, so the same instance is reused on
        /// later visits to the page.
        /// </summary>
        public void OnSelect_Page1022()
        {
            if (SYSTEM.IsEmpty(oIds))
            {
                oIds = new IdsFunctions(this);
            }
            FORM.SetSubForm("Page1022", 382, 104);
            UpdateSubform();
        }
        /// <summary>
        /// Each Page1022 field follows the same pattern: `Source_` reads the value from `oIds` for
        /// the current record `DATA`, and `OnValidate_` writes the control's text back through the
        /// matching setter.
        /// </summary>
        public object Source_Page1022_C2005()
        {
            return oIds.GetIdsKdNr(DATA);
        }
        public void OnValidate_Page1022_C2005()
        {
            int control;
            string new_data;
            control = 2005;
            new_data = FORM.SubForm.GetControlData(control);
            oIds.SetIdsKdNr(DATA, new_data);
        }
        public object Source_Page1022_C2006()
        {
            return oIds.GetIdsUser(DATA);
        }
        public void OnValidate_Page1022_C2006()
        {
            int control;
            string new_data;
            control = 2006;
            new_data = FORM.SubForm.GetControlData(control);
            oIds.SetIdsUser(DATA, new_data);
        }
        public object Source_Page1022_C2007()
        {
            return oIds.GetIdsPwd(DATA);
        }
        public void OnValidate_Page1022_C2007()
        {
            int control;
            string new_data;
            control = 2007;
            new_data = FORM.SubForm.GetControlData(control);
            oIds.SetIdsPwd(DATA, new_data);
        }
        public object Source_Page1022_C2011()
        {
            return oIds.GetIdsAction(DATA);
        }
        public void OnValidate_Page1022_C2011()
        {
            int control;
            string new_data;
            control = 2011;
            new_data = FORM.SubForm.GetControlData(control);
            oIds.SetIdsAction(DATA, new_data);
        }
        public object Source_Page1022_C2014()
        {
            return "";
        }
        /// <summary>
        /// The button is enabled only while an action value is set.
        /// </summary>
        public bool Enable_Page1022_C2014()
        {
            return oIds.GetIdsAction(Data) != "";
        }
        public void OnClick_Page1022_C2014()
        {
            // Receives the basket for the current record, passing an empty string and true.
            oIds.ReceiveBasket(DATA, "", true);
        }
        public object Source_Page1022_C2004()
        {
            return oIds.GetIdsMethod(DATA);
        }
        public bool Enable_Page1022_C2004()
        {
            // The method field is enabled only when the address type is exactly " 3", with a
            // leading space.
            return Data.m_DESTTYP == " 3";
        }
        public void OnValidate_Page1022_C2004()
        {
            int control;
            string new_data;
            control = 2004;
            new_data = FORM.SubForm.GetControlData(control);
            oIds.SetIdsMethod(DATA, new_data);
        }
        public object Source_Page1022_C2001()
        {
            return SelectOmdTypeCombo(FORM.SubForm.Control(2001));
        }
        /// <summary>
        /// A selected index below 1 (no selection, or the first entry) clears the client type.
        /// Otherwise the selected text is passed through `KeyStr` with width 2 and stored.
        /// `UpdateSubform` then redraws the page with the new value.
        /// </summary>
        public void OnChange_Page1022_C2001()
        {
            IVbsCombobox CB;
            CB = GetComboBox(FORM.SubForm, 2001);
            if (CB.CbSelectedIndex < 1)
            {
                oIds.SetOmdClientType(DATA, "");
            }
            else
            {
                oIds.SetOmdClientType(DATA, KeyStr(CB.CbSelectedText, 2));
            }
            UpdateSubform();
        }
        public void OnSelect_Kundenpreise()
        {
            FORM.SetSubForm("Kundenpreise", 0, 0);
            UpdateSubform();
        }
        /// <summary>
        /// Grid key: prefix "1" followed by `KeyStr` of the customer number with width 20.
        /// </summary>
        public object Source_Kundenpreise_C2001()
        {
            return "1" + KeyStr(Data.m_DESTDEBNR, 20);
        }
        public void OnClick_Kundenpreise_C2001()
        {
            return;
        }
        public void OnSetFocus_Kundenpreise_C2001()
        {
            return;
        }
        public void OnKillFocus_Kundenpreise_C2001()
        {
            return;
        }
        /// <summary>
        /// Generic cell write: column minus 1000 gives the field index, and the text is stored by
        /// field name through `grd.Set`. The subtraction is checked, so an overflow raises an
        /// exception instead of wrapping. A column with no field name is ignored.
        /// </summary>
        public void OnValidate_Kundenpreise_C2001()
        {
            object Value;
            string FieldName;
            IsaGridRecord grd;
            grd = GetSubFormGrid(2001);
            FieldName = grd.FieldName(checked(grd.InputCol - 1000));
            if (FieldName != "")
            {
                Value = grd.InputText;
                grd.Set(FieldName, ref Value);
            }
        }
        /// <summary>
        /// A price row comes from a picked master item. A cancelled search returns false at once.
        /// Otherwise `TeilCalc.MakeKundenProjektPreise` creates the record with type 1 for this
        /// customer, and the grid moves to it. The handler returns false either way.
        /// </summary>
        public bool OnInsert_Kundenpreise_C2001()
        {
            IsaGridRecord grd;
            grd = GetSubFormGrid(2001);
            CKundenProjektPreise PRecord = new CKundenProjektPreise(grd);
            IStammpositionen RecSearch = BSH.Main.Search_Stammpositionen(this, "", "");
            if (SYSTEM.IsEmpty(RecSearch))
            {
                return false;
            }
            IKundenProjektPreise Ki = new TeilCalc(BSH).MakeKundenProjektPreise(1, Data.m_DESTDEBNR, RecSearch);
            grd.SeekTo(Ki.Recno);
            return false;
        }
        public bool OnDelete_Kundenpreise_C2001()
        {
            // Deletion only asks for confirmation, with an empty prompt, and returns the answer.
            return AskDelete("");
        }
        public void OnProperties_Kundenpreise_C2001()
        {

        }
        public object Source_Kundenpreise_C2002()
        {
            return "";
        }
        public void OnSelect_ToolbarSonstige()
        {
            FORM.SetSubForm("ToolbarSonstige", 382, 104);
            UpdateSubform();
        }
        public object Source_ToolbarSonstige_C2001()
        {
            return mToSearch;
        }
        /// <summary>
        /// Incremental search on the upper-cased, right-trimmed toolbar text. Empty text returns
        /// early and leaves the position unchanged. Key 11 is tried first with `mDestType` plus the
        /// text, comparing 2 + i characters: for "MUE", i is 3 and 5 characters are compared.
        /// </summary>
        public void OnChange_ToolbarSonstige_C2001()
        {
            int i;
            mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            i = CVbsBase.LEN(mToSearch);
            if (i == 0)
            {
                return;
            }
            // `DATA` is switched to the key that found the hit before seeking to its record
            // number, so browsing continues in that order. The matching column is marked.
            mRecSearch.CurrentKey = 11;
            if (mRecSearch.FindFirst(mDestType + mToSearch, 2 + i))
            {
                DATA.CurrentKey = 11;
                DATA.MarkColumn(1001, true);
                DATA.SeekTo(mRecSearch.Recno);
            }
            else
            {
                // The fallback key 7 prefix is `mDestType`, "#", `mDestType`, "#" and the text.
                // With two-character types the prefix takes 6 characters, hence the length 6 + i.
                // If neither search finds a match, the form beeps.
                mRecSearch.CurrentKey = 7;
                if (mRecSearch.FindFirst(mDestType + "#" + mDestType + "#" + mToSearch, 6 + i))
                {
                    DATA.CurrentKey = 7;
                    DATA.MarkColumn(1006, true);
                    DATA.SeekTo(mRecSearch.Recno);
                }
                else
                {
                    FORM.Beep();
                }
            }
        }
        public object Source_ToolbarSonstige_C2002()
        {
            return "";
        }
        public void OnValidate_ToolbarSonstige_C2002()
        {
        }
        public void OnSelect_Page1023()
        {
            FORM.SetSubForm("Page1023", 0, 0);
            UpdateSubform();
        }
        /// <summary>
        /// Grid key: the customer number with width 15 followed by "21", the address type assigned
        /// in the insert handler below.
        /// </summary>
        public object Source_Page1023_C2001()
        {
            return KeyStr(Data.m_DESTDEBNR, 15) + "21";
        }
        /// <summary>
        /// On an existing row, opens the special-address search for type "21" with this address's
        /// number, then reloads the row.
        /// </summary>
        public void OnClick_Page1023_C2001()
        {
            IAdressen pRecord = new CAdressen(GetSubFormGrid(2001));
            if (pRecord.Recno != 0)
            {
                BSH.Main.Search_SonderAdresse(this, "21", pRecord.m_DESTDEBNR);
                pRecord.Refresh();
            }
        }
        /// <summary>
        /// Only the listed columns between 1003 and 1128 are written back. The field index is the
        /// column minus 1000, so 1020 writes field 20. After each write `grd.Update` saves the row.
        /// Other columns are ignored.
        /// </summary>
        public void OnValidate_Page1023_C2001()
        {
            IsaGridRecord grd;
            IAdressen Record;
            grd = GetSubFormGrid(2001);
            Record = new CAdressen(grd);
            if (grd.InputCol >= 1003 && grd.InputCol <= 1128)
            {
                switch (grd.InputCol)
                {
                    case 1004:
                    case 1005:
                    case 1006:
                    case 1007:
                    case 1008:
                    case 1009:
                    case 1010:
                    case 1020:
                    case 1021:
                    case 1026:
                    case 1028:
                    case 1050:
                        {
                            object Value = grd.InputText;
                            Record.SetI(grd.InputCol - 1000, ref Value);

                            grd.Update();
                            break;
                        }
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// The new address gets type "21", a number from the type-"21" number range, today's date
        /// and a reference to this customer.
        /// </summary>
        public bool OnInsert_Page1023_C2001()
        {
            IAdressen Record = new CAdressen(GetSubFormGrid(2001));
            Record.x_DESTTYP = "21";
            Record.x_DESTDEBNR = BSH.Main.NeueSonderAdressNr("21");
            Record.x_DatumAnlag = BSH.DateStr("H");
            Record.x_RefTo = Data.m_DESTDEBNR;
            // An empty number means no number range is set up; the user is told and the insert is
            // refused.
            if (Record.x_DESTDEBNR == "")
            {
                Confirm("", "Der Nummernkreis ist nicht vorgegeben.");
                return false;
            }
            // Checks for an existing address with the same 15-character key, using a fresh
            // instance rather than `Record`, and refuses the insert if one is found.
            if (Record.CreateNewInstance().FindFirst(KeyStr(Record.x_DESTDEBNR, 15), 15))
            {
                Confirm("", "Die Nummer " + Record.x_DESTDEBNR + " ist schon vorhanden.");
                return false;
            }
            return true;
        }
        public void OnProperties_Page1023_C2001()
        {
            IAdressen Record;
            string Menu = "";
            int MenuPick = 0;
            Record = new CAdressen(GetSubFormGrid(2001));
            // The second argument of `MenuStr2` enables the call and mail entries only when the
            // matching phone number or e-mail address is filled.
            Menu = MenuStr2(201, Record.m_Telefon1 != "", false, "Anrufen");
            Menu = Menu + MenuStr2(202, Record.m_Tel1Kurz != "", false, "Mobil anrufen");
            Menu = Menu + MenuStr2(200, Record.m_EMail != "", false, "EMail schreiben");
            Menu = Menu + "-;101 Besuchsbericht;102 Handaufmaß;-;100 Abbrechen;";
            // The menu appears only on an existing row. Reports 110 and 111 get the same number as
            // `KeyVon` and `KeyBis`, so they cover just this address.
            if (Record.Recno != 0)
            {
                MenuPick = GetMenuChoice(Menu);
                switch (MenuPick)
                {
                    case 101:
                        BSH.ReportCall(this, 110, "KeyVon=" + Record.m_DESTDEBNR + ";KeyBis=" + Record.m_DESTDEBNR + ";");
                        break;
                    case 102:
                        BSH.ReportCall(this, 111, "KeyVon=" + Record.m_DESTDEBNR + ";KeyBis=" + Record.m_DESTDEBNR + ";");
                        break;
                    case 200:
                        BSH.MailTo(this, Record.m_EMail);
                        break;
                    case 201:
                        PhoneCall(Record.m_Telefon1);
                        break;
                    case 202:
                        PhoneCall(Record.m_Tel1Kurz);
                        break;
                    default:
                        break;
                }
            }
            return;
        }
        public void OnSelect_Page1024()
        {
            FORM.SetSubForm("Page1024", 382, 104);
            UpdateSubform();
        }
        /// <summary>
        /// The header text key comes from the status value "W-VORTEXT". The validate handler reads
        /// the control without storing it; the value is written only by the picker in
        /// `OnClick_Page1024_C2002`.
        /// </summary>
        public object Source_Page1024_C2001()
        {
            return GetStatusValueC("W-VORTEXT");
        }
        public void OnValidate_Page1024_C2001()
        {
            int control;
            control = 2001;
            FORM.SubForm.GetControlData(control);
        }
        public void OnProperties_Page1024_C2001()
        {
            FORM.PostEvent("OnClick_Page1024_C2002");
        }
        public object Source_Page1024_C2002()
        {
            return "";
        }
        /// <summary>
        /// Opens the long-text search at the current key. On a selection it stores the chosen
        /// number and refreshes the controls; a cancelled search changes nothing.
        /// </summary>
        public void OnClick_Page1024_C2002()
        {
            string Schlussel = "";
            Schlussel = GetStatusValueC("W-VORTEXT");
            ILangtexte RecSearch = BSH.Main.Search_Langtext75(this, "", Schlussel);
            if (!SYSTEM.IsEmpty(RecSearch))
            {
                SetStatusValueC("W-VORTEXT", RecSearch.m_Nr);
                FORM.SubForm.UpdateControls();
            }
        }
        /// <summary>
        /// The footer text works the same way, using "W-NACHTEXT" and the picker in
        /// `OnClick_Page1024_C2004`.
        /// </summary>
        public object Source_Page1024_C2003()
        {
            return GetStatusValueC("W-NACHTEXT");
        }
        public void OnValidate_Page1024_C2003()
        {
            int control;
            control = 2003;
            FORM.SubForm.GetControlData(control);
        }
        public void OnProperties_Page1024_C2003()
        {
            FORM.PostEvent("OnClick_Page1024_C2004");
        }
        public object Source_Page1024_C2004()
        {
            return "";
        }
        public void OnClick_Page1024_C2004()
        {
            string Schlussel = "";
            Schlussel = GetStatusValueC("W-NACHTEXT");
            ILangtexte RecSearch = BSH.Main.Search_Langtext75(this, "", Schlussel);
            if (!SYSTEM.IsEmpty(RecSearch))
            {
                SetStatusValueC("W-NACHTEXT", RecSearch.m_Nr);
                FORM.SubForm.UpdateControls();
            }
        }
        public object Source_Page1024_C2012()
        {
            return RTrim(Data.m_DatenHerk);
        }
        /// <summary>
        /// The value is assigned through `Data`, and then `DATA.Update()` saves the record. The
        /// handlers for 2015, 2008 and 2006 follow the same pattern.
        /// </summary>
        public void OnValidate_Page1024_C2012()
        {
            int control;
            string new_data;
            control = 2012;
            new_data = FORM.SubForm.GetControlData(control);
            Data.m_DatenHerk = new_data;
            DATA.Update();
        }
        public object Source_Page1024_C2015()
        {
            return RTrim(Data.m_Dokument);
        }
        public void OnValidate_Page1024_C2015()
        {
            int control;
            string new_data;
            control = 2015;
            new_data = FORM.SubForm.GetControlData(control);
            Data.m_Dokument = new_data;
            DATA.Update();
        }
        public object Source_Page1024_C2008()
        {
            return RTrim(Data.m_BrGruss);
        }
        public void OnValidate_Page1024_C2008()
        {
            int control;
            string new_data;
            control = 2008;
            new_data = FORM.SubForm.GetControlData(control);
            Data.m_BrGruss = new_data;
            DATA.Update();
        }
        public object Source_Page1024_C2009()
        {
            // Formats the status value "ABWVK2LOHN" with `FormatDouble(value, 6, 2)` and trims the
            // leading spaces. The validate handler converts the text back with `CastDouble`.
            return LTrim(SYSTEM.FormatDouble(GetStatusValueD("ABWVK2LOHN"), 6, 2));
        }
        public void OnValidate_Page1024_C2009()
        {
            int control;
            string new_data;
            double new_value;
            control = 2009;
            new_data = FORM.SubForm.GetControlData(control);
            new_value = SYSTEM.CastDouble(new_data);
            SetStatusValueD("ABWVK2LOHN", new_value);
        }
        public object Source_Page1024_C2006()
        {
            return Data.m_IBAN;
        }
        public void OnValidate_Page1024_C2006()
        {
            int control;
            string new_data;
            control = 2006;
            new_data = FORM.SubForm.GetControlData(control);
            Data.m_IBAN = new_data;
            DATA.Update();
        }
        public object Source_Page1024_C2007()
        {
            return Data.m_SWIFT_BIC;
        }
        /// <summary>
        /// Searches for a bank code starting at the current BIC and stores the chosen one. Control
        /// 2007 is redrawn even when the search is cancelled.
        /// </summary>
        public void OnProperties_Page1024_C2007()
        {
            IBankleitzahlen Record = BSH.Main.Search_Swift_Bic(this, Data.m_SWIFT_BIC);
            if (!SYSTEM.IsEmpty(Record))
            {
                Data.m_SWIFT_BIC = Record.m_SWIFT_BIC;
                DATA.Update();
            }
            FORM.SubForm.UpdateItem(2007);
        }
        public object Source_Page1024_C2010()
        {
            return "";
        }
        /// <summary>
        /// The button does the same lookup as the properties event of field 2007.
        /// </summary>
        public void OnClick_Page1024_C2010()
        {
            OnProperties_Page1024_C2007();
        }

    }
}

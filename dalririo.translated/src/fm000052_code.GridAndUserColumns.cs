/*
 * Supplies the grid callbacks and helper routines of an address form module. Delete and insert are
 * gated on form flags, user rights and the current destination type in mDestType. Edited
 * user-column text is written back into the current record. Many sub-pages get computed
 * user-column text, flag digits or icon paths. Each public CalcUserCol_PageXXXX wrapper wraps the
 * raw record's innerRecord in a typed database class and hands it to a private twin that switches
 * on the column ID. Other helpers reset the search state of the toolbar and DATA cursor, pack
 * one-digit options into a 28-character field, fill combo boxes once and create maintenance
 * objects. The lookups luAdresse and luObjekt keep one shared record each and re-seek only when
 * the requested key differs.
 */
using System.Linq;


using Microsoft.CSharp;

using dalririo;

using saPdfLib;


using saXmlHtmlParser;




namespace dalririo.translated
{
    #region Module
    public partial class fm000052_code : craftsBase.Modules.CVbsFormModule, Ifm000052_code 
    {
        /// <summary>
        /// Fetches the timer control twice: once for the null test and once to stop it. A missing
        /// control ID is therefore a silent no-op instead of a call on null.
        /// </summary>
        private void TimerControl_Stop(craftsBase.Interfaces.ICraftsSubForm oSubform, int nControlID) 
        {
            if ((oSubform.GetTimerControl(nControlID) != null))
            {
                oSubform.GetTimerControl(nControlID).Stop();
            }
        }
        /// <summary>
        /// The option read through GetFS_Bool(5293) selects the text. When it is set, the folder
        /// name returned by oDocHelper for the address number is used. Otherwise the number and
        /// Name1 are joined with one space, so number 10001 with name "Name" gives "10001 Name".
        /// </summary>
        public string GetStatusText() 
        {
            string result = "";
            if (GetFS_Bool(5293))
            {
                result = oDocHelper.GetAdrFolder(Data.m_DESTDEBNR);
            }
            else
            {
                result = Data.m_DESTDEBNR + " " + Data.m_Name1;
            };
            return result;
        }
        /// <summary>
        /// The checks run in a fixed order and the first failure wins. A disabled form refuses
        /// silently. A missing "Adr_Loe" right shows the rights message. Destination type "21" is
        /// refused with a hint to delete from the parent address. Only when all pass does the
        /// user's answer to AskDelete decide.
        /// </summary>
        public override bool Grid_OnDeleteRecord() 
        {
            if (!FORM.DeleteEnabled)
            {
                return false;
            };
            if (!this.BSH.Main.TestRight("Adr_Loe"))
            {
                this.BSH.Main.RightMsg("Adr_Loe", "Adressen löschen");
                return false;
            };
            if (mDestType == "21")
            {
                this.Confirm("", "Bitte löschen sie Ansprechpartner von der zugehörigen Adresse aus.");
                return false;
            };
            return this.AskDelete("");
        }
        /// <summary>
        /// Same gating as delete, but the type "21" hint comes before the "Adr_Neu" rights check. A
        /// user without rights on a type-21 page therefore sees the hint, not the rights message.
        /// </summary>
        public override bool Grid_OnInsertRecord() 
        {
            bool result = false;
            if (!FORM.InsertEnabled)
            {
                result = false;
                return result;
            };
            if (mDestType == "21")
            {
                this.Confirm("", "Bitte legen sie Ansprechpartner von der zugehörigen Adresse aus an.");
                result = false;
                return result;
            };
            if (!this.BSH.Main.TestRight("Adr_Neu"))
            {
                this.BSH.Main.RightMsg("Adr_Neu", "Adressen anlegen");
                result = false;
                return result;
            };
            // Whether the insert goes ahead depends on InputNewAdressNr, given the insert type and
            // the grid data. Any false result there cancels the insert.
            if (InputNewAdressNr(mInsertType, DATA))
            {
                result = true;
            }
            else
            {
                result = false;
            };
            return result;
        }
        /// <summary>
        /// New keys are prefixed with the current destination type string, so records created on a
        /// page carry that page's type code.
        /// </summary>
        public override string Grid_GenKeyPrefix() 
        {
            string result = "";
            result = mDestType;
            return result;
        }
        /// <summary>
        /// Returns false only for records whose x_DESTTYP equals "10"; every other type, including
        /// empty, yields true.
        /// </summary>
        public override bool Grid_RecordFilter() 
        {
            return (Data.x_DESTTYP != "10");
        }
        /// <summary>
        /// Only input columns 1003 to 1999 are written back; anything at 2000 or above, or below
        /// 1003, returns false and leaves the record untouched.
        /// </summary>
        public override bool Grid_OnValidate() 
        {
            string fName = "";
            if (DATA.InputCol >= 2000)
            {
                return false;
            };
            if (DATA.InputCol < 1003)
            {
                return false;
            };
            // The field index is the column ID minus 1000, so input column 1005 writes the field
            // DATA.FieldName(5) returns.
            fName = DATA.FieldName(DATA.InputCol - 1000);
            // DATA.Set takes its value by ref, so the input text is first placed in an object
            // local.
            object inputValue = DATA.InputText;
            DATA.Set(fName, ref inputValue);
            bool result = true;
            // The subform is refreshed after every accepted edit so dependent pages show the new
            // value.
            UpdateSubform();
            return result;
        }
        /// <summary>
        /// Column 2003 shows a balance, 2004 an icon path and 2005 the postcode padded to width 8.
        /// Every other column ID returns an empty string.
        /// </summary>
        public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId) 
        {
            string result = "";
            
            switch (nColId)
            {
                case 2003:
                    if (!this.SYSTEM.IsEmpty(recFibu))
                    {
                        // Index 0 is selected explicitly before searching, since recFibu is a
                        // shared record whose current key may have been changed elsewhere.
                        recFibu.CurrentKey = 0;
                        // The compare length 9 is one prefix letter plus the 8-wide KeyStr of the
                        // account. FindLast takes the last match, and nothing is shown when no
                        // match exists.
                        if (recFibu.FindLast("P" + craftsBase.Modules.CVbsBase.KeyStr(Data.x_FibuKonto,8), 9))
                        {
                            // FormatDouble pads to width 10 with 2 decimals; LTrim strips the
                            // leading padding so the cell holds only the number.
                            result = craftsBase.Modules.CVbsBase.LTrim(this.SYSTEM.FormatDouble(recFibu.m_SaldoNeu, 10, 2));
                        }
                    };
                    break;
                case 2004:
                    //'Speziell Kennzeichen
                    if (Data.x_SpKzJn)
                    {
                        result = iconPath + "24achtu.ico";
                    }
                    else
                    {
                        result = iconPath + "16person.ico";
                    }
                    ;
                    break;
                case 2005:
                    result = craftsBase.Modules.CVbsBase.KeyStr(Data.x_Plz,8);
                    break;
            };
            return result;
        }
        /// <summary>
        /// Splits the 8-wide bank code into groups of 3, 3 and 2. For "12345678", Left(…,3) is
        /// "123", Right(Left(…,6),3) is "456" and Right(…,2) is "78", giving "123 456 78".
        /// </summary>
        public string FormatBLZ() 
        {
            string buff = "";
            buff = craftsBase.Modules.CVbsBase.KeyStr(Data.m_Blz1,8);
            return craftsBase.Modules.CVbsBase.Left(buff,3) + " " + craftsBase.Modules.CVbsBase.Right(craftsBase.Modules.CVbsBase.Left(buff,6),3) + " " + craftsBase.Modules.CVbsBase.Right(buff,2);
        }
        /// <summary>
        /// Wrapper pattern used by every CalcUserCol_PageXXXX method: the untyped grid record is
        /// cast to IsaRecord, its innerRecord is wrapped in the page's typed class, and a null
        /// record is passed on as null.
        /// </summary>
        public string CalcUserCol_Page1008_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1008_C2001(oCtl != null ? new craftsMgt.Database.CZahlBelege(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Column 2003 is the open amount Brutto minus BezahltSum. For example, 119 minus 50
        /// formats as 69 with two decimals, with leading padding trimmed. Column 2005 shows the
        /// dunning icon only when x_MahnStufe is above 0 and is otherwise empty.
        /// </summary>
        private string private_CalcUserCol_Page1008_C2001(craftsMgt.Database.IZahlBelege oCtl, int nColID) 
        {
            string result = "";
            result = "";
            switch (nColID)
            {
                case 2003:
                    result = craftsBase.Modules.CVbsBase.LTrim(this.SYSTEM.FormatDouble(oCtl.x_Brutto - oCtl.x_BezahltSum, 10, 2));
                    break;
                case 2004:
                    result = BSH.Main.CalcBelArtPicture(oCtl.x_BELART);
                    break;
                case 2005:
                    if (oCtl.x_MahnStufe > 0)
                    {
                        result = iconPath + "16mahnun.ico";
                    }
                    ;
                    break;
                // Unhandled columns show "Column " plus the ID formatted to width 4, for example
                // "Column 2006".
                default:
                    result = "Column " + this.SYSTEM.FormatLong(nColID, 4);
                    break;
            };
            return result;
        }
        public string CalcUserCol_Page1006_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1006_C2001(oCtl != null ? new craftsMgt.Database.CBuchungszeilen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Only column 2003 is computed. It joins day and month with dots and appends the last two
        /// characters of the year; all other columns stay empty.
        /// </summary>
        private string private_CalcUserCol_Page1006_C2001(craftsMgt.Database.IBuchungszeilen oCtl, int nColID) 
        {
            string result = "";
            result = "";
            if (nColID == 2003)
            {
                result = oCtl.x_Tag + "." + oCtl.x_Monat + "." + craftsBase.Modules.CVbsBase.Right(oCtl.x_Jahr, 2);
            };
            return result;
        }
        public string CalcUserCol_Page1004_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1004_C2001(oCtl != null ? new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Delegates to the shared CalcUserCol_BelegGrid, so this page and the second grid of page
        /// 1009 render document columns identically.
        /// </summary>
        private string private_CalcUserCol_Page1004_C2001(craftsMgt.Database.IBelege oCtl, int nColID) 
        {
            return CalcUserCol_BelegGrid(oCtl,nColID);
        }
        public string CalcUserCol_Page1009_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1009_C2001(oCtl != null ? new craftsMgt.Database.CtmpKdum(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Column 2003 joins month and year with a slash; every other ID shows the "Column nnnn"
        /// placeholder.
        /// </summary>
        private string private_CalcUserCol_Page1009_C2001(craftsMgt.Database.ItmpKdum oCtl, int nColID) 
        {
            string result = "";
            if (nColID == 2003)
            {
                result = oCtl.x_Monat + "/" + oCtl.x_Jahr;
            }
            else
            {
                result = "Column " + this.SYSTEM.FormatLong(nColID, 4);
            };
            return result;
        }
        public string CalcUserCol_Page1009_C2002(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1009_C2002(oCtl != null ? new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1009_C2002(craftsMgt.Database.IBelege oCtl, int nColID) 
        {
            return CalcUserCol_BelegGrid(oCtl,nColID);
        }
        public string CalcUserCol_Page1010_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1010_C2001(oCtl != null ? new craftsMgt.Database.CtmpKdar(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Column 2003 builds the short day.month.yy date as on page 1006. Column 2004 asks
        /// BSH.Main for the picture of the document type.
        /// </summary>
        private string private_CalcUserCol_Page1010_C2001(craftsMgt.Database.ItmpKdar oCtl, int nColID) 
        {
            string result = "";
            switch (nColID)
            {
                case 2003:
                    result = oCtl.x_Tag + "." + oCtl.x_Monat + "." + craftsBase.Modules.CVbsBase.Right(oCtl.x_Jahr, 2);
                    break;
                case 2004:
                    result = BSH.Main.CalcBelArtPicture(oCtl.x_BelArt);
                    break;
                default:
                    result = "Column " + this.SYSTEM.FormatLong(nColID, 4);
                    break;
            };
            return result;
        }
        /// <summary>
        /// Chooses where the cursor lands after a reset. A positive nNewRecno overrides the current
        /// record. With neither positive, the cursor goes to the top. result is never assigned, so
        /// the method always returns false.
        /// </summary>
        public bool ClearTrech(int nNewRecno) 
        {
            bool result = false;
            int recNo = 0;
            if (DATA.Recno > 0)
            {
                recNo = DATA.Recno;
            };
            if (nNewRecno > 0)
            {
                recNo = nNewRecno;
            };
            // Clearing the search text and switching off MarkedOnly together undo any narrowed
            // view before the cursor moves.
            mToSearch = "";
            // Only destination type " 0" (leading space) resets the two toolbar texts, setting
            // 2002 to "Alle". Other types only refresh the toolbar.
            if (mDestType == " 0")
            {
                Toolbar.SetControlText(2001, "");
                Toolbar.SetControlText(2002, "Alle");
            }
            else
            {
                Toolbar.UpdateControls();
            };
            DATA.MarkedOnly = false;
            if (recNo > 0)
            {
                DATA.SeekTo(recNo);
            }
            else
            {
                DATA.GoTop();
            };
            return result;
        }
        /// <summary>
        /// Option n is stored as one character at position n+1 of the 28-wide field, so option 0
        /// reads the first character and option 3 the fourth. CastLong converts that character to a
        /// number.
        /// </summary>
        public int GetDatanormOption(int nOpt) 
        {
            string buff = "";
            buff = craftsBase.Modules.CVbsBase.KeyStr(Data.m_Res4NG2,28);
            return this.SYSTEM.CastLong(craftsBase.Modules.CVbsBase.SubStr(buff,nOpt + 1,1));
        }
        /// <summary>
        /// Rebuilds the 28-character field around the one changed digit. It keeps the first nOpt
        /// characters, appends the new value formatted to width 1, and then appends characters from
        /// position nOpt+2 onward. For nOpt 3 that is characters 1–3, the digit, then characters
        /// 5–28 (29−5 = 24 characters), 28 in total.
        /// </summary>
        public bool SetDatanormOption(int nOpt, int nValue) 
        {
            string buff = "";
            string nBuff = "";
            int i;
            buff = craftsBase.Modules.CVbsBase.KeyStr(Data.m_Res4NG2,28);
            nBuff = "";
            i = nOpt + 2;
            if (nOpt > 0)
            {
                nBuff = craftsBase.Modules.CVbsBase.SubStr(buff,1,nOpt);
            };
            nBuff += this.SYSTEM.FormatLong(nValue, 1);
            // At nOpt 27, i is 29 and no tail remains, so the digit becomes the last character.
            if (i < 29)
            {
                nBuff += craftsBase.Modules.CVbsBase.SubStr(buff,i,29 - i);
            };
            Data.m_Res4NG2 = nBuff;
            return true;
        }
        public double CalcRabattGruppe(object oRec) 
        {
            return private_CalcRabattGruppe(oRec != null ? new craftsMgt.Database.CRabWaGruppen(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
        }
        /// <summary>
        /// With m_OPTION1 equal to 2, WERT1 is read as a factor and turned into a percentage, so
        /// 0.85 stores (1 − 0.85) × 100 = 15 in WERT2. Any other option is forced to 1 and WERT1 is
        /// copied unchanged. The value returned is m_WERT2 read back from the record.
        /// </summary>
        private double private_CalcRabattGruppe(craftsMgt.Database.IRabWaGruppen oRec) 
        {
            if (oRec.m_OPTION1 == 2)
            {
                oRec.o_WERT2 = (1 - oRec.m_WERT1) * 100;
            }
            else
            {
                oRec.o_OPTION1 = 1;
                oRec.o_WERT2 = oRec.m_WERT1;
            };
            return oRec.m_WERT2;
        }
        public string SelectMaGruppenCombo(object oCombo, string cGrp) 
        {
            return private_SelectMaGruppenCombo(oCombo != null ? (craftsBase.Interfaces.IVbsCombobox)oCombo : null, cGrp);
        }
        /// <summary>
        /// The combo is filled only while it is empty, so repeated calls just reselect. Entry 0 is
        /// always the "?? nicht zugeordnet" fallback.
        /// </summary>
        private string private_SelectMaGruppenCombo(craftsBase.Interfaces.IVbsCombobox oCombo, string cGrp) 
        {
            craftsMgt.Database.IMitarbeitergruppen recMaGrp;
            craftsMgt.Database.IZusatztexte recZus;
            string grpName = "";
            if (oCombo.CbGetCount == 0)
            {
                recMaGrp = Create_Mitarbeitergruppen();
                recZus = Create_Zusatztexte();
                oCombo.CbAppendString("?? nicht zugeordnet");
                recMaGrp.GoTop();
                while (recMaGrp.Recno > 0)
                {
                    // Each group contributes its 2-character code. A description is appended when
                    // the text table holds one.
                    grpName = craftsBase.Modules.CVbsBase.KeyStr(recMaGrp.m_bsgruppe,2);
                    // The lookup key is "SYSBSGRUPPE" (11 characters), the 2-character group code
                    // and five spaces, which is the 18 characters passed as compare length.
                    if (recZus.FindFirst("SYSBSGRUPPE" + grpName + "     ",18))
                    {
                        grpName = grpName + " " + recZus.m_Text42;
                    };
                    oCombo.CbAppendString(craftsBase.Modules.CVbsBase.CStr(grpName));
                    recMaGrp.GoNext();
                };
            };
            // After selecting by text, the first two characters of the selection are compared with
            // cGrp. If the code was not found, the combo falls back to index 0.
            oCombo.CbSelectedText = cGrp;
            if (craftsBase.Modules.CVbsBase.Left(oCombo.CbSelectedText,2) != cGrp)
            {
                oCombo.CbSelectedIndex = 0;
            };
            return oCombo.CbSelectedText;
        }
        /// <summary>
        /// Looks the number up in Adressstamm with a 15-wide key. Only on a hit does it set bTrech,
        /// clear the search and marked-only view, move the grid to that record and set the toolbar
        /// text to "Alle". A miss changes nothing and returns false.
        /// </summary>
        public bool ChangeToDebNr(string cDebNr) 
        {
            bool result = false;
            saRecordLib.IsaRecord R;
            R = this.BSH.CreateRecord("Adressstamm");
            if (R.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(cDebNr,15),15))
            {
                bTrech = true;
                mToSearch = "";
                DATA.MarkedOnly = false;
                DATA.SeekTo(R.Recno);
                Toolbar.UpdateControls();
                Toolbar.SetControlText(2002, "Alle");
                result = true;
            };
            return result;
        }
        public string CalcUserCol_Page1018_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1018_C2001(oCtl != null ? new craftsMgt.Database.CKundenLizenzen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Column 2003 maps x_SyncState onto a ';'-separated list through SYSTEM.Token. For
        /// example, 0 yields "ignore", 4 "delete", 5 to 8 empty and 9 "from WEB". Column 2004 does
        /// the same for x_Status, where 2 gives "aktiv".
        /// </summary>
        private string private_CalcUserCol_Page1018_C2001(craftsMgt.Database.IKundenLizenzen oCtl, int nColID) 
        {
            string result = "";
            switch (nColID)
            {
                case 2003:
                    result = "ignore;normal;modified;append;delete;;;;;from WEB";
                    result = this.SYSTEM.Token(result, oCtl.x_SyncState, craftsBase.Modules.CVbsBase.ASC(";"));
                    break;
                case 2004:
                    result = "erfasst;beantragt;aktiv;beendet;;;;";
                    result = this.SYSTEM.Token(result, oCtl.x_Status, craftsBase.Modules.CVbsBase.ASC(";"));
                    break;
                default:
                    result = "";
                    break;
            };
            return result;
        }
        /// <summary>
        /// Creates a maintenance object for a customer. If NaechsteObjektnummer returns an empty
        /// number because input was cancelled or duplicated, nothing is inserted and 0 is returned.
        /// Otherwise the identifier of the inserted object is returned.
        /// </summary>
        public int ErrichteObjekt(string cKdNr) 
        {
            craftsMgt.Database.IWartungsObjekte R;
            craftsMgt.Database.IWartungsObjekte R2;
            string cNr = "";
            R2 = Create_WartungsObjekte();
            R = R2.CreateNewInstance();
            cNr = NaechsteObjektnummer(cKdNr);
            if (cNr == "")
            {
                return 0;
            };
            // R starts from record 0 while R2 reads the last record on key 0. The new identifier
            // is that record's m_Ident plus 1.
            R.SeekTo(0);
            R2.CurrentKey = 0;
            R2.GoBottom();
            R.o_Ident = R2.m_Ident + 1;
            // An identifier that still reads 0 is forced to 1, so an object is never inserted with
            // identifier 0.
            if (R.m_Ident == 0)
            {
                R.o_Ident = 1;
            };
            R.o_Nr = cNr;
            R.o_KdNr = craftsBase.Modules.CVbsBase.UCase(cKdNr);
            R.o_Bez1 = "";
            R.Insert();
            // Removes any text blob stored in area 25/"OT" under "OBJ" plus the new identifier
            // right-aligned to 15 characters. The new object therefore starts without text left
            // under the same key.
            this.BSH.DeleteTextBlob(25,"OT","OBJ" + craftsBase.Modules.CVbsBase.KeyStrR(this.SYSTEM.FormatLong(R.m_Ident, 8),15));
            return R.m_Ident;
        }
        /// <summary>
        /// Delegates creation of an installation to WartStamm. When that object is empty, the user
        /// sees a message and 0 is returned.
        /// </summary>
        public int ErrichteAnlage(int mObjektId) 
        {
            IWartStamm oWart = new WartStamm(this);
            if (this.SYSTEM.IsEmpty(oWart))
            {
                this.Confirm("", "kein Wartung Objekt vorhanden.");
                return 0;
            };
            return oWart.InitNewAnlagenRec(mObjektId, null);
        }
        public string CalcUserCol_Page1017_C2003(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1017_C2003(oCtl != null ? new craftsMgt.Database.CWartungsAuftraege(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Column 2003 names the job kind from x_Art (0, 1 or 2), with other values giving empty
        /// text. Columns 2004 and 2006 return "1"/"0" flags from x_Status: 2004 is "1" only for
        /// status 3, 2006 for status 2 or 3. Column 2005 uses the repair icon for Art 2 and the
        /// maintenance icon otherwise.
        /// </summary>
        private string private_CalcUserCol_Page1017_C2003(craftsMgt.Database.IWartungsAuftraege oCtl, int nColID) 
        {
            string result = "";
            
            switch (nColID)
            {
                case 2003:
                    switch (oCtl.x_Art)
                    {
                        case 0:
                            result = "Wartung(klein)";
                            break;
                        case 1:
                            result = "Wartung(groß)";
                            break;
                        case 2:
                            result = "Reparatur";
                            break;
                        default:
                            result = "";
                            break;
                    }
                    break;
                case 2004:
                    //'Status
                    switch (oCtl.x_Status)
                    {
                        case 1:
                            result = "0";
                            break;
                        case 2:
                            result = "0";
                            break;
                        case 3:
                            result = "1";
                            break;
                        default:
                            result = "0";
                            break;
                    };
                    break;
                case 2006:
                    //'Status
                    switch (oCtl.x_Status)
                    {
                        case 1:
                            result = "0";
                            break;
                        case 2:
                            result = "1";
                            break;
                        case 3:
                            result = "1";
                            break;
                        default:
                            result = "0";
                            break;
                    };
                    break;
                case 2005:
                    if (oCtl.x_Art == 2)
                    {
                        result = iconPath + "16RAUFTR.ico";
                    }
                    else
                    {
                        result = iconPath + "16WAUFTR.ico";
                    };
                    break;
                default:
                    result = "";
                    break;
            };
            return result;
        }
        public string CalcUserCol_Page1017_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1017_C2001(oCtl != null ? new craftsMgt.Database.CtmpObAn(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Each column ID is tested in its own if, and at most one matches. Columns 2003 and 2004
        /// leave the cell empty when the date renders as "00.00.0000".
        /// </summary>
        private string private_CalcUserCol_Page1017_C2001(craftsMgt.Database.ItmpObAn oCtl, int nColID) 
        {
            string result = "";
            result = "";
            if (nColID == 2003)
            {
                if (this.BSH.DateStr(oCtl.x_WDatum) != "00.00.0000")
                {
                    result = this.BSH.DateStr(oCtl.x_WDatum);
                };
            };
            if (nColID == 2004)
            {
                if (this.BSH.DateStr(oCtl.x_RDatum) != "00.00.0000")
                {
                    result = this.BSH.DateStr(oCtl.x_RDatum);
                };
            };
            if (nColID == 2005)
            {
                result = iconPath + "16WARTU.ico";
            };
            if (nColID == 2006)
            {
                // Columns 2006 to 2014 go through luAdresse, which re-seeks only when the number
                // changes. Consecutive columns of one row therefore reuse the same address record.
                result = luAdresse(oCtl.x_Mieter).m_Name1;
            };
            if (nColID == 2007)
            {
                result = luAdresse(oCtl.x_Mieter).m_Strasse;
            };
            if (nColID == 2008)
            {
                // Only the first 5 characters of the city are shown here. Column 2012 likewise
                // cuts the postcode to 5.
                result = craftsBase.Modules.CVbsBase.Left(luAdresse(oCtl.x_Mieter).m_Ort,5);
            };
            if (nColID == 2009)
            {
                result = luAdresse(oCtl.x_Mieter).m_Telefon1;
            };
            if (nColID == 2010)
            {
                result = luAdresse(oCtl.x_Standort).m_Name1;
            };
            if (nColID == 2011)
            {
                result = luAdresse(oCtl.x_Standort).m_Strasse;
            };
            if (nColID == 2012)
            {
                result = craftsBase.Modules.CVbsBase.Left(luAdresse(oCtl.x_Standort).m_Plz,5);
            };
            if (nColID == 2013)
            {
                result = luAdresse(oCtl.x_Standort).m_Ort;
            };
            if (nColID == 2014)
            {
                result = luAdresse(oCtl.x_Standort).m_Telefon1;
            };
            // Rows without an object number show "SERVICE".
            if (nColID == 2015)
            {
                if (oCtl.x_ObjNr != "")
                {
                    result = oCtl.x_ObjNr;
                }
                else
                {
                    result = "SERVICE";
                };
            };
            return result;
        }
        /// <summary>
        /// FindFirst is repeated after each Delete until no row with the 15-wide customer key is
        /// left, which removes every matching row. WaitCount is raised around the loop. The method
        /// always returns true.
        /// </summary>
        public bool DeleteWartungsTable(string cKdNr) 
        {
            
            WaitCount++;
            saRecordLib.IsaRecord R;
            R = this.BSH.CreateRecord("tmpObjekteAnlagen");
            R.CurrentKey = 0;
            while (R.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(cKdNr,15),15))
            {
                R.Delete();
            };
            WaitCount--;
            return true;
        }
        /// <summary>
        /// All callers share the single luDest record. A call with another number moves it, so a
        /// returned reference shows whichever address was looked up last.
        /// </summary>
        public craftsMgt.Database.IAdressen luAdresse(string mDESTDEBNR) 
        {
            if (luDest.m_DESTDEBNR != mDESTDEBNR)
            {
                luDest.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(mDESTDEBNR,15),15);
            };
            return luDest;
        }
        /// <summary>
        /// Proposes the next object number and lets the user edit it. A non-empty option 8152
        /// string acts as a global running value. Otherwise the base is the customer's last object
        /// on key 2, or the customer number plus "-00000" when there is none.
        /// </summary>
        public string NaechsteObjektnummer(string cKdNr) 
        {
            string result = "";
            craftsMgt.Database.IWartungsObjekte iWrt = Create_WartungsObjekte();
            result = this.BSH.GetFs99OptString(8152);
            if (result == "")
            {
                result = cKdNr + "-00000";
                iWrt.CurrentKey = 2;
                if (iWrt.FindLast(craftsBase.Modules.CVbsBase.KeyStr(cKdNr,15),15))
                {
                    result = iWrt.m_Nr;
                };
            };
            // IncString advances the proposal. The user's input is limited to 20 characters, then
            // trimmed and upper-cased.
            result = craftsBase.Modules.CVbsBase.IncString(result);
            result = craftsBase.Modules.CVbsBase.UCase(craftsBase.Modules.CVbsBase.LTrim(craftsBase.Modules.CVbsBase.RTrim(this.TextInput("Objektnummer", result, 20))));
            if (result != "")
            {
                // Key 1 checks for uniqueness with a 20-wide key. An existing number shows a
                // message and empties the result, which callers treat as a refusal.
                iWrt.CurrentKey = 1;
                if (iWrt.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(result,20),20))
                {
                    this.Confirm("", "Objektnummer " + result + " ist bereits vergeben.");
                    result = "";
                };
            };
            // The global running value is written back only when it was in use and a valid number
            // was accepted. A cancelled or duplicate entry leaves the counter unchanged.
            if (this.BSH.GetFs99OptString(8152) != "" && result != "")
            {
                this.BSH.SetFs99OptString(8152,craftsBase.Modules.CVbsBase.CStr(result));
            };
            return result;
        }
        /// <summary>
        /// WaitCount is raised for the whole operation. Only a positive result from WartStamm
        /// triggers follow-up work: the temporary maintenance table is rebuilt when maintenance is
        /// enabled, and the subform is refreshed.
        /// </summary>
        public int ServiceErrichten(string cDESTDEBNR) 
        {
            int R;
            WartStamm oWrt= new WartStamm(this);
            WaitCount++;
            R = oWrt.ServiceErrichten(cDESTDEBNR);
            if (R > 0)
            {
                if (bWartungEnabled)
                {
                    DeleteWartungsTable(cDESTDEBNR);
                    FillWartungsTable(cDESTDEBNR);
                };
                UpdateSubform();
            };
            WaitCount--;
            return R;
        }
        public string CalcUserCol_Page1019_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1019_C2001(oCtl != null ? new craftsMgt.Database.CWartungsAuftraege(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Same mappings as page 1017, with the column IDs shifted. 2003 is the job icon, 2004 is
        /// "1" only for status 3, and 2005 is "1" for status 2 or 3.
        /// </summary>
        private string private_CalcUserCol_Page1019_C2001(craftsMgt.Database.IWartungsAuftraege oCtl, int nColID) 
        {
            string result = "";
            switch (nColID)
            {
                case 2003:
                    if (oCtl.x_Art == 2)
                    {
                        result = iconPath + "16RAUFTR.ico";
                    }
                    else
                    {
                        result = iconPath + "16WAUFTR.ico";
                    };
                    break;
                case 2004:
                    //'Status
                    switch (oCtl.x_Status)
                    {
                        case 1:
                            result = "0";
                            break;
                        case 2:
                            result = "0";
                            break;
                        case 3:
                            result = "1";
                            break;
                        default:
                            result = "0";
                            break;
                    };
                    break;
                case 2005:
                    //'Status
                    switch (oCtl.x_Status)
                    {
                        case 1:
                            result = "0";
                            break;
                        case 2:
                            result = "1";
                            break;
                        case 3:
                            result = "1";
                            break;
                        default:
                            result = "0";
                            break;
                    };
                    break;
                default:
                    result = "";
                    break;
            };
            return result;
        }
        /// <summary>
        /// Shares one cached lookupObj and re-seeks only when the identifier differs. The key is
        /// the identifier formatted to width 8.
        /// </summary>
        public craftsMgt.Database.IWartungsObjekte luObjekt(int mObjektId) 
        {
            if (lookupObj.m_Ident != mObjektId)
            {
                lookupObj.FindFirst(this.SYSTEM.FormatLong(mObjektId, 8),8);
            };
            return lookupObj;
        }
        public string CalcUserCol_Kundenpreise_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Kundenpreise_C2001(oCtl != null ? new craftsMgt.Database.CKundenProjektPreise(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// recTeil is a shared cache keyed by the 2-character Lkz plus Artnr. It is re-read on
        /// index 0 with the 20-wide x_LkzNr only when the row refers to another part, so rows of
        /// the same part skip the lookup.
        /// </summary>
        private string private_CalcUserCol_Kundenpreise_C2001(craftsMgt.Database.IKundenProjektPreise oCtl, int nColID) 
        {
            string result = "";
            
            if (craftsBase.Modules.CVbsBase.KeyStr(recTeil.m_Lkz,2) + recTeil.m_Artnr != oCtl.x_LkzNr)
            {
                recTeil.CurrentKey = 0;
                recTeil.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(oCtl.x_LkzNr,20),20);
            };
            switch (nColID)
            {
                case 2003:
                    // The "00:" prefix is placed before the icon path.
                    result = "00:" + iconPath + "16bp07.ico";
                    break;
                case 2004:
                    result = recTeil.m_Bez1;
                    break;
                case 2005:
                    result = recTeil.m_Bez2;
                    break;
                case 2006:
                    result = recTeil.m_Merkmal;
                    break;
                default:
                    result = "Column " + this.SYSTEM.FormatLong(nColID, 4);
                    break;
            };
            return result;
        }
        /// <summary>
        /// True for destination type " 0", or for any type whose first character is "2" while
        /// bAlleAdressen is false. Type "21" with bAlleAdressen false, for example, gives true.
        /// </summary>
        public bool AlleEnabled() 
        {
            return mDestType == " 0" || (craftsBase.Modules.CVbsBase.KeyStr(mDestType,1) == "2" && !bAlleAdressen);
        }
        /// <summary>
        /// Opens the job editor for the given record number. result is never set, so the method
        /// always returns false.
        /// </summary>
        public bool AuftragBearbeiten(int lRecno) 
        {
            bool result = false;
            this.BSH.Main.WAuftragEdit(lRecno);
            return result;
        }
        public string CalcUserCol_Vertraege_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Vertraege_C2001(oCtl != null ? new craftsMgt.Database.CWartungsVertraege(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Column 2003 shows the contract outline built by oWartVertragMgt; every other column is
        /// empty.
        /// </summary>
        private string private_CalcUserCol_Vertraege_C2001(craftsMgt.Database.IWartungsVertraege oCtl, int nColID) 
        {
            string result = "";
            if (nColID == 2003)
            {
                result = oWartVertragMgt.GetVertragsRecordOutline(oCtl);
            }
            else
            {
                result = "";
            };
            return result;
        }
        public string CalcUserCol_Page1025_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1025_C2001(oCtl != null ? new craftsMgt.Database.CLagerEinKopf(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Column 2003 is "1" when the header has a transfer number or a positive KladLfdNr,
        /// otherwise "0".
        /// </summary>
        private string private_CalcUserCol_Page1025_C2001(craftsMgt.Database.ILagerEinKopf oCtl, int nColID) 
        {
            string result = "";
            if (nColID == 2003)
            {
                if (oCtl.x_TransNo != "" || oCtl.x_KladLfdNr > 0)
                {
                    result = "1";
                }
                else
                {
                    result = "0";
                }
            }
            else
            {
                result = "";
            };
            return result;
        }
        public string SelectOmdTypeCombo(object oCombo) 
        {
            return private_SelectOmdTypeCombo(oCombo != null ? (craftsBase.Interfaces.IVbsCombobox)oCombo : null);
        }
        /// <summary>
        /// Fills the combo only while it is empty, with "nicht zugeordnet" at index 0. result
        /// doubles as the loop's current token.
        /// </summary>
        private string private_SelectOmdTypeCombo(craftsBase.Interfaces.IVbsCombobox oCombo) 
        {
            string result = "";
            string sElement = "";
            int i = 0;
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("nicht zugeordnet");
                sElement = oIds.GetOmdClientTypeList();
                i = 0;
                result = this.SYSTEM.Token(sElement, i, craftsBase.Modules.CVbsBase.ASC(";"));
                // Tokens are read from index 0 until the first empty one, so an empty entry
                // between two separators ends the list. Only 2-character tokens are added, as code
                // plus name.
                while (result != "")
                {
                    if (craftsBase.Modules.CVbsBase.Len(result) == 2)
                    {
                        result = result + " " + oIds.GetOmdClientTypeData(result, "Name");
                        oCombo.CbAppendString(craftsBase.Modules.CVbsBase.CStr(result));
                    };
                    i += 1;
                    result = this.SYSTEM.Token(sElement, i, craftsBase.Modules.CVbsBase.ASC(";"));
                };
            };
            // The client type stored for the current record picks the selection. An empty type
            // selects the index 0 fallback. Otherwise the text is rebuilt in the same "code name"
            // form used when filling.
            result = oIds.GetOmdClientType(DATA);
            if (result == "")
            {
                oCombo.CbSelectedIndex = 0;
            }
            else
            {
                result = result + " " + oIds.GetOmdClientTypeData(result, "Name");
                oCombo.CbSelectedText = result;
            };
            return oCombo.CbSelectedText;
        }
        /// <summary>
        /// A stored Peppol address wins. Without one, the VAT ID is returned with prefix "9930:".
        /// Failing that, the status text "LEITWEG-ID" is returned with prefix "0204:". If both are
        /// empty, the empty stored value is returned.
        /// </summary>
        public string GetPeppolAddr() 
        {
            string result = "";
            if (Data.m_PeppolAddr == "")
            {
                result = Data.m_UstId1;
                if (result != "")
                {
                    return ("9930:" + result);
                };
                result = luDestStatus(Data.m_DESTDEBNR, "LEITWEG-ID").m_StText;
                if (result != "")
                {
                    return ("0204:" + result);
                };
            };
            return Data.m_PeppolAddr;
        }
        public string CalcUserCol_Page1006_C2002(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1006_C2002(oCtl != null ? new craftsMgt.Database.CBuchungszeilen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// This page defines no computed columns, so every column ID returns the "Column nnnn"
        /// placeholder. Pages 1007, 1013, 1014, 1016, 1021 and 1023 below behave the same way.
        /// </summary>
        private string private_CalcUserCol_Page1006_C2002(craftsMgt.Database.IBuchungszeilen oCtl, int nColID) 
        {
            return "Column " + this.SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1007_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1007_C2001(oCtl != null ? new craftsMgt.Database.CAdressBemerkungen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1007_C2001(craftsMgt.Database.IAdressBemerkungen oCtl, int nColID) 
        {
            return "Column " + this.SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1014_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1014_C2001(oCtl != null ? new craftsMgt.Database.CRabWaGruppen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1014_C2001(craftsMgt.Database.IRabWaGruppen oCtl, int nColID) 
        {
            return "Column " + this.SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1013_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1013_C2001(oCtl != null ? new craftsMgt.Database.CRabWaGruppen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1013_C2001(craftsMgt.Database.IRabWaGruppen oCtl, int nColID) 
        {
            return "Column " + this.SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1013_C2002(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1013_C2002(oCtl != null ? new craftsMgt.Database.CStammpositionen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1013_C2002(craftsMgt.Database.IStammpositionen oCtl, int nColID) 
        {
            return "Column " + this.SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1014_C2002(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1014_C2002(oCtl != null ? new craftsMgt.Database.CStammpositionen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1014_C2002(craftsMgt.Database.IStammpositionen oCtl, int nColID) 
        {
            return "Column " + this.SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1016_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1016_C2001(oCtl != null ? new craftsMgt.Database.CBestellungen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1016_C2001(craftsMgt.Database.IBestellungen oCtl, int nColID) 
        {
            return "Column " + this.SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1021_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1021_C2001(oCtl != null ? new craftsMgt.Database.COCVendor(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1021_C2001(craftsMgt.Database.IOCVendor oCtl, int nColID) 
        {
            return "Column " + this.SYSTEM.FormatLong(nColID, 4);
        }
        public string CalcUserCol_Page1023_C2001(object oCtl, int nColID) 
        {
            return private_CalcUserCol_Page1023_C2001(oCtl != null ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_Page1023_C2001(craftsMgt.Database.IAdressen oCtl, int nColID) 
        {
            return "Column " + this.SYSTEM.FormatLong(nColID, 4);
        }
    }
    #endregion
}

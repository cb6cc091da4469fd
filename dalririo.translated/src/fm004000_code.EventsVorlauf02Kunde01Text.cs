/*
 * Handles the controls of the subform pages "Vorlauf02", "Kunde01", "Text01" and "Text02" of the
 * fm004000_code form. Each control id has a Source_ method that supplies its displayed value, an
 * optional Enable_ method that gates editing, and OnValidate_, OnClick_ or OnChange_ handlers that
 * write input back. The writes go to shared state: oBTree.mVorlauf, oBTree.mVorlaufEx, currMass(),
 * recCurrPos and the view flag bDispPosTextEx. Every handler persists through the owning Update
 * call first and only then calls FORM.SubForm.UpdateItem on the affected ids, so the refreshed
 * controls read the stored value. The Text01 and Text02 handlers also refresh DATA and the linked
 * preview.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using Interfaces = craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Reads the text typed into control 2037 and resolves it with Validate_RaumNr, passing the
        /// current Bauteil as context. Only a non-empty result is written back, and then both
        /// m_RaumNr and m_Bauteil are taken from it, because the lookup can change the Bauteil too.
        /// An empty result leaves currMass() untouched and refreshes nothing.
        /// </summary>
        public void OnValidate_Vorlauf02_C2037()
        {
            int iCol;
            string sText;
            iCol = 2037;
            sText = FORM.SubForm.GetControlData(iCol);

            IBelRaum rec = Validate_RaumNr(oBTree.mVorlauf, sText, currMass().m_Bauteil);
            if (!SYSTEM.IsEmpty(rec))
            {
                currMass().m_RaumNr = rec.m_RaumNr;
                currMass().m_Bauteil = rec.m_Bauteil;

                // iCol + 1 is 2038, whose Source reads currMass().m_Bauteil, so the paired field
                // shows any Bauteil the lookup changed.
                FORM.SubForm.UpdateItem(iCol + 1);
                FORM.StatusText = rec.m_Bez1;
            }
        }
        /// <summary>
        /// The properties action on field 2037 runs the same lookup as clicking button 2041.
        /// </summary>
        public void OnProperties_Vorlauf02_C2037()
        {
            OnClick_Vorlauf02_C2041();
        }

        /// <summary>
        /// The button controls return an empty string as their value, and only their click handlers
        /// matter.
        /// </summary>
        public object Source_Vorlauf02_C2041()
        {
            return "";
        }

        public bool Enable_Vorlauf02_C2041()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Unlike the typed-input validators, this passes the stored RaumNr and Bauteil plus a true
        /// flag to Validate_Bauteil. On a hit it refreshes both 2037 and 2038 and puts focus back
        /// on 2037. OnClick_Vorlauf02_C2042 is identical except that it focuses 2038.
        /// </summary>
        public void OnClick_Vorlauf02_C2041()
        {
            IBelRaum rec = Validate_Bauteil(oBTree.mVorlauf, currMass().m_RaumNr, currMass().m_Bauteil, true);
            if (!SYSTEM.IsEmpty(rec))
            {
                currMass().m_RaumNr = rec.m_RaumNr;
                currMass().m_Bauteil = rec.m_Bauteil;

                FORM.SubForm.UpdateItem(2037);
                FORM.SubForm.UpdateItem(2038);
                FORM.StatusText = rec.m_Bez1;
                FORM.SubForm.FocusControl = 2037;
            }
        }

        public object Source_Vorlauf02_C2038()
        {
            return currMass().m_Bauteil;
        }

        public bool Enable_Vorlauf02_C2038()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Resolves the typed Bauteil against the stored RaumNr, mirroring
        /// OnValidate_Vorlauf02_C2037 with the roles of the two fields swapped.
        /// </summary>
        public void OnValidate_Vorlauf02_C2038()
        {
            int iCol;
            string sText;
            iCol = 2038;
            sText = FORM.SubForm.GetControlData(iCol);

            IBelRaum rec = Validate_Bauteil(oBTree.mVorlauf, currMass().m_RaumNr, sText);
            if (!SYSTEM.IsEmpty(rec))
            {
                currMass().m_RaumNr = rec.m_RaumNr;
                currMass().m_Bauteil = rec.m_Bauteil;

                // iCol - 1 is 2037, the RaumNr field, which the lookup may have changed along with
                // the Bauteil.
                FORM.SubForm.UpdateItem(iCol - 1);
                FORM.StatusText = rec.m_Bez1;
            }
        }
        public void OnProperties_Vorlauf02_C2038()
        {
            OnClick_Vorlauf02_C2042();
        }

        public object Source_Vorlauf02_C2042()
        {
            return "";
        }

        public bool Enable_Vorlauf02_C2042()
        {
            return oBTree.IsEditable();
        }

        public void OnClick_Vorlauf02_C2042()
        {
            IBelRaum rec = Validate_Bauteil(oBTree.mVorlauf, currMass().m_RaumNr, currMass().m_Bauteil, true);
            if (!SYSTEM.IsEmpty(rec))
            {
                currMass().m_RaumNr = rec.m_RaumNr;
                currMass().m_Bauteil = rec.m_Bauteil;

                FORM.SubForm.UpdateItem(2037);
                FORM.SubForm.UpdateItem(2038);
                FORM.StatusText = rec.m_Bez1;
                FORM.SubForm.FocusControl = 2038;
            }
        }

        /// <summary>
        /// The checkbox value is bit 2 of mVorlaufEx.m_DrkFlags2, read with SYSTEM.bTstBit.
        /// </summary>
        public object Source_Vorlauf02_C2034()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 2);
        }

        public bool Enable_Vorlauf02_C2034()
        {
            return VorlaufEditable2();
        }

        /// <summary>
        /// Toggle pattern shared by controls 2034, 2048 and 2049: read the bit, write back its
        /// inverse with bSetBit, persist with UpdateVorlaufEx, then redraw. If bit 2 is clear, one
        /// click sets it and the next click clears it again.
        /// </summary>
        public void OnClick_Vorlauf02_C2034()
        {
            bool bOn;
            bOn = SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 2);
            oBTree.mVorlaufEx.m_DrkFlags2 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags2, 2, !bOn);
            oBTree.UpdateVorlaufEx();
            FORM.SubForm.UpdateItem(2034);
        }
        /// <summary>
        /// Builds a menu string for GetMenuChoice from entries of the form "id text;", with "-;" as
        /// a separator. The "-" after id 101 is added exactly when VorlaufEditable2() is false. A
        /// "+" is added exactly when bit 2 is set, so the entry follows the checkbox state.
        /// </summary>
        public void OnProperties_Vorlauf02_C2034()
        {
            string sItems;
            int Result;

            sItems = IIF(VorlaufEditable2(), "101 ", "101 -");
            sItems = sItems + IIF(SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 2), "+", "");
            sItems = sItems + "0 als Vorgabemenge für neue Positionen;";

            sItems = sItems + "-;100 Abbrechen;";

            Result = GetMenuChoice(sItems);
            switch (Result)
            {
                case 101:
                    // Mengen aus EDV-Masse übernehmen als 0-ter Wert
                    FORM.PostEvent("OnClick_Vorlauf02_C2034");
                    break;
                case 102:
                    SetFS_Bool(5307, !GetFS_Bool(5307));
                    break;
            }
        }

        /// <summary>
        /// Controls 2044 and 2047 share bit 1 of m_DrkFlags2. 2044 shows 1 when the bit is set and
        /// 2047 shows 1 when it is clear, so exactly one of the two reads 1 at any time.
        /// </summary>
        public object Source_Vorlauf02_C2044()
        {
            return IIF(SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 1), 1, 0);
        }

        public bool Enable_Vorlauf02_C2044()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Sets bit 1 unconditionally rather than toggling it, then refreshes both 2044 and 2047 so
        /// the pair stays mutually exclusive. OnClick_Vorlauf02_C2047 clears the bit the same way.
        /// </summary>
        public void OnClick_Vorlauf02_C2044()
        {
            oBTree.mVorlaufEx.m_DrkFlags2 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags2, 1, true);
            oBTree.UpdateVorlaufEx();
            FORM.SubForm.UpdateItem(2044);
            FORM.SubForm.UpdateItem(2047);
        }

        public object Source_Vorlauf02_C2047()
        {
            return IIF(SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 1), 0, 1);
        }

        public bool Enable_Vorlauf02_C2047()
        {
            return oBTree.IsEditable();
        }

        public void OnClick_Vorlauf02_C2047()
        {
            oBTree.mVorlaufEx.m_DrkFlags2 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags2, 1, false);
            oBTree.UpdateVorlaufEx();
            FORM.SubForm.UpdateItem(2044);
            FORM.SubForm.UpdateItem(2047);
        }

        /// <summary>
        /// Checkbox for bit 3 of m_DrkFlags2, using the same read, invert and persist toggle as
        /// 2034.
        /// </summary>
        public object Source_Vorlauf02_C2048()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 3);
        }

        public bool Enable_Vorlauf02_C2048()
        {
            return oBTree.IsEditable();
        }

        public void OnClick_Vorlauf02_C2048()
        {
            bool bOn;
            bOn = SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 3);
            oBTree.mVorlaufEx.m_DrkFlags2 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags2, 3, !bOn);
            oBTree.UpdateVorlaufEx();
            FORM.SubForm.UpdateItem(2048);
        }

        /// <summary>
        /// Checkbox for bit 4 of m_DrkFlags2, using the same toggle pattern.
        /// </summary>
        public object Source_Vorlauf02_C2049()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 4);
        }

        public bool Enable_Vorlauf02_C2049()
        {
            return oBTree.IsEditable();
        }

        public void OnClick_Vorlauf02_C2049()
        {
            bool bOn;
            bOn = SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 4);
            oBTree.mVorlaufEx.m_DrkFlags2 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags2, 4, !bOn);
            oBTree.UpdateVorlaufEx();
            FORM.SubForm.UpdateItem(2049);
        }

        /// <summary>
        /// The displayed value is inverted: the control reads true when bit 5 is clear and false
        /// when it is set.
        /// </summary>
        public object Source_Vorlauf02_C2050()
        {
            return !SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 5);
        }

        public bool Enable_Vorlauf02_C2050()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Flips bit 5 and persists it with UpdateVorlaufEx, like the other toggles.
        /// </summary>
        public void OnClick_Vorlauf02_C2050()
        {
            bool bOn;
            bOn = SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 5);
            oBTree.mVorlaufEx.m_DrkFlags2 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags2, 5, !bOn);
            oBTree.UpdateVorlaufEx();
            FORM.SubForm.UpdateItem(2020);
        }

        public object Source_Vorlauf02_C2043()
        {
            return "";
        }

        public bool Enable_Vorlauf02_C2043()
        {
            return oBTree.IsEditable();
        }
        /// <summary>
        /// Builds a rights-dependent action menu. Right "Aufmass" enables items 212, 214 and 216,
        /// while items 131, 113, 111 and 112 need all three rights "HWPGAEB", "Gaeb" and "Aufmass".
        /// Items the user may not run are still listed, with "-" after the id, so the layout stays
        /// the same.
        /// </summary>
        public void OnClick_Vorlauf02_C2043()
        {
            string sMenu;
            int nUserChoice;

            if (BSH.Main.TestRight("Aufmass"))
            {
                sMenu = "212 Excel Handaufmaß ausgeben;" + "214 Excel Handaufmaß einlesen...;";
            }
            else
            {
                sMenu = "212 -Excel Handaufmaß ausgeben;" + "214 -Excel Handaufmaß einlesen...;";
            }

            // Example: a user holding "Aufmass" but not "Gaeb" gets enabled Excel entries and 216,
            // but disabled GAEB and DA11 entries.
            if (BSH.Main.TestRight("HWPGAEB") && BSH.Main.TestRight("Gaeb") && BSH.Main.TestRight("Aufmass"))
            {
                sMenu = sMenu + "-;131 GAEB-DA-XML DP31(Aufmaß) ausgeben...;" + "113 GAEB-DA-XML DP31(Aufmaß) einlesen...;-;";
                // Bit 1 of m_DrkFlags2, the bit that controls 2044 and 2047 set and clear, chooses
                // which of two labels item 111 shows. Both branches return id 111 and lead to the
                // same ExportGaeb(FORM, 11) call.
                if (SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 1))
                {
                    sMenu = sMenu + "111 DA11 REB 23.003 (1979) ausgeben...;";
                }
                else
                {
                    sMenu = sMenu + "111 DA11 REB 23.003 (2009) ausgeben...;";
                }
                sMenu = sMenu + "112 DA11 REB 23.003 einlesen...;";
            }
            else
            {
                sMenu = sMenu + "-;131 -GAEB-DA-XML DP31(Aufmaß) ausgeben...;" + "113 -GAEB-DA-XML DP31(Aufmaß) einlesen...;-;";
                if (SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 1))
                {
                    sMenu = sMenu + "111 -DA11 REB 23.003 (1979) ausgeben...;";
                }
                else
                {
                    sMenu = sMenu + "111 -DA11 REB 23.003 (2009) ausgeben...;";
                }
                sMenu = sMenu + "112 -DA11 REB 23.003 einlesen...;";
            }

            if (BSH.Main.TestRight("Aufmass"))
            {
                sMenu = sMenu + "-;216 offene Mengen aufmessen;";
            }
            else
            {
                sMenu = sMenu + "-;216 -offene Mengen aufmessen;";
            }

            sMenu = sMenu + "-;100 Abbrechen;";

            // Id 100 (Abbrechen), and any id not handled below, falls through the switch and does
            // nothing.
            nUserChoice = GetMenuChoice(sMenu);
            switch (nUserChoice)
            {
                case 212:
                    OnExcelHandaufmass();
                    break;
                case 214:
                    OnImportHandaufmass();
                    break;
                case 111:
                    oBTree.ExportGaeb(FORM, 11);
                    break;
                case 131:
                    oBTree.ExportGaeb(FORM, 31);
                    break;
                case 112:
                    OnImportREBaufmass();
                    break;
                case 113:
                    OnImportDA31aufmass();
                    break;
                case 216:
                    // mehrfaches Aufmessen
                    OnRestAufmessen();
                    break;
            }
        }

        public void OnSelect_Kunde01()
        {
            // Attaches a NoAutoUpdatePage wrapper as UserData before UpdateControls, so it is in
            // place when the page first fills its controls.
            FORM.SetSubForm("Kunde01");
            FORM.SubForm.UserData = new fm004000_code_classes.NoAutoUpdatePage(this); // wegen Abstuerzen in VB OS WIN95, Win98
            FORM.SubForm.UpdateControls();
        }
        public object Source_Kunde01_C2008()
        {
            // The displayed date comes from oBTree.BelegDatum(), while the validator below writes
            // three separate fields.
            return oBTree.BelegDatum();
        }

        public bool Enable_Kunde01_C2008()
        {
            return VorlaufEditable();
        }

        /// <summary>
        /// Normalises the input with BSH.DateStr, then splits it by position. The last four
        /// characters become m_JAHR, the two starting at position 4 become m_MONAT, and the first
        /// two become m_TAG. The split is therefore only correct for the fixed layout DateStr
        /// returns.
        /// </summary>
        public void OnValidate_Kunde01_C2008()
        {
            int iCol;
            string sDate;

            iCol = 2008;
            sDate = BSH.DateStr(FORM.SubForm.GetControlData(iCol));
            oBTree.mVorlauf.m_JAHR = Right(sDate, 4);
            oBTree.mVorlauf.m_MONAT = SubStr(sDate, 4, 2);
            oBTree.mVorlauf.m_TAG = Left(sDate, 2);
            oBTree.UpdateVorlauf();

            // Controls 2003 and 2005 show oBTree.FaelligAm() and oBTree.SkontoBis(), both computed
            // values that are redrawn after the date changes.
            FORM.SubForm.UpdateItem(2003);
            FORM.SubForm.UpdateItem(2005);
        }
        public object Source_Kunde01_C2002()
        {
            return oBTree.mVorlauf.m_FAELLTAGE;
        }

        public bool Enable_Kunde01_C2002()
        {
            return VorlaufEditable();
        }

        /// <summary>
        /// Stores the day count parsed with CastLong and redraws 2003, the computed date that
        /// depends on m_FAELLTAGE.
        /// </summary>
        public void OnValidate_Kunde01_C2002()
        {
            int iCol;
            string sText;

            iCol = 2002;
            sText = FORM.SubForm.GetControlData(iCol);
            oBTree.mVorlauf.m_FAELLTAGE = SYSTEM.CastLong(sText);
            oBTree.UpdateVorlauf();

            FORM.SubForm.UpdateItem(2003);
        }
        public object Source_Kunde01_C2003()
        {
            return oBTree.FaelligAm();
        }
        /// <summary>
        /// Control 2003 shows a value computed by FaelligAm, so a typed value here is not stored
        /// anywhere.
        /// </summary>
        public void OnValidate_Kunde01_C2003()
        {
            // editierbar, nicht im DB-Feld
        }

        public object Source_Kunde01_C2004()
        {
            return oBTree.mVorlauf.m_SKONTOTAGE;
        }

        public bool Enable_Kunde01_C2004()
        {
            return VorlaufEditable();
        }

        /// <summary>
        /// Stores the day count parsed with CastLong and redraws 2005, which shows the computed
        /// SkontoBis value.
        /// </summary>
        public void OnValidate_Kunde01_C2004()
        {
            int iCol;
            string sText;

            iCol = 2004;
            sText = FORM.SubForm.GetControlData(iCol);
            oBTree.mVorlauf.m_SKONTOTAGE = SYSTEM.CastLong(sText);
            oBTree.UpdateVorlauf();

            FORM.SubForm.UpdateItem(2005);
        }
        public object Source_Kunde01_C2005()
        {
            return oBTree.SkontoBis();
        }
        public void OnValidate_Kunde01_C2005()
        {

        }
        public object Source_Kunde01_C2006()
        {
            // The rate is formatted with FormatDouble(value, 4, 2) and left-trimmed, so the text
            // box receives no leading blanks.
            return LTrim(SYSTEM.FormatDouble(oBTree.mVorlauf.m_SKONTOSATZ, 4, 2));
        }

        public bool Enable_Kunde01_C2006()
        {
            return VorlaufEditable();
        }

        /// <summary>
        /// Only the rate is stored here; no other control on this page is refreshed.
        /// </summary>
        public void OnValidate_Kunde01_C2006()
        {
            int iCol;
            string sText;

            iCol = 2006;
            sText = FORM.SubForm.GetControlData(iCol);
            oBTree.mVorlauf.m_SKONTOSATZ = SYSTEM.CastDouble(sText);
            oBTree.UpdateVorlauf();
        }

        public object Source_Kunde01_C2007()
        {
            // SelectSkontoRWegCombo receives the control itself and returns the value used to show
            // the current selection.
            return SelectSkontoRWegCombo(FORM.SubForm.Control(2007));
        }

        public bool Enable_Kunde01_C2007()
        {
            return VorlaufEditable();
        }

        /// <summary>
        /// Stores the combo's selected index directly in m_RwegSkonto, so the order of the combo
        /// entries decides which number is saved.
        /// </summary>
        public void OnChange_Kunde01_C2007()
        {
            Interfaces.IVbsCombobox combo;

            combo = GetComboBox(FORM.SubForm, 2007);
            oBTree.mVorlaufEx.m_RwegSkonto = combo.CbSelectedIndex;
            oBTree.UpdateVorlaufEx();
        }
        public object Source_Kunde01_C2009()
        {
            return LTrim(SYSTEM.FormatDouble(oBTree.mVorlaufEx.m_AbwVK2LH, 6, 2));
        }

        public bool Enable_Kunde01_C2009()
        {
            return VorlaufEditable2();
        }

        /// <summary>
        /// Parses the typed rate and passes it to oBTree.SetAbwVK2Lohn only when it is zero or
        /// greater. For example, 12.5 is applied, while -1 is dropped without any status message.
        /// </summary>
        public void OnValidate_Kunde01_C2009()
        {
            int iCol;
            string sText;
            double rSatz;

            iCol = 2009;
            sText = FORM.SubForm.GetControlData(iCol);
            rSatz = SYSTEM.CastDouble(sText);
            
            if (rSatz >= 0)
            {
                oBTree.SetAbwVK2Lohn(rSatz);
            }
        }

        public object Source_Kunde01_C2001()
        {
            // The address grid is bound to the document key mBelegKey.
            return oBTree.mBelegKey; // Debitorenliste
        }

        /// <summary>
        /// Wraps the grid row in a CBelAdresse and, when addresses are editable, opens the address
        /// search seeded with the row's m_DestDebNr. A hit copies the master record into the row
        /// through AdresseAusStammdaten and redraws 2009 and 2010. Both of those are filled from
        /// the customer data.
        /// </summary>
        public void OnClick_Kunde01_C2001()
        {
            IBelAdresse rec = new CBelAdresse(GetSubFormGrid(2001));
            if (AdressenEditable())
            {
                IAdressen recast = BSH.Main.Search_Adressen(this, rec.m_DestDebNr);
                if (!SYSTEM.IsEmpty(recast))
                {
                    oBTree.AdresseAusStammdaten(rec, recast.m_DESTDEBNR);
                    FORM.SubForm.UpdateItem(2009);
                    FORM.SubForm.UpdateItem(2010);
                }
            }
        }
        /// <summary>
        /// Handles one edited grid cell, chosen by InputCol. Columns 1001 to 1004, 1006 and 1016
        /// are accepted without further action here. Columns 1005, 1015 and 1024 get lookups. Any
        /// other column below 2000 is written through generically. Returns immediately when
        /// addresses are not editable.
        /// </summary>
        public void OnValidate_Kunde01_C2001()
        {
            IsaGridRecord IsaControl;
            IBelAdresse rec;
            int iCol;
            IPostleitzahlen recPLZ;
            string sText;
            string sField;

            if (!AdressenEditable()) return;

            IsaControl = GetSubFormGrid(2001);
            rec = new CBelAdresse(IsaControl);

            iCol = IsaControl.InputCol;
            // sText is trimmed and upper-cased for the lookups. The generic default branch stores
            // the raw InputText instead, so free-text fields keep their casing.
            sText = LTrim(UCase(IsaControl.InputText));
            switch (IsaControl.InputCol)
            {
                case 1001: // 1. Zeile bearbeitbar
                    break;
                case 1002: // 2. Zeile
                    break;
                case 1003: // 3. Zeile
                    break;
                case 1004: // 4. Zeile
                    break;
                case 1006: // Land
                    break;
                case 1016: // Anrede
                    break;
                case 1005: // Kunde-Number
                    // Treats the typed text as a customer number and reloads the whole address
                    // from the master data. 2009 is then redrawn because the address transfer can
                    // change it.
                    oBTree.AdresseAusStammdaten(rec,sText);
                    FORM.SubForm.UpdateItem(2009);
                    break;
                case 1015: // PLZ-Country
                    // An empty entry is ignored. Otherwise Validate_PLZ resolves it, and only a
                    // found record overwrites Plz, PlzSub and Ort before the row is saved and
                    // copied into the document header.
                    if (sText != "")
                    {
                        recPLZ = BSH.Main.Validate_PLZ(this, sText);
                        if (!SYSTEM.IsEmpty(recPLZ))
                        {
                            rec.o_Plz = recPLZ.m_Plz;
                            rec.o_PlzSub = recPLZ.m_PlzSub;
                            rec.o_Ort = recPLZ.m_Ort;
                            rec.Update();
                            oBTree.TransferKundeToVorlauf(rec);
                        }
                    }
                    break;
                case 1024: // FibuKonto-Gegenkonto
                    if (sText != "")
                    {
                        // The account must exist under the 9-character key "P" plus KeyStr(sText,
                        // 8). An empty entry skips the check and is saved as an empty account.
                        if (!Create_Kontenplan().FindFirst("P" + KeyStr(sText, 8), 9))
                        {
                            FORM.StatusText = "Konto nicht vorhanden";
                            FORM.Beep();
                            // Leaving here skips rec.Update, so the row keeps its previous account
                            // when the lookup fails.
                            return;
                        }
                    }
                    rec.o_FibuKonto = sText;
                    rec.Update();
                    oBTree.TransferKundeToVorlauf(rec);
                    break;
                default:
                    if (iCol < 2000)
                    {
                        // Grid column ids are the field index plus 1000, so column 1007 writes
                        // field FieldName(7). Set takes the value by ref, which is why it is boxed
                        // in a local first.
                        sField = rec.FieldName(iCol - 1000);
                        object value = IsaControl.InputText;
                        rec.Set(sField, ref value);
                        rec.Update();
                        oBTree.TransferKundeToVorlauf(rec);

                        // Only the generic branch refreshes the toolbar after the transfer.
                        Toolbar.UpdateControls();
                    }
                    break;
            }
        }

        /// <summary>
        /// Returning false refuses row insertion in the address grid; OnDelete_Kunde01_C2001
        /// refuses deletion the same way.
        /// </summary>
        public bool OnInsert_Kunde01_C2001()
        {
            // vorläufig nicht
            return false;
        }

        public bool OnDelete_Kunde01_C2001()
        {
            // vorläufig nicht
            return false;
        }

        /// <summary>
        /// SelectComboKondition positions combo 2010. OnChange_Kunde01_C2010 is empty, so a new
        /// selection is not written back by this file.
        /// </summary>
        public object Source_Kunde01_C2010()
        {
            Interfaces.IVbsCombobox combo;

            combo = GetComboBox(FORM.SubForm, 2010);
            return SelectComboKondition(combo);
        }

        public bool Enable_Kunde01_C2010()
        {
            return VorlaufEditable();
        }

        public void OnChange_Kunde01_C2010()
        {
        }

        public void OnSelect_Text01()
        {
            // UpdateSubform redraws the whole page, because its controls depend on the newly
            // current position in recCurrPos.
            FORM.SetSubForm("Text01");
            UpdateSubform();
        }

        public object Source_Text01_C2008()
        {
            return LuDataField(Data.m_RefKey, "PosNr");
        }

        public bool Enable_Text01_C2008()
        {
            // The position number is editable only for positions with m_Ebene above 0 while the
            // document is editable.
            return oBTree.IsEditable() && (recCurrPos.m_Ebene > 0);
        }

        /// <summary>
        /// Loads the position identified by Data.m_RefKey, lets oBTree.OnFieldValidate apply the
        /// new "PosNr", then refreshes DATA through RefreshEx(true, false).
        /// </summary>
        public void OnValidate_Text01_C2008()
        {
            int iCol;
            string sText;

            iCol = 2008;
            sText = FORM.SubForm.GetControlData(iCol);

            IBelPos rec = LuData(Data.m_RefKey);
            oBTree.OnFieldValidate(rec, "PosNr", sText);
            DATA.RefreshEx(true, false);
        }
        public object Source_Text01_C2002()
        {
            return recCurrPos.m_TxtNr;
        }

        public bool Enable_Text01_C2002()
        {
            // The text number and its search button 2007 are editable only when m_KzDrk1 is 1.
            return oBTree.IsEditable() && (recCurrPos.m_KzDrk1 == 1);
        }

        /// <summary>
        /// Applies the new "TxtNr" through OnFieldValidate, then refreshes DATA, the whole page and
        /// the linked preview, since a different text number can change the text and the flags
        /// shown.
        /// </summary>
        public void OnValidate_Text01_C2002()
        {
            int iCol;
            string sText;

            iCol = 2002;
            sText = FORM.SubForm.GetControlData(iCol);

            IBelPos rec = LuData(Data.m_RefKey);
            oBTree.OnFieldValidate(rec, "TxtNr", sText);
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }

        public void OnProperties_Text01_C2002()
        {
            // Runs the text search of button 2007 first, then moves focus back to the number
            // field.
            OnClick_Text01_C2007();
            FORM.SubForm.FocusControl = 2002;  // ab hier sollte TAB-Reihenfolge stimmen
        }
        public object Source_Text01_C2007()
        {
            return "";
        }

        public bool Enable_Text01_C2007()
        {
            return oBTree.IsEditable() && (recCurrPos.m_KzDrk1 == 1);
        }

        public void OnClick_Text01_C2007()
        {
            // The search result is applied only when OnSearchLangtextEx returns true. The preview
            // references are then invalidated so the preview rebuilds with the new text.
            if (OnSearchLangtextEx(false))
            {
                oBTree.InvalidatePreviewRefs(DATA);
                UpdateSubform();
            }
        }
        public object Source_Text01_C2001()
        {
            // TextBoxSetup gets the current position, the control id and whether the row's m_Ebene
            // is 0, and returns the content for the text box.
            return TextBoxSetup(recCurrPos, (2001), Data.m_Ebene == 0);
        }

        /// <summary>
        /// Clearing Modify on focus lets OnKillFocus_Text01_C2001 save only text changed during
        /// this focus visit. Tabbing through the box without typing writes nothing.
        /// </summary>
        public void OnSetFocus_Text01_C2001()
        {
            FORM.SubForm.GetTextBox(2001).Modify = false;
        }

        public void OnKillFocus_Text01_C2001()
        {
            Interfaces.IVbsTextBox text;

            text = FORM.SubForm.GetTextBox(2001);
            if (text.Modify)
            {
                // SetPosText stores the edited text. Checkbox 2006 is redrawn because its value
                // reads m_KzDrk1, which the new text can change.
                oBTree.SetPosText(recCurrPos, text.Text);
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2006);
                RefreshAndLinkPreview(DATA);
            }
        }
        public object Source_Text01_C2003()
        {
            return recCurrPos.m_DrkLF;
        }

        public bool Enable_Text01_C2003()
        {
            // Both print flags, m_DrkLF and m_DrkFF, are locked for records whose m_SatzArt is
            // BSA_LVROOT.
            return oBTree.IsEditable() && (recCurrPos.m_SatzArt != BSA_LVROOT); // Anhang
        }

        /// <summary>
        /// Record toggle pattern: flip the o_ field, clear o_Saved, call Update, then mark
        /// oBTree.modified so the document counts as changed. After that DATA and the preview are
        /// refreshed so the change is visible.
        /// </summary>
        public void OnClick_Text01_C2003()
        {
            recCurrPos.o_DrkLF = !recCurrPos.m_DrkLF;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            DATA.Refresh();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Text01_C2004()
        {
            return recCurrPos.m_DrkFF;
        }

        public bool Enable_Text01_C2004()
        {
            return oBTree.IsEditable() && (recCurrPos.m_SatzArt != BSA_LVROOT)/*Anhang*/ ;
        }

        public void OnClick_Text01_C2004()
        {
            recCurrPos.o_DrkFF = !recCurrPos.m_DrkFF;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            DATA.Refresh();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Text01_C2009()
        {
            return Data.m_FloskelJN;
        }

        public bool Enable_Text01_C2009()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Toggles m_FloskelJN using the same record pattern, but redraws text box 2001 instead of
        /// the preview.
        /// </summary>
        public void OnClick_Text01_C2009()
        {
            recCurrPos.o_FloskelJN = !recCurrPos.m_FloskelJN;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            DATA.Refresh();
            FORM.SubForm.UpdateItem(2001);
        }
        public object Source_Text01_C2010()
        {
            return bDispPosTextEx;
        }

        public void OnClick_Text01_C2010()
        {
            // bDispPosTextEx is only a form-level view flag and is not stored in any record. Text
            // box 2001 is redrawn to apply it, and OnValidate_Text02_C2011 also checks it.
            bDispPosTextEx = !bDispPosTextEx;
            FORM.SubForm.UpdateItem(2001);
        }
        public object Source_Text01_C2005()
        {
            return recCurrPos.m_KzDrk2 == 1;
        }

        public bool Enable_Text01_C2005()
        {
            // Position hat Langtext
            return oBTree.IsEditable() && recCurrPos.m_KzDrk1 == 1 && recCurrPos.m_SatzArt != BSA_LVROOT;
        }

        public void OnClick_Text01_C2005()
        {
            // Only the value 1 counts as on, so any other stored value of m_KzDrk2 is switched to
            // 1.
            if (recCurrPos.m_KzDrk2 == 1)
            {
                recCurrPos.o_KzDrk2 = 0;
            }
            else
            {
                recCurrPos.o_KzDrk2 = 1;
            }

            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            // The position-text cache is cleared before DATA.Refresh and UpdateSubform, so the
            // text is built again from the new flag.
            oBTree.ClearPosTextCache();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }

        public object Source_Text01_C2006()
        {
            return recCurrPos.m_KzDrk1 == 1;
        }

        public bool Enable_Text01_C2006()
        {
            // Unlike the other checkboxes, this one depends on TextBoxEnabled() rather than
            // oBTree.IsEditable().
            return recCurrPos.m_SatzArt != BSA_LVROOT/*AH*/ && TextBoxEnabled();
        }

        /// <summary>
        /// Acts only while m_KzDrk1 is not 1, by writing the position's current text back through
        /// SetPosText. Clicking when it is already 1 changes nothing. 2001, 2002 and 2007 are
        /// redrawn because 2002 and 2007 are enabled by m_KzDrk1.
        /// </summary>
        public void OnClick_Text01_C2006()
        {
            if (recCurrPos.m_KzDrk1 != 1)
            {
                oBTree.SetPosText(recCurrPos, oBTree.GetPosText(recCurrPos));
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2001);
                FORM.SubForm.UpdateItem(2002);
                FORM.SubForm.UpdateItem(2007);
            }
        }

        public void OnSelect_Text02()
        {
            FORM.SetSubForm("Text02");
            /* 14.10.03 UpdateItem geht bei neuer Pos nicht! */
            UpdateSubform();
        }
        /// <summary>
        /// The Text02 page repeats the Text01 handlers control for control. It adds grid 2011 for
        /// the position's dimension rows.
        /// </summary>
        public object Source_Text02_C2008()
        {
            return LuDataField(Data.m_RefKey, "PosNr");
        }

        public bool Enable_Text02_C2008()
        {
            return oBTree.IsEditable() && (recCurrPos.m_Ebene > 0);
        }

        public void OnValidate_Text02_C2008()
        {
            int iCol;
            string sText;

            iCol = 2008;
            sText = FORM.SubForm.GetControlData(iCol);

            IBelPos rec = LuData(Data.m_RefKey);
            oBTree.OnFieldValidate(rec, "PosNr", sText);
            DATA.RefreshEx(true, false);
        }
        public object Source_Text02_C2002()
        {
            return recCurrPos.m_TxtNr;
        }

        public bool Enable_Text02_C2002()
        {
            return oBTree.IsEditable() && (recCurrPos.m_KzDrk1 == 1);
        }

        public void OnValidate_Text02_C2002()
        {
            int iCol;
            string sText;

            iCol = 2002;
            sText = FORM.SubForm.GetControlData(iCol);

            IBelPos rec = LuData(Data.m_RefKey);
            oBTree.OnFieldValidate(rec, "TxtNr", sText);
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }

        public void OnProperties_Text02_C2002()
        {
            OnClick_Text02_C2007();
            FORM.SubForm.FocusControl = 2002;
        }
        public object Source_Text02_C2007()
        {
            return "";
        }

        public bool Enable_Text02_C2007()
        {
            return oBTree.IsEditable() && (recCurrPos.m_KzDrk1 == 1);
        }

        public void OnClick_Text02_C2007()
        {
            if (OnSearchLangtextEx(false))
            {
                oBTree.InvalidatePreviewRefs(DATA);
                UpdateSubform();
            }
        }
        public object Source_Text02_C2001()
        {
            return TextBoxSetup(recCurrPos, (2001), Data.m_Ebene == 0);
        }

        public void OnSetFocus_Text02_C2001()
        {
            FORM.SubForm.GetTextBox(2001).Modify = false;
        }

        /// <summary>
        /// Saves the text box content only when Modify was set after the focus reset in
        /// OnSetFocus_Text02_C2001, matching the Text01 handler.
        /// </summary>
        public void OnKillFocus_Text02_C2001()
        {
            Interfaces.IVbsTextBox text;

            text = FORM.SubForm.GetTextBox(2001);
            if (text.Modify)
            {
                oBTree.SetPosText(recCurrPos, text.Text);
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2006);
                RefreshAndLinkPreview(DATA);
            }
        }
        public object Source_Text02_C2003()
        {
            return recCurrPos.m_DrkLF;
        }

        public bool Enable_Text02_C2003()
        {
            return oBTree.IsEditable() && (recCurrPos.m_SatzArt != BSA_LVROOT); // Anhang
        }

        public void OnClick_Text02_C2003()
        {
            recCurrPos.o_DrkLF = !recCurrPos.m_DrkLF;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            DATA.Refresh();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Text02_C2004()
        {
            return recCurrPos.m_DrkFF;
        }

        public bool Enable_Text02_C2004()
        {
            return oBTree.IsEditable() && (recCurrPos.m_SatzArt != BSA_LVROOT)/*Anhang*/ ;
        }

        public void OnClick_Text02_C2004()
        {
            recCurrPos.o_DrkFF = !recCurrPos.m_DrkFF;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            DATA.Refresh();
            RefreshAndLinkPreview(DATA);
        }
        public object Source_Text02_C2009()
        {
            return (Data.m_FloskelJN);
        }

        public bool Enable_Text02_C2009()
        {
            return oBTree.IsEditable();
        }

        public void OnClick_Text02_C2009()
        {
            recCurrPos.o_FloskelJN = !recCurrPos.m_FloskelJN;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            oBTree.modified = true;
            FORM.SubForm.UpdateItem(2001);
        }
        public object Source_Text02_C2010()
        {
            return (bDispPosTextEx);
        }

        public void OnClick_Text02_C2010()
        {
            bDispPosTextEx = !bDispPosTextEx;
            FORM.SubForm.UpdateItem(2001);
        }
        public object Source_Text02_C2005()
        {
            return recCurrPos.m_KzDrk2 == 1;
        }

        public bool Enable_Text02_C2005()
        {
            // Position hat Langtext
            return oBTree.IsEditable() && (recCurrPos.m_KzDrk1 == 1) && (recCurrPos.m_SatzArt != BSA_LVROOT);
        }

        /// <summary>
        /// Switches m_KzDrk2 between 0 and 1, clearing the text cache before the refresh just as
        /// OnClick_Text01_C2005 does.
        /// </summary>
        public void OnClick_Text02_C2005()
        {
            if (recCurrPos.m_KzDrk2 == 1)
            {
                recCurrPos.o_KzDrk2 = 0;
            }
            else
            {
                recCurrPos.o_KzDrk2 = 1;
            }

            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            oBTree.ClearPosTextCache();
            DATA.Refresh();
            UpdateSubform();
            RefreshAndLinkPreview(DATA);
        }

        public object Source_Text02_C2006()
        {
            return recCurrPos.m_KzDrk1 == 1;
        }

        public bool Enable_Text02_C2006()
        {
            return (recCurrPos.m_SatzArt != BSA_LVROOT/*AH*/) && TextBoxEnabled();
        }

        public void OnClick_Text02_C2006()
        {
            if (recCurrPos.m_KzDrk1 != 1)
            {
                oBTree.SetPosText(recCurrPos, oBTree.GetPosText(recCurrPos));
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2001);
                FORM.SubForm.UpdateItem(2002);
                FORM.SubForm.UpdateItem(2007);
            }
        }
        public object Source_Text02_C2011()
        {
            // The grid is bound to a key built from the document key, the position's m_RefKey and
            // the suffix "TB".
            return oBTree.mBelegKey + Data.m_RefKey + "TB";
        }

        /// <summary>
        /// Only the comment column 1008 is stored; edits in any other column are ignored. Nothing
        /// is written while the document is not editable or the position is of type BSA_LVROOT.
        /// </summary>
        public void OnValidate_Text02_C2011()
        {
            IsaGridRecord ogrd;
            IBelPosDimension rec;

            if (!oBTree.IsEditable() || (recCurrPos.m_SatzArt == BSA_LVROOT)/*Anhang*/ ) return;

            ogrd = GetSubFormGrid(2011);
            rec = new CBelPosDimension(ogrd);
            switch (ogrd.InputCol)
            {
                case 1008: // Zeile 2
                    rec.o_Comment = ogrd.InputText;
                    rec.Update();
                    // Text box 2001 is redrawn only while bDispPosTextEx is set, because only then
                    // does it need the new comment.
                    if (bDispPosTextEx)
                    {
                        FORM.SubForm.UpdateItem(2001);
                    }
                    oBTree.modified = true;
                    break;
            }
        }

        /// <summary>
        /// Returning false refuses new rows in the dimension grid.
        /// </summary>
        public bool OnInsert_Text02_C2011()
        {
            return false;
        }
    }
}

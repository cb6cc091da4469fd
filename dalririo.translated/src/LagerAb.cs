/*
 * Handles stock outgoing ("A") documents: it adds positions to a header, fills them from article
 * master data, works out purchase, sales and total prices, and leaves pre-calculation and posting
 * to stored procedures. OnInit must run before anything else, because it creates the SQL and
 * supplier goods-group helpers and reads the default stock and consumption accounts. Each public
 * method that takes an object unwraps the record wrapper into a typed header or position and
 * passes it to a private counterpart. Prices flow from SetArtikelStammdaten through
 * SetArtikelPreise_Stamm or _Lager into Calc_NettoGesamt, then Calc_VkPreis2 and Calc_VkGesamt.
 */
using saRecordLib;
using craftsMgt.Database;
using craftsBase.Modules;

namespace dalririo.translated
{
    /// <summary>
    /// Module für Lagerbewegungen
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7435426D-10C0-4B3A-9CA3-BF8000042011")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class LagerAb : CDalriRio, ILagerAb
    {
        public LagerAb(CVbsFormModule param_Form)
			: base(param_Form)
        {
        }

        /// <summary>
        /// Created in OnInit; null until then, so Calculation and BelegVerbuchen need OnInit to
        /// have run.
        /// </summary>
        public SqlHelper oSqlHelper { get; set; }
        public LiefWaGru oLiefWaGru { get; set; }
        /// <summary>
        /// Default stock account; new positions, manual positions and articles without a supplier
        /// goods-group account use it as LgKto.
        /// </summary>
        public string mLagerKonto { get; set; }
        public string mVerbrauchsKonto { get; set; }
        
        public override void DalriRioMain()
        {
        }

        private LagerAb ThisObject()
        {
            return this;
        }
        public override void OnInit()
        {
            oSqlHelper = new SqlHelper(this.BSH);
            oLiefWaGru = new LiefWaGru(this.BSH);
            // Both accounts are read once here; later changes to the settings are not seen until
            // OnInit runs again.
            mLagerKonto = GetFS_String(6213);
            mVerbrauchsKonto = GetFS_String(6214);
        }

        public override void OnDestroy()
        {
        }
		
		public string GetLagerKonto()
		{
			return mLagerKonto;
		}
		
		public string GetVerbrauchsKonto()
		{
			return mVerbrauchsKonto;
		}

        /// <summary>
        /// Ermittelt die Neversteuerung aus Neversteuerungsnachlagen
        /// und neversteuerten Artikeln für den übergebenen Artikel
        /// </summary>
        public double Ne_Artikel(string Lkz, string Artnr)
        {
            double wNe = 0d;
            double wProz = 0d;
            var recNeZusch = Create_NeZuschlaege();
            var recNichtEis = Create_Nichteisen();

            recNeZusch.CurrentKey = 0;
            // Key is Lkz padded to 2 plus Artnr padded to 18, giving 20 characters; the same key
            // layout is used for master data lookups below.
            recNeZusch.FindFirst(KeyStr(Lkz, (short)2) + KeyStr(Artnr, (short)18), 20);
            recNichtEis.CurrentKey = 0;
            wNe = 0;
            //!Artikel im NE-Zuschlag werden saldiert...
            while(recNeZusch.Recno > 0)
                if(recNeZusch.m_Lkz != Lkz || recNeZusch.m_Artnr != Artnr)
                    recNeZusch.SeekTo(0);
                else
                {
                    if(recNichtEis.FindFirst(KeyStr(recNeZusch.m_NeKz, (short)2), 2)){
                        wProz = 0;
                        // Difference between the day price per kg and the base price per kg, e.g.
                        // 800/100 - 150/100 = 6.5; a zero divisor leaves it at 0.
                        if(recNeZusch.m_KgJeBasis != 0 && recNichtEis.m_KgJePreis != 0)
                            wProz = recNichtEis.m_Tagespreis / recNichtEis.m_KgJePreis - recNeZusch.m_BasisPreis / recNeZusch.m_KgJeBasis;
                        // Each surcharge row adds 100 * weight * difference / packing, e.g. 100 *
                        // (2 * 6.5) / 100 = 13; rows with packing 0 add nothing.
                        if(recNeZusch.m_Gebinde != 0)
                            wNe = wNe + 100 * (recNeZusch.m_Gewicht * wProz) / recNeZusch.m_Gebinde;
                    }
                    recNeZusch.GoNext();
                }
            // Returns 0 when the article has no surcharge rows or none of their NeKz codes is
            // found.
            return SYSTEM.Round(wNe, 2);
        }
		
        /// <summary>
        /// Nimmt ein Kopf-Objekt entgegen, erzeugt und fügt daran eine Position an
        /// und liefert die erzeugte, eindeutige Datenbanknummer der neuen Position
        /// </summary>
        public int Insert_Position(object recKopf)
        {
            // A null header is passed on as null.
            return this.private_Insert_Position((recKopf != null ? new craftsMgt.Database.CLagerEinKopf(((IsaRecord)recKopf).innerRecord) : null));
        }

        private int private_Insert_Position(craftsMgt.Database.ILagerEinKopf recKopf)
        {
            craftsMgt.Database.ILagerEinPos recLagerEinPos;
            int LagerEinPosPosNr = 0;

            recLagerEinPos = this.Create_LagerEinPos();

            // Goes to the last position of this document (type 1 character plus number as 8
            // digits, 9 characters) to get the next position number, e.g. last PosNr 3 gives 4.
            recLagerEinPos.FindLast(KeyStr(recKopf.m_Typ, (short)1) + SYSTEM.FormatLong(recKopf.m_BelNr, (short)8), 9);
            LagerEinPosPosNr = SYSTEM.CastLong(recLagerEinPos.m_PosNr) + 1;
            // Moves off the found position before the fields of the new one are set.
            recLagerEinPos.SeekTo(0);
            recLagerEinPos.o_PosNr = LagerEinPosPosNr;
            recLagerEinPos.o_BelNr = recKopf.m_BelNr;
            recLagerEinPos.o_BelTyp = recKopf.m_Typ;
            recLagerEinPos.o_PrjNr = recKopf.m_PrjNr;
            // Marks the position as outgoing; PreisJe and Menge start at 1, so the total formulas
            // never divide by zero.
            recLagerEinPos.o_ZuAb = "A";
            recLagerEinPos.o_LgKto = GetLagerKonto();
            recLagerEinPos.o_PreisJe = (object)1;
            recLagerEinPos.o_Menge = (object)1;
            recLagerEinPos.Insert();
            // The new record number is returned as the position's unique database number.
            return recLagerEinPos.Recno;
        }


        public void SetArtikelStammdaten(object recPos, string Lkz, string Artnr)
        {
            this.private_SetArtikelStammdaten((recPos != null ? new craftsMgt.Database.CLagerEinPos(((IsaRecord)recPos).innerRecord) : null), Lkz, Artnr);
        }

        private void private_SetArtikelStammdaten(craftsMgt.Database.ILagerEinPos recPos, string Lkz, string Artnr)
        {
            craftsMgt.Database.IStammpositionen voriDalriRio_recStamm;
            double wVkPreis = 0;
            string wLKto = "";

            voriDalriRio_recStamm = Create_Stammpositionen();
            
            // Empty country code and article number both mean a manual position, and its article
            // data is cleared.
            if (Lkz == "" && Artnr == "")
            {
                this.SetArtikelDaten_Manuell(recPos);
                return;
            }
            // An unknown article leaves the position unchanged.
            if (!voriDalriRio_recStamm.FindFirst(KeyStr(Lkz, (short)2) + KeyStr(Artnr, (short)18), 20))
            {
                return;
            }
            // Price unit times packing, e.g. unit value 100 and packing 5 give PreisJe 500;
            // packings of 0.001 or less are ignored.
            wVkPreis = this.BSH.Main.GetPeValue(voriDalriRio_recStamm.m_Pe);
            if (voriDalriRio_recStamm.m_Gebinde > 0.001)
            {
                wVkPreis = wVkPreis * voriDalriRio_recStamm.m_Gebinde;
            }
            // The supplier goods-group account wins; when it is empty, the default stock account
            // is used.
            wLKto = this.oLiefWaGru.GetLiefWaKonto(voriDalriRio_recStamm.m_Lkz, voriDalriRio_recStamm.m_Artnr);
            if (wLKto == "")
            {
                wLKto = this.GetLagerKonto();
            }
            recPos.o_Lkz = voriDalriRio_recStamm.m_Lkz;
            recPos.o_Artnr = voriDalriRio_recStamm.m_Artnr;
            recPos.o_Bez1 = voriDalriRio_recStamm.m_Bez1;
            recPos.o_Bez2 = voriDalriRio_recStamm.m_Bez2;
            recPos.o_Merkmal = voriDalriRio_recStamm.m_Merkmal;
            recPos.o_LgKto = wLKto;
            recPos.o_PreisJe = wVkPreis;
            recPos.o_Einheit = this.BSH.Main.GetMeText(voriDalriRio_recStamm.m_Einheit);
            // "Z" positions take list prices from the master data. All others, including the "A"
            // positions from Insert_Position, use the average purchase price.
            if(recPos.m_ZuAb == "Z")
                SetArtikelPreise_Stamm(recPos, voriDalriRio_recStamm);
            else
            {
                SetArtikelPreise_Lager(recPos, voriDalriRio_recStamm);
            }
            // Runs after the purchase prices are set, because the markup in Calc_VkPreis2 is
            // applied to m_NettoEk.
            Calc_VkPreis2(recPos, voriDalriRio_recStamm);
        }
		
		private void SetArtikelPreise_Lager(craftsMgt.Database.ILagerEinPos recPos, craftsMgt.Database.IStammpositionen recTeil)
		{
			double wEk = 0;
			// Average purchase price scaled to the price unit, e.g. 2.5 * 100 = 250.
			wEk = recTeil.m_Durchek * recPos.m_PreisJe;
			// Without a usable average price (under 0.01), master list prices are used instead.
			if(wEk < 0.01)
			{
				this.SetArtikelPreise_Stamm(recPos, recTeil);
				return;
			}
			recPos.o_BruttoEk = wEk;
			recPos.o_Rabatt1 = 0d;
			recPos.o_Rabatt2 = 0d;
			recPos.o_NeJe100 = 0d;
			// Discounts and metal surcharge are zero here, so net equals gross.
			recPos.o_NettoEk = recPos.m_BruttoEk;
			Calc_NettoGesamt(recPos);
			recPos.Update();
		}
		
		private void SetArtikelPreise_Stamm(craftsMgt.Database.ILagerEinPos recPos, craftsMgt.Database.IStammpositionen recTeil)
		{
			double wEk = 0;
			recPos.o_BruttoEk = recTeil.m_Bruttoek;
			recPos.o_Rabatt1 = recTeil.m_Rabatt1;
			recPos.o_Rabatt2 = recTeil.m_Rabatt2;
			// Metal surcharge per 100 units, from Ne_Artikel.
			recPos.o_NeJe100 = this.Ne_Artikel(recTeil.m_Lkz, recTeil.m_Artnr);
			wEk = recTeil.m_Bruttoek;
			// Discounts apply one after the other, not added: 100 less 10% is 90, less 5% is 85.5;
			// a surcharge of 13 at PreisJe 100 adds 13, giving 98.5.
			wEk -= wEk * recTeil.m_Rabatt1 / 100;
			wEk -= wEk * recTeil.m_Rabatt2 / 100;
			wEk += recPos.m_NeJe100 * recPos.m_PreisJe / 100;
			recPos.o_NettoEk = wEk;
			Calc_NettoGesamt(recPos);
			recPos.Update();
		}
		
		/// <summary>
		/// Clears article, account and price fields; Menge is left as it is.
		/// </summary>
		private void SetArtikelDaten_Manuell(craftsMgt.Database.ILagerEinPos recPos)
		{
			recPos.o_Lkz = "";
			recPos.o_Artnr = "";
			recPos.o_Bez1 = "";
			recPos.o_Bez2 = "";
			recPos.o_Merkmal = "";
			recPos.o_LgKto = this.GetLagerKonto();
			recPos.o_PreisJe = 1;
			recPos.o_BruttoEk = 0d;
			recPos.o_Rabatt1 = 0d;
			recPos.o_Rabatt2 = 0d;
			recPos.o_NeJe100 = 0d;
			recPos.o_NettoEk = 0d;
			recPos.o_NettoGes = 0d;
			recPos.Update();
		}
        /// <summary>
        /// Berechnet den Netto-Gesamtpreis der übergebenen Position
        /// </summary>
		public void Calc_NettoGesamt(object recPos)
        {
            
            this.private_Calc_NettoGesamt((recPos != null ? new craftsMgt.Database.CLagerEinPos(((IsaRecord)recPos).innerRecord) : null));
        }

        private void private_Calc_NettoGesamt(craftsMgt.Database.ILagerEinPos recPos)
        {
            // A price unit below 0.001 is set to 1 and written back, so the division cannot be by
            // zero.
            if (recPos.m_PreisJe < 0.001)
                recPos.o_PreisJe = 1d;
            // Total for the quantity, e.g. 20 * 98.5 / 100 = 19.7.
            recPos.o_NettoGes = recPos.m_Menge * recPos.m_NettoEk / recPos.m_PreisJe;
        }

        /// <summary>
        /// Kalkuliert den VK-Preis analog dem Artikel der Position
        /// </summary>
        public void Calc_VkPreis(object recPos)
        {
            this.private_Calc_VkPreis((recPos != null ? new craftsMgt.Database.CLagerEinPos(((IsaRecord)recPos).innerRecord) : null));
        }

        private void private_Calc_VkPreis(craftsMgt.Database.ILagerEinPos recPos)
        {
            
            craftsMgt.Database.IStammpositionen recTeil = Create_Stammpositionen();
            // Looks up the master record of the position's own article, so the sales price can be
            // recalculated after the article or net price changes.
            recTeil.FindFirst(KeyStr(recPos.m_Lkz, (short)2) + KeyStr(recPos.m_Artnr, (short)18), 20);
            Calc_VkPreis2(recPos, recTeil);
        }

        /// <summary>
        /// Kalkuliert den VK-Gesamt analog dem Vk-Preis
        /// </summary>
        public void Calc_VkGesamt(object recPos)
        {
            this.private_Calc_VkGesamt((recPos != null ? new craftsMgt.Database.CLagerEinPos(((IsaRecord)recPos).innerRecord) : null));
        }

        private void private_Calc_VkGesamt(craftsMgt.Database.ILagerEinPos recPos)
        {
            if (recPos.m_PreisJe < 0.001)
            {
                recPos.o_PreisJe = 1d;
            }
            // Sales total, e.g. 20 * 118.2 / 100 = 23.64.
            recPos.o_VkGesamt = recPos.m_Menge * recPos.m_VkPreis / recPos.m_PreisJe;
        }

        private void Calc_VkPreis2(craftsMgt.Database.ILagerEinPos recPos, craftsMgt.Database.IStammpositionen recTeil)
        {
            craftsMgt.Database.IKalkulationsgruppen wKg;
            // With the flag set, the master's fixed sales price is used; otherwise the markup of
            // the article's calculation group (Kgmat as 2 digits) is used.
            if (recTeil.m_KzVk2JN == true)
                recPos.o_VkPreis = recTeil.m_Vkm2;
            else
            {
                wKg = Create_Kalkulationsgruppen();
                wKg.FindFirst(SYSTEM.FormatLong(recTeil.m_Kgmat, (short)2), 2);
                // Net price plus percentage markup, e.g. 98.5 * (100 + 20) / 100 = 118.2.
                recPos.o_VkPreis = recPos.m_NettoEk * ((100 + wKg.m_VhMat) / 100);
            }
            // The sales total is recalculated every time the sales price changes.
            Calc_VkGesamt(recPos);
        }

        /// <summary>
        /// Vorkalkulation der AB
        /// </summary>
        public void Calculation(int Belnr)
		{
			string SQLString = "";
			// The pre-calculation runs entirely in the stored procedure, keyed only by the
			// document number.
			SQLString = "EXECUTE [dbo].[itcproc_LagerAb_Calculate] " + CStr(Belnr);
            oSqlHelper.ExecuteStatement(SQLString);
		}

        /// <summary>
        /// Testet die Buchung des übergebenen Beleges
        /// </summary>
        public bool Beleg_IsVerbucht(int Belnr)
        {
            craftsMgt.Database.ILagerEinKopf voilDalriRio_recKopf;

            voilDalriRio_recKopf = Create_LagerEinKopf();
            voilDalriRio_recKopf.CurrentKey = 0;

            // Only outgoing headers are checked: "A" plus the number as 8 digits.
            if (voilDalriRio_recKopf.FindFirst("A" + SYSTEM.FormatLong(Belnr, (short)8), 9))
            {
                // A document counts as posted once it has a transaction number or a journal line
                // number.
                if (voilDalriRio_recKopf.m_TransNo != "")
                    return true;
                if (voilDalriRio_recKopf.m_KladLfdNr != 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Bucht einen übergebenen LagerABBeleg zur übergebenen belegnummer
        /// </summary>
		public bool BelegVerbuchen(int mBelegNr, bool bNurLager)
		{

            string SQLString = "";
            bool bErg = false;
            int nNurLager = 0;

            bErg = false;
            nNurLager = 0;

            // The procedure takes the stock-only flag as 0 or 1.
            if (bNurLager == true)
                nNurLager = 1;

            // A document that is already posted is not posted again; the method then returns false
            // and shows no message.
            if (Beleg_IsVerbucht(mBelegNr) == false)
            {
                SQLString =
                  "EXECUTE [dbo].[itcproc_LagerAb_Kontieren] " + CStr(mBelegNr) + "," + CStr(nNurLager);
                var result = oSqlHelper.ExecuteStatement(SQLString);

                // The procedure's first row tells the outcome: success "1" means posted; otherwise
                // its msg text is shown.
                if (SYSTEM.IsEmpty(result) == false && result.getRecordCount() > 0)
                {
                    var record = result.getRecord(0);
                    if (CStr(record.Get("success")) == "1")
                        bErg = true;
                    else
                        this.Confirm("", CStr(record.Get("msg")));
                }
            }

            if (bErg == true)
                this.Confirm("", "Der Beleg wurde verbucht.");

            return bErg;
            
		}

        /// <summary>
        /// Ermittelt die Transaktionsnummer einer Lagerkladde einem übergebenen AB-Lagerbeleg
        /// </summary>
		public string FindFibuTransAction2(object Kopf)
        {
            return this.private_FindFibuTransAction2((Kopf != null ? new craftsMgt.Database.CLagerEinKopf(((IsaRecord)Kopf).innerRecord) : null));
        }

        private string private_FindFibuTransAction2(craftsMgt.Database.ILagerEinKopf Kopf)
        {
            craftsMgt.Database.IKladdenZeile voioorDalriRio_recKadlZeile;

            // A transaction number already on the header is returned without a lookup; without a
            // journal line number there is nothing to look up.
            if (Kopf.m_TransNo != "")
                return Kopf.m_TransNo;
            if(Kopf.m_KladLfdNr == 0)
                return "";
            voioorDalriRio_recKadlZeile = Create_KladdenZeile();
            voioorDalriRio_recKadlZeile.CurrentKey = 0;
            // Journal key: KladCode padded to 20 plus KladLfdNr as 8 digits, 28 characters.
            if(voioorDalriRio_recKadlZeile.FindFirst(KeyStr(Kopf.m_KladCode, (short)20) + SYSTEM.FormatLong(Kopf.m_KladLfdNr, (short)8), 28) && voioorDalriRio_recKadlZeile.m_TransNo != "")
            {
                // Stores the found number on the header, so later calls return it straight away,
                // and Beleg_IsVerbucht then sees it as posted.
                Kopf.o_TransNo = voioorDalriRio_recKadlZeile.m_TransNo;
                Kopf.Update();
                return Kopf.m_TransNo;
            }
            return "";
		}
		
		/// <summary>
		/// Prüft, ob die Perioden noch geöffnet ist und zeigt ggf. eine Warnung
		/// </summary>
		public bool TestBuchPeriode(string bsDatum)
		{
			// Returns true without a message when the booking date lies in an open period.
			if(this.BSH.Main.TestBuchPeriode(bsDatum))
				return true;
			Confirm("", "Achtung das Buchungsdatum liegt außerhalb des Vorgabezeitraums.");
			return false;
		}
    }



}

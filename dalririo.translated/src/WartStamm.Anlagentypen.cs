/*
 * Partial WartStamm methods for maintenance machines (Anlagen), machine types, orders and their
 * child tables, all working through record objects from the Create_ factories. Each record is
 * found by a key string, usually an id padded to eight characters with SYSTEM.FormatLong, and
 * records are deleted with a "find first, delete, repeat" loop. Creating a machine from a type
 * chains into UpdateAnlagenTyp, which then runs UpdateTeile and UpdateLeistungen to copy the
 * type's packets into parts, dimensions and service lines. New ids and position numbers come from
 * the last record in key order plus one.
 */
using System;
using saRecordLib;
using craftsMgt;
using craftsReport;
using saXmlHtmlParser;
using craftsBase.Modules;
using craftsMgt.Database;
using Database = craftsMgt.Database;

namespace dalririo.translated
{
	public partial class WartStamm : CDalriRio, IWartStamm
	{
		
        /// <summary>
        /// Clears one machine type: its WartungsTypen record and its WartungsTypenDaten lines. It
        /// always returns true, even when nothing matched.
        /// </summary>
        public Boolean DeleteAnlagenTypRec(int mTypId)
        {
            // Diese Funktion löscht einen Anlagentyp-Record aus dem Anlagentyp-File
            Database.IWartungsTypen recTypen = Create_WartungsTypen();
            // FindFirstR is called again after each Delete, so the loop ends only when no record
            // matches the padded id. The same pattern is used for every cascade delete in this
            // class.
            while (recTypen.FindFirstR("" + SYSTEM.FormatLong(mTypId, 8))) { recTypen.Delete(); }
            Database.IWartungsTypenDaten recTypenDaten = Create_WartungsTypenDaten();
            while (recTypenDaten.FindFirstR("" + SYSTEM.FormatLong(mTypId, 8))) { recTypenDaten.Delete(); }
            return true;
        }

        /// <summary>
        /// Removes an order in order: positions, then the order record, then its reports.
        /// Afterwards it recomputes the reserved flag of the machine the order belonged to. Always
        /// returns true.
        /// </summary>
        public Boolean DeleteAuftragRec(int mAuftragId)
        {
            // Diese Funktion löscht einen Wartungsauftrag
            string recDatumKey = "";
            int mAnlagenId = 0;
            Database.IWartungsPosten recPosten = Create_WartungsPosten();
            while (recPosten.FindFirstR("" + SYSTEM.FormatLong(mAuftragId, 8))) { recPosten.Delete(); }
            Database.IWartungsAuftraege recAuftraege = Create_WartungsAuftraege();
            // If several order records match, mAnlagenId keeps the machine id of the last one
            // deleted. If none match it stays 0, and TestVorgemerkt later looks up machine 0.
            while (recAuftraege.FindFirstR("" + SYSTEM.FormatLong(mAuftragId, 8)))
            {
                mAnlagenId = recAuftraege.m_AnlagenId;
                recAuftraege.Delete();
            }
            Database.IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
            Database.IWartungsMeldungsZeilen recMeldungsZeilen = Create_WartungsMeldungsZeilen();
            // Index 3 is searched with the order id, so this loop visits the reports linked to the
            // order being deleted.
            recMeldungen.CurrentKey = 3;
            while (recMeldungen.FindFirstR("" + SYSTEM.FormatLong(mAuftragId, 8)))
            {
                // Reports with a status below 5 are deleted with their lines. Those at 5 or above
                // are kept but detached from the order. Either branch stops the record from
                // matching the order key again, which is what lets the while loop end.
                if (recMeldungen.m_Status < 5)
                {
                    // Report lines are keyed by machine id plus the report date rearranged to
                    // year-month-day. The last four characters give the year, characters four and
                    // five the month, and the first two the day, so m_Datum is expected in a
                    // day.month.year layout.
                    recDatumKey = "" + SYSTEM.FormatLong(recMeldungen.m_AnlagenId, 8) + Right(recMeldungen.m_Datum, 4) + "-" + Right(Left(recMeldungen.m_Datum, 5), 2) + "-" + Left(recMeldungen.m_Datum, 2);
                    while (recMeldungsZeilen.FindFirstR(recDatumKey)) { recMeldungsZeilen.Delete(); }
                    recMeldungen.Delete();
                }
                else
                {
                    recMeldungen.o_AuftragId = 0;
                    recMeldungen.Update();
                }
            }
            // The order's text blob is deleted only if it exists. The key is "AUF" plus the padded
            // order id, passed through KeyStrR to width 15.
            if (BSH.ExistsTextBlob(25, "AU", "AUF" + KeyStrR("" + SYSTEM.FormatLong(mAuftragId, 8), 15))) { BSH.DeleteTextBlob(25, "AU", "AUF" + KeyStrR("" + SYSTEM.FormatLong(mAuftragId, 8), 15)); }
            TestVorgemerkt(mAnlagenId);
            return true;
        }

        /// <summary>
        /// Sets the machine's o_Vorgemerkt flag and returns the same value. The flag is true when
        /// the first order found under index 4 has status 1, or the first report found under index
        /// 14 has a status below 4. Only the first match of each table is checked. If the machine
        /// is missing it returns false and writes nothing.
        /// </summary>
        private bool TestVorgemerkt(int mAnlagenId)
        {
            Boolean mResult = false;
            Database.IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
            Database.IWartungsAuftraege recAuftraege = Create_WartungsAuftraege();
            Database.IWartungsMeldungen recMeldungen = Create_WartungsMeldungen();
            recAuftraege.CurrentKey = 4;
            recMeldungen.CurrentKey = 14;
            mResult = false;
            if (recAnlagen.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8)))
            {
                if (recAuftraege.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8)) && recAuftraege.m_Status == 1) { mResult = true; }
                if (recMeldungen.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8)) && recMeldungen.m_Status < 4) { mResult = true; }
                recAnlagen.o_Vorgemerkt = mResult;
                recAnlagen.Update();
            }
            return mResult;
        }

        /// <summary>
        /// Public entry that accepts an untyped record. A non-null argument is wrapped as a
        /// CWartungsTypen around its inner record; null passes on as null, which means a bare
        /// machine with no type data.
        /// </summary>
        public Int32 InitNewAnlagenRec(int mObjektId, object recTyp)
        {
            return private_InitNewAnlagenRec(mObjektId, recTyp != null ? new Database.CWartungsTypen(((IsaRecord)recTyp).innerRecord) : null);
        }
        private Int32 private_InitNewAnlagenRec(int mObjektId, Database.IWartungsTypen recTyp)
        {
            // Diese Funktion sollte danach den gleichen Datenaufbau in den beiden Tabellen hinterlassen wie InitWartungsAnlage.
            // Das Problem besteht darin, dass in InitWartungsAnlage jeweils die gerade abgespeichterten Daten eingelesen werden können.
            // In unserem Fall müssen wir explizit die aufzutragenden Records durchreichen. (1.Files)
            // Dimensionen spielt momentan noch keine Rolle, weil wir die nur einlesen, bearbeiten aber niemals ablegen. (2.Files)

            #region 1.Files

            string recDatum = "";
            string recTextNr = "";
            Int32 i = 0;
            Int32 mRecno = 0;
            // recAnlagen is only used to read the last records; all writes go through
            // recAnlagenCopy.
            Database.IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
            Database.IWartungsAnlagen recAnlagenCopy = Create_WartungsAnlagen();
            Database.IWartungsTurnus recTurnus = Create_WartungsTurnus();
            string recAnlagenNr = "";
            // recDatum is today's date from BSH.DateStr. Below, characters four and five are read
            // as the month and the last four as the year.
            recDatum = BSH.DateStr("H");

            mRecno = 0;
            // Index 2 groups machines by object, so FindLastR returns the highest machine number
            // within this object. IncString of that number gives the next one; an object with no
            // machines starts at "001".
            recAnlagen.CurrentKey = 2;
            recAnlagen.FindLastR("" + SYSTEM.FormatLong(mObjektId, 8));
            recAnlagenNr = recAnlagen.m_Nr;
            if (recAnlagenNr == "") { recAnlagenNr = "001"; }
            else { recAnlagenNr = IncString(recAnlagenNr); }

            // The new Ident is one more than the Ident of the last record in index 0 order.
            recAnlagen.CurrentKey = 0;
            recAnlagen.GoBottom();
            recAnlagenCopy.SeekTo(0);

            recAnlagenCopy.o_Ident = recAnlagen.m_Ident + 1;
            recAnlagenCopy.o_Nr = recAnlagenNr;
            recAnlagenCopy.o_ObjektId = mObjektId;
            if (!SYSTEM.IsEmpty(recTyp))
            {
                recAnlagenCopy.o_Bez1 = recTyp.m_Bez1;
                recAnlagenCopy.o_Bez2 = recTyp.m_Bez2;
            }
            recAnlagenCopy.o_KzCheck = 1;
            // mRecno is taken right after Insert, so it is the record number of the new machine.
            // It is returned at the end.
            recAnlagenCopy.Insert();
            mRecno = recAnlagenCopy.Recno;

            // One Turnus record is written for each calendar month. Every month starts with all
            // flags false and zero interval, start year and flat rate.
            for (i = 1; i <= 12; i++)
            {
                recTurnus.o_AnlagenId = recAnlagenCopy.m_Ident;
                // Builds the two-digit month key. Whatever padding FormatLong gives, LTrim, a
                // leading "0" and Right(…, 2) produce "03" for 3 and "12" for 12.
                recTurnus.o_Monat = Right("0" + LTrim(SYSTEM.FormatLong(i, 2)), 2);
                recTurnus.o_BeginnJahr = 0;
                recTurnus.o_Turnus = 0;
                recTurnus.o_Gross = false;
                recTurnus.o_Klein = false;
                recTurnus.o_Pauschal = false;
                recTurnus.o_Pauschale = 0;

                if (!SYSTEM.IsEmpty(recTyp))
                {
                    // With a type, only the current month is marked as a major service, taking the
                    // type's interval and the current year as start. Without a type no month is
                    // marked.
                    if (recTurnus.m_Monat == SubStr(recDatum, 4, 2))
                    {
                        recTurnus.o_Gross = true;
                        recTurnus.o_Turnus = recTyp.m_Turnus;
                        recTurnus.o_BeginnJahr = Right(recDatum, 4);
                    }
                }
                recTurnus.Insert();
            }
            // The next-due date is computed only after all twelve month records exist, because
            // GetNaechsteWartung is given the new machine's Ident to work from them.
            recAnlagenCopy.o_Naechste = GetNaechsteWartung(recAnlagenCopy.m_Ident, recDatum, true);
            recAnlagenCopy.Update();
            #endregion

            #region 2.Files

            // Dimensionen beim InitWartungsAnlage werden nur von Paketen oder Anlagetypen kommend gefüllt

            // Updatefunktion für Typ-/Paketdaten

            if (!SYSTEM.IsEmpty(recTyp))
            {
                // Both flags are true, so a new machine gets the type's parts packet and service
                // packet. UpdateAnlagenTyp also stores the type id on the machine.
                UpdateAnlagenTyp(recAnlagenCopy.m_Ident, recTyp.m_Ident, true, true);
            }
            #endregion

            #region Textblobs

            // Both text blobs for the new Ident are removed first, so no text left under a reused
            // Ident survives. Only the AT blob is refilled from the type.
            BSH.DeleteTextBlob(25, "AT", "ANL" + KeyStrR("" + SYSTEM.FormatLong(recAnlagenCopy.m_Ident, 8), 15));
            BSH.DeleteTextBlob(25, "MT", "MON" + KeyStrR("" + SYSTEM.FormatLong(recAnlagenCopy.m_Ident, 8), 15));

            if(!SYSTEM.IsEmpty(recTyp))
            {
                recTextNr = BSH.LoadTextBlob(11, recTyp.m_TextLkz, recTyp.m_TextNr);
                BSH.SaveTextBlob(25, "AT", "ANL" + KeyStrR("" + SYSTEM.FormatLong(recAnlagenCopy.m_Ident, 8), 15), recTextNr, true);
            }
            #endregion

            return mRecno;
        }

        /// <summary>
        /// Returns false before writing anything if either the type or the machine is missing.
        /// Otherwise it stores the type on the machine and, as selected by the flags, replaces
        /// parts from m_PktAnlage and service lines from m_PktWartung.
        /// </summary>
        public Boolean UpdateAnlagenTyp(int mAnlagenId, int mAnlagenTypId, Boolean mTeile, Boolean mLeistungen)
        {
            // Diese Funktion ersetzt die Daten einer vorhandenen Anlage durch  die des Anlagentyps

            craftsMgt.Database.IWartungsTypen recAnlagenTyp = Create_WartungsTypen();
            craftsMgt.Database.IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
            if (!(recAnlagenTyp.FindFirstR("" + SYSTEM.FormatLong(mAnlagenTypId, 8)))) { return false; }
            if (!(recAnlagen.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8)))) { return false; }
            recAnlagen.o_AnlTyp = recAnlagenTyp.m_Ident;
            recAnlagen.Update();

            if (mTeile) { UpdateTeile(mAnlagenId, recAnlagenTyp.m_PktAnlage); }
            if (mLeistungen) { UpdateLeistungen(mAnlagenId, recAnlagenTyp.m_PktWartung); }

            return true;
        }

        /// <summary>
        /// Replaces all positions and dimensions of the machine with the active lines of one
        /// packet. Returns false, without deleting, when the machine is not found.
        /// </summary>
        private Boolean UpdateTeile(int mAnlagenId, string mPaketTeile)
        {
            // Diese Funktion ersetzt die Materialien zu einer vorhandenen Anlage durch den aktuell im Anlagen-Typ hinterlegten"
            // Anlagenteile-Pakete.Es wird nahezu generisch kopiert

            Int32 mRecno = 0;
            craftsMgt.Database.IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
            craftsMgt.Database.IWartungsPositionen recPositionen = Create_WartungsPositionen();
            craftsMgt.Database.IWartungsDimensionen recDimension = Create_WartungsDimensionen();
            craftsMgt.Database.IStammPakete recPakete = Create_StammPakete();
            craftsMgt.Database.IStammpositionen recPositionenLkzArtnr = Create_Stammpositionen();
            craftsMgt.Database.IArtikelDimensionen recArtikelDimensionen = Create_ArtikelDimensionen();

            if(!(recAnlagen.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8)))) { return false; }
            else
            {
                // Dimensions and positions are deleted before the copy, so repeated calls do not
                // pile up lines. The machine's Dimension1 to Dimension5 names are not cleared
                // here.
                while (recDimension.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8))) { recDimension.Delete(); }
                while (recPositionen.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8))) { recPositionen.Delete(); }
            }
            
            mRecno = 1;
            recPakete.CurrentKey = 2;
            // Index 2 is positioned on the packet number, padded to 17. The loop then reads
            // forward while the packet number still matches and stops at the end of the table
            // (Recno 0).
            recPakete.FindFirstR(KeyStr(mPaketTeile, 17));
            while (recPakete.Recno > 0 && recPakete.m_PktNr == mPaketTeile)
            {
                // Line "000" of a packet is never copied, nor is any line whose m_KzAktiv is
                // false.
                if (recPakete.m_LfdNr != "000" && recPakete.m_KzAktiv)
                {
                    recPositionen.o_AnlagenId = recAnlagen.m_Ident;
                    recPositionen.o_PosNr = mRecno;
                    recPositionen.o_Menge = recPakete.m_Aufwand;
                    recPositionen.o_Einheit = recPakete.m_Einheit;
                    recPositionen.o_Lkz = recPakete.m_ArtLkz;
                    recPositionen.o_ArtNr = recPakete.m_ArtNr;
                    recPositionen.o_Bez1 = recPakete.m_Txt1;
                    recPositionen.o_Bez2 = recPakete.m_Txt2;
                    recPositionen.o_Merkmal = recPakete.m_Txt3;
                    recPositionen.Insert();

                    // The article is found by country key padded to 2 plus article number padded
                    // to 18. Its m_D6 names the dimension set whose entries are copied for this
                    // position.
                    recPositionenLkzArtnr.FindFirstR(KeyStr(recPositionen.m_Lkz, 2) + KeyStr(recPositionen.m_ArtNr, 18));
                    recArtikelDimensionen.FindFirstR(KeyStr(recPositionenLkzArtnr.m_D6, 5));
                    while (recArtikelDimensionen.Recno > 0 && recArtikelDimensionen.m_Nr == recPositionenLkzArtnr.m_D6)
                    {
                        recDimension.o_AnlagenId = recAnlagen.m_Ident;
                        recDimension.o_PosNr = mRecno;
                        recDimension.o_LfdNr = recArtikelDimensionen.m_LfdNr;
                        recDimension.o_Bez = recArtikelDimensionen.m_Bez;
                        recDimension.Insert();
                        // Each dimension name goes into the first empty Dimension slot of the
                        // machine, unless an earlier slot already holds the same name. Once all
                        // five slots are filled, further names are only stored in the dimension
                        // table.
                        if (recAnlagen.m_Dimension1 == "") { recAnlagen.o_Dimension1 = recDimension.m_Bez; recAnlagen.Update(); }
                        else if (recAnlagen.m_Dimension2 == "")
                        {
                            if (recAnlagen.m_Dimension1 != recDimension.m_Bez) { recAnlagen.o_Dimension2 = recDimension.m_Bez; recAnlagen.Update(); }
                        }
                        else if (recAnlagen.m_Dimension3 == "")
                        {
                            if (recAnlagen.m_Dimension1 != recDimension.m_Bez && recAnlagen.m_Dimension2 != recDimension.m_Bez)
                            { recAnlagen.o_Dimension3 = recDimension.m_Bez; recAnlagen.Update(); }
                        }
                        else if (recAnlagen.m_Dimension4 == "")
                        {
                            if (recAnlagen.m_Dimension1 != recDimension.m_Bez && recAnlagen.m_Dimension2 != recDimension.m_Bez && recAnlagen.m_Dimension3 != recDimension.m_Bez)
                            { recAnlagen.o_Dimension4 = recDimension.m_Bez; recAnlagen.Update(); }
                        }
                        else if (recAnlagen.m_Dimension5 == "")
                        {
                            if (recAnlagen.m_Dimension1 != recDimension.m_Bez && recAnlagen.m_Dimension2 != recDimension.m_Bez && recAnlagen.m_Dimension3 != recDimension.m_Bez && recAnlagen.m_Dimension4 != recDimension.m_Bez)
                            { recAnlagen.o_Dimension5 = recDimension.m_Bez; recAnlagen.Update(); }
                        }
                        recArtikelDimensionen.GoNext();
                    }

                    mRecno++;
                }
                recPakete.GoNext();
            }
            return true;
        }

        /// <summary>
        /// Same packet walk as UpdateTeile, but it fills service lines (WartungsTodo) and no
        /// dimensions. Returns false without deleting when the machine is missing.
        /// </summary>
        public Boolean UpdateLeistungen(int mAnlagenId, string mPaketWartung)
        {
            // Diese Funktion ersetzt die Wartungsleistungen zu einer vorhandenen Anlage durch den aktuell im Anlagen-Typ hinterlegten"
            // Wartungsleistungen-Pakete.Es wird nahezu generisch kopiert

            Int32 mRecno = 0;
            craftsMgt.Database.IWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
            craftsMgt.Database.IWartungsTodo recTodo = Create_WartungsTodo();
            craftsMgt.Database.IStammPakete recPakete = Create_StammPakete();

            if (!(recAnlagen.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8)))) { return false; }
            else { while (recTodo.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8))) { recTodo.Delete(); } }
            mRecno = 1;
            recPakete.CurrentKey = 2;
            recPakete.FindFirstR(KeyStr(mPaketWartung, 17));
            while (recPakete.Recno > 0 && recPakete.m_PktNr == mPaketWartung)
            {
                if (recPakete.m_LfdNr != "000" && recPakete.m_KzAktiv)
                {
                    recTodo.o_AnlagenId = recAnlagen.m_Ident;
                    recTodo.o_PosNr = mRecno;
                    // Only active lines reach this point, so Klein is always true and Bedarf
                    // always false; every copied line is marked for both major and minor service.
                    recTodo.o_Gross = true;
                    recTodo.o_Klein = recPakete.m_KzAktiv;
                    recTodo.o_Bedarf = !(recPakete.m_KzAktiv);
                    recTodo.o_Menge = recPakete.m_Aufwand;
                    recTodo.o_Einheit = recPakete.m_Einheit;
                    recTodo.o_Lkz = recPakete.m_ArtLkz;
                    recTodo.o_ArtNr = recPakete.m_ArtNr;
                    recTodo.o_Bez1 = recPakete.m_Txt1;
                    recTodo.o_Bez2 = recPakete.m_Txt2;
                    recTodo.o_Merkmal = recPakete.m_Txt3;
                    recTodo.Insert();
                    mRecno++;
                }
                recPakete.GoNext();
            }
            return true;
        }
        /// <summary>
        /// Changes flat rate, surcharge and interval on the machine's month records. mArt picks the
        /// months: 0 minor, 1 major, 2 flat-rate flagged, 3 any month with at least one flag set.
        /// Months with no flag are never changed.
        /// </summary>
        public Boolean UpdatePauschale(int mAnlagenId, int mArt, double mPauschale, double mProzent, int mTurnus)
        {
            // Diese Funktion Triggert auf die Anlagentyp Wartungspauschale
            double mZusatz = 0;
            craftsMgt.Database.IWartungsTurnus recTurnus = Create_WartungsTurnus();
            recTurnus.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8));
            // Turnus records are keyed by machine id, so the walk starts at the first month of the
            // machine and stops at another machine or at the end of the table.
            while (recTurnus.Recno > 0 && recTurnus.m_AnlagenId == mAnlagenId)
            {
                if (recTurnus.m_Klein || recTurnus.m_Gross || recTurnus.m_Pauschal)
                {
                    if ((recTurnus.m_Klein && mArt == 0) || (recTurnus.m_Gross && mArt == 1) || (recTurnus.m_Pauschal && mArt == 2) || mArt == 3)
                    {
                        // Zero in mPauschale, mProzent or mTurnus means leave that value
                        // unchanged, so none of them can be set to zero through this method.
                        if (mPauschale != 0)
                        {
                            recTurnus.o_Pauschale = SYSTEM.CastDouble(mPauschale);
                            recTurnus.Update();
                        }
                        // The percentage is applied after a new flat rate is set, so it adds to
                        // the new value. With 200 and 10 the month ends at 220. With only 10
                        // percent on an existing 150 it ends at 165. Months with a zero rate get
                        // no surcharge.
                        if (mProzent != 0 && recTurnus.m_Pauschale != 0)
                        {
                            mZusatz = SYSTEM.CastDouble(mProzent) * recTurnus.m_Pauschale / 100;
                            recTurnus.o_Pauschale = recTurnus.m_Pauschale + mZusatz;
                            recTurnus.Update();
                        }
                        if (mTurnus != 0)
                        {
                            recTurnus.o_Turnus = SYSTEM.CastLong(mTurnus);
                            recTurnus.Update();
                        }
                    }
                }
                recTurnus.GoNext();
            }
            return true;
        }

        /// <summary>
        /// Creates an empty machine type and returns its record number, or 0 when the user gives no
        /// number or the number already exists. The proposed number is the last one stored in
        /// option 8153, incremented.
        /// </summary>
        public int InitNewTypenRec(bool mAskNr)
        {
            craftsMgt.Database.IWartungsTypen recTypen;
            craftsMgt.Database.IWartungsTypen recTypenCopy;
            string mTypNr = "";
            recTypen = Create_WartungsTypen();
            recTypenCopy = recTypen.CreateNewInstance();
            mTypNr = BSH.GetFs99OptString(8153);
            mTypNr = IncString(mTypNr);
            // The user is asked when mAskNr is set or there is no proposal. Input is trimmed and
            // upper-cased, limited to 20 characters, and an empty answer cancels.
            if (mAskNr || mTypNr == "") { mTypNr = UCase(LTrim(RTrim(TextInput("Typennummer", mTypNr, 20)))); }
            if (mTypNr == "") { return 0; }
            recTypen.CurrentKey = 1;
            if ((recTypen.FindFirstR(KeyStr(mTypNr, 20))))
            {
                Confirm("", "Diese Typennummer ist bereits vergeben.");
                return 0;
            }
            // The option is updated only after the duplicate check, so a rejected or cancelled
            // number does not become the next proposal.
            BSH.SetFs99OptString(8153, CStr(mTypNr));
            recTypen.CurrentKey = 0;
            recTypen.GoBottom();
            // Ident is the last Ident plus one. A new type starts with interval 12 and an empty
            // description.
            recTypenCopy.o_Ident = recTypen.m_Ident + 1;
            recTypenCopy.o_Nr = mTypNr;
            recTypenCopy.o_Bez1 = "";
            recTypenCopy.o_Turnus = 12;
            recTypenCopy.Insert();
            return recTypenCopy.Recno;
        }
        /// <summary>
        /// Works like InitNewTypenRec for dimension types: option 8154 holds the last number,
        /// numbers are five characters long, and the duplicate check uses index 0. No Ident is
        /// assigned here.
        /// </summary>
        public int InitNewDimTypenRec(bool mAskNr)
        {
            craftsMgt.Database.IArtikelDimensionsTypen recDimensionsTypen;
            craftsMgt.Database.IArtikelDimensionsTypen recDimensionsTypenCopy;
            string mDimensionsTypNr = "";
            recDimensionsTypen = Create_ArtikelDimensionsTypen();
            recDimensionsTypenCopy = recDimensionsTypen.CreateNewInstance();
            mDimensionsTypNr = BSH.GetFs99OptString(8154);
            mDimensionsTypNr = IncString(mDimensionsTypNr);
            if (mAskNr || mDimensionsTypNr == "") { mDimensionsTypNr = UCase(LTrim(RTrim(TextInput("Dimensionsnummer", mDimensionsTypNr, 5)))); }
            if (mDimensionsTypNr == "") { return 0; }
            recDimensionsTypen.CurrentKey = 0;
            if ((recDimensionsTypen.FindFirstR(KeyStr(mDimensionsTypNr, 5))))
            {
                Confirm("", "Diese Dimensionstypennummer ist bereits vergeben.");
                return 0;
            }
            BSH.SetFs99OptString(8154, CStr(mDimensionsTypNr));
            recDimensionsTypenCopy.o_Nr = mDimensionsTypNr;
            recDimensionsTypenCopy.o_Bez = "";
            recDimensionsTypenCopy.Insert();
            return recDimensionsTypenCopy.Recno;
        }

        /// <summary>
        /// Appends one service line to a machine and returns its record number, or 0 if the machine
        /// does not exist. It defaults to quantity 1 and unit 1.
        /// </summary>
        public int InitNewWartungsTodoRec(Int32 mAnlIdent, String mLkz, String mArtNr)
        {
            // Diese Funktion adaptiert den Textinput-Aufbau
            craftsMgt.Database.IWartungsTodo recTodo;
            craftsMgt.Database.IStammpositionen recPositionen;
            craftsMgt.Database.IWartungsTodo recTodoCopy;
            Int32 mPosNr = 0;
            craftsMgt.Database.CWartungsAnlagen recAnlagen = Create_WartungsAnlagen();
            recTodo = Create_WartungsTodo();
            recPositionen = Create_Stammpositionen();
            recTodoCopy = recTodo.CreateNewInstance();

            recAnlagen.CurrentKey = 0;
            if(!recAnlagen.FindFirstR("" + SYSTEM.FormatLong(mAnlIdent, 8)))
            {
                return 0;
            }

            recTodo.CurrentKey = 0;
            // The next position number is the machine's highest position plus one, or 1 for a
            // machine with no lines.
            if (recTodo.FindLastR("" + SYSTEM.FormatLong(mAnlIdent, 8))) { mPosNr = recTodo.m_PosNr + 1; }
            else { mPosNr = 1; }
            recTodoCopy.o_AnlagenId = mAnlIdent;
            recTodoCopy.o_PosNr = mPosNr;
            recTodoCopy.o_Menge = 1;
            recTodoCopy.o_Einheit = 1;
            // An article is looked up only when country key or article number is non-empty. If the
            // lookup fails, the line is still inserted with only its defaults.
            if (Len(mLkz + mArtNr) > 0)
            {
                recPositionen.CurrentKey = 0;
                if (recPositionen.FindFirstR(KeyStr(mLkz, 2) + KeyStr(mArtNr, 18)))
                {
                    recTodoCopy.o_Lkz = recPositionen.m_Lkz;
                    recTodoCopy.o_ArtNr = recPositionen.m_Artnr;
                    recTodoCopy.o_Bez1 = recPositionen.m_Bez1;
                    recTodoCopy.o_Bez2 = recPositionen.m_Bez2;
                    recTodoCopy.o_Merkmal = recPositionen.m_Merkmal;
                    recTodoCopy.o_Einheit = recPositionen.m_Einheit;
                }
            }

            recTodoCopy.Insert();
            return recTodoCopy.Recno;
        }

        /// <summary>
        /// Like InitNewWartungsTodoRec but for parts. It also copies the article's dimension set
        /// under the same position number. The machine's Dimension1 to Dimension5 slots are left
        /// unchanged.
        /// </summary>
        public int InitNewWartungsPosition(Int32 mAnlIdent, String mLkz, String mArtNr)
        {
            // Diese Funktion adaptiert den Textinput-Aufbau
            int mPosNr = 0;
            craftsMgt.Database.IWartungsPositionen recPositionen = Create_WartungsPositionen();
            craftsMgt.Database.IWartungsDimensionen recDimension = Create_WartungsDimensionen();
            craftsMgt.Database.IArtikelDimensionen recDimensionsTabelle = Create_ArtikelDimensionen();
            craftsMgt.Database.IStammpositionen recPositionenTabelle = Create_Stammpositionen();
            craftsMgt.Database.IWartungsPositionen recPositionenCopy = Create_WartungsPositionen();
            craftsMgt.Database.CWartungsAnlagen recAnlagen = Create_WartungsAnlagen();

            recAnlagen.CurrentKey = 0; if (!recAnlagen.FindFirstR("" + SYSTEM.FormatLong(mAnlIdent, 8))) { return 0; }

            recPositionen.CurrentKey = 0;
            if (recPositionen.FindLastR("" + SYSTEM.FormatLong(mAnlIdent, 8))) { mPosNr = recPositionen.m_PosNr + 1; }
            else { mPosNr = 1; }

            recPositionenCopy.SeekTo(0);
            recPositionenCopy.o_AnlagenId = mAnlIdent;
            recPositionenCopy.o_PosNr = mPosNr;
            recPositionenCopy.o_Menge = 1;
            recPositionenCopy.o_Einheit = 1;
            if (Len(mLkz + mArtNr) > 0)
            {
                recPositionenTabelle.CurrentKey = 0;
                if (recPositionenTabelle.FindFirstR(KeyStr(mLkz, 2) + KeyStr(mArtNr, 18)))
                {
                    recPositionenCopy.o_Lkz = recPositionenTabelle.m_Lkz;
                    recPositionenCopy.o_ArtNr = recPositionenTabelle.m_Artnr;
                    recPositionenCopy.o_Bez1 = recPositionenTabelle.m_Bez1;
                    recPositionenCopy.o_Bez2 = recPositionenTabelle.m_Bez2;
                    recPositionenCopy.o_Merkmal = recPositionenTabelle.m_Merkmal;
                    recPositionenCopy.o_Einheit = recPositionenTabelle.m_Einheit;

                    recDimension.SeekTo(0);
                    recDimensionsTabelle.CurrentKey = 0;
                    recDimensionsTabelle.FindFirstR(KeyStr(recPositionenTabelle.m_D6, 5));
                    // The dimension rows are inserted before the position itself, all using
                    // mPosNr, which was fixed from the highest existing position.
                    while (recDimensionsTabelle.Recno > 0 && recDimensionsTabelle.m_Nr == recPositionenTabelle.m_D6)
                    {
                        recDimension.o_AnlagenId = mAnlIdent;
                        recDimension.o_PosNr = mPosNr;
                        recDimension.o_LfdNr = recDimensionsTabelle.m_LfdNr;
                        recDimension.o_Bez = recDimensionsTabelle.m_Bez;
                        recDimension.Insert();
                        recDimensionsTabelle.GoNext();
                    }
                }
            }

            recPositionenCopy.Insert();
            return recPositionenCopy.Recno;
        }
        /// <summary>
        /// Adds one empty dimension row to one position of a machine. Returns 0 if the machine is
        /// missing, otherwise the new record number.
        /// </summary>
        public int InitNewWartungsDimension(Int32 mAnlIdent, int mPosNr)
        {
            // Diese Funktion sollte nur aufgerufen werden, wenn der Benutzer dies wünscht, wie z.B. bei der
            // einmaligen Eingabe eines Artikels.Bei Pauschalierung stört das, wird aber en detail eingefordert!
            int mLfd = 0;
            craftsMgt.Database.IWartungsDimensionen recDimension = Create_WartungsDimensionen();
            craftsMgt.Database.IWartungsDimensionen recDimensionCopy = Create_WartungsDimensionen();
            craftsMgt.Database.CWartungsAnlagen recAnlagen = Create_WartungsAnlagen();

            recAnlagen.CurrentKey = 0; if (!recAnlagen.FindFirstR("" + SYSTEM.FormatLong(mAnlIdent, 8))) { return 0; }
            recDimension.CurrentKey = 0;
            // The search key is machine id padded to 8 plus position number padded to 4, so LfdNr
            // counts within that position only: one more than the last row, or 1.
            if (recDimension.FindLastR("" + SYSTEM.FormatLong(mAnlIdent, 8) + SYSTEM.FormatLong(mPosNr, 4)))
            { mLfd = recDimension.m_LfdNr + 1; }
            else { mLfd = 1; }

            recDimensionCopy.o_AnlagenId = mAnlIdent;
            recDimensionCopy.o_PosNr = mPosNr;
            recDimensionCopy.o_LfdNr = mLfd;
            recDimensionCopy.o_Bez = "";
            recDimensionCopy.Insert();
            return recDimensionCopy.Recno;
        }

        /// <summary>
        /// Adds up the article time (m_Zeit) of the machine's service lines for one kind of
        /// service. mWartungsArt 0 counts minor lines and 1 major lines; any other value gives 0.
        /// </summary>
        public double GetWartungsDauer(Int32 mAnlagenId, Int32 mWartungsArt)
        {
            //Schauen nach Leistungen in der Wartung
            //Summe der Zeiten

            double mZeit1 = 0;
            double mZeit2 = 0;
            craftsMgt.Database.IWartungsTodo recTodo = Create_WartungsTodo();
            craftsMgt.Database.IStammpositionen recPosition = Create_Stammpositionen();
            recTodo.CurrentKey = 0;
            recTodo.FindFirstR("" + SYSTEM.FormatLong(mAnlagenId, 8));
            mZeit2 = 0;
            while (recTodo.Recno > 0 && recTodo.m_AnlagenId == mAnlagenId)
            {
                // Lines whose article cannot be found add nothing to the sum.
                if (recPosition.FindFirstR(KeyStr(recTodo.m_Lkz, 2) + KeyStr(recTodo.m_ArtNr, 18)))
                {
                    if (mWartungsArt == 0 && recTodo.m_Klein) { mZeit2 = mZeit2 + recPosition.m_Zeit; }
                    if (mWartungsArt == 1 && recTodo.m_Gross) { mZeit2 = mZeit2 + recPosition.m_Zeit; }
                }
                recTodo.GoNext();
            }
            // The sum is turned into half-units of 30, and a remainder bumps the quotient by one
            // before halving. The quotient is floored first, so 90 gives 90/30/2 = 1.5, while 45
            // gives (1 + 1)/2 = 1.
            if (mZeit2 % 30 != 0) { mZeit1 = (Math.Floor(mZeit2 / 30) + 1) / 2; }
            else { mZeit1 = (mZeit2 / 30) / 2; }
            return mZeit1;
        }
    }
}

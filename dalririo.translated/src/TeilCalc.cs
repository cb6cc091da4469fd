/*
 * Calculates purchase and sale prices, surcharges, stock values and text keys for one article
 * record, and finds articles by key. AssignData binds the record that nearly every method reads
 * and writes, so it must be called first. The constructor opens cursors on several tables, and
 * methods reposition these shared cursors with CurrentKey and FindFirst, so one lookup overwrites
 * the position another lookup left. Prices build on CalcEinheit (price unit times pack size) and
 * CalcEkNe100 (NE surcharge per 100), and then on calculation-group percentages. Stock postings,
 * net/gross conversion, accessory totals and article creation write back through Update or Insert.
 */
using System;

namespace dalririo.translated
{
    public class TeilCalc : craftsBase.Modules.CVbsClass
    {
        /// <summary>
        /// The bound article record. It stays null until AssignData runs, and every Calc, stock and
        /// text method dereferences it.
        /// </summary>
        private craftsMgt.Database.IStammpositionen m_DATA;
        private craftsMgt.Database.IPreiseinheiten m_Pe;
        private craftsMgt.Database.INeZuschlaege m_NeZu;
        private craftsMgt.Database.INichteisen m_NeTag;
        private craftsMgt.Database.IKalkulationsgruppen m_KG;
        private craftsMgt.Database.IKleinteile m_Zube;
        /// <summary>
        /// Second article cursor. CalcZubehoer moves it over referenced articles, and the Find
        /// methods use it as a template for fresh instances.
        /// </summary>
        private craftsMgt.Database.IStammpositionen m_Teil;
        /// <summary>
        /// Customer/project price cursor. MakeKundenProjektPreise reuses it and returns it, so a
        /// later call repositions the object an earlier caller holds.
        /// </summary>
        private craftsMgt.Database.IKundenProjektPreise mTmp;
        /// <summary>
        /// Created lazily, only when GetTeilFromGcps has to build a new article.
        /// </summary>
        private UGL m_UGL;

        /// <summary>
        /// Opens the lookup cursors only; m_DATA is still unset, so AssignData must follow before
        /// any calculation.
        /// </summary>
        public TeilCalc(craftsBase.Modules.CVbsBsh bsh) : base(bsh)
        {
            this.m_Pe = base.Create_Preiseinheiten();
            this.m_NeZu = base.Create_NeZuschlaege();
            this.m_NeTag = base.Create_Nichteisen();
            this.m_KG = base.Create_Kalkulationsgruppen();
            this.m_Zube = base.Create_Kleinteile();
            this.m_Teil = base.Create_Stammpositionen();
            this.mTmp = base.Create_KundenProjektPreise();
        }

        /// <summary>
        /// Later Update calls in this class write to the record passed here.
        /// </summary>
        public void AssignData(craftsMgt.Database.IStammpositionen oRec)
        {
            this.m_DATA = oRec;
        }

        /// <summary>
        /// Adds three parts: accessory amount times the unit, material purchase price, and the NE
        /// surcharge for the whole unit. Each part is raised by its group percentage. Example: unit
        /// 100, m_Zubehoerdm 0.5 gives 50; Ekmat 20; NE 8 per 100 gives 8. With VhMat 10, VhSonst
        /// 20 and VhNe 5 this becomes 22 + 60 + 8.4 = 90.4.
        /// </summary>
        public double CalcVk1Mat()
        {
            double workEinheit = this.CalcEinheit();
            double workVK = this.m_DATA.m_Zubehoerdm * workEinheit;
            double workEK = this.m_DATA.m_Ekmat;
            double workNe = workEinheit * this.CalcEkNe100() / 100.0;
            {
                int kgnr = this.m_DATA.m_Kgmat;
                // Group numbers outside 1..99 skip the lookup, so the parts keep no surcharge. The
                // key is the number formatted to width 2.
                if (kgnr > 0 && kgnr < 100)
                {
                    // Index 0 is reset before each search because other methods share this cursor.
                    this.m_KG.CurrentKey = 0;
                    if (this.m_KG.FindFirst(this.SYSTEM.FormatLong(kgnr, 2), 2))
                    {
                        {
                            workEK += workEK * this.m_KG.m_VhMat / 100.0;
                            workVK += workVK * this.m_KG.m_VhSonst / 100.0;
                            workNe += workNe * this.m_KG.m_VhNe / 100.0;
                        }
                    }
                }
            }
            return (double)this.SYSTEM.Round(workVK + workEK + workNe, 2);
        }

        /// <summary>
        /// Labour purchase cost raised by the labour group's VhLohn percentage. Example: 30 with
        /// VhLohn 25 gives 37.5.
        /// </summary>
        public double CalcVk1Lohn()
        {
            double workEKL = this.CalcEkLohn();
            {
                int kgnr = this.m_DATA.m_Kglohn;
                if (kgnr > 0 && kgnr < 100)
                {
                    this.m_KG.CurrentKey = 0;
                    if (this.m_KG.FindFirst(this.SYSTEM.FormatLong(kgnr, 2), 2))
                    {
                        {
                            workEKL += workEKL * this.m_KG.m_VhLohn / 100.0;
                        }
                    }
                }
            }
            return (double)this.SYSTEM.Round(workEKL, 2);
        }

        /// <summary>
        /// With bVk2 set, the stored m_Vkm2 is the total. Otherwise the total is recomputed as
        /// material plus NE with their group surcharges; unlike CalcVk1Mat it has no accessory
        /// part. The total is then divided by the unit and VAT is optionally added. Example: 22 +
        /// 8.4 = 30.4, unit 100 gives 0.304, and 19% VAT gives 0.36.
        /// </summary>
        public double CalcVkLaden(bool bIncMwst, bool bVk2)
        {
            double workEinheit = this.CalcEinheit();
            double workVK = this.m_DATA.m_Vkm2;
            if (!bVk2)
            {
                double workEK = this.m_DATA.m_Ekmat;
                double workNe = workEinheit * this.CalcEkNe100() / 100.0;
                {
                    int kgnr = this.m_DATA.m_Kgmat;
                    if (kgnr > 0 && kgnr < 100)
                    {
                        this.m_KG.CurrentKey = 0;
                        if (this.m_KG.FindFirst(this.SYSTEM.FormatLong(kgnr, 2), 2))
                        {
                            {
                                workEK += workEK * this.m_KG.m_VhMat / 100.0;
                                workNe += workNe * this.m_KG.m_VhNe / 100.0;
                            }
                        }
                    }
                }
                workVK = workEK + workNe;
            }
            // CalcEinheit can return 0 when a table factor is 0; this guard skips the division
            // then.
            if (workEinheit > 0.0)
            {
                workVK /= workEinheit;
            }
            if (bIncMwst)
            {
                workVK = workVK * (100.0 + this.CalcMwstSatz()) / 100.0;
            }
            return (double)this.SYSTEM.Round(workVK, 2);
        }

        /// <summary>
        /// Tax codes 1, 2 and 3 read options 7003, 7004 and 7005 respectively; any other code means
        /// no VAT.
        /// </summary>
        public double CalcMwstSatz()
        {
            if (this.m_DATA.m_Kzmwst >= 1 && this.m_DATA.m_Kzmwst <= 3)
            {
                return (double)this.BSH.GetFs99OptDouble(7001 + this.m_DATA.m_Kzmwst + 1);
            }
            else
            {
                return 0.0;
            }
        }

        /// <summary>
        /// A pack size below 0.001 counts as 1. Codes 0 and 1 keep it, codes 2 to 5 multiply by 10
        /// to 10000, and any other code uses the price-unit table factor. If that lookup fails or
        /// the factor is negative, the pack size is kept. Example: pack 5, code 3 gives 500.
        /// </summary>
        public double CalcEinheit()
        {
            double workEinheit = this.m_DATA.m_Gebinde;
            if (workEinheit < 0.001)
            {
                workEinheit = 1.0;
            }
            switch (this.m_DATA.m_Pe)
            {
                case 0:
                case 1: break;
                case 2: workEinheit *= 10.0; break;
                case 3: workEinheit *= 100.0; break;
                case 4: workEinheit *= 1000.0; break;
                case 5: workEinheit *= 10000.0; break;
                default:
                this.m_Pe.CurrentKey = 0;
                if (
                    this.m_Pe.FindFirst(this.SYSTEM.FormatLong(this.m_DATA.m_Pe, 2),
                    2) && this.m_Pe.m_Faktor >= 0.0
                )
                {
                    workEinheit *= this.m_Pe.m_Faktor;
                }
                break;
            }
            return workEinheit;
        }

        /// <summary>
        /// Per-piece purchase price: material plus the NE surcharge for the unit, divided by the
        /// unit. Example: Ekmat 20, unit 100, NE 8 per 100 gives 28 / 100 = 0.28. A zero unit
        /// returns the undivided sum.
        /// </summary>
        public double CalcEkAsZubehoer()
        {
            double workEinheit = this.CalcEinheit();
            double workEK = this.m_DATA.m_Ekmat + workEinheit * this.CalcEkNe100() / 100.0;
            if (workEinheit > 0.0)
            {
                return workEK / workEinheit;
            }
            else
            {
                return workEK;
            }
        }

        /// <summary>
        /// Zero or negative time costs nothing. Otherwise the cost is time × rate / 60, where the
        /// rate falls back to 60 × option 7006 when the record has none. Example: time 90, rate 40
        /// gives 60.
        /// </summary>
        public double CalcEkLohn()
        {
            double workZeit = this.m_DATA.m_Zeit;
            double workLOHNMINUTE = this.m_DATA.m_Eklohnh;
            if (workZeit <= 0.0)
            {
                return 0.0;
            }
            if (workLOHNMINUTE <= 0.0)
            {
                workLOHNMINUTE =
                    60.0 * this.BSH.GetFs99OptDouble(7006);
            }
            return (double)this.SYSTEM.Round(workZeit * workLOHNMINUTE / 60.0, 2);
        }

        /// <summary>
        /// Sums every NE surcharge row for the article. Each row adds (daily price per its weight
        /// basis minus base price per its weight basis) × m_Gewicht / m_Gebinde, with any divisor
        /// below 0.01 replaced by 100. Example: (800/100 − 500/100) × 2 / 100 = 0.06. Multiplied by
        /// 100 this gives 6 per 100 units. The result turns negative when the daily price is below
        /// the base price.
        /// </summary>
        public double CalcEkNe100()
        {
            if (!this.m_DATA.m_NeAnteil)
            {
                return 0.0;
            }
            double result = 0.0;
            this.m_NeZu.CurrentKey = 0;
            {
                // The return of FindFirst is ignored; the loop condition decides whether rows
                // match, using a positive Recno and equal Lkz/Artnr.
                this.m_NeZu.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(this.m_DATA.m_Lkz, 2) + craftsBase.Modules.CVbsBase.KeyStr(this.m_DATA.m_Artnr, 18), 20);
            }
            while (
                this.m_NeZu.Recno > 0 &&
                this.m_NeZu.m_Lkz == this.m_DATA.m_Lkz && this.m_NeZu.m_Artnr == this.m_DATA.m_Artnr)
            {
                // A row whose NE code has no price entry adds nothing, but the walk continues.
                this.m_NeTag.CurrentKey = 0;
                if (
                    this.m_NeTag.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(this.m_NeZu.m_NeKz, 2), 2)
                )
                {
                    double workKG = this.m_NeTag.m_KgJePreis;
                    if (workKG < 0.01)
                    {
                        workKG = 100.0;
                    }
                    double workPreis = this.m_NeTag.m_Tagespreis / workKG;

                    double workKG_BASIS = this.m_NeZu.m_KgJeBasis;
                    if (workKG_BASIS < 0.01)
                    {
                        workKG_BASIS = 100.0;
                    }

                    workPreis -= this.m_NeZu.m_BasisPreis / workKG_BASIS;

                    double workGebinde = this.m_NeZu.m_Gebinde;
                    if (workGebinde < 0.01)
                    {
                        workGebinde = 100.0;
                    }
                    result += workPreis * this.m_NeZu.m_Gewicht /
                        workGebinde;
                }
                // The walk stops at the first row with another key, which relies on the index
                // keeping one article's rows together.
                this.m_NeZu.GoNext();
            }
            return (double)this.SYSTEM.Round(result * 100.0, 2);
        }

        /// <summary>
        /// Same three parts as CalcVk1Mat, but without calculation-group surcharges.
        /// </summary>
        public double CalcEkAllMat()
        {
            double workEinheit = this.CalcEinheit();
            double workVK = this.m_DATA.m_Zubehoerdm * workEinheit;
            double workEK = this.m_DATA.m_Ekmat;
            double workNe = workEinheit * this.CalcEkNe100() / 100.0;
            return (double)this.SYSTEM.Round(workVK + workEK + workNe, 2);
        }

        /// <summary>
        /// Multiplies each accessory row's m_RefMenge by the per-piece purchase price of the
        /// referenced article and adds the results. The sum is stored in m_Zubehoerdm and saved.
        /// Referenced articles that are not found are skipped, and an article without accessory
        /// rows stores 0.
        /// </summary>
        public double CalcZubehoer()
        {
            double result = 0.0;
            {
                this.m_Zube.CurrentKey = 0;
                if (
                    this.m_Zube.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(this.m_DATA.m_Lkz, 2) + craftsBase.Modules.CVbsBase.KeyStr(this.m_DATA.m_Artnr, 18), 20)
                )
                {
                    // The inner calculator has its own cursors, so its unit and NE lookups leave
                    // the m_Zube walk in place. It is bound to m_Teil, so each FindFirst below
                    // changes the record it reads.
                    TeilCalc calc = new TeilCalc(this.BSH);
                    calc.AssignData(this.m_Teil);
                    while (
                        this.m_Zube.Recno > 0 && this.m_Zube.m_Lkz == this.m_DATA.m_Lkz &&
                        this.m_Zube.m_Artnr == this.m_DATA.m_Artnr
                    )
                    {
                        this.m_Teil.CurrentKey = 0;
                        if (
                            this.m_Teil.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(this.m_Zube.m_RefLkz, 2) + craftsBase.Modules.CVbsBase.KeyStr(this.m_Zube.m_RefArtnr, 18), 20)
                        )
                        {
                            result+=(this.m_Zube.m_RefMenge *
                                calc.CalcEkAsZubehoer());
                        }
                        this.m_Zube.GoNext();
                    }
                }
            }
            this.m_DATA.m_Zubehoerdm = result;
            this.m_DATA.Update();
            return this.m_DATA.m_Zubehoerdm;
        }

        /// <summary>
        /// Art is cast to a number. Type 1 adds to m_Wekum and the stock with a moving average
        /// price. Type 2 adds to m_Wakum and lowers the stock. Type 3 adds only to m_Invbest. Any
        /// other type, or a factor of zero or less, returns false without writing.
        /// </summary>
        public bool LagerBewegen(string Art, double Menge, double Preis, double Faktor)
        {
            if (Faktor <= 0.0)
            {
                return false;
            }
            switch (this.SYSTEM.CastLong((object)Art))
            {
                case 1:
                    this.m_DATA.m_Wekum+=Menge;
                    // With practically no stock, the average price becomes Preis / Faktor and the
                    // value is recomputed from it.
                    if (this.m_DATA.m_Lagbest < 0.001)
                    {
                        this.m_DATA.m_Durchek = Preis / Faktor;
                        this.m_DATA.m_Lagbest+=Menge;
                        this.m_DATA.m_Lagerwert =
                            this.m_DATA.m_Lagbest * Preis / Faktor;
                    }
                    else
                    {
                        // Before adding the quantity, the value is refreshed at the old stock; a
                        // missing average is filled in. Example: stock 10 at 2 gives value 20.
                        // Receiving 5 at Preis 30, Faktor 10 costs 3 each, so the new average is
                        // (20 + 15) / 15 ≈ 2.33.
                        this.CalcLagerwert();
                        this.m_DATA.m_Lagbest+=Menge;
                        if (this.m_DATA.m_Lagbest > 0.0)
                        {
                            this.m_DATA.m_Durchek = (this.m_DATA.m_Lagerwert + Menge * Preis / Faktor) / this.m_DATA.m_Lagbest;
                        }
                        // Sets the value to the new average times the new stock and saves.
                        this.CalcLagerwert();
                    }
                    this.m_DATA.Update();
                    return true;
                case 2:
                    this.m_DATA.m_Wakum+=Menge;
                    this.m_DATA.m_Lagbest-=Menge;
                    // Formats the average to six decimals and compares it with a zero literal that
                    // uses a comma separator. On a match, the value comes from the passed price;
                    // otherwise CalcLagerwert uses the average.
                    if (this.SYSTEM.FormatDouble(this.m_DATA.m_Durchek, 20, 6)
                        .Trim() == "0,000000")
                    {
                        this.m_DATA.m_Lagerwert =
                            this.m_DATA.m_Lagbest * Preis / Faktor;
                    }
                    else
                    {
                        this.CalcLagerwert();
                    }
                    this.m_DATA.Update();
                    return true;
                case 3:
                    this.m_DATA.m_Invbest+=Menge;
                    this.m_DATA.Update();
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Value = average price × stock. An average of zero or less is replaced by
        /// CalcEkAsZubehoer and stored before the record is saved.
        /// </summary>
        public void CalcLagerwert()
        {
            double durchek = this.m_DATA.m_Durchek;
            double lagbest = this.m_DATA.m_Lagbest;
            if (durchek <= 0.0)
            {
                durchek = this.CalcEkAsZubehoer();
                this.m_DATA.m_Durchek = durchek;
            }
            this.m_DATA.m_Lagerwert = durchek * lagbest;
            this.m_DATA.Update();
        }

        /// <summary>
        /// Builds the 20-character text key (2 + 18). Unless m_Textkz is 2, non-empty text
        /// references override the article's own Lkz/Artnr; with 2 the own key is always used.
        /// </summary>
        public String GetTextNummer()
        {
            String workLKZ = this.m_DATA.m_Lkz;
            String workART = this.m_DATA.m_Artnr;
            if (this.m_DATA.m_Textkz != 2)
            {
                if (!string.IsNullOrEmpty(this.m_DATA.m_Lkztextnr))
                {
                    workLKZ = this.m_DATA.m_Lkztextnr;
                }
                if (!string.IsNullOrEmpty(this.m_DATA.m_Textnr))
                {
                    workART = this.m_DATA.m_Textnr;
                }
            }
            return craftsBase.Modules.CVbsBase.KeyStr(workLKZ, 2) + craftsBase.Modules.CVbsBase.KeyStr(workART, 18);
        }

        /// <summary>
        /// Applies the two discounts one after the other, not added together: 100 with 10% and 5%
        /// gives 90, then 85.5. Discounts of zero at two decimals are skipped. The record is not
        /// saved here.
        /// </summary>
        public void TEIL_CalcNetto(craftsMgt.Database.IStammpositionen recTeil)
        {
            recTeil.m_Ekmat = recTeil.m_Bruttoek;
            if (craftsMgt.craftsMgtTools.DoubleCompare(recTeil.m_Rabatt1, 0.0, 2) != 0)
            {
                recTeil.m_Ekmat = recTeil.m_Ekmat - recTeil.m_Ekmat * recTeil.m_Rabatt1 / 100.0;
            }
            if (craftsMgt.craftsMgtTools.DoubleCompare(recTeil.m_Rabatt2, 0.0, 2) != 0)
            {
                recTeil.m_Ekmat = recTeil.m_Ekmat - recTeil.m_Ekmat * recTeil.m_Rabatt2 / 100.0;
            }
        }

        public void CalcNetto()
        {
            this.TEIL_CalcNetto(this.m_DATA);
        }

        /// <summary>
        /// Reverses TEIL_CalcNetto: Rabatt2 is undone first, then Rabatt1, so 85.5 goes to 90, then
        /// 100. A discount equal to 100 would divide by zero, so it is reset to 0 on the record. A
        /// net price of zero leaves the gross at 0 and the discounts unchanged.
        /// </summary>
        public void TEIL_CalcBrutto(craftsMgt.Database.IStammpositionen recTeil)
        {
            double workEK = recTeil.m_Ekmat;
            double wRab1 = recTeil.m_Rabatt1;
            double wRab2 = recTeil.m_Rabatt2;

            if (craftsMgt.craftsMgtTools.DoubleCompare(workEK, 0.0, 2)!=0)
            {
                if (craftsMgt.craftsMgtTools.DoubleCompare(wRab2, 100.0, 2) == 0)
                {
                    recTeil.m_Rabatt2=0.0;
                    wRab2 = 0.0;
                }
                if (craftsMgt.craftsMgtTools.DoubleCompare(wRab2, 0.0, 2) != 0)
                {
                    workEK = 100.0 * workEK / (100.0 - wRab2);
                }
                if (craftsMgt.craftsMgtTools.DoubleCompare(wRab1, 100.0, 2) == 0)
                {
                    recTeil.m_Rabatt1 = 0.0;
                    wRab1 = 0.0;
                }
                if (craftsMgt.craftsMgtTools.DoubleCompare(wRab1, 0.0, 2)!=0)
                {
                    workEK = 100.0 * workEK / (100.0 - wRab1);
                }
            }
            recTeil.m_Bruttoek = workEK;
        }

        public void CalcButto()
        {
            this.TEIL_CalcBrutto(this.m_DATA);
        }

        /// <summary>
        /// Stamps the price date. If m_Preiskz is not 2, the new price is the gross and the net
        /// follows. If it is 2, the price is the net; when the gross is larger, Rabatt1 is set to
        /// keep it (gross 100, net 80 gives 20%) and Rabatt2 is cleared. Otherwise the gross is
        /// recomputed. Nothing is saved.
        /// </summary>
        public void TEIL_ChangeEkPreis(craftsMgt.Database.IStammpositionen recTeil, double dPreis)
        {
            recTeil.m_Datumpreis = this.BSH.DateStr("H");
            if (recTeil.m_Preiskz != 2)
            {
                recTeil.m_Bruttoek = dPreis;
                this.TEIL_CalcNetto(recTeil);
                return;
            }

            recTeil.m_Ekmat=dPreis;
            if (recTeil.m_Bruttoek > recTeil.m_Ekmat &&
                recTeil.m_Bruttoek > 0.0 &&
                recTeil.m_Ekmat > 0.0)
            {
                double dBetrag=recTeil.m_Bruttoek-recTeil.m_Ekmat;
                double dProz= 100.0*dBetrag/recTeil.m_Bruttoek;
                recTeil.m_Rabatt1=dProz;
                recTeil.m_Rabatt2=0.0;
            }
            else
            {
                this.TEIL_CalcBrutto(recTeil);
            }
        }

        /// <summary>
        /// True when the record has no hourly rate of its own, which is the case where CalcEkLohn
        /// uses the option fallback.
        /// </summary>
        public bool IsFistLohn()
        {
            return this.m_DATA.m_Eklohnh <= 0;
        }

        /// <summary>
        /// Looks in a bitmaps folder one level above the work directory for the picture number. It
        /// tries .jpg, .png, .gif and .bmp in that order, and the first file that exists wins. With
        /// no picture number or no file, it returns a default icon path.
        /// </summary>
        public string GetPictureFileName()
        {
            if (!string.IsNullOrEmpty(this.m_DATA.m_Bildnummer))
            {
                string fnBase=this.SYSTEM.GetFullPathName(this.BSH.Main.GetWorkDir()+"..\\bitmaps\\"+this.m_DATA.m_Bildnummer);
                if (System.IO.File.Exists(fnBase+".jpg"))
                {
                    return fnBase+".jpg";
                }
                if (System.IO.File.Exists(fnBase+".png"))
                {
                    return fnBase+".png";
                }
                if (System.IO.File.Exists(fnBase+".gif"))
                {
                    return fnBase+".gif";
                }
                if (System.IO.File.Exists(fnBase+".bmp"))
                {
                    return fnBase+".bmp";
                }
            }
            return this.BSH.Main.GetIconPath()+"32insbp.ico";
        }

        public void PublicTextToPrivateText()
        {
            // The key must be read before m_Textkz changes, because afterwards GetTextNummer
            // returns the article's own key.
            string vTextNummer=this.GetTextNummer();
            if (vTextNummer.Trim()!="")
            {
                // The first two characters are the Lkz part; the last 18 of the first 20 are the
                // number part.
                string vText=this.BSH.LoadTextBlob(11, craftsBase.Modules.CVbsBase.Left(vTextNummer, 2), craftsBase.Modules.CVbsBase.Right(craftsBase.Modules.CVbsBase.Left(vTextNummer, 20), 18));
                this.m_DATA.m_Textkz=2;
                this.m_DATA.Update();
                // After the switch to 2, the copy is saved to blob table 13 under the article's
                // own key.
                vTextNummer=this.GetTextNummer();
                this.BSH.SaveTextBlob(13, craftsBase.Modules.CVbsBase.Left(vTextNummer, 2), craftsBase.Modules.CVbsBase.Right(craftsBase.Modules.CVbsBase.Left(vTextNummer, 20), 18), vText, false);
            }
        }

        /// <summary>
        /// The 41-character key is the table digit (width 1) + cKey (20) + Lkz (2) + Artnr (18). An
        /// existing row is returned as found. Otherwise a row is filled from the article and the
        /// group tables, inserted and returned.
        /// </summary>
        public craftsMgt.Database.IKundenProjektPreise MakeKundenProjektPreise(int nTable, string cKey, craftsMgt.Database.IStammpositionen rTeil)
        {
            this.mTmp.CurrentKey = 0;
            if (!this.mTmp.FindFirst((this.SYSTEM.FormatLong(nTable, 1) + craftsBase.Modules.CVbsBase.KeyStr(cKey, 20)) +
                craftsBase.Modules.CVbsBase.KeyStr(rTeil.m_Lkz, 2) + craftsBase.Modules.CVbsBase.KeyStr(rTeil.m_Artnr, 18), 41))
            {
                // The found state is not checked here. Every code uses the table factor, unlike
                // the fixed powers of ten in CalcEinheit, and the pack size only scales it from
                // 0.001 up.
                this.m_Pe.CurrentKey = 0;
                this.m_Pe.FindFirst(
                    this.SYSTEM.FormatLong(this.SYSTEM.CastLong((object)rTeil.m_Pe), 2),
                    2
                );
                double preisBezugseinheit=this.m_Pe.m_Faktor;
                if (rTeil.m_Gebinde >= 0.001)
                {
                    preisBezugseinheit*=rTeil.m_Gebinde;
                }
                // Both lookups share one cursor, so the labour percentage is read before the
                // cursor moves to the material group.
                this.m_KG.CurrentKey=0;
                this.m_KG.FindFirst(
                    this.SYSTEM.FormatLong(this.SYSTEM.CastLong((object)rTeil.m_Kglohn), 2),
                    2
                );
                double wZuschlagPercentageLohn=this.m_KG.m_VhLohn;
                this.m_KG.CurrentKey=0;
                this.m_KG.FindFirst(
                    this.SYSTEM.FormatLong(this.SYSTEM.CastLong((object)rTeil.m_Kgmat), 2),
                    2
                );
                double wZuschlagPercentageMaterial=this.m_KG.m_VhMat;
                this.mTmp.m_Table=nTable;
                this.mTmp.m_Key=craftsBase.Modules.CVbsBase.KeyStr(cKey, 20);
                this.mTmp.m_LkzNr=(craftsBase.Modules.CVbsBase.KeyStr(rTeil.m_Lkz, 2)+craftsBase.Modules.CVbsBase.KeyStr(rTeil.m_Artnr, 18));
                this.mTmp.m_AblDatum="31.12.2050";
                this.mTmp.m_AbwEKM = false;
                this.mTmp.m_PreisJe=preisBezugseinheit;
                this.mTmp.m_Bruttoek=rTeil.m_Bruttoek;
                this.mTmp.m_Rabatt1=rTeil.m_Rabatt1;
                this.mTmp.m_Rabatt2=rTeil.m_Rabatt2;
                this.mTmp.m_KeinNE = false;
                this.mTmp.m_KeinZubeh = false;
                this.mTmp.m_AbwAufMat = false;
                this.mTmp.m_AufMat=wZuschlagPercentageMaterial;
                this.mTmp.m_Vkm2=rTeil.m_Vkm2;
                // An m_Kzpos of "L" turns material off; "A" or "M" turns labour off. The deviation
                // flags copy these switches.
                this.mTmp.m_MatJN=rTeil.m_Kzpos!="L";
                this.mTmp.m_AbwVkm2=this.mTmp.m_MatJN;
                this.mTmp.m_AbwEKL = false;
                this.mTmp.m_Zeit=rTeil.m_Zeit;
                // The same fallback rate as CalcEkLohn: 60 × option 7006.
                this.mTmp.m_MLohnH=60*this.BSH.GetFs99OptDouble(7006);
                this.mTmp.m_AbwAufLohn = false;
                this.mTmp.m_AufLohn=wZuschlagPercentageLohn;
                this.mTmp.m_Vkl2=rTeil.m_Vkl2;
                this.mTmp.m_LohnJN=rTeil.m_Kzpos!="A" && rTeil.m_Kzpos!="M";
                this.mTmp.m_AbwVkl2=this.mTmp.m_LohnJN;
                this.mTmp.m_Vk2JN=true;
                this.mTmp.Insert();
            }
            return this.mTmp;
        }

        /// <summary>
        /// Splits m_ARTNRHWP into a 2-character Lkz and a trimmed 18-character number. It tries a
        /// stock article first when bUseLager is set, then the plain article by primary key only.
        /// If nothing is found and bAutoCreate is set, it inserts a new article with groups 1, pack
        /// size 1, text references to itself and a net price from the discounts.
        /// </summary>
        public craftsMgt.Database.IStammpositionen GetTeilFromGcps(craftsMgt.Database.IBestellpositionen recGcps, bool bUseLager, bool bAutoCreate)
        {
            string bsLkz=craftsBase.Modules.CVbsBase.KeyStr(recGcps.m_ARTNRHWP, 2);
            string bsNrOrEAN=craftsBase.Modules.CVbsBase.RTrim(craftsBase.Modules.CVbsBase.Right(craftsBase.Modules.CVbsBase.KeyStr(recGcps.m_ARTNRHWP, 20), 18));
            craftsMgt.Database.IStammpositionen result = null;
            if (bUseLager)
            {
                result = this.FindLagerArtikel(bsLkz, bsNrOrEAN, true, false);
            }
            if (result == null)
            {
                result=this.FindArtikel(bsLkz, bsNrOrEAN, true, true);
            }
            if (result == null && bAutoCreate)
            {
                if (this.m_UGL == null)
                {
                    this.m_UGL = new UGL(null);
                }
                result=this.m_Teil.CreateNewInstance();
                result.m_Lkz=bsLkz;
                result.m_Artnr=bsNrOrEAN;
                result.m_Suchen=craftsBase.Modules.CVbsBase.KeyStr(recGcps.m_TEXT1, 15);
                result.m_Bez1=recGcps.m_TEXT1;
                result.m_Merkmal=recGcps.m_TEXT2;
                result.m_Kglohn=1;
                result.m_Kgmat=1;
                result.m_Pe=recGcps.m_PE;
                result.m_Einheit=recGcps.m_ME;
                result.m_Bruttoek=recGcps.m_BRUTTO;
                result.m_Rabatt1=recGcps.m_RAB1;
                result.m_Rabatt2=recGcps.m_RAB2;
                result.m_Datumpreis=this.BSH.DateStr("H");
                result.m_Gebinde=1.0;
                result.m_Kzdrk1=1;
                result.m_Lkztextnr=result.m_Lkz;
                result.m_Textnr=result.m_Artnr;
                result.m_Textkz=0;
                this.TEIL_CalcNetto(result);
                result.Insert();
                // The position text is saved under the key the new record's text references point
                // to, so GetTextNummer finds it.
                string sT=this.m_UGL.GetPosText(recGcps);
                this.BSH.SaveTextBlob(11, result.m_Lkztextnr, result.m_Textnr, sT, false);
            }
            return result;
        }

        /// <summary>
        /// Tries three searches in turn: the primary key (Lkz + number, 20 characters); then,
        /// unless bDisableEAN is set, index 4 with number(14) + Lkz; then, unless bRestrictLkz is
        /// set, index 4 with the number alone. Returns a fresh positioned instance, or null.
        /// </summary>
        public craftsMgt.Database.IStammpositionen FindArtikel(string bsLkz, string bsNrOrEAN, bool bDisableEAN, bool bRestrictLkz)
        {
            craftsMgt.Database.IStammpositionen TEILeINKAUFEN=this.m_Teil.CreateNewInstance();
            TEILeINKAUFEN.CurrentKey=0;
            if (TEILeINKAUFEN.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(bsLkz, 2) + craftsBase.Modules.CVbsBase.KeyStr(bsNrOrEAN, 18), 20))
            {
                return TEILeINKAUFEN;
            }
            if (bDisableEAN)
            {
                return null;
            }
            TEILeINKAUFEN.CurrentKey=4;
            if (TEILeINKAUFEN.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(bsNrOrEAN, 14)+craftsBase.Modules.CVbsBase.KeyStr(bsLkz, 2), 16))
            {
                return TEILeINKAUFEN;
            }
            if (bRestrictLkz)
            {
                return null;
            }
            TEILeINKAUFEN.CurrentKey = 4;
            if (TEILeINKAUFEN.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(bsNrOrEAN, 14), 14))
            {
                return TEILeINKAUFEN;
            }
            return null;
        }

        /// <summary>
        /// Uses the same three searches as FindArtikel. A hit counts only if m_Kzlager is "J" or
        /// its linked stock article resolves; otherwise the next search runs.
        /// </summary>
        public craftsMgt.Database.IStammpositionen FindLagerArtikel (string bsLkz, string bsNrOrEAN, bool bDisableEAN, bool bRestrictLkz)
        {
            craftsMgt.Database.IStammpositionen TEILeINKAUFEN=this.m_Teil.CreateNewInstance();
            TEILeINKAUFEN.CurrentKey = 0;
            if (TEILeINKAUFEN.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(bsLkz, 2) + craftsBase.Modules.CVbsBase.KeyStr(bsNrOrEAN, 18), 20))
            {
                if(TEILeINKAUFEN.m_Kzlager == "J")
                {
                    return TEILeINKAUFEN;
                }
                else
                {
                    craftsMgt.Database.IStammpositionen rTeil=this.GetLagerArtikel(TEILeINKAUFEN);
                    if(rTeil != null)
                    {
                        return rTeil;
                    }
                }
            }
            if(bDisableEAN)
            {
                return null;
            }
            TEILeINKAUFEN.CurrentKey=4;
            if(TEILeINKAUFEN.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(bsNrOrEAN, 14)+craftsBase.Modules.CVbsBase.KeyStr(bsLkz, 2), 16))
            {
                if(TEILeINKAUFEN.m_Kzlager == "J")
                {
                    return TEILeINKAUFEN;
                }
                else
                {
                    craftsMgt.Database.IStammpositionen wTeil=this.GetLagerArtikel(TEILeINKAUFEN);
                    if(wTeil != null)
                    {
                        return wTeil;
                    }
                }
            }
            if(bRestrictLkz)
            {
                return null;
            }
            TEILeINKAUFEN.CurrentKey=4;
            if(TEILeINKAUFEN.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(bsNrOrEAN, 14), 14))
            {
                if(TEILeINKAUFEN.m_Kzlager == "J")
                {
                    return TEILeINKAUFEN;
                }
                else
                {
                    craftsMgt.Database.IStammpositionen xTeil=this.GetLagerArtikel(TEILeINKAUFEN);
                    if(xTeil != null)
                    {
                        return xTeil;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Follows m_Artnrlager, using the article's own Lkz when m_Lkzlager is empty. Returns null
        /// when there is no stock number or no match.
        /// </summary>
        private craftsMgt.Database.IStammpositionen GetLagerArtikel(craftsMgt.Database.IStammpositionen recTeil)
        {
            if(string.IsNullOrEmpty(recTeil.m_Artnrlager))
            {
                return null;
            }
            string workLKZ=recTeil.m_Lkzlager;
            if(string.IsNullOrEmpty(workLKZ))
            {
                workLKZ=recTeil.m_Lkz;
            }
            craftsMgt.Database.IStammpositionen TEILeINKAUFEN=recTeil.CreateNewInstance();
            if(TEILeINKAUFEN.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(workLKZ, 2)+craftsBase.Modules.CVbsBase.KeyStr(recTeil.m_Artnrlager, 18), 20))
            {
                return TEILeINKAUFEN;
            }
            return null;
        }
    }
}

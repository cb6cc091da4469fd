/*
 * Holds the measurement input state for one document (measurement number, section reference,
 * sheet, column, room, component and entered text) and saves that text into measurement chains
 * linked to positions. SaveToPositionEx first looks for an open chain of the position whose
 * attributes match and appends to its stored text. If none fits, or a new chain is forced,
 * NeueMassKette creates the measurement header if needed plus a new chain, and a new position link
 * is then inserted. Chain text is kept in the document text store under kind 9, and the chain's
 * value is recomputed from that text on each append. CalcField and MassEnabled report totals and
 * the accepted state for the current measurement number.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated.TmpBelMain_classes
{
    /// <summary>
    /// Aufmass-Eingabemaske.
    /// </summary>
    internal class AufmassInput : CVbsClass, IAufmassInput
    {
        private TmpBelMain m_Beleg;

        public int m_AmNr
        {
            get;
            set;
        }

        public string m_BaRef
        {
            get;
            set;
        }

        public string m_Blatt
        {
            get;
            set;
        }

        public string m_Spalte
        {
            get;
            set;
        }

        public string m_RaumNr
        {
            get;
            set;
        }

        public string m_Bauteil
        {
            get;
            set;
        }

        public string m_Input
        {
            get;
            set;
        }

        public AufmassCache m_Cache
        {
            get;
            set;
        }

        public IBelAufmasse m_recAM10
        {
            get;
            set;
        }

        public AufmassInput(TmpBelMain x_Module) : base(x_Module.BSH)
        {
            // m_Beleg must be set before Class_Initialize runs, because the cache is built from
            // it.
            m_Beleg = x_Module;
            Class_Initialize();
        }

        ~AufmassInput()
        {
            Class_Terminate();
            m_Beleg = (TmpBelMain)null;
        }


        private void Class_Initialize()
        {
            // Measurement numbers start at 1; InitLastAufmass moves to the highest existing
            // number.
            m_AmNr = 1;
            m_BaRef = "";
            m_Blatt = "";
            m_Spalte = "";
            m_RaumNr = "";
            m_Bauteil = "";
            m_Input = "";
            m_Cache = new AufmassCache(m_Beleg);
            m_recAM10 = Create_BelAufmasse();
        }


        private void Class_Terminate()
        {
            m_recAM10 = (IBelAufmasse)null;
            m_Cache = (AufmassCache)null;
        }


        public void SetInput(string bsInput)
        {
            m_Input = bsInput;
        }


        public void InitLastAufmass()
        {
            // FindLast on the document key finds the document's last measurement header; a
            // document without one falls back to number 1.
            m_AmNr = m_recAM10.FindLast(m_Beleg.mBelegKey, 18) ? m_recAM10.m_AmNr : 1;
            m_BaRef = "";
            m_Blatt = "";
            m_Spalte = "";
            m_RaumNr = "";
            m_Bauteil = "";
            m_Input = "";
            m_Cache.ResetData();
        }


        public int SaveToPosition(string cPosRefKey)
        {
            return SaveToPositionEx(cPosRefKey, false, true);
        }


        public int SaveToPositionEx(string cPosRefKey, bool fAllwaysNew, bool fTerminateIt)
        {
            int result;
            // Returns 0 with nothing written for a document that is not editable; 0 is also
            // returned for the failures below.
            if (!m_Beleg.IsEditable())
            {
                result = 0;
            }
            else
            {
                IBelAufmasse iBelAufmasse = Create_BelAufmasse();
                IBelMassRef iBelMassRef = Create_BelMassRef();
                IBelMassPosRef iBelMassPosRef = Create_BelMassPosRef();
                string key = "";
                // The cache is cleared before writing so that the next CalcField recomputes from
                // the stored data.
                m_Cache.ResetData();
                int result2;
                if (!fAllwaysNew)
                {
                    // Search key: document key, section reference padded to 20, then the position
                    // reference key, on index 3.
                    key = m_Beleg.mBelegKey + KeyStr(m_BaRef, 20) + cPosRefKey;
                    iBelMassPosRef.CurrentKey = 3;
                    if (iBelMassPosRef.FindFirst(key, 44))
                    {
                        // Scanning stops at the first link that belongs to another document,
                        // position or section. The stored fields are compared with the
                        // right-trimmed input, so trailing blanks in the input do not prevent a
                        // match.
                        while (m_Beleg.GehoertZuBeleg(iBelMassPosRef) && iBelMassPosRef.m_PosRefKey == cPosRefKey && iBelMassPosRef.m_BaRef == RTrim(m_BaRef))
                        {
                            // A link is reused only if it has no REB sum, its chain has neither
                            // start nor sum and matches number, sheet, column, room and component,
                            // and its measurement header is not accepted. The first such link gets
                            // the input appended, and its record number is returned.
                            if (iBelMassPosRef.m_REBSumme == "")
                            {
                                iBelMassRef.CurrentKey = 0;
                                iBelMassRef.FindFirst(m_Beleg.mBelegKey + iBelMassPosRef.m_AmRefKey, 24);
                                if (iBelMassRef.m_REBStart == "" && iBelMassRef.m_REBSumme == "" && iBelMassRef.m_AmNr == m_AmNr && iBelMassRef.m_Blatt == RTrim(m_Blatt) && iBelMassRef.m_Spalte == RTrim(m_Spalte) && iBelMassRef.m_RaumNr == RTrim(m_RaumNr) && iBelMassRef.m_Bauteil == RTrim(m_Bauteil))
                                {
                                    iBelAufmasse.SeekTo(0);
                                    iBelAufmasse.FindFirst(m_Beleg.mBelegKey + SYSTEM.FormatLong(m_AmNr, 4), 22);
                                    if (!iBelAufmasse.m_Abgenommen)
                                    {
                                        AddMassToAM12Ex(iBelMassRef, fTerminateIt);
                                        m_Beleg.modified = true;
                                        result2 = iBelMassPosRef.Recno;
                                        return result2;
                                    }
                                }
                            }
                            iBelMassPosRef.GoNext();
                        }
                    }
                }
                // No fitting chain, or a new one was forced: a new chain is created, and if that
                // fails the method returns 0.
                if (!NeueMassKette(iBelMassRef, iBelAufmasse, fTerminateIt))
                {
                    result2 = 0;
                    result = result2;
                }
                else
                {
                    iBelMassPosRef.CurrentKey = 0;
                    iBelMassPosRef.FindLast(m_Beleg.mBelegKey, 18);
                    // The next sequence number is the document's last link number passed through
                    // IncString and padded to 6; the first link gets "000001". If that key already
                    // exists, the table is reported full and 0 is returned.
                    string text = (iBelMassPosRef.m_LfdNr == "") ? "000001" : KeyStr(IncString(iBelMassPosRef.m_LfdNr), 6);
                    if (iBelMassPosRef.FindFirst(m_Beleg.mBelegKey + text, 24))
                    {
                        m_Beleg.Confirm("", "Referenztabelle voll.");
                        result2 = 0;
                        result = result2;
                    }
                    else
                    {
                        iBelMassPosRef.m_PrjNr = iBelMassRef.m_PrjNr;
                        iBelMassPosRef.m_BelArt = iBelMassRef.m_BelArt;
                        iBelMassPosRef.m_BelNr = iBelMassRef.m_BelNr;
                        iBelMassPosRef.m_LfdNr = text;
                        iBelMassPosRef.m_AmRefKey = iBelMassRef.m_AmRefKey;
                        iBelMassPosRef.m_PosRefKey = cPosRefKey;
                        // A new link has an empty REB sum, so a later call for the same position
                        // and attributes can append to it through the search above.
                        iBelMassPosRef.m_Datum = "00.00.0000";
                        iBelMassPosRef.m_BaRef = m_BaRef;
                        iBelMassPosRef.m_REBSumme = "";
                        iBelMassPosRef.Insert();
                        m_Beleg.modified = true;
                        result2 = iBelMassPosRef.Recno;
                        result = result2;
                    }
                }
            }
            return result;
        }


        private bool NeueMassKette(IBelMassRef param_recAM12, IBelAufmasse param_recAM10, bool fTerminateIt)
        {
            // The callers' records are wrapped through their innerRecord; passing null to either
            // one leads to a dereference on the next lines.
            CBelMassRef cBelMassRef = (param_recAM12 == null) ? null : new CBelMassRef(param_recAM12.innerRecord);
            CBelAufmasse cBelAufmasse = (param_recAM10 == null) ? null : new CBelAufmasse(param_recAM10.innerRecord);
            cBelAufmasse.CurrentKey = 0;
            // The measurement header for the current number is created on demand: dated today,
            // named with the number formatted to 4 and left-trimmed, and not accepted.
            if (!cBelAufmasse.FindFirst(m_Beleg.mBelegKey + SYSTEM.FormatLong(m_AmNr, 4), 22))
            {
                cBelAufmasse.SeekTo(0);
                cBelAufmasse.o_PrjNr = m_Beleg.mVorlauf.m_PRJNR;
                cBelAufmasse.o_BelArt = m_Beleg.mVorlauf.m_BELEGART;
                cBelAufmasse.o_BelNr = m_Beleg.mVorlauf.m_BELEGNR;
                cBelAufmasse.o_AmNr = m_AmNr;
                cBelAufmasse.o_Datum = BSH.DateStr("H");
                cBelAufmasse.o_Bez1 = LTrim(SYSTEM.FormatLong(m_AmNr, 4));
                cBelAufmasse.o_Abgenommen = false;
                cBelAufmasse.o_Statistik = true;
                cBelAufmasse.Insert();
            }
            // The next chain key is the last chain's key passed through IncRefKey and padded to 6,
            // or "000001" if the document has no chain. If that key already exists, false is
            // returned and nothing is inserted.
            string text = cBelMassRef.FindLast(m_Beleg.mBelegKey, 18) ? KeyStr(m_Beleg.IncRefKey(cBelMassRef.m_AmRefKey), 6) : "000001";
            bool result;
            if (cBelMassRef.FindFirst(m_Beleg.mBelegKey + text, 24))
            {
                result = false;
            }
            else
            {
                cBelMassRef.m_PrjNr = m_Beleg.mVorlauf.m_PRJNR;
                cBelMassRef.m_BelArt = m_Beleg.mVorlauf.m_BELEGART;
                cBelMassRef.m_BelNr = m_Beleg.mVorlauf.m_BELEGNR;
                cBelMassRef.m_AmRefKey = text;
                cBelMassRef.m_RaumNr = m_RaumNr;
                cBelMassRef.m_Bauteil = m_Bauteil;
                cBelMassRef.m_AmNr = m_AmNr;
                cBelMassRef.m_Blatt = m_Blatt;
                cBelMassRef.m_Spalte = m_Spalte;
                cBelMassRef.m_Wert = 0.0;
                cBelMassRef.m_REBStart = "";
                cBelMassRef.m_REBSumme = "";
                cBelMassRef.Insert();
                // Any text left under the new key is cleared before the first append, so the new
                // chain starts empty.
                if (BSH.LoadBelegText(9, cBelMassRef.m_PrjNr, cBelMassRef.m_BelArt, cBelMassRef.m_BelNr, cBelMassRef.m_AmRefKey) != "")
                {
                    BSH.SaveBelegText(9, cBelMassRef.m_PrjNr, cBelMassRef.m_BelArt, cBelMassRef.m_BelNr, cBelMassRef.m_AmRefKey, "");
                }
                AddMassToAM12Ex(cBelMassRef, fTerminateIt);
                result = true;
            }
            return result;
        }


        private bool AddMassToAM12Ex(IBelMassRef rM, bool fTerminate)
        {
            // Blank input writes nothing and still reports success.
            if (RTrim(m_Input) != "")
            {
                craftsMgtTextML craftsMgtTextML = Create_TextML();
                if (fTerminate)
                {
                    // With fTerminate, the input is closed with " =" and CR LF; for example,
                    // stored "2*3 =\r\n" plus input "4" gives "2*3 =\r\n4 =\r\n". Without it, the
                    // input is appended to the last line as is.
                    craftsMgtTextML.Text = MassKetteFromMassRef(rM) + m_Input + " =" + CHR(13) + CHR(10);
                }
                else
                {
                    craftsMgtTextML.Text = MassKetteFromMassRef(rM) + m_Input;
                }
                if (!BSH.SaveBelegText(9, rM.m_PrjNr, rM.m_BelArt, rM.m_BelNr, rM.m_AmRefKey, craftsMgtTextML.Text))
                {
                    return false;
                }
                // The value is recomputed by ValueOfAll over the full text; if saving the text
                // fails, the method returns false and the stored value stays unchanged.
                rM.o_Wert = craftsMgtTextML.ValueOfAll();
                rM.Update();
            }
            return true;
        }


        private string MassKetteFromMassRef(IBelMassRef param_rM)
        {
            return (param_rM == null) ? "" : BSH.LoadBelegText(9, param_rM.m_PrjNr, param_rM.m_BelArt, param_rM.m_BelNr, param_rM.m_AmRefKey);
        }


        public double CalcField(string cPosRef, string paramFieldName)
        {
            // The cache is recalculated on every call for this position, measurement number and
            // section; any field name other than the three below yields 0.
            m_Cache.CalcValues(cPosRef, m_AmNr, m_BaRef);
            string fieldName = paramFieldName;
            double result;
            if (fieldName == "MassGesamt")
            {
                result = m_Cache.m_nPos;
            }
            else if (fieldName == "MassImAufmass")
            {
                result = m_Cache.m_nAm;
            }
            else if (fieldName == "MassImAbschn")
            {
                result = m_Cache.m_nBa;
            }
            else
            {
                result = 0.0;
            }
            return result;
        }


        public bool MassEnabled(int nNr)
        {
            if (m_Beleg.IsEditable())
            {
                // A number of zero or less stands for the current measurement number.
                if (nNr <= 0)
                {
                    nNr = m_AmNr;
                }
                // The header is reloaded by key when it holds another number or belongs to another
                // document; otherwise it is only refreshed, so an accepted state changed since the
                // last read is picked up.
                if (m_recAM10.m_AmNr != nNr || !m_Beleg.GehoertZuBelegPamXX(m_recAM10))
                {
                    m_recAM10.CurrentKey = 0;
                    m_recAM10.FindFirst(m_Beleg.mBelegKey + SYSTEM.FormatLong(nNr, 4), 22);
                }
                else
                {
                    m_recAM10.Refresh();
                }
                // Without a header, Recno is 0 and the result is false; only an editable document
                // with an unaccepted header returns true.
                if (m_recAM10.Recno != 0)
                {
                    return !m_recAM10.m_Abgenommen;
                }
            }
            return false;
        }
    }
}

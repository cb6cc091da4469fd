/*
 * Totals measurement values for one position and keeps the result until CalcValues is called with
 * a different position reference, measurement number or section reference. Each call with new keys
 * rescans the position's measurement links and fills m_nPos, m_nAm and m_nBa. ResetData clears
 * keys and totals, so the next CalcValues with non-empty keys recalculates. The two record handles
 * are created in the constructor and reused by every scan.
 */
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;

namespace dalririo.translated.TmpBelMain_classes
{
    public class AufmassCache : craftsBase.Modules.CVbsClass
    {
        private TmpBelMain __m_DalriRio;
        public int m_cAmNr { get; set; }
        public string m_cBaRef { get; set; }
        public string m_cPosRef { get; set; }
        public double m_nAm { get; set; }
        public double m_nBa { get; set; }
        public double m_nPos { get; set; }
        public IBelMassRef recAM12 { get; set; }
        public IBelMassPosRef recAM13 { get; set; }
        public AufmassCache(TmpBelMain x_Module) : base(x_Module.BSH)
        {
            __m_DalriRio = x_Module;
            Class_Initialize();
        }

        ~AufmassCache()
        {
            Class_Terminate();
            __m_DalriRio = null;
        }

        private void Class_Initialize()
        {
            recAM12 = Create_BelMassRef();
            recAM13 = Create_BelMassPosRef();
            ResetData();
        }

        private void Class_Terminate()
        {
            recAM12 = null;
            recAM13 = null;
        }

        public void ResetData()
        {
            m_cAmNr = 0;
            m_cBaRef = "";
            m_cPosRef = "";
            m_nAm = 0d;
            m_nBa = 0d;
            m_nPos = 0d;
        }

        public void CalcValues(string cPosRef, int lAmNr, string cBaRef)
        {
            // Any changed key starts a full rescan; repeating the same three keys leaves the three
            // totals as they are.
            if (cPosRef != m_cPosRef || lAmNr != m_cAmNr || cBaRef != m_cBaRef)
            {
                m_cAmNr = lAmNr;
                m_cBaRef = cBaRef;
                m_cPosRef = cPosRef;
                m_nAm = 0d;
                m_nBa = 0d;
                m_nPos = 0d;
                ((saRecordLib.IsaRecord)recAM12).CurrentKey = 0;
                ((saRecordLib.IsaRecord)recAM13).CurrentKey = 2;
                ((saRecordLib.IsaRecord)recAM13).FindFirst(__m_DalriRio.mBelegKey + KeyStr(m_cPosRef, 6), 24);
                // Walks the links from the first match while they belong to the current document
                // and carry this position reference. A link whose measurement record is not found
                // adds nothing.
                while (__m_DalriRio.GehoertZuBeleg(recAM13) && recAM13.m_PosRefKey == m_cPosRef)
                {
                    if (((saRecordLib.IsaRecord)recAM12).FindFirst(__m_DalriRio.mBelegKey + recAM13.m_AmRefKey, 24))
                    {
                        // Every found value goes into the position total. It also goes into the
                        // measurement total when its m_AmNr equals the cached number, and into the
                        // section total when the link's m_BaRef matches. Each sum is rounded to
                        // GetNachkomma's places after every addition.
                        m_nPos = SYSTEM.Round(m_nPos + recAM12.m_Wert, __m_DalriRio.GetNachkomma());
                        if ((recAM12.m_AmNr == m_cAmNr) == true)
                        {
                            m_nAm = SYSTEM.Round(m_nAm + recAM12.m_Wert, __m_DalriRio.GetNachkomma());
                        }

                        if (recAM13.m_BaRef == m_cBaRef)
                        {
                            m_nBa = SYSTEM.Round(m_nBa + recAM12.m_Wert, __m_DalriRio.GetNachkomma());
                        }
                    }

                    ((saRecordLib.IsaRecord)recAM13).GoNext();
                }
            }
        }
    }
}

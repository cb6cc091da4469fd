/*
 * Computes what remains of an open item after a payment, optionally treating the remainder as cash
 * discount. The caller fills in the original and open amounts, the payment, the discount rate and
 * the dates, then calls CalculateRest, which sets m_Rest and, when asked, m_Skonto. All three
 * dates default to today. m_Success is only initialised here.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;

namespace dalririo.translated.kladdenhelper_classes
{
    /// <summary>
    /// Klasse für die Zahlungsbetragsberechnung.
    /// </summary>
    public class FM002140 : CVbsClass
    {
        private kladdenhelper __m_DalriRio;
        public bool m_Success { get; set; }
        public double m_Ursprung { get; set; }
        public double m_Offen { get; set; }
        public double m_Betrag { get; set; }
        public double m_Skonto { get; set; }
        public double m_SkontoSatz { get; set; }
        public double m_Rest { get; set; }
        public string m_DatumUrsprung { get; set; }
        public string m_DatumBetrag { get; set; }
        public string m_DatumSkonto { get; set; }

        public FM002140(kladdenhelper x_Module) : base(x_Module.BSH)
        {
            __m_DalriRio = x_Module;
            Class_Initialize();
        }

        ~FM002140()
        {
            Class_Terminate();
            __m_DalriRio = null;
        }
        private void Class_Initialize()
        {
            m_Success = false;
            m_Ursprung = 0;
            m_SkontoSatz = 0;
            m_Offen = 0;
            m_Betrag = 0;
            m_Skonto = 0;
            m_Rest = 0;
            m_DatumUrsprung = BSH.DateStr("H");
            m_DatumBetrag = BSH.DateStr("H");
            m_DatumSkonto = BSH.DateStr("H");
        }

        private void Class_Terminate()
        {
        }
        /// <summary>
        /// Example: Ursprung 1000, SkontoSatz 2, Offen 1000, Betrag 980 gives Rest 20 and an
        /// allowed discount of 20; if DateCompare of the payment and discount dates returns 0 or
        /// less, Skonto becomes 20 and Rest 0. With Betrag 950, Rest is 50, which exceeds 20, so
        /// Skonto is 0 and Rest stays 50.
        /// </summary>
        public void CalculateRest(bool bCalcKonto)
        {
            double nSkonto = 0.0d;
            m_Rest = SYSTEM.RoundKfm(m_Offen - m_Betrag, 2);
            if (bCalcKonto == true)
            {
                nSkonto = SYSTEM.RoundKfm(m_Ursprung * m_SkontoSatz / 100d, 2);
                if (m_Rest > 0d && m_Rest - nSkonto <= 0d && __m_DalriRio.DateCompare(m_DatumBetrag, m_DatumSkonto) <= 0)
                {
                    // The discount taken is the whole remainder, which can be less than the
                    // allowed amount nSkonto.
                    m_Skonto = m_Rest;
                }
                else
                {
                    m_Skonto = 0d;
                }
            }
            // When bCalcKonto is false, m_Skonto keeps its previous value and is still subtracted;
            // the result is rounded to 2 places by RoundKfm.
            m_Rest = SYSTEM.RoundKfm(m_Rest - m_Skonto, 2);
        }
    }
}

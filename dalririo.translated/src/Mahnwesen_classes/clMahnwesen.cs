/*
 * Holds the fields of one booking as plain properties: amount, source and destination accounts,
 * booking date, document number and date, external number, transaction type and cost centre. It is
 * constructed for a Mahnwesen module. Class_Initialize sets the amount to zero and every string to
 * empty, so no field reads null before a caller fills it.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using craftsMgt;
using saRecordLib;
using craftsReport;

namespace dalririo.translated.Mahnwesen_classes {
    public class clMahnwesen : CVbsClass {
        private Mahnwesen __m_DalriRio;
        /// <summary>
        /// Betrag.
        /// </summary>
        public double nAmount { get; set; }
        /// <summary>
        /// Sollkonto.
        /// </summary>
        public string cSourceKto { get; set; }
        public string cDestKto { get; set; }
        /// <summary>
        /// Datum.
        /// </summary>
        public string cBuchDatum { get; set; }
        /// <summary>
        /// Beleg-Nummer.
        /// </summary>
        public string cBelNr { get; set; }
        /// <summary>
        /// Beleg-Datum.
        /// </summary>
        public string cBelDatum { get; set; }
        /// <summary>
        /// Fremd-Belegnummer.
        /// </summary>
        public string cExtBelNr { get; set; }
        /// <summary>
        /// Buchungsvorgang (Haben, Soll).
        /// </summary>
        public string cVorgang { get; set; }
        /// <summary>
        /// Kostenstelle.
        /// </summary>
        public string cKst { get; set; }

        public clMahnwesen(Mahnwesen x_Module) : base(x_Module.BSH) {
            __m_DalriRio = x_Module;
            Class_Initialize();
        }

        /// <summary>
        /// The finalizer calls the empty Class_Terminate and drops the module reference.
        /// </summary>
        ~clMahnwesen() {
            Class_Terminate();
            __m_DalriRio = null;
        }
        private void Class_Initialize() {
            nAmount = 0;
            cSourceKto = "";
            cDestKto = "";
            cBuchDatum = "";
            cBelNr = "";
            cBelDatum = "";
            cExtBelNr = "";
            cVorgang = "";
            cKst = "";
        }

        private void Class_Terminate() {
        }
    }
}

using craftsBase.Modules;
using craftsMgt.Database;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dalririo.translated.fm000072_code_classes {
    /// <summary>
    /// Reads postings of the ledger (Buchungszeilen) as transactions: all lines that carry one
    /// transaction number, in the state BelTransaction records for that number. Without such a row
    /// a transaction that settles an item (AusglTRN of another line) is a payment settlement,
    /// every other one a document booking.
    /// </summary>
    public static class CTransactionUtils {
        /// <summary>
        /// One line of a transaction: a debit or a credit on one account.
        /// </summary>
        public class Movement {
            public string Typ;
            public string Konto;
            public string Datum;
            public string PrjNr;
            public string BelArt;
            public string BelNr;
            public string BelNrExt;
            public string Vorgang;
            public string Kst;
            public string Ktr;
            public double Soll;
            public double Haben;

            /// <summary>
            /// The same line with debit and credit swapped.
            /// </summary>
            public Movement Gespiegelt() {
                Movement oSwap = (Movement)MemberwiseClone();
                oSwap.Soll = Haben;
                oSwap.Haben = Soll;
                return oSwap;
            }
        }

        public class Transaction {
            public string TransNo;
            public MovementStateType.State State;
            public List<Movement> Movements = new List<Movement>();

            /// <summary>
            /// Date of the first line (DD.MM.YYYY as stored), empty without lines.
            /// </summary>
            public string Datum {
                get { return Movements.Count > 0 ? Movements[0].Datum : ""; }
            }

            public double Soll {
                get { return Movements.Sum(m => m.Soll); }
            }

            public double Haben {
                get { return Movements.Sum(m => m.Haben); }
            }

            /// <summary>
            /// A whole posting: its debits equal its credits to the cent.
            /// </summary>
            public bool Balanced {
                get { return Math.Round(Soll - Haben, 2) == 0; }
            }
        }

        /// <summary>
        /// The transactions of the project bsPrjNr whose state is in StateFilter. bComplete is
        /// false when one of them does not balance.
        /// </summary>
        public static void RefreshTransactionsPerProject(CVbsBase oSuper, ref CCollection colTrn, string bsPrjNr, out bool bComplete, ICollection<MovementStateType.State> StateFilter) {
            bComplete = RefreshPerBeleg(oSuper, ref colTrn, CVbsBase.KeyStr(bsPrjNr, 8), StateFilter);
        }

        /// <summary>
        /// The transactions of one booked document; bsBuchungsNr is its key, project (8) + type
        /// (2) + number (8), as form 72 forms it for its page of postings.
        /// </summary>
        public static void RefreshTransactionsPerBuchung(CVbsBase oSuper, ref CCollection colTrn, string bsBuchungsNr, out bool bComplete) {
            bComplete = RefreshPerBeleg(oSuper, ref colTrn, CVbsBase.KeyStr(bsBuchungsNr, 18), null);
        }

        /// <summary>
        /// The transaction bsTransactionNo. With bCreateMirror its mirror image comes too: its
        /// lines with debit and credit swapped, in the state of a cancelling posting; that is what
        /// a cancellation would post, nothing is written.
        /// </summary>
        public static void RefreshTransactionsPerTransaction(CVbsBase oSuper, ref CCollection colTrn, string bsTransactionNo, out bool bComplete, bool bCreateMirror = false) {
            colTrn = colTrn ?? new CCollection();
            colTrn.Clear();
            bComplete = true;
            IBuchungszeilen recTrn = CreateBuchungszeilen(oSuper);
            Transaction oTrn = recTrn != null ? ReadTransaction(oSuper, recTrn, bsTransactionNo) : null;
            if (oTrn == null) {
                return;
            }
            bComplete = oTrn.Balanced;
            colTrn.Add(oTrn.TransNo, oTrn);
            if (bCreateMirror) {
                Transaction oMirror = new Transaction { TransNo = oTrn.TransNo, State = MovementStateType.State.Stornobuchung };
                foreach (Movement oLine in oTrn.Movements) {
                    oMirror.Movements.Add(oLine.Gespiegelt());
                }
                colTrn.Add(oTrn.TransNo + "S", oMirror);
            }
        }

        /// <summary>
        /// Reads the transactions whose lines carry a document key that starts with bsKey (key 2 of
        /// Buchungszeilen: project 8, type 2, number 8). False when one does not balance.
        /// </summary>
        private static bool RefreshPerBeleg(CVbsBase oSuper, ref CCollection colTrn, string bsKey, ICollection<MovementStateType.State> StateFilter) {
            colTrn = colTrn ?? new CCollection();
            colTrn.Clear();
            bool bComplete = true;
            IBuchungszeilen recBeleg = CreateBuchungszeilen(oSuper);
            if (recBeleg == null) {
                return bComplete;
            }
            IBuchungszeilen recTrn = recBeleg.CreateNewInstance();
            List<string> Gelesen = new List<string>();
            recBeleg.CurrentKey = 2;
            if (!recBeleg.FindFirst(bsKey, bsKey.Length)) {
                return bComplete;
            }
            while (recBeleg.Recno != 0 && (CVbsBase.KeyStr(recBeleg.m_PrjNr, 8) + CVbsBase.KeyStr(recBeleg.m_BelArt, 2) + CVbsBase.KeyStr(recBeleg.m_BelNr, 8)).StartsWith(bsKey)) {
                string bsTransNo = CVbsBase.KeyStr(recBeleg.m_TransNo, 8);
                if (!Gelesen.Contains(bsTransNo)) {
                    Gelesen.Add(bsTransNo);
                    Transaction oTrn = ReadTransaction(oSuper, recTrn, bsTransNo);
                    if (oTrn != null && (StateFilter == null || StateFilter.Contains(oTrn.State))) {
                        bComplete = bComplete && oTrn.Balanced;
                        colTrn.Add(oTrn.TransNo, oTrn);
                    }
                }
                recBeleg.GoNext();
            }
            return bComplete;
        }

        /// <summary>
        /// All lines of one transaction number (key 1 of Buchungszeilen) with its state; null when
        /// there is no line.
        /// </summary>
        private static Transaction ReadTransaction(CVbsBase oSuper, IBuchungszeilen recTrn, string bsTransNo) {
            string bsKey = CVbsBase.KeyStr(bsTransNo, 8);
            recTrn.CurrentKey = 1;
            if (!recTrn.FindFirst(bsKey, 8)) {
                return null;
            }
            Transaction oTrn = new Transaction { TransNo = bsKey.Trim(), State = ReadState(oSuper, recTrn, bsKey) };
            while (recTrn.Recno != 0 && CVbsBase.KeyStr(recTrn.m_TransNo, 8) == bsKey) {
                oTrn.Movements.Add(new Movement {
                    Typ = recTrn.m_Typ, Konto = recTrn.m_Konto,
                    Datum = recTrn.m_Tag + "." + recTrn.m_Monat + "." + recTrn.m_Jahr,
                    PrjNr = recTrn.m_PrjNr, BelArt = recTrn.m_BelArt, BelNr = recTrn.m_BelNr, BelNrExt = recTrn.m_BelNrExt,
                    Vorgang = recTrn.m_Vorgang, Kst = recTrn.m_Kst, Ktr = recTrn.m_Ktr,
                    Soll = recTrn.m_Soll, Haben = recTrn.m_Haben
                });
                recTrn.GoNext();
            }
            return oTrn;
        }

        /// <summary>
        /// The state BelTransaction records for the transaction (one digit); without a row, a
        /// payment settlement when a line of the ledger names it as its settlement (key 4,
        /// AusglTRN), else a document booking.
        /// </summary>
        private static MovementStateType.State ReadState(CVbsBase oSuper, IBuchungszeilen recTrn, string bsKey) {
            if (oSuper.BSH.TestTable("BELTRANSACTION")) {
                IBelTransaction recState = new CBelTransaction(oSuper.BSH.CreateRecord("BELTRANSACTION"));
                recState.CurrentKey = 1;
                int nState;
                if (recState.FindFirst(bsKey, 8) && int.TryParse(recState.m_Status, out nState) && nState >= 0 && nState < MovementStateType.BitsLength) {
                    return (MovementStateType.State)nState;
                }
            }
            IBuchungszeilen recAusgl = recTrn.CreateNewInstance();
            recAusgl.CurrentKey = 4;
            return recAusgl.FindFirst(bsKey, 8) ? MovementStateType.State.Zahlungsausgleich : MovementStateType.State.Belegbuchung;
        }

        private static IBuchungszeilen CreateBuchungszeilen(CVbsBase oSuper) {
            saRecordLib.IsaRecord rec = oSuper.BSH.CreateRecord("Buchungszeilen");
            return rec != null ? new CBuchungszeilen(rec) : null;
        }
    }
}

/*
 * Holds the transactions behind the transactions side page. Each Refresh method asks
 * CTransactionUtils to fill the sorted collection for one project, booking or transaction number,
 * and empties it when the fill reports an incomplete read. Transactions returns the stored values
 * as a list.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using System.Collections.Generic;
using System;
using System.Linq;

namespace dalririo.translated.fm000072_code_classes {
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C9-4B3A-9CA3-BF800004B4E1")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class TrnLookup : CVbsClass, ITrnLookup {
        // The transactions read last, by transaction number; and the module the lookup reads for.
        private CCollection m_Transactions;
        private CVbsBase SUPER;
        /// <summary>
        /// SUPER is the module passed to CTransactionUtils on each refresh. The collection is
        /// created sorted.
        /// </summary>
        public TrnLookup(CVbsBase oSuper) : base(oSuper.BSH) {
            m_Transactions = new CCollection();
            m_Transactions.Sorted = true;
            SUPER = oSuper;
        }
        /// <summary>
        /// By default every state from 0 to BitsLength - 1 is included. Only the per-project
        /// refresh passes this filter.
        /// </summary>
        public ICollection<MovementStateType.State> StateFilter { get; set; } = Enumerable.Range(0, MovementStateType.BitsLength).Select(sb => (MovementStateType.State)sb).ToList();
        public void RefreshPerPrjNr(string bsPrjNr) {
            bool bComplete;
            CTransactionUtils.RefreshTransactionsPerProject(SUPER, ref m_Transactions, bsPrjNr, out bComplete, StateFilter);
            // When the read is incomplete, the collection is emptied rather than left partly
            // filled.
            if (!bComplete) {
                Clear();
            }
        }
        public void RefreshPerBuchung(string bsBuchungsNr) {
            bool bComplete;
            CTransactionUtils.RefreshTransactionsPerBuchung(SUPER, ref m_Transactions, bsBuchungsNr, out bComplete);
            if (!bComplete) {
                Clear();
            }
        }
        public void RefreshPerTransaction(string bsTransactionNo, bool bCreateMirror = false) {
            bool bComplete;
            CTransactionUtils.RefreshTransactionsPerTransaction(SUPER, ref m_Transactions, bsTransactionNo, out bComplete, bCreateMirror: bCreateMirror);
            if (!bComplete) {
                Clear();
            }
        }
        public void Clear() {
            m_Transactions.Clear();
        }
        /// <summary>
        /// Builds a new list from the collection's values on each read.
        /// </summary>
        public ICollection<CTransactionUtils.Transaction> Transactions {
            get {
                return m_Transactions.Values
                    .Cast<CTransactionUtils.Transaction>().ToList();
            }
        }
    }
}

using System.Collections.Generic;

namespace dalririo.translated.fm000072_code_classes {
    /// <summary>
    /// The postings (transactions) of a project, a booked document or one transaction number,
    /// and the date of a transaction, as form 72 looks them up.
    /// </summary>
    public interface ITrnLookup {
        ICollection<MovementStateType.State> StateFilter { get; set; }
        void RefreshPerPrjNr(string bsPrjNr);
        void RefreshPerBuchung(string bsBuchungsNr);
        void RefreshPerTransaction(string bsTransactionNo, bool bCreateMirror = false);
        void Clear();
        ICollection<CTransactionUtils.Transaction> Transactions { get; }
        string DateOfTRN(string cTRN);
    }
}

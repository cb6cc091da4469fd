namespace dalririo.translated.fm000072_code_classes {
    /// <summary>
    /// State of a posting (transaction) in the ledger, as BelTransaction.Status stores it: one
    /// digit, which form 72 shows as Belegbuchung, Zahlungsausgleich, Storniert, Stornobuchung and
    /// Fälligstellung. The number of a state is also its bit in a mask of states.
    /// </summary>
    public static class MovementStateType {
        public enum State {
            Belegbuchung = 0,
            Zahlungsausgleich = 1,
            Storniert = 2,
            Stornobuchung = 3,
            Faelligstellung = 4
        }

        /// <summary>
        /// Number of states (bits of a state mask).
        /// </summary>
        public const int BitsLength = 5;
    }
}

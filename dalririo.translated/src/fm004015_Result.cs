/*
 * Carries the input and output of the position-range dialog. The caller stores the document with
 * SetBeleg, the form searches positions in it, and on accept the form stores the chosen start and
 * end positions and sets the success flag. SetRecVonPosNr and SetRecBisPosNr wrap the passed
 * record's innerRecord in a new CBelPos, and a null argument stays null.
 */
namespace dalririo.translated
{
    using craftsMgt.Database;
    using saRecordLib;

    internal class fm004015_Result
    {
        /// <summary>
        /// Stays false unless SetSuccess(true) is called; SelectVonBisPosNr returns null when it is
        /// still false after the dialog.
        /// </summary>
        public bool m_Success { get; set; } = false;
        public IBelPos m_VonPosNr { get; set; } = null;
        public IBelPos m_BisPosNr { get; set; } = null;
        public TmpBelMain m_Beleg { get; set; } = null;

        ~fm004015_Result()
        {
            m_Beleg = null;
            m_VonPosNr = null;
            m_BisPosNr = null;
        }
        
        public void SetBeleg(
            object oBeleg
            )
        {
            // The cast throws InvalidCastException for an object that is not a TmpBelMain; null
            // passes through and leaves no document to search.
            private_SetBeleg((TmpBelMain)oBeleg);
        }
        
        private void private_SetBeleg(
            TmpBelMain oBeleg
            )
        {
            m_Beleg = oBeleg;
        }
        
        public void SetRecVonPosNr(
            object rParam
            )
        {
            // The argument must implement IsaRecord or the cast throws; null clears the start
            // position instead of wrapping.
            private_SetRecVonPosNr(rParam != null ? new CBelPos(((IsaRecord)rParam).innerRecord) : null);
        }
        
        private void private_SetRecVonPosNr(
            IBelPos rParam
            )
        {
            m_VonPosNr = rParam;
        }
        
        public IBelPos GetVonPos()
        {
            return m_VonPosNr;
        }
        
        public void SetRecBisPosNr(
            object rParam
            )
        {
            // Same wrapping as for the start position; null clears the end position.
            private_SetRecBisPosNr(rParam != null ? new CBelPos(((IsaRecord)rParam).innerRecord) : null);
        }
        
        private void private_SetRecBisPosNr(
            IBelPos rParam
            )
        {
            m_BisPosNr = rParam;
        }
        
        public IBelPos GetBisPos()
        {
            return m_BisPosNr;
        }
        
        public void SetSuccess(
            bool b
            )
        {
            m_Success = b;
        }
    }
}

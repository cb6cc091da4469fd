using saRecordLib;

namespace dalririo.translated
{
    /// <summary>
    /// Einfaches Schnittstelle zum Aufruf der Qwf-Verknpfungsfunktionen
    /// in der Benutzeroberflche Rapidex 2.1/3.0
    /// </summary>
    public interface IQfwHelper
    {
        /// <summary>
        /// Not COM-visible, so the host only reaches it from managed code.
        /// </summary>
        bool AttachTable(string bsTableName);

        /// <summary>
        /// bAdditiv chooses between adding matches to the grid and replacing them.
        /// </summary>
        int MatchQfw(IsaGridRecord oGrid, string szToMatch, int nIndex, bool bAdditiv);
    }
}

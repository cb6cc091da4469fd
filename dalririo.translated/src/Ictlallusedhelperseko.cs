/*
 * Declares a dual COM interface with a single method that takes a table name as a string and
 * reports its result as a bool.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF80000AF650"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ictlallusedhelperseko
    {
        #region PublicMethods
        bool SetAllUsed(string bsTable);
        #endregion
    }
}

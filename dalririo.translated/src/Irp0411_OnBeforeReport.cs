/*
 * Declares a dual COM interface with four read-write string properties and one method that
 * receives a parameter string. The properties are state an implementation can fill in, or a caller
 * can read, around the OnBeforeReport call.
 */
using craftsBase.Interfaces;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.CompilerServices;

namespace dalririo.translated
{
    [ComVisible(true),
     Guid("7435426D-10C0-4B3A-9CA3-BF800002EFA0"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Irp0411_OnBeforeReport
    {
        string tmpPrjNr { get; set; }
        string tmpBelArt { get; set; }
        string tmpBelNr { get; set; }
        string tmpTableName { get; set; }

        void OnBeforeReport(string bsParams);

    }

}

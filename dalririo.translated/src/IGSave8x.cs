/*
 * Declares the COM dual interface of a GAEB file writer. DoExportEx exports a document object with
 * a form. The counters, mPercent and IncFortschritt expose progress, and the REB_ members and
 * glob_REB settings form a separate group.
 */
using System;
using System.Runtime.InteropServices;
using craftsMgt.Database;

namespace dalririo.translated
{
    /// <summary>Rapidex 2.1x Writer for GAEB-Files. For internal use only</summary>
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF8000042AD0")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IGSave8x
    {
        /// <summary>
        /// The counters are public and settable, so any caller can change progress state while an
        /// export is running.
        /// </summary>
        int mPercent { get; set; }
        int mCurrentCounter { get; set; }
        int mMaxCounter { get; set; }
        bool m_UseEpAnteil { get; set; }
        bool m_bAllePositionen { get; set; }
        string glob_REBAddr { get; set; }
        int glob_REBLineDistance { get; set; }

        int GAEB_OzTokenLen(int nDeeptParam, object B);
        string GAEB_OzToken(object oBeleg, string szSrc, int nDeeptParam);
        string REB_AskNextPageNo(object oBeleg);
        string REB_Str(string c, int n);
        bool REB_Begin(object oBeleg, string cAddress, bool bUseBlattNr);
        ItempRebLines REB_tempRecord();
        void SetUseEpAnteil(bool b);
        void IncFortschritt();
        bool DoExportEx(object oBeleg, object oFORM, int nDP, bool fAll);
        void NumeriereLV(object oBeleg);
    }
}

/*
 * Declares a dual COM interface of eighteen read-write properties plus GetDescription and
 * OnExecute, whose OnExecute signature matches IfbsDatev without inheriting from it.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800007B2A0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IfbsDatev2025
    {
        bool m_fBelFld2Ftag { get; set; }
        bool m_fSwapKstKtr { get; set; }
        string m_cWaehrung { get; set; }
        bool m_fSollHabenKzExtra { get; set; }
        string m_Zeitraum { get; set; }
        string m_LetzterTag { get; set; }
        bool m_bErrorZeitraum { get; set; }
        bool m_bErrorSollkonto { get; set; }
        bool m_bErrorHabenkonto { get; set; }
        bool m_bErrorWaehrung { get; set; }
        bool m_bErrorDatum { get; set; }
        bool m_bErrorWJBeginn { get; set; }
        int m_FestSchreibeKz { get; set; }
        string m_WJBeginn { get; set; }
        string m_KladdenCode { get; set; }
        string m_bsLinkBase { get; set; }
        bool m_bExportAttachment { get; set; }
        bool m_bBelegArtVorNummer { get; set; }
        string GetDescription();
        void OnExecute(string bsKladdenCode);
    }
}

/*
 * Declares a dual COM interface with five read-write properties, two string getters and the same
 * OnExecute signature as IfbsDatev, though it does not inherit it.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000052440")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IfbsDatevAscii
    {
        bool m_fBelFld2Ftag { get; set; }
        bool m_fSwapKstKtr { get; set; }
        string m_cOutPrefix { get; set; }
        bool m_fSollHabenKzExtra { get; set; }
        string m_KladdenCode { get; set; }
        string GetDescription();
        string GetTmpFibName();
        void OnExecute(string bsKladdenCode);
    }
}

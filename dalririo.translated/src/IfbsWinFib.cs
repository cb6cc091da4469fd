/*
 * Declares a dual COM interface whose OnExecute, unlike IfbsDatev, also takes a second name
 * string, and whose file opener returns a typed IsaTextFile.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800005D9C0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IfbsWinFib
    {
        string m_KladdenCode { get; set; }
        string GetWinFibName();
        void OnExecute(string bsKladdenCode, string bsHwp24Name);
        craftsMgt.saScriptLib.IsaTextFile OpenHwpFbsFile(string bsHwp24Name);
    }
}

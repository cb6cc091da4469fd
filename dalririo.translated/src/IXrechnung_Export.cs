/*
 * Exposes to COM one read-write string property and one export method that takes two untyped
 * objects and returns a string.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF80000ED610")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IXrechnung_Export
    {
        string bsAttachmentList { get; set; }
        string ExportEDoc(object oBeleg, object oFORM);
    }
}

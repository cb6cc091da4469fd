/*
 * Declares the COM dual interface for sending mail. Send and two channel-named variants take the
 * same five arguments and return a bool. ErrorMessage is a settable string, and interactive mode
 * is exposed both as a property and through a setter method.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// Generelles Interface für smtp versenden
    /// </summary>
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF8000071130")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface ISmtpHelper
    {
        string ErrorMessage { get; set; }
        bool bAlwaysInteractive { get; set; }

        /// <summary>
        /// bsAttachment is a single string, and recSetup is an untyped object.
        /// </summary>
        bool Send(object recSetup, string bsTo, string bsSubject, string bsBody, string bsAttachment);

        void SetAlwaysInteractive(bool bNewValue);

        bool SendWithOutlook(object recSetup, string bsTo, string bsSubject, string bsBody, string bsAttachment);

        bool SendWithSmtp(object recSetup, string bsTo, string bsSubject, string bsBody, string bsAttachment);
    }
}

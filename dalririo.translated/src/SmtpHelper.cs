/*
 * Sends one e-mail through a shared mail client, either by the Outlook route or over SMTP, with
 * the route and sender settings read from a mail setup record. Each public method takes the record
 * as a COM object, wraps its inner record in a CMailSetup and hands it to a private worker.
 * private_Send checks the input, then dispatches on m_ClientType to the Outlook or SMTP sender.
 * Those senders open the client, build a details text for dialogs and send. The result goes back
 * as a bool, with the reason left in ErrorMessage. OnInit must run before any send, because every
 * path calls MailClient.
 */
using craftsBase.Modules;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// ClassInterfaceType.None gives COM clients no generated class interface, so they reach
    /// members only through ISmtpHelper; the fixed Guid keeps the COM class identity the same
    /// across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000071131")]
    public class SmtpHelper : CDalriRio, ISmtpHelper
    {
        public SmtpHelper(CVbsFormModule param_Form) : base(param_Form) { }

        /// <summary>
        /// Shared by every send path; created in OnInit and set back to null by DalriRioMain.
        /// </summary>
        private craftsMgt.IcraftsMgtMailClient MailClient { get; set; }
        /// <summary>
        /// Holds the last failure text; the interactive branches set it to empty when a send
        /// succeeds or the user declines, so a false result with an empty message means a cancel
        /// rather than an error.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// When true, dialogs are shown even if the setup record's m_InvAskSend is 0.
        /// </summary>
        public bool bAlwaysInteractive { get; set; }

        public override void DalriRioMain()
        {
            MailClient = null;
        }

        private SmtpHelper ThisObject() { return this; }

        public override void OnInit()
        {
            MailClient = new craftsMgt.craftsMgtMailClient();
            ErrorMessage = "";
            bAlwaysInteractive = false;
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// A null recSetup is passed on as null; otherwise the object must be an IsaRecord, or the
        /// cast throws.
        /// </summary>
        public bool Send(object recSetup, string bsTo, string bsSubject, string bsBody, string bsAttachment)
        {
            return private_Send(recSetup != null ? new craftsMgt.Database.CMailSetup(((saRecordLib.IsaRecord)recSetup).innerRecord) : null,
                               bsTo, bsSubject, bsBody, bsAttachment);
        }

        private bool private_Send(craftsMgt.Database.IMailSetup recSetup, string bsTo, string bsSubject, string bsBody, string bsAttachment)
        {
            bool functionReturnValue = false;
            functionReturnValue = false;

            // The recipient may be blank only when m_ClientType is 1 or lower, while subject and
            // body are always required; for example, a blank recipient with type 0 passes this
            // check but then fails in the default branch.
            if ((CVbsBase.RTrim(bsTo) == "" && recSetup.m_ClientType > 1)
                || CVbsBase.RTrim(bsSubject) == "" || CVbsBase.RTrim(bsBody) == "")
            {
                ErrorMessage = "Empfänger, Betreff und Nachrichtentext müssen angegeben sein.";
                // Errors are shown to the user only when the record asks for it or
                // bAlwaysInteractive is set; otherwise the caller sees just false and
                // ErrorMessage.
                if (recSetup.m_InvAskSend != 0 || bAlwaysInteractive) Confirm("", ErrorMessage);
                return functionReturnValue;
            }

            // Type 1 needs the Outlook route, type 2 always uses SMTP, and type 3 prefers Outlook
            // but falls back to SMTP when it is not installed.
            switch (recSetup.m_ClientType)
            {
                case 1:
                    if (MailClient.IsOutlookInstalled() == true)
                    {
                        functionReturnValue = SendWithOutlook(recSetup, bsTo, bsSubject, bsBody, bsAttachment);
                    }
                    else
                    {
                        ErrorMessage = "Outlook ist nicht installiert.";
                        if (recSetup.m_InvAskSend != 0 || bAlwaysInteractive) Confirm("", ErrorMessage);
                    }
                    break;
                case 2:
                    functionReturnValue = SendWithSmtp(recSetup, bsTo, bsSubject, bsBody, bsAttachment);
                    break;
                case 3:
                    if (MailClient.IsOutlookInstalled() == true)
                    {
                        functionReturnValue = SendWithOutlook(recSetup, bsTo, bsSubject, bsBody, bsAttachment);
                    }
                    else
                    {
                        // Under type 3, SMTP is tried without first setting an error message for
                        // the missing Outlook route.
                        functionReturnValue = SendWithSmtp(recSetup, bsTo, bsSubject, bsBody, bsAttachment);
                    }
                    break;
                default:
                    // Any other type, including 0 and negative values, ends here and returns
                    // false.
                    ErrorMessage = "Nicht unterstützter E-Mail-Klient.";
                    if (recSetup.m_InvAskSend != 0 || bAlwaysInteractive) Confirm("", ErrorMessage);
                    break;
            }

            return functionReturnValue;
        }

        public void SetAlwaysInteractive(bool bNewValue)
        {
            bAlwaysInteractive = bNewValue;
        }

        public bool SendWithOutlook(object recSetup, string bsTo, string bsSubject, string bsBody, string bsAttachment)
        {
            return private_SendWithOutlook(recSetup != null ? new craftsMgt.Database.CMailSetup(((saRecordLib.IsaRecord)recSetup).innerRecord) : null,
                                          bsTo, bsSubject, bsBody, bsAttachment);
        }

        private bool private_SendWithOutlook(craftsMgt.Database.IMailSetup recSetup, string bsTo, string bsSubject, string bsBody, string bsAttachment)
        {
            string bsFrom = "";
            string bsRealBcc = "";
            string bsDetails = "";

            bsFrom = recSetup.m_AdrFrom;
            bsRealBcc = recSetup.m_AdrBcc;

            // A failed open copies the client's own messages into ErrorMessage and returns without
            // any dialog.
            if (MailClient.OpenOutlook(bsFrom) == false)
            {
                ErrorMessage = MailClient.GetMessages();
                return false;
            }

            // The details text is built before sending so that the confirm and failure dialogs can
            // show sender, recipient, BCC, subject and body, each field ending in CR LF.
            bsDetails = "Absender: " + bsFrom + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            bsDetails = bsDetails + "Empfänger: " + bsTo + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            bsDetails = bsDetails + "Kopie an: " + bsRealBcc + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            bsDetails = bsDetails + "Betreff: " + bsSubject + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            bsDetails = bsDetails + CVbsBase.CHR(13) + CVbsBase.CHR(10) + bsBody;

            // When m_InvAskSend is nonzero, the client is called with true as its last argument
            // and no Yes/No prompt is shown here; on success this branch leaves ErrorMessage
            // unchanged.
            if (recSetup.m_InvAskSend != 0)
            {
                if (MailClient.Send(bsTo, bsRealBcc, bsSubject, bsBody, bsAttachment, true) == true)
                {
                    return true;
                }
                else
                {
                    ErrorMessage = MailClient.GetMessages();
                    // The client's error is put in front of the details, with a blank line between
                    // them.
                    bsDetails = ErrorMessage + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(10) + bsDetails;
                    Confirm2("", "Die Nachricht an " + bsTo + " konnte nicht gesendet werden.", bsDetails);
                    return false;
                }
            }
            else
            {
                // The Yes/No prompt appears only with bAlwaysInteractive; any answer other than
                // "Yes" counts as a cancel.
                if (bAlwaysInteractive == true && "Yes" != Confirm2("YesNo", "Nachricht an " + bsTo + " jetzt versenden?", bsDetails))
                {
                    ErrorMessage = "";
                    return false;
                }
                if (MailClient.Send(bsTo, bsRealBcc, bsSubject, bsBody, bsAttachment, false) == false)
                {
                    ErrorMessage = MailClient.GetMessages();
                    if (bAlwaysInteractive == true)
                    {
                        // When a BCC address is set, a note that BCC recipients may still have got
                        // the message goes before the details, and the error is then put in front
                        // of that note, so the error ends up first.
                        if (bsRealBcc != "")
                        {
                            bsDetails = "In einigen Fällen ist es möglich, dass BCC-Empfänger diese Nachricht trotzdem erhalten haben."
                                        + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(10) + bsDetails;
                        }
                        bsDetails = ErrorMessage + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(10) + bsDetails;
                        Confirm2("", "Die Nachricht an " + bsTo + " konnte nicht gesendet werden.", bsDetails);
                    }
                    return false;
                }
                if (bAlwaysInteractive == true)
                {
                    Confirm2("", "Die Nachricht an " + bsTo + " wurde versendet.", bsDetails);
                }
                ErrorMessage = "";
                return true;
            }
        }

        public bool SendWithSmtp(object recSetup, string bsTo, string bsSubject, string bsBody, string bsAttachment)
        {
            return private_SendWithSmtp(recSetup != null ? new craftsMgt.Database.CMailSetup(((saRecordLib.IsaRecord)recSetup).innerRecord) : null,
                                       bsTo, bsSubject, bsBody, bsAttachment);
        }

        /// <summary>
        /// Follows the same steps as the Outlook worker, except that the prompt and the result
        /// dialogs depend on either m_InvAskSend or bAlwaysInteractive, and the client is always
        /// called with false as its last argument.
        /// </summary>
        private bool private_SendWithSmtp(craftsMgt.Database.IMailSetup recSetup, string bsTo, string bsSubject, string bsBody, string bsAttachment)
        {
            string bsFrom = "";
            string bsServer = "";
            int nPort = 0;
            string bsUsername = "";
            string bsPassword = "";
            string bsRealBcc = "";
            string bsDetails = "";

            bsFrom = recSetup.m_AdrFrom;
            bsRealBcc = recSetup.m_AdrBcc;
            bsServer = recSetup.m_ServerName;
            nPort = recSetup.m_ServerPort;
            bsUsername = recSetup.m_UserName;
            // The stored password is decrypted just before opening, and the plain value stays in a
            // local variable only.
            bsPassword = new craftsMgt.craftsMgtPublicTools().DecryptString(recSetup.m_Password, "", "");

            if (MailClient.OpenSmtp(bsFrom, bsServer, nPort, bsUsername, bsPassword) == false)
            {
                ErrorMessage = MailClient.GetMessages();
                return false;
            }

            bsDetails = "Absender: " + bsFrom + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            bsDetails = bsDetails + "Empfänger: " + bsTo + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            bsDetails = bsDetails + "Kopie an: " + bsRealBcc + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            // The port is added to the details with CStr, so the server line reads like "host:25".
            bsDetails = bsDetails + "Server: " + bsServer + ":" + CVbsBase.CStr(nPort) + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            bsDetails = bsDetails + "Konto: " + bsUsername + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            bsDetails = bsDetails + "Betreff: " + bsSubject + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            bsDetails = bsDetails + CVbsBase.CHR(13) + CVbsBase.CHR(10) + bsBody;

            if (recSetup.m_InvAskSend != 0 || bAlwaysInteractive)
            {
                // Declining clears ErrorMessage and returns false before the client sends
                // anything.
                if ("Yes" != Confirm2("YesNo", "Nachricht an " + bsTo + " jetzt versenden?", bsDetails))
                {
                    ErrorMessage = "";
                    return false;
                }
            }

            if (MailClient.Send(bsTo, bsRealBcc, bsSubject, bsBody, bsAttachment, false) == false)
            {
                ErrorMessage = MailClient.GetMessages();
                if (recSetup.m_InvAskSend != 0 || bAlwaysInteractive)
                {
                    // Same order as in the Outlook worker: the BCC note is added first, then the
                    // error goes in front of it.
                    if (bsRealBcc != "")
                    {
                        bsDetails = "In einigen Fällen ist es möglich, dass BCC-Empfänger diese Nachricht trotzdem erhalten haben."
                                    + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(10) + bsDetails;
                    }
                    bsDetails = ErrorMessage + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(10) + bsDetails;
                    Confirm2("", "Die Nachricht an " + bsTo + " konnte nicht gesendet werden.", bsDetails);
                }
                return false;
            }

            if (recSetup.m_InvAskSend != 0 || bAlwaysInteractive)
            {
                Confirm2("", "Die Nachricht an " + bsTo + " wurde versendet.", bsDetails);
            }
            ErrorMessage = "";
            return true;
        }
    }
}

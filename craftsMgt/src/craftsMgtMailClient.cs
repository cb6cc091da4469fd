using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace craftsMgt
{
	/// <summary>
	/// Sends one mail, either through Outlook (a program of the host, reached by COM) or through an SMTP
	/// server. Open* chooses the way and keeps the sender; Send sends; GetMessages tells why the last call
	/// failed.
	/// </summary>
	public interface IcraftsMgtMailClient
	{
		bool IsOutlookInstalled();
		bool OpenOutlook(string bsFrom);
		bool OpenSmtp(string bsFrom, string bsServer, int nPort, string bsUserName, string bsPassword);
		/// <summary>
		/// bsTo and bsBcc may hold several addresses (separated by ";" or ","); bsAttachment is one file
		/// path or empty; bShowDialog lets Outlook show the mail for sending instead of sending it.
		/// </summary>
		bool Send(string bsTo, string bsBcc, string bsSubject, string bsBody, string bsAttachment, bool bShowDialog);
		string GetMessages();
	}

	public class craftsMgtMailClient : IcraftsMgtMailClient
	{
		private const string OutlookProgId = "Outlook.Application";

		private readonly List<string> m_Messages = new List<string>();
		private string m_From = "";
		private dynamic m_Outlook = null;
		private SmtpClient m_Smtp = null;

		public bool IsOutlookInstalled()
		{
			return GetOutlookType() != null;
		}

		public bool OpenOutlook(string bsFrom)
		{
			Close();
			Type oType = GetOutlookType();
			if (oType == null)
			{
				m_Messages.Add("Outlook ist nicht installiert.");
				return false;
			}
			try
			{
				m_Outlook = Activator.CreateInstance(oType);
				m_From = bsFrom ?? "";
				return true;
			}
			catch (Exception ex)
			{
				m_Messages.Add("Outlook konnte nicht gestartet werden: " + craftsMgtTools.GetMessageFromException(ex));
				return false;
			}
		}

		/// <summary>
		/// Port 0 means the standard port 25; on port 587 (submission) the connection is secured with
		/// STARTTLS. A user name makes the client log on.
		/// </summary>
		public bool OpenSmtp(string bsFrom, string bsServer, int nPort, string bsUserName, string bsPassword)
		{
			Close();
			if (string.IsNullOrWhiteSpace(bsServer) || string.IsNullOrWhiteSpace(bsFrom))
			{
				m_Messages.Add("SMTP-Server und Absender müssen angegeben sein.");
				return false;
			}
			m_Smtp = new SmtpClient(bsServer.Trim(), nPort > 0 ? nPort : 25);
			m_Smtp.EnableSsl = nPort == 587;
			if (!string.IsNullOrEmpty(bsUserName))
				m_Smtp.Credentials = new NetworkCredential(bsUserName, bsPassword ?? "");
			m_From = bsFrom.Trim();
			return true;
		}

		public bool Send(string bsTo, string bsBcc, string bsSubject, string bsBody, string bsAttachment, bool bShowDialog)
		{
			m_Messages.Clear();
			if (!string.IsNullOrEmpty(bsAttachment) && !File.Exists(bsAttachment))
			{
				m_Messages.Add("Der Anhang fehlt: " + bsAttachment);
				return false;
			}
			try
			{
				if (m_Smtp != null)
					return SendSmtp(bsTo, bsBcc, bsSubject, bsBody, bsAttachment);
				if (m_Outlook != null)
					return SendOutlook(bsTo, bsBcc, bsSubject, bsBody, bsAttachment, bShowDialog);
				m_Messages.Add("Es ist kein E-Mail-Klient geöffnet.");
			}
			catch (Exception ex)
			{
				m_Messages.Add(craftsMgtTools.GetMessageFromException(ex));
			}
			return false;
		}

		public string GetMessages()
		{
			return string.Join("\r\n", m_Messages.ToArray());
		}

		private bool SendSmtp(string bsTo, string bsBcc, string bsSubject, string bsBody, string bsAttachment)
		{
			using (MailMessage mail = new MailMessage())
			{
				mail.From = new MailAddress(m_From);
				foreach (string bsAddress in SplitAddresses(bsTo))
					mail.To.Add(bsAddress);
				foreach (string bsAddress in SplitAddresses(bsBcc))
					mail.Bcc.Add(bsAddress);
				if (mail.To.Count == 0 && mail.Bcc.Count == 0)
				{
					m_Messages.Add("Es ist kein Empfänger angegeben.");
					return false;
				}
				mail.Subject = bsSubject ?? "";
				mail.Body = bsBody ?? "";
				if (!string.IsNullOrEmpty(bsAttachment))
					mail.Attachments.Add(new Attachment(bsAttachment));
				m_Smtp.Send(mail);
			}
			return true;
		}

		/// <summary>
		/// Outlook's own mail item (olMailItem = 0); the sender goes to SentOnBehalfOfName.
		/// </summary>
		private bool SendOutlook(string bsTo, string bsBcc, string bsSubject, string bsBody, string bsAttachment, bool bShowDialog)
		{
			dynamic item = m_Outlook.CreateItem(0);
			item.To = bsTo ?? "";
			item.BCC = bsBcc ?? "";
			item.Subject = bsSubject ?? "";
			item.Body = bsBody ?? "";
			if (m_From != "")
				item.SentOnBehalfOfName = m_From;
			if (!string.IsNullOrEmpty(bsAttachment))
				item.Attachments.Add(bsAttachment);
			if (bShowDialog)
				item.Display(true);
			else
				item.Send();
			return true;
		}

		private static IEnumerable<string> SplitAddresses(string bsAddresses)
		{
			foreach (string bs in (bsAddresses ?? "").Split(';', ','))
				if (bs.Trim() != "")
					yield return bs.Trim();
		}

		/// <summary>
		/// The COM class of Outlook; null where Outlook or COM is missing (as under Mono).
		/// </summary>
		private static Type GetOutlookType()
		{
			try
			{
				return Type.GetTypeFromProgID(OutlookProgId, false);
			}
			catch (Exception)
			{
				return null;
			}
		}

		private void Close()
		{
			m_Messages.Clear();
			if (m_Smtp != null)
				m_Smtp.Dispose();
			m_Smtp = null;
			m_Outlook = null;
		}
	}
}

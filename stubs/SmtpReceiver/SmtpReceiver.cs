// Stand-in for the SMTP mail server that a mail setup of type SMTP names, for runs and tests on this
// machine: it listens on 127.0.0.1 at a configurable port, speaks the plain SMTP dialogue (HELO/EHLO,
// MAIL, RCPT, DATA, RSET, NOOP, QUIT; no TLS, no AUTH, so a client with a user name sends without
// logging on) and stores each mail it receives as a file <folder>/<time>-<n>.eml: the envelope
// (X-Envelope-From, X-Envelope-To, which also names the BCC recipients) followed by the mail as sent.
// In a test:   var r = new MailReceiver(folder, 0); r.Start(); ... r.Port ...; r.Stop();
// From a shell: mono SmtpReceiver.exe <folder> [port, default 2525]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpReceiver
{
	public class MailReceiver
	{
		// Latin-1 keeps every byte of an 8-bit mail as it came
		private static readonly Encoding m_Latin1 = Encoding.GetEncoding(28591);

		private readonly string m_Folder;
		private TcpListener m_Listener = null;
		private Thread m_Thread = null;
		private TcpClient m_Current = null;
		private int m_nCount = 0;

		/// <summary>
		/// nPort 0 takes a free port; Port tells which after Start.
		/// </summary>
		public MailReceiver(string bsFolder, int nPort)
		{
			m_Folder = bsFolder;
			Port = nPort;
		}

		public int Port { get; private set; }

		public void Start()
		{
			Directory.CreateDirectory(m_Folder);
			m_Listener = new TcpListener(IPAddress.Loopback, Port);
			m_Listener.Start();
			Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
			m_Thread = new Thread(AcceptLoop) { IsBackground = true, Name = "SmtpReceiver" };
			m_Thread.Start();
		}

		/// <summary>
		/// Ends listening and a session still open; returns when the receiver thread has ended.
		/// </summary>
		public void Stop()
		{
			if (m_Listener == null)
				return;
			m_Listener.Stop();
			lock (this)
			{
				if (m_Current != null)
					m_Current.Close();
			}
			m_Thread.Join();
			m_Listener = null;
		}

		private void AcceptLoop()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = m_Listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;   // the listener was stopped
				}
				lock (this)
					m_Current = client;
				try
				{
					Session(client.GetStream());
				}
				catch (Exception)
				{
					// the sender hung up or Stop closed the session
				}
				lock (this)
					m_Current = null;
				client.Close();
			}
		}

		private void Session(NetworkStream stream)
		{
			StreamReader reader = new StreamReader(stream, m_Latin1);
			StreamWriter writer = new StreamWriter(stream, m_Latin1) { NewLine = "\r\n", AutoFlush = true };
			string bsFrom = "";
			List<string> to = new List<string>();
			writer.WriteLine("220 127.0.0.1 SmtpReceiver ready");
			string bsLine;
			while ((bsLine = reader.ReadLine()) != null)
			{
				switch ((bsLine.Length > 4 ? bsLine.Substring(0, 4) : bsLine).ToUpperInvariant())
				{
					case "HELO":
					case "EHLO":
						writer.WriteLine("250 127.0.0.1");
						break;
					case "MAIL":
						bsFrom = Address(bsLine);
						to.Clear();
						writer.WriteLine("250 OK");
						break;
					case "RCPT":
						to.Add(Address(bsLine));
						writer.WriteLine("250 OK");
						break;
					case "DATA":
						if (to.Count == 0)
						{
							writer.WriteLine("503 RCPT first");
							break;
						}
						writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
						Store(bsFrom, to, ReadData(reader));
						to.Clear();
						writer.WriteLine("250 OK");
						break;
					case "RSET":
						bsFrom = "";
						to.Clear();
						writer.WriteLine("250 OK");
						break;
					case "NOOP":
						writer.WriteLine("250 OK");
						break;
					case "QUIT":
						writer.WriteLine("221 Bye");
						return;
					default:
						writer.WriteLine("502 Command not implemented");
						break;
				}
			}
		}

		/// <summary>
		/// The mail up to the line "."; a leading ".." was doubled by the sender and loses one dot.
		/// </summary>
		private static string ReadData(StreamReader reader)
		{
			StringBuilder sb = new StringBuilder();
			string bsLine;
			while ((bsLine = reader.ReadLine()) != null && bsLine != ".")
				sb.Append(bsLine.StartsWith("..") ? bsLine.Substring(1) : bsLine).Append("\r\n");
			return sb.ToString();
		}

		private void Store(string bsFrom, List<string> to, string bsData)
		{
			int n = Interlocked.Increment(ref m_nCount);
			string bsName = Path.Combine(m_Folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + n.ToString("D4") + ".eml");
			string bsEnvelope = "X-Envelope-From: <" + bsFrom + ">\r\nX-Envelope-To: " + string.Join(", ", to.ToArray()) + "\r\n";
			File.WriteAllText(bsName, bsEnvelope + bsData, m_Latin1);
		}

		/// <summary>
		/// The address of "MAIL FROM:&lt;a@b&gt;" or "RCPT TO:&lt;a@b&gt;".
		/// </summary>
		private static string Address(string bsLine)
		{
			int nStart = bsLine.IndexOf('<');
			int nEnd = bsLine.IndexOf('>', nStart + 1);
			if (nStart >= 0 && nEnd > nStart)
				return bsLine.Substring(nStart + 1, nEnd - nStart - 1);
			int nColon = bsLine.IndexOf(':');
			return nColon >= 0 ? bsLine.Substring(nColon + 1).Trim() : "";
		}
	}

	public static class Program
	{
		public static int Main(string[] args)
		{
			string bsFolder = args.Length > 0 ? args[0] : "mail";
			int nPort = args.Length > 1 ? int.Parse(args[1]) : 2525;
			MailReceiver receiver = new MailReceiver(bsFolder, nPort);
			receiver.Start();
			Console.WriteLine("SmtpReceiver: 127.0.0.1:" + receiver.Port + ", mails to " + Path.GetFullPath(bsFolder));
			// Without a console to read from it runs until the process is ended
			if (Console.IsInputRedirected)
				Thread.Sleep(Timeout.Infinite);
			Console.WriteLine("Enter stops.");
			Console.ReadLine();
			receiver.Stop();
			return 0;
		}
	}
}

using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace velvaFen
{
	internal class CommandLine
	{
		// prozess starten
		public static bool Execute(string bsProg, string bsArgs, string bsWorkDir, bool bWait, bool bRedirectStdOut)
		{
			try
			{
				// Starts a program and returns true once it has started, or after it exits when
				// bWait is set; any failure shows a warning box and returns false.
				ProcessStartInfo psi = new ProcessStartInfo(bsProg, bsArgs);
				if (!string.IsNullOrEmpty(bsWorkDir))
				{
					psi.WorkingDirectory = bsWorkDir;
				}
				// Shell execution must be off, or redirecting standard output throws.
				psi.UseShellExecute = false;

				// in meinem Fall möchte ich
				// die Ausgabe auslesen können...
				if (bRedirectStdOut)
				{
					psi.RedirectStandardOutput = true;
					psi.CreateNoWindow = true;
				}

				// Process-Object erstellen
				Process oProzess = Process.Start(psi);
				if (bRedirectStdOut)
				{
					oProzess.BeginOutputReadLine();
				}

				// warten, bis der Prozess beendet ist
				while (bWait && !oProzess.HasExited)
				{
					MsgYield();
				}
				return true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, "Execute", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}
		/// <summary>
		/// Runs pending window messages, then optionally sleeps; a negative nSleep means no sleep.
		/// </summary>
		public static void MsgYield(bool bDoEvents = true, int nSleep = -1)
		{
			if (bDoEvents)
				Application.DoEvents();				// Windows-Events ausführen - sind wichtig damit die UI nicht "einfriert"
			if (nSleep >= 0)
				Thread.Sleep(nSleep);		// evtl. noch Ruhepause einlegen nach Events
		}
	}
}

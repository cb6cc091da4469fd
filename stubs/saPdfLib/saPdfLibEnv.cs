// Stand-in fuer die fremde Bibliothek saPdfLib, die eine Druckdatei (.prt/.spl des Berichtsdrucks) in ein
// PDF wandelt oder als Vorschau zeigt. Das Format dieser Druckdateien kann kein Paket des Paketdienstes
// lesen, darum wandelt der Stand-in nicht: jeder Aufruf lehnt ab (false) und sagt warum (Trace).
// Die Lizenz bleibt in Kraft: ohne Lizenzdatum in der Zukunft lehnt er zuerst deswegen ab.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace saPdfLib
{
	public class saPdfLibEnv
	{
		private DateTime m_LicenseDate = DateTime.MinValue;

		/// <summary>
		/// Ablaufdatum der Lizenz (TT.MM.JJJJ); leer oder unlesbar = keine Lizenz.
		/// </summary>
		public void SetLicenseDate(string bsDate)
		{
			DateTime dt;
			m_LicenseDate = DateTime.TryParseExact((bsDate ?? "").Trim(), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? dt : DateTime.MinValue;
		}

		public saPdfConverter CreateConverter()
		{
			return new saPdfConverter(this);
		}

		/// <summary>
		/// Vorschau einer Druckdatei (003); bUnlink loescht sie danach wie nach einer gezeigten Vorschau.
		/// </summary>
		public bool ShowPreviewDialog(string bsPrtFileName, bool bModal, bool bUnlink)
		{
			bool bResult = Refuse("ShowPreviewDialog", bsPrtFileName);
			if (bUnlink && File.Exists(bsPrtFileName))
				File.Delete(bsPrtFileName);
			return bResult;
		}

		/// <summary>
		/// Immer false: mit der Meldung, was fehlt (Lizenz, Datei oder Wandler).
		/// </summary>
		internal bool Refuse(string bsFunction, string bsPrtFileName)
		{
			string bsWhy;
			if (m_LicenseDate < DateTime.Today)
				bsWhy = "keine gueltige Lizenz";
			else if (!File.Exists(bsPrtFileName))
				bsWhy = "Druckdatei fehlt";
			else
				bsWhy = "kein Wandler fuer Druckdateien vorhanden (Stand-in)";
			Trace.WriteLine("saPdfLib." + bsFunction + "(" + bsPrtFileName + "): " + bsWhy);
			return false;
		}
	}

	public class saPdfConverter
	{
		private readonly saPdfLibEnv m_Env;

		internal saPdfConverter(saPdfLibEnv paramEnv)
		{
			m_Env = paramEnv;
		}

		/// <summary>
		/// Wandelt bsPrtFileName nach bsPdfFileName; false = kein PDF geschrieben. bOption gibt 007 als false.
		/// </summary>
		public bool ConvertPrtFile(string bsPdfFileName, string bsPrtFileName, bool bOption)
		{
			return m_Env.Refuse("ConvertPrtFile", bsPrtFileName);
		}
	}
}

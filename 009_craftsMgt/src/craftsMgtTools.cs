using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace craftsMgt
{
	/// <summary>
	/// Umwandlungen und Hilfen, die alle Teile benutzen. Zahlen und Daten im deutschen Format
	/// (1.234,56 und 24.12.2023), ein leeres Datum ist der 01.01.1900 (wie im Satzpuffer von 008).
	/// </summary>
	public static partial class craftsMgtTools
	{
		/// <summary>
		/// false in Diensten und Tests: dann zeigt keine Funktion einen Dialog.
		/// </summary>
		public static bool GUI_enabled = true;

		private static readonly DateTime m_LeerDatum = new DateTime(1900, 1, 1);
		private static readonly DateTime m_TagzahlBasis = new DateTime(1899, 12, 30);

		private static readonly NumberFormatInfo m_DeFormat = new NumberFormatInfo()
		{
			NumberDecimalSeparator = ",",
			NumberGroupSeparator = ".",
			NegativeSign = "-"
		};

		#region Zahlen

		/// <summary>
		/// Liest Vorzeichen und Ziffern am Anfang (nach Blanks) und hoert beim ersten anderen
		/// Zeichen auf: "12,7" gibt 12, "abc" und "" geben 0. Zu grosse Werte werden begrenzt.
		/// </summary>
		public static int StringToInt(string bsValue)
		{
			if (string.IsNullOrEmpty(bsValue))
				return 0;
			string bs = bsValue.Trim();
			int nPos = 0;
			bool bNeg = false;
			if (nPos < bs.Length && (bs[nPos] == '-' || bs[nPos] == '+'))
				bNeg = bs[nPos++] == '-';
			long lValue = 0;
			while (nPos < bs.Length && bs[nPos] >= '0' && bs[nPos] <= '9')
			{
				lValue = lValue * 10 + (bs[nPos++] - '0');
				if (lValue > int.MaxValue)
					return bNeg ? int.MinValue : int.MaxValue;
			}
			return (int)(bNeg ? -lValue : lValue);
		}

		/// <summary>
		/// Zahl am Anfang des Texts, deutsch oder mit Dezimalpunkt: stehen ',' und '.' beide darin,
		/// ist das letzte das Dezimalzeichen ("1.234,56" und "1,234.56"); steht nur eines darin, ist es
		/// einmal das Dezimalzeichen ("12,5", "12.5") und mehrmals das Tausenderzeichen ("1.234.567").
		/// Ein Exponent ("1E-05") gilt; was danach kommt (" EUR") wird ignoriert, nichts Lesbares gibt 0.
		/// </summary>
		public static double StringToDouble(string bsValue)
		{
			if (string.IsNullOrEmpty(bsValue))
				return 0.0;
			string bs = bsValue.Trim();
			int nPos = 0;
			StringBuilder sbMantisse = new StringBuilder();
			if (nPos < bs.Length && (bs[nPos] == '-' || bs[nPos] == '+'))
				sbMantisse.Append(bs[nPos++]);
			while (nPos < bs.Length && (char.IsDigit(bs[nPos]) || bs[nPos] == '.' || bs[nPos] == ','))
				sbMantisse.Append(bs[nPos++]);

			string bsMantisse = sbMantisse.ToString();
			int nKomma = bsMantisse.LastIndexOf(',');
			int nPunkt = bsMantisse.LastIndexOf('.');
			char cDezimal = '.';
			if (nKomma >= 0 && nPunkt >= 0)
				cDezimal = nKomma > nPunkt ? ',' : '.';
			else if (nKomma >= 0)
				cDezimal = bsMantisse.IndexOf(',') == nKomma ? ',' : '.';
			else if (nPunkt >= 0 && bsMantisse.IndexOf('.') != nPunkt)
				cDezimal = ',';
			char cTausender = cDezimal == ',' ? '.' : ',';
			bsMantisse = bsMantisse.Replace(cTausender.ToString(), "").Replace(',', '.');

			// Exponent nur, wenn Ziffern folgen
			if (nPos + 1 < bs.Length && (bs[nPos] == 'e' || bs[nPos] == 'E'))
			{
				int nExp = nPos + 1;
				if (bs[nExp] == '-' || bs[nExp] == '+')
					nExp++;
				int nEnd = nExp;
				while (nEnd < bs.Length && char.IsDigit(bs[nEnd]))
					nEnd++;
				if (nEnd > nExp)
					bsMantisse += "E" + bs.Substring(nPos + 1, nEnd - nPos - 1);
			}

			double dValue;
			if (double.TryParse(bsMantisse, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
				return dValue;
			return 0.0;
		}

		/// <summary>
		/// Wahr sind "1" (jede Zahl ungleich 0), "true", "T", ".T.", "yes", "Y", "ja", "J", "wahr" und "on",
		/// gross oder klein; alles andere ist falsch.
		/// </summary>
		public static bool StringToBool(string bsValue)
		{
			if (string.IsNullOrEmpty(bsValue))
				return false;
			switch (bsValue.Trim().ToUpperInvariant())
			{
				case "TRUE":
				case "T":
				case ".T.":
				case "YES":
				case "Y":
				case "JA":
				case "J":
				case "WAHR":
				case "ON":
					return true;
			}
			return StringToInt(bsValue) != 0;
		}

		/// <summary>
		/// Deutsch mit nDec festen Dezimalen, kaufmaennisch gerundet (2,675 gibt 2,68), mit
		/// Tausenderpunkten wenn bTausender, links mit Blanks auf nLen aufgefuellt. Laengere Zahlen
		/// werden nicht abgeschnitten.
		/// </summary>
		public static string DoubleToString(double dValue, int nLen, int nDec, bool bTausender)
		{
			if (nDec < 0)
				nDec = 0;
			string bsFormat = (bTausender ? "N" : "F") + nDec.ToString(CultureInfo.InvariantCulture);
			string bsResult;
			decimal mValue;
			if (ToDecimal(dValue, out mValue))
			{
				mValue = Math.Round(mValue, Math.Min(nDec, 28), MidpointRounding.AwayFromZero);
				if (mValue == 0m)
					mValue = 0m;             // kein "-0,00"
				bsResult = mValue.ToString(bsFormat, m_DeFormat);
			}
			else
			{
				bsResult = dValue.ToString(bsFormat, m_DeFormat);
			}
			return bsResult.PadLeft(nLen);
		}

		/// <summary>
		/// Ohne Tausenderzeichen und ohne ueberfluessige Nullen, mit bsDecSep als Dezimalzeichen:
		/// 3,00 gibt "3", 3,10 gibt "3,1", 0,1 + 0,2 gibt "0,3" (15 gueltige Stellen).
		/// </summary>
		public static string DoubleToCoreString(double dValue, string bsDecSep)
		{
			decimal mValue;
			string bsResult;
			if (ToDecimal(dValue, out mValue))
				bsResult = mValue == 0m ? "0" : mValue.ToString("0.############################", CultureInfo.InvariantCulture);
			else
				bsResult = dValue.ToString("R", CultureInfo.InvariantCulture);
			return bsResult.Replace(".", bsDecSep ?? ".");
		}

		/// <summary>
		/// Text fuer die Anzeige: null gibt "", bool "1"/"0", Zahlen deutsch ohne ueberfluessige
		/// Nullen ("12,5"), ein Datum "dd.MM.yyyy".
		/// </summary>
		public static string ObjectToString(object o)
		{
			if (o == null || o is DBNull)
				return "";
			if (o is string)
				return (string)o;
			if (o is bool)
				return (bool)o ? "1" : "0";
			if (o is double || o is float || o is decimal)
				return DoubleToCoreString(Convert.ToDouble(o, CultureInfo.InvariantCulture), ",");
			if (o is DateTime)
				return DateToString((DateTime)o);
			if (o is IFormattable)
				return ((IFormattable)o).ToString(null, CultureInfo.InvariantCulture);
			return o.ToString();
		}

		/// <summary>
		/// double nach decimal (15 gueltige Stellen, so wie die Zahl geschrieben wurde); false, wenn
		/// sie nicht hineinpasst.
		/// </summary>
		private static bool ToDecimal(double dValue, out decimal mValue)
		{
			mValue = 0m;
			if (double.IsNaN(dValue) || double.IsInfinity(dValue) || Math.Abs(dValue) >= 7.9e27)
				return false;
			mValue = (decimal)dValue;
			return true;
		}

		#endregion


		#region Datum

		/// <summary>
		/// Liest ein Datum, wie es eingegeben oder gespeichert wird: "H" (heute) und "S"
		/// (Systemdatum), "yyyy-MM-dd" (Satzpuffer, SQL; eine Uhrzeit danach zaehlt nicht),
		/// "24.12.2023", "24.12.23", "24.12." (laufendes Jahr), "24122023", "241223", "2412" und "24"
		/// (Tag im laufenden Monat). Zweistellige Jahre 00-29 sind 20xx, 30-99 sind 19xx. Leeres
		/// und Ungueltiges (31.02.) gibt das leere Datum 01.01.1900.
		/// </summary>
		public static DateTime DateFromString(string bsDate)
		{
			if (string.IsNullOrEmpty(bsDate))
				return m_LeerDatum;
			string bs = bsDate.Trim();
			int nBlank = bs.IndexOf(' ');
			if (nBlank > 0)
				bs = bs.Substring(0, nBlank);
			string bsUpper = bs.ToUpperInvariant();
			if (bsUpper == "H" || bsUpper == "S")
				return DateTime.Today;

			DateTime dtHeute = DateTime.Today;
			string bsTag, bsMonat, bsJahr;
			if (bs.Length >= 10 && bs[4] == '-' && bs[7] == '-')
			{
				bsJahr = bs.Substring(0, 4);
				bsMonat = bs.Substring(5, 2);
				bsTag = bs.Substring(8, 2);
			}
			else if (bs.IndexOfAny(new char[] { '.', '/', '-' }) >= 0)
			{
				string[] aTeile = bs.Split('.', '/', '-');
				int nTeile = aTeile.Length;
				if (nTeile > 2 && aTeile[nTeile - 1] == "")
					nTeile--;
				if (nTeile < 2 || nTeile > 3)
					return m_LeerDatum;
				bsTag = aTeile[0];
				bsMonat = aTeile[1];
				bsJahr = nTeile == 3 ? aTeile[2] : "";
			}
			else
			{
				switch (bs.Length)
				{
					case 1:
					case 2:
						bsTag = bs; bsMonat = ""; bsJahr = "";
						break;
					case 4:
					case 6:
					case 8:
						bsTag = bs.Substring(0, 2); bsMonat = bs.Substring(2, 2); bsJahr = bs.Substring(4);
						break;
					default:
						return m_LeerDatum;
				}
			}

			int nTag, nMonat, nJahr;
			if (!ParseTeil(bsTag, out nTag))
				return m_LeerDatum;
			if (bsMonat == "")
				nMonat = dtHeute.Month;
			else if (!ParseTeil(bsMonat, out nMonat))
				return m_LeerDatum;
			if (bsJahr == "")
				nJahr = dtHeute.Year;
			else if (!ParseTeil(bsJahr, out nJahr))
				return m_LeerDatum;
			else if (bsJahr.Length <= 2)
				nJahr += nJahr < 30 ? 2000 : 1900;

			if (nJahr < 1 || nJahr > 9999 || nMonat < 1 || nMonat > 12 || nTag < 1 || nTag > DateTime.DaysInMonth(nJahr, nMonat))
				return m_LeerDatum;
			return new DateTime(nJahr, nMonat, nTag);
		}

		private static bool ParseTeil(string bs, out int nValue)
		{
			return int.TryParse(bs, NumberStyles.None, CultureInfo.InvariantCulture, out nValue);
		}

		/// <summary>
		/// "dd.MM.yyyy", mit bIso "yyyy-MM-dd"; das leere Datum (bis 01.01.1900) gibt "".
		/// </summary>
		public static string DateToString(DateTime dtDate, bool bIso = false)
		{
			if (dtDate <= m_LeerDatum)
				return "";
			return dtDate.ToString(bIso ? "yyyy-MM-dd" : "dd.MM.yyyy", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Tage seit dem 30.12.1899 (1 = 31.12.1899, wie das Datum in VB); das leere Datum gibt 0.
		/// </summary>
		public static int DateToTagzahl(DateTime dtDate)
		{
			if (dtDate <= m_LeerDatum)
				return 0;
			return (int)(dtDate.Date - m_TagzahlBasis).TotalDays;
		}

		/// <summary>
		/// Umkehrung von DateToTagzahl; Tagzahlen bis 2 geben ein leeres Datum.
		/// </summary>
		public static DateTime TagzahlToDate(int nTagzahl)
		{
			if (nTagzahl <= 0)
				return m_TagzahlBasis;
			if (nTagzahl > (DateTime.MaxValue - m_TagzahlBasis).TotalDays)
				return DateTime.MaxValue.Date;
			return m_TagzahlBasis.AddDays(nTagzahl);
		}

		#endregion


		#region Texte

		/// <summary>
		/// Ein Wert fuer eine CSV-Zeile mit ';': in Anfuehrungszeichen (innere verdoppelt), wenn er
		/// ';', '"' oder einen Zeilenwechsel enthaelt; null gibt "".
		/// </summary>
		public static string csvEncode(string bsValue)
		{
			if (string.IsNullOrEmpty(bsValue))
				return "";
			if (bsValue.IndexOfAny(new char[] { ';', '"', '\r', '\n' }) < 0)
				return bsValue;
			return "\"" + bsValue.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// "Name=Wert;Name2=Wert2" als Woerterbuch (Verbindungstexte, Seitentitel).
		/// </summary>
		public static craftsMgtTokenDictionary ListTokens(string bsTokens)
		{
			craftsMgtTokenDictionary dict = new craftsMgtTokenDictionary();
			dict.AddTokenString(bsTokens);
			return dict;
		}

		#endregion


		#region System

		/// <summary>
		/// Ordner des gestarteten Programms mit Trennzeichen am Ende (dort liegen html\, sql\, fox\).
		/// </summary>
		public static string GetMainModulePath()
		{
			Assembly asmMain = Assembly.GetEntryAssembly();
			string bsPath = asmMain != null && !string.IsNullOrEmpty(asmMain.Location)
				? Path.GetDirectoryName(asmMain.Location)
				: AppDomain.CurrentDomain.BaseDirectory;
			return bsPath.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
		}

		public static string MyComputer()
		{
			return Environment.MachineName;
		}

		/// <summary>
		/// Aufrufkette des Aufrufers (ohne diese Funktion), eine Zeile je Aufruf.
		/// </summary>
		public static string GetStackInfo()
		{
			return new StackTrace(1, true).ToString().TrimEnd();
		}

		/// <summary>
		/// Die Meldung und die der inneren Ausnahmen, je eine Zeile; die Huelle eines
		/// Reflection-Aufrufs (TargetInvocationException) zaehlt nicht mit.
		/// </summary>
		public static string GetMessageFromException(Exception ex)
		{
			StringBuilder sb = new StringBuilder();
			for (Exception e = ex; e != null; e = e.InnerException)
			{
				if (e is TargetInvocationException && e.InnerException != null)
					continue;
				if (sb.Length > 0)
					sb.Append("\r\n");
				sb.Append(e.Message);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Loescht die Datei, wenn es sie gibt; true, wenn sie danach nicht mehr da ist.
		/// </summary>
		public static bool DeleteFile(string bsFileName)
		{
			if (string.IsNullOrEmpty(bsFileName))
				return false;
			try
			{
				if (File.Exists(bsFileName))
					File.Delete(bsFileName);
			}
			catch (Exception)
			{
				return false;
			}
			return !File.Exists(bsFileName);
		}

		#endregion


		#region Dialoge

		/// <summary>
		/// Meldung mit Knoepfen: bsActions nennt sie ("YesNo", "NoYes", "NoNoYes", "OKCancel";
		/// "" = OK), der erste ist die Vorgabe. Liefert "Yes", "No", "OK" oder "Cancel". Ohne GUI
		/// wird die Meldung nur protokolliert (Trace) und die Vorgabe geliefert.
		/// </summary>
		public static string Confirm2(string bsActions, string bsMessage, string bsInfo)
		{
			string bsActs = bsActions ?? "";
			bool bYes = bsActs.Contains("Yes");
			bool bNo = bsActs.Contains("No");
			bool bCancel = bsActs.Contains("Cancel");
			string bsDefault = "OK";
			int nFirst = int.MaxValue;
			foreach (string bsKnopf in new string[] { "Yes", "No", "OK", "Cancel" })
			{
				int nAt = bsActs.IndexOf(bsKnopf, StringComparison.Ordinal);
				if (nAt >= 0 && nAt < nFirst)
				{
					nFirst = nAt;
					bsDefault = bsKnopf;
				}
			}

			string bsText = bsMessage ?? "";
			if (!string.IsNullOrEmpty(bsInfo))
				bsText += "\r\n\r\n" + bsInfo;

			if (!GUI_enabled)
			{
				Trace.WriteLine("craftsMgtTools.Confirm2: " + bsText.Replace("\r\n", " ") + " -> " + bsDefault);
				return bsDefault;
			}

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			if (bYes && bNo)
				buttons = bCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
			else if (bCancel)
				buttons = MessageBoxButtons.OKCancel;
			MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;
			if ((bsDefault == "No" && buttons != MessageBoxButtons.OK) || (bsDefault == "Cancel" && buttons == MessageBoxButtons.OKCancel))
				defButton = MessageBoxDefaultButton.Button2;
			else if (bsDefault == "Cancel" && buttons == MessageBoxButtons.YesNoCancel)
				defButton = MessageBoxDefaultButton.Button3;

			MessageBoxIcon icon = buttons == MessageBoxButtons.OK ? MessageBoxIcon.Information : MessageBoxIcon.Question;
			switch (MessageBox.Show(bsText, "Meldung", buttons, icon, defButton))
			{
				case DialogResult.Yes: return "Yes";
				case DialogResult.No: return "No";
				case DialogResult.Cancel: return "Cancel";
			}
			return "OK";
		}

		/// <summary>
		/// Datei zum Oeffnen waehlen; "" bei Abbruch oder ohne GUI.
		/// </summary>
		public static string AskOpenFileName(string bsDefName, string bsDefExt)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
				return AskFileName(dlg, bsDefName, bsDefExt);
		}

		/// <summary>
		/// Datei zum Speichern waehlen; "" bei Abbruch oder ohne GUI.
		/// </summary>
		public static string AskSaveFileName(string bsDefName, string bsDefExt)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
				return AskFileName(dlg, bsDefName, bsDefExt);
		}

		/// <summary>
		/// Ordner waehlen; "" bei Abbruch oder ohne GUI.
		/// </summary>
		public static string AskPathName(string bsTitle, string bsStartPath)
		{
			if (!GUI_enabled)
				return "";
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				if (!string.IsNullOrEmpty(bsTitle))
					dlg.Description = bsTitle;
				if (!string.IsNullOrEmpty(bsStartPath))
					dlg.SelectedPath = bsStartPath;
				return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedPath : "";
			}
		}

		private static string AskFileName(FileDialog dlg, string bsDefName, string bsDefExt)
		{
			if (!GUI_enabled)
				return "";
			string bsExt = (bsDefExt ?? "").TrimStart('*', '.');
			if (!string.IsNullOrEmpty(bsDefName))
			{
				string bsDir = Path.GetDirectoryName(bsDefName);
				if (!string.IsNullOrEmpty(bsDir))
					dlg.InitialDirectory = bsDir;
				dlg.FileName = Path.GetFileName(bsDefName);
			}
			dlg.DefaultExt = bsExt;
			dlg.Filter = (bsExt != "" ? "*." + bsExt + "|*." + bsExt + "|" : "") + "Alle Dateien|*.*";
			return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : "";
		}

		#endregion
	}
}

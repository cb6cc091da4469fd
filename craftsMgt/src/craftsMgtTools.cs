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
	/// Conversions and helpers that all parts use. Numbers and dates in German format
	/// (1.234,56 and 24.12.2023); an empty date is 01.01.1900 (as in the record buffer of 008).
	/// </summary>
	public static partial class craftsMgtTools
	{
		/// <summary>
		/// false in services and tests: then no function shows a dialog.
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
		/// Reads sign and digits at the start (after blanks) and stops at the first other
		/// character: "12,7" gives 12, "abc" and "" give 0. Too large values are capped.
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
		/// Number at the start of the text, German or with a decimal point: when ',' and '.' both
		/// occur, the last one is the decimal sign ("1.234,56" and "1,234.56"); when only one occurs,
		/// once it is the decimal sign ("12,5", "12.5"), several times the thousands sign ("1.234.567").
		/// An exponent ("1E-05") counts; what follows (" EUR") is ignored, nothing readable gives 0.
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

			// an exponent only when digits follow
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
		/// True are "1" (any number but 0), "true", "T", ".T.", "yes", "Y", "ja", "J", "wahr" and "on",
		/// in any case; everything else is false.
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
		/// German with nDec fixed decimals, rounded half away from zero (2,675 gives 2,68), with
		/// thousands dots when bTausender, padded on the left with blanks to nLen. Longer numbers
		/// are not cut.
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
					mValue = 0m;             // no "-0,00"
				bsResult = mValue.ToString(bsFormat, m_DeFormat);
			}
			else
			{
				bsResult = dValue.ToString(bsFormat, m_DeFormat);
			}
			return bsResult.PadLeft(nLen);
		}

		/// <summary>
		/// Without thousands signs and without needless zeros, with bsDecSep as decimal sign:
		/// 3,00 gives "3", 3,10 gives "3,1", 0,1 + 0,2 gives "0,3" (15 significant digits).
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
		/// Text for display: null gives "", bool "1"/"0", numbers German without needless
		/// zeros ("12,5"), a date "dd.MM.yyyy".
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
		/// double to decimal (15 significant digits, as the number was written); false when it
		/// does not fit.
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
		/// Reads a date as it is typed or stored: "H" (today) and "S" (system date), "yyyy-MM-dd"
		/// (record buffer, SQL; a time after it does not count), "24.12.2023", "24.12.23", "24.12."
		/// (current year), "24122023", "241223", "2412" and "24" (day in the current month).
		/// Two-digit years 00-29 are 20xx, 30-99 are 19xx. Empty and invalid input (31.02.) gives
		/// the empty date 01.01.1900.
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
		/// "dd.MM.yyyy", with bIso "yyyy-MM-dd"; the empty date (up to 01.01.1900) gives "00.00.0000" as
		/// the scripts compare it, with bIso "".
		/// </summary>
		public static string DateToString(DateTime dtDate, bool bIso = false)
		{
			if (dtDate <= m_LeerDatum)
				return bIso ? "" : "00.00.0000";
			return dtDate.ToString(bIso ? "yyyy-MM-dd" : "dd.MM.yyyy", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// "HH:mm:ss" (24 hours), with bKurz "HH:mm", with bMillisekunden "HH:mm:ss.fff".
		/// </summary>
		public static string TimeToString(DateTime dtTime, bool bKurz = false, bool bMillisekunden = false)
		{
			return dtTime.ToString(bKurz ? "HH:mm" : bMillisekunden ? "HH:mm:ss.fff" : "HH:mm:ss", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Days since 30.12.1899 (1 = 31.12.1899, like a date in VB); the empty date gives 0.
		/// </summary>
		public static int DateToTagzahl(DateTime dtDate)
		{
			if (dtDate <= m_LeerDatum)
				return 0;
			return (int)(dtDate.Date - m_TagzahlBasis).TotalDays;
		}

		/// <summary>
		/// Inverse of DateToTagzahl; day counts up to 2 give an empty date.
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
		/// A value for a CSV line with ';': in quotes (inner ones doubled) when it contains ';',
		/// '"' or a line break; null gives "".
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
		/// "Name=Wert;Name2=Wert2" as a dictionary (connection strings, page titles).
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
		/// Folder of the started program with a separator at the end (html\, sql\, fox\ lie there).
		/// </summary>
		public static string GetMainModulePath()
		{
			Assembly asmMain = Assembly.GetEntryAssembly();
			string bsPath = asmMain != null && !string.IsNullOrEmpty(asmMain.Location)
				? Path.GetDirectoryName(asmMain.Location)
				: AppDomain.CurrentDomain.BaseDirectory;
			return bsPath.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// Call stack of the caller (without this function), one line per call.
		/// </summary>
		public static string GetStackInfo()
		{
			return new StackTrace(1, true).ToString().TrimEnd();
		}

		/// <summary>
		/// The message and those of the inner exceptions, one line each; the wrapper of a
		/// reflection call (TargetInvocationException) does not count.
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
		/// Deletes the file if it exists; true when it is gone afterwards.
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
		/// Message with buttons: bsActions names them ("YesNo", "NoYes", "NoNoYes", "OKCancel";
		/// "" = OK), the first is the default. Returns "Yes", "No", "OK" or "Cancel". Without GUI
		/// the message is only logged (Trace) and the default returned.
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
		/// Chooses a file to open; "" on cancel or without GUI.
		/// </summary>
		public static string AskOpenFileName(string bsDefName, string bsDefExt)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
				return AskFileName(dlg, bsDefName, bsDefExt);
		}

		/// <summary>
		/// Chooses a file to save; "" on cancel or without GUI.
		/// </summary>
		public static string AskSaveFileName(string bsDefName, string bsDefExt)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
				return AskFileName(dlg, bsDefName, bsDefExt);
		}

		/// <summary>
		/// Chooses a folder; "" on cancel or without GUI.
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

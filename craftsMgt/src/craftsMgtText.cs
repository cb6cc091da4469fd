using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using craftsMgt.saScriptLib;

namespace craftsMgt.saScriptLib
{
	/// <summary>
	/// Text file of the scripts (CVbsBase.Create_TextFile): one file read or written line by line.
	/// </summary>
	public interface IsaTextFile
	{
		/// <summary>
		/// Name of the file that the next Open opens.
		/// </summary>
		string FileName { get; set; }

		/// <summary>
		/// true: the file is in the DOS code page of the old exchange formats (DATANORM, UGL,
		/// GAEB 90, ÖNORM B 2063, DATEV ASCII), false: in the Windows code page.
		/// </summary>
		bool OEMCode { get; set; }

		/// <summary>
		/// Opens the file: mustNotExist true starts it anew for writing (an existing file is
		/// overwritten), false opens an existing file for reading. false if that is not possible.
		/// </summary>
		bool Open(bool mustNotExist);

		/// <summary>
		/// Reading: the next line without its line break ("" past the end). Writing: appends
		/// the line with CR LF.
		/// </summary>
		string NextLine { get; set; }

		/// <summary>
		/// true when no line is left to read (or the file is not open for reading).
		/// </summary>
		bool EOF { get; }

		void Close();
	}
}

namespace craftsMgt
{
	/// <summary>
	/// The same text file under the name the GAEB export classes use.
	/// </summary>
	public interface IcraftsMgtTextFile : IsaTextFile
	{
	}

	public class craftsMgtTextFile : IcraftsMgtTextFile
	{
		// The code pages of a German Windows: OEM (DOS) 850 and ANSI 1252. German letters
		// stand at the same places in 850 as in 437.
		const int m_nOemCodePage = 850;
		const int m_nAnsiCodePage = 1252;

		private StreamReader m_Reader;
		private StreamWriter m_Writer;

		public string FileName { get; set; } = "";

		public bool OEMCode { get; set; }

		public bool Open(bool mustNotExist)
		{
			Close();
			Encoding oEncoding = Encoding.GetEncoding(OEMCode ? m_nOemCodePage : m_nAnsiCodePage);
			try
			{
				if (mustNotExist)
					m_Writer = new StreamWriter(FileName, false, oEncoding);
				else if (File.Exists(FileName))
					m_Reader = new StreamReader(FileName, oEncoding, false);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			catch (ArgumentException)
			{
			}
			return m_Writer != null || m_Reader != null;
		}

		public string NextLine
		{
			get { return m_Reader?.ReadLine() ?? ""; }
			set { m_Writer?.Write((value ?? "") + "\r\n"); }
		}

		public bool EOF
		{
			get { return m_Reader == null || m_Reader.Peek() < 0; }
		}

		public void Close()
		{
			m_Reader?.Dispose();
			m_Writer?.Dispose();
			m_Reader = null;
			m_Writer = null;
		}
	}

	/// <summary>
	/// Multi-line text of the scripts (CVbsBase.Create_TextML): position texts, measurement chains
	/// and calculation texts. The text stays as it was set; its lines end at CR LF, LF or CR, and a
	/// line break at the very end starts no further line ("" has no line, "a\r\n" one).
	/// </summary>
	public class craftsMgtTextML
	{
		protected List<string> m_Lines = new List<string>();
		private string m_Text = "";

		public string Text
		{
			get { return m_Text; }
			set
			{
				m_Text = value ?? "";
				string bs = m_Text.Replace("\r\n", "\n").Replace('\r', '\n');
				m_Lines = new List<string>(bs.Split('\n'));
				if (bs == "" || bs.EndsWith("\n"))
					m_Lines.RemoveAt(m_Lines.Count - 1);
			}
		}

		/// <summary>
		/// The text as Base64 of its UTF-8 bytes (the document exchange file carries texts so).
		/// </summary>
		public string TextBase64
		{
			get { return Convert.ToBase64String(Encoding.UTF8.GetBytes(m_Text)); }
			set { Text = Encoding.UTF8.GetString(Convert.FromBase64String(value ?? "")); }
		}

		public int LineCount
		{
			get { return m_Lines.Count; }
		}

		/// <summary>
		/// Line nLine (from 0); outside the text "".
		/// </summary>
		public string Line(int nLine)
		{
			return (nLine >= 0 && nLine < m_Lines.Count) ? m_Lines[nLine] : "";
		}

		/// <summary>
		/// Adds bsLine as a line of its own, ended with CR LF.
		/// </summary>
		public void AppendLine(string bsLine)
		{
			string bsText = m_Text;
			if (bsText != "" && !bsText.EndsWith("\n") && !bsText.EndsWith("\r"))
				bsText += "\r\n";
			Text = bsText + bsLine + "\r\n";
		}

		/// <summary>
		/// Wraps every line longer than nWidth characters at the last blank that fits (a word
		/// longer than nWidth is cut); the blank at the break is dropped. A width of 0 or less
		/// leaves the text as it is. The lines are then joined with CR LF.
		/// </summary>
		public void FormatLines(int nWidth)
		{
			if (nWidth <= 0)
				return;
			List<string> aLines = new List<string>();
			foreach (string bsLine in m_Lines)
			{
				string bsRest = bsLine.Length > nWidth ? bsLine.TrimEnd() : bsLine;
				while (bsRest.Length > nWidth)
				{
					int nBreak = bsRest.LastIndexOf(' ', nWidth);
					if (nBreak <= 0)
						nBreak = nWidth;
					aLines.Add(bsRest.Substring(0, nBreak).TrimEnd());
					bsRest = bsRest.Substring(nBreak).TrimStart();
				}
				aLines.Add(bsRest);
			}
			bool bEndBreak = m_Text.EndsWith("\n") || m_Text.EndsWith("\r");
			Text = string.Join("\r\n", aLines) + (bEndBreak && aLines.Count > 0 ? "\r\n" : "");
		}

		#region Measurement chains

		// A measurement chain is written like "Wand: 2,5*(3+1,2) =": every line that ends in "="
		// closes one expression, which may run over several lines. Lines starting with '#' or '"'
		// are comments, so are quoted text and the label before an unquoted ':'. Numbers take
		// ',' or '.' as decimal sign; the operators are + - * / and brackets.

		/// <summary>
		/// Value of the expression that ends at line nLine: the lines after the last line ending
		/// in "=" up to nLine. 0 if it cannot be read.
		/// </summary>
		public double ValueOfLine(int nLine)
		{
			int nFirst = nLine;
			while (nFirst > 0 && !Line(nFirst - 1).TrimEnd().EndsWith("="))
				nFirst--;
			StringBuilder sbExpr = new StringBuilder();
			for (int n = nFirst; n <= nLine && n < m_Lines.Count; n++)
				sbExpr.Append(FormelTeil(m_Lines[n])).Append(' ');
			return Berechne(sbExpr.ToString());
		}

		/// <summary>
		/// Sum of all expressions of the text, the last one also when no "=" closes it.
		/// </summary>
		public double ValueOfAll()
		{
			double dSumme = 0.0;
			for (int n = 0; n < m_Lines.Count; n++)
			{
				if (n == m_Lines.Count - 1 || m_Lines[n].TrimEnd().EndsWith("="))
					dSumme += ValueOfLine(n);
			}
			return dSumme;
		}

		/// <summary>
		/// The formula part of one line: without comment lines, quoted text, the label up to an
		/// unquoted ':' and the closing '='.
		/// </summary>
		private static string FormelTeil(string bsLine)
		{
			string bs = bsLine.Trim();
			if (bs.StartsWith("#") || bs.StartsWith("\""))
				return "";
			if (bs.EndsWith("="))
				bs = bs.Substring(0, bs.Length - 1);
			StringBuilder sb = new StringBuilder();
			bool bInText = false;
			foreach (char c in bs)
			{
				if (c == '"')
					bInText = !bInText;
				else if (bInText)
					continue;
				else if (c == ':')
					sb.Clear();
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		private static double Berechne(string bsExpr)
		{
			int nPos = 0;
			double dValue;
			if (!Summe(bsExpr, ref nPos, out dValue))
				return 0.0;
			Blanks(bsExpr, ref nPos);
			if (nPos < bsExpr.Length || double.IsNaN(dValue) || double.IsInfinity(dValue))
				return 0.0;
			return dValue;
		}

		private static void Blanks(string bs, ref int nPos)
		{
			while (nPos < bs.Length && char.IsWhiteSpace(bs[nPos]))
				nPos++;
		}

		private static bool Summe(string bs, ref int nPos, out double dValue)
		{
			if (!Produkt(bs, ref nPos, out dValue))
				return false;
			for (Blanks(bs, ref nPos); nPos < bs.Length && (bs[nPos] == '+' || bs[nPos] == '-'); Blanks(bs, ref nPos))
			{
				char cOp = bs[nPos++];
				double dNext;
				if (!Produkt(bs, ref nPos, out dNext))
					return false;
				dValue = cOp == '+' ? dValue + dNext : dValue - dNext;
			}
			return true;
		}

		private static bool Produkt(string bs, ref int nPos, out double dValue)
		{
			if (!Faktor(bs, ref nPos, out dValue))
				return false;
			for (Blanks(bs, ref nPos); nPos < bs.Length && (bs[nPos] == '*' || bs[nPos] == '/'); Blanks(bs, ref nPos))
			{
				char cOp = bs[nPos++];
				double dNext;
				if (!Faktor(bs, ref nPos, out dNext))
					return false;
				dValue = cOp == '*' ? dValue * dNext : dValue / dNext;
			}
			return true;
		}

		private static bool Faktor(string bs, ref int nPos, out double dValue)
		{
			dValue = 0.0;
			Blanks(bs, ref nPos);
			if (nPos >= bs.Length)
				return false;
			if (bs[nPos] == '-' || bs[nPos] == '+')
			{
				bool bNeg = bs[nPos++] == '-';
				if (!Faktor(bs, ref nPos, out dValue))
					return false;
				dValue = bNeg ? -dValue : dValue;
				return true;
			}
			if (bs[nPos] == '(')
			{
				nPos++;
				if (!Summe(bs, ref nPos, out dValue))
					return false;
				Blanks(bs, ref nPos);
				if (nPos >= bs.Length || bs[nPos] != ')')
					return false;
				nPos++;
				return true;
			}
			int nStart = nPos;
			while (nPos < bs.Length && (char.IsDigit(bs[nPos]) || bs[nPos] == ',' || bs[nPos] == '.'))
				nPos++;
			return double.TryParse(bs.Substring(nStart, nPos - nStart).Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dValue);
		}

		#endregion
	}
}

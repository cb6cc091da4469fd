/*
 * Reads and writes INI values by loading the whole file into a list of lines, finding a
 * "[section]" line and a "key=value" line inside it, and, for writes, changing that list and
 * writing every line back. Sections are worked on by line index: a section runs from its header up
 * to the next header line or the end of the file. One static lock covers every read-modify-write,
 * across all instances in the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace craftsMgt.saConfigManagerLib
{
	/// <summary>
	/// INI file in managed code (replacement for kernel32 Get/WritePrivateProfileString).
	/// Lines "[section]" and "key=value"; lines with ';' at the start are comments.
	/// On writing all other lines stay.
	/// </summary>
	internal class saConfigManager : IsaConfigManager
	{
		// one process, several windows/threads: reading and writing one after another
		static readonly object m_Lock = new object();

		public string ProfileStringRead(string bsIniFile, string bsSection, string bsKey, string bsDefault, int nSize)
		{
			string bsValue = null;
			if (bsSection != null && bsKey != null)
			{
				lock (m_Lock)
				{
					List<string> aLines = ReadLines(bsIniFile);
					// FindKey gives -1 when the section is missing, so an absent section falls
					// through to the default.
					int nKey = FindKey(aLines, FindSection(aLines, bsSection), bsKey);
					if (nKey >= 0)
						bsValue = aLines[nKey].Substring(aLines[nKey].IndexOf('=') + 1).Trim();
				}
			}
			if (bsValue == null)
				bsValue = bsDefault ?? "";
			// nSize counts a terminator as in the kernel32 buffer: nSize 5 keeps 4 characters, and
			// 0 or less means no limit.
			if (nSize > 0 && bsValue.Length > nSize - 1)
				bsValue = bsValue.Substring(0, nSize - 1);
			return bsValue;
		}

		public bool ProfileStringWrite(string bsIniFile, string bsSection, string bsKey, string bsValue)
		{
			if (bsSection == null)
				return false;
			try
			{
				lock (m_Lock)
				{
					List<string> aLines = ReadLines(bsIniFile);
					int nSection = FindSection(aLines, bsSection);
					if (bsKey == null)
					{
						// delete the whole section
						if (nSection < 0)
							return true;
						// Removes the header and all lines up to the next header, comments and
						// blank lines included.
						aLines.RemoveRange(nSection, SectionEnd(aLines, nSection) - nSection);
					}
					else
					{
						int nKey = FindKey(aLines, nSection, bsKey);
						if (bsValue == null)
						{
							// delete the key
							if (nKey < 0)
								return true;
							aLines.RemoveAt(nKey);
						}
						else if (nKey >= 0)
							aLines[nKey] = bsKey + "=" + bsValue;
						else
						{
							// A missing section is appended at the end of the file.
							if (nSection < 0)
							{
								aLines.Add("[" + bsSection + "]");
								nSection = aLines.Count - 1;
							}
							// new key after the last non-empty line of the section
							int nPos = SectionEnd(aLines, nSection);
							// Example: lines "[a]", "x=1", "", "[b]" give SectionEnd 3, backed up
							// to 2, so the new key goes after "x=1" and the blank line stays
							// before "[b]".
							while (nPos > nSection + 1 && aLines[nPos - 1].Trim().Length == 0)
								nPos--;
							aLines.Insert(nPos, bsKey + "=" + bsValue);
						}
					}
					File.WriteAllLines(bsIniFile, aLines, new UTF8Encoding(false));
					return true;
				}
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		static List<string> ReadLines(string bsIniFile)
		{
			if (!File.Exists(bsIniFile))
				return new List<string>();
			return File.ReadAllLines(bsIniFile, Encoding.UTF8).ToList();
		}

		static bool IsSectionLine(string bsLine, out string bsName)
		{
			bsName = null;
			bsLine = bsLine.Trim();
			int nEnd = bsLine.IndexOf(']');
			// A line like "[x" without ']' is no header and counts as an ordinary line of the
			// section above it.
			if (!bsLine.StartsWith("[") || nEnd < 0)
				return false;
			bsName = bsLine.Substring(1, nEnd - 1).Trim();
			return true;
		}

		static int FindSection(List<string> aLines, string bsSection)
		{
			string bsName;
			for (int i = 0; i < aLines.Count; i++)
				if (IsSectionLine(aLines[i], out bsName) && string.Equals(bsName, bsSection.Trim(), StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		static int SectionEnd(List<string> aLines, int nSection)
		{
			string bsName;
			int i = nSection + 1;
			while (i < aLines.Count && !IsSectionLine(aLines[i], out bsName))
				i++;
			return i;
		}

		static int FindKey(List<string> aLines, int nSection, string bsKey)
		{
			if (nSection < 0)
				return -1;
			int nEnd = SectionEnd(aLines, nSection);
			for (int i = nSection + 1; i < nEnd; i++)
			{
				string bsLine = aLines[i].TrimStart();
				int nEq = bsLine.IndexOf('=');
				// nEq <= 0 skips lines without '=' and lines starting with '='.
				if (bsLine.StartsWith(";") || nEq <= 0)
					continue;
				// The first match wins, so a repeated key further down is neither read nor
				// changed.
				if (string.Equals(bsLine.Substring(0, nEq).Trim(), bsKey.Trim(), StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}
	}
}

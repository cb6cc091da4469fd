using System;
using System.Collections.Generic;
using System.Text;

using craftsMgt.Database;
using saRecordLib;

namespace craftsMgt
{
	/// <summary>
	/// The levels of a document's ordinal numbers (see IcraftsMgtOzCalculator). The widths and
	/// the number/alignment flags of the levels come from the detailed breakdown
	/// (BelKopfExt.OzFormel) when it is switched on, otherwise the widths from the GAEB OZ mask
	/// (titles 2, position 4, no index where it has none); the tokens always stand in the OZ mask
	/// of the numbering (Belege.OZMASKE).
	/// </summary>
	public class craftsMgtOzCalculator : IcraftsMgtOzCalculator
	{
		const string m_TitelStd = "2NR";
		const string m_PositionStd = "4NR";
		const string m_IndexStd = "0AL";

		private IBelege m_Vorlauf;
		private IBelKopfExt m_VorlaufEx;

		// "wNa" of the title levels from the top (the lot first), of the position and the index
		private readonly List<string> m_Titel = new List<string>();
		private string m_Position = m_PositionStd;
		private string m_Index = m_IndexStd;
		private bool m_bLose;

		#region Levels

		public void Init(IsaRecord recVorlauf, IsaRecord recVorlaufEx)
		{
			m_Vorlauf = new CBelege(recVorlauf);
			m_VorlaufEx = new CBelKopfExt(recVorlaufEx);
			m_bLose = m_VorlaufEx.m_Lose;
			int nTitel = (m_bLose ? 1 : 0) + (m_Vorlauf.m_TITEL ? 1 : 0) + m_VorlaufEx.m_Untertitel;

			string[] aFormel = (m_VorlaufEx.m_OzFormel ?? "").Split(';');
			List<int> aBreiten = Breiten(m_VorlaufEx.m_GaebOz);
			m_Titel.Clear();
			if (aFormel.Length >= 2)
			{
				for (int n = 0; n < nTitel; n++)
					m_Titel.Add(Format(n < aFormel.Length - 2 ? aFormel[n] : "", m_TitelStd));
				m_Position = Format(aFormel[aFormel.Length - 2], m_PositionStd);
				m_Index = Format(aFormel[aFormel.Length - 1], m_IndexStd);
			}
			else
			{
				for (int n = 0; n < nTitel; n++)
					m_Titel.Add(MitBreite(m_TitelStd, aBreiten, n));
				m_Position = MitBreite(m_PositionStd, aBreiten, nTitel);
				m_Index = MitBreite(m_IndexStd, aBreiten, nTitel + 1);
			}
		}

		public void ResetAll()
		{
			m_Titel.Clear();
			m_bLose = false;
			m_Position = m_PositionStd;
			m_Index = m_IndexStd;
			Speichern(true);
		}

		/// <summary>
		/// A lot is always the top level. nAlign: 1 left, 2 right, 0 none.
		/// </summary>
		public void AddLos(int nLen, bool bNum, int nAlign)
		{
			m_Titel.Insert(0, Format(nLen, bNum, nAlign));
			m_bLose = true;
			Speichern(true);
		}

		public void AddTitel(int nLen, bool bNum, int nAlign)
		{
			m_Titel.Add(Format(nLen, bNum, nAlign));
			Speichern(true);
		}

		public void AddPosition(int nLen, bool bNum, int nAlign)
		{
			m_Position = Format(nLen, bNum, nAlign);
			Speichern(true);
		}

		public void AddIndex(int nLen, bool bNum, int nAlign)
		{
			m_Index = Format(nLen, bNum, nAlign);
			Speichern(true);
		}

		public int GetTitel()
		{
			return m_Titel.Count;
		}

		public string GetPattern(string bsKey)
		{
			int nStufe = Stufe(bsKey);
			return nStufe < 0 ? "" : StufenFormat(nStufe) + GetOzToken(GetOzMaske(), nStufe + 1);
		}

		/// <summary>
		/// Takes the "wNa" of bsPattern (missing characters stay as they were) and its token, if it
		/// has one, into the OZ mask; the breakdown is switched on with it, because only the
		/// breakdown keeps the flags.
		/// </summary>
		public void SetPattern(string bsKey, string bsPattern)
		{
			int nStufe = Stufe(bsKey);
			if (nStufe < 0)
				return;
			string bs = bsPattern ?? "";
			string bsFormat = Format(bs.Length > 3 ? bs.Substring(0, 3) : bs, StufenFormat(nStufe));
			if (nStufe < m_Titel.Count)
				m_Titel[nStufe] = bsFormat;
			else if (nStufe == m_Titel.Count)
				m_Position = bsFormat;
			else
				m_Index = bsFormat;
			string bsToken = bs.Length > 3 ? bs.Substring(3).Trim() : "";
			if (bsToken != "" && m_Vorlauf != null)
			{
				List<string> aTokens = new List<string>(GetOzMaske().Split('.', '/', ','));
				while (aTokens.Count <= nStufe)
					aTokens.Add("1");
				aTokens[nStufe] = bsToken;
				m_Vorlauf.m_OZMASKE = string.Join(".", aTokens);
			}
			Speichern(false);
		}

		public string GetOzFormel()
		{
			List<string> aFormate = new List<string>(m_Titel);
			aFormate.Add(m_Position);
			aFormate.Add(m_Index);
			return string.Join(";", aFormate);
		}

		/// <summary>
		/// Writes the widths into the GAEB OZ mask and the breakdown; bStufen: also the number of
		/// levels (lots, title, subtitles).
		/// </summary>
		private void Speichern(bool bStufen)
		{
			if (m_Vorlauf == null)
				return;
			if (bStufen)
			{
				int nTitel = m_Titel.Count - (m_bLose ? 1 : 0);
				m_VorlaufEx.m_Lose = m_bLose;
				m_Vorlauf.m_TITEL = nTitel > 0;
				m_VorlaufEx.m_Untertitel = Math.Max(nTitel - 1, 0);
			}
			StringBuilder sb = new StringBuilder("#");
			foreach (string bsFormat in m_Titel)
				sb.Append(bsFormat[0]);
			sb.Append(m_Position[0]);
			if (Breite(m_Index) > 0)
				sb.Append(m_Index[0]);
			m_VorlaufEx.m_GaebOz = sb.ToString();
			m_VorlaufEx.m_OzFormel = GetOzFormel();
		}

		// Level of a pattern key: the title levels from 0, then the position, then the index;
		// -1 for an unknown key.
		private int Stufe(string bsKey)
		{
			int nTitel;
			if (bsKey == "P1")
				return m_Titel.Count;
			if (bsKey == "U1")
				return m_Titel.Count + 1;
			if (bsKey != null && bsKey.StartsWith("T") && int.TryParse(bsKey.Substring(1), out nTitel) && nTitel >= 1 && nTitel <= m_Titel.Count)
				return nTitel - 1;
			return -1;
		}

		private string StufenFormat(int nStufe)
		{
			if (nStufe < m_Titel.Count)
				return m_Titel[nStufe];
			return nStufe == m_Titel.Count ? m_Position : m_Index;
		}

		private static string Format(int nLen, bool bNum, int nAlign)
		{
			return Math.Min(Math.Max(nLen, 0), 9).ToString() + (bNum ? "N" : "A") + (nAlign == 1 ? "L" : nAlign == 2 ? "R" : "X");
		}

		// The first three characters of bs; what is missing comes from bsVorgabe.
		private static string Format(string bs, string bsVorgabe)
		{
			bs = (bs ?? "").Trim();
			return bs.Length >= 3 ? bs.Substring(0, 3) : bs + bsVorgabe.Substring(bs.Length);
		}

		private static string MitBreite(string bsFormat, List<int> aBreiten, int nStufe)
		{
			return nStufe < aBreiten.Count ? aBreiten[nStufe].ToString() + bsFormat.Substring(1) : bsFormat;
		}

		private static int Breite(string bsFormat)
		{
			return bsFormat[0] >= '0' && bsFormat[0] <= '9' ? bsFormat[0] - '0' : 0;
		}

		// Widths of the levels of a GAEB OZ mask: "#" and one digit (1-9) a level, or (the
		// first 9 characters) one run of the same character a level up to a blank.
		private static List<int> Breiten(string bsMaske)
		{
			List<int> aBreiten = new List<int>();
			string bs = bsMaske ?? "";
			if (bs.StartsWith("#"))
			{
				for (int n = 1; n < bs.Length && bs[n] >= '1' && bs[n] <= '9'; n++)
					aBreiten.Add(bs[n] - '0');
				return aBreiten;
			}
			if (bs.Length > 9)
				bs = bs.Substring(0, 9);
			for (int n = 0; n < bs.Length && bs[n] > ' ';)
			{
				int nEnde = n;
				while (nEnde < bs.Length && bs[nEnde] == bs[n])
					nEnde++;
				aBreiten.Add(nEnde - n);
				n = nEnde;
			}
			return aBreiten;
		}

		#endregion


		#region Masks

		public string GetOzMaske()
		{
			return m_Vorlauf?.m_OZMASKE ?? "";
		}

		public void SetOzMaske(string bsMaske)
		{
			m_Vorlauf.m_OZMASKE = (bsMaske ?? "").Trim();
		}

		public string GetGaebOzMaske()
		{
			return m_VorlaufEx?.m_GaebOz ?? "";
		}

		/// <summary>
		/// Takes the widths of the new mask into the levels it describes.
		/// </summary>
		public void SetGaebOzMaske(string bsMaske)
		{
			m_VorlaufEx.m_GaebOz = (bsMaske ?? "").Trim();
			List<int> aBreiten = Breiten(m_VorlaufEx.m_GaebOz);
			for (int n = 0; n < m_Titel.Count; n++)
				m_Titel[n] = MitBreite(m_Titel[n], aBreiten, n);
			m_Position = MitBreite(m_Position, aBreiten, m_Titel.Count);
			m_Index = MitBreite(m_Index, aBreiten, m_Titel.Count + 1);
		}

		public string GetGaeb90Maske()
		{
			StringBuilder sb = new StringBuilder();
			for (int n = 0; n < m_Titel.Count; n++)
			{
				char c = m_bLose && n == 0 ? 'L' : (char)('1' + n - (m_bLose ? 1 : 0));
				sb.Append(c, Breite(m_Titel[n]));
			}
			sb.Append('P', Breite(m_Position));
			sb.Append('I', Breite(m_Index));
			return sb.ToString();
		}

		public string GetOenormMaske()
		{
			int nTitel = GetTitel();
			return nTitel == 1 || nTitel > 4 ? "" : "#" + new string('2', nTitel) + "4";
		}

		#endregion


		#region Ordinal numbers

		public string GetOzToken(string bsNr, int nEbene)
		{
			string[] aTokens = (bsNr ?? "").Split('.', '/', ',');
			return nEbene >= 1 && nEbene <= aTokens.Length ? aTokens[nEbene - 1] : "";
		}

		public string CalcGaebOzEx(string bsPosNr, int nEbene, bool bPosition)
		{
			return OzAufbauen(bsPosNr, nEbene, bPosition, m_VorlaufEx != null && m_VorlaufEx.m_GAEBArtMo);
		}

		/// <summary>
		/// GAEB OZ of a document position (a title, SatzArt 4, has no position part).
		/// </summary>
		public string CalcGaebOzR(IsaRecord recPos)
		{
			IBelPos rPos = new CBelPos(recPos);
			return CalcGaebOzEx(rPos.m_PosNr, rPos.m_Ebene, rPos.m_SatzArt != (int)SaetzeArten.satzUTitel);
		}

		/// <summary>
		/// ÖNORM OZ of a document position: 2 digits a group level, the position as 2 digits and
		/// 2 characters (follow-up position letters), e.g. "1.2.3A" gives "010203A"; "" without a
		/// position number.
		/// </summary>
		public string CalcOenormOzR(IsaRecord recPos)
		{
			IBelPos rPos = new CBelPos(recPos);
			if (rPos.m_PosNr == "")
				return "";
			return OzAufbauen(rPos.m_PosNr, rPos.m_Ebene, rPos.m_SatzArt != (int)SaetzeArten.satzUTitel, true).TrimEnd();
		}

		private string OzAufbauen(string bsPosNr, int nEbene, bool bPosition, bool bOenorm)
		{
			StringBuilder sb = new StringBuilder();
			for (int n = 1; n <= nEbene; n++)
			{
				string bsToken = GetOzToken(bsPosNr, n);
				bool bPos = bPosition && n == nEbene;
				if (bOenorm && bPos)
				{
					int nZiffern = 0;
					while (nZiffern < bsToken.Length && char.IsDigit(bsToken[nZiffern]))
						nZiffern++;
					sb.Append(Einpassen(bsToken.Substring(0, nZiffern), m_TitelStd));
					sb.Append(Einpassen(bsToken.Substring(nZiffern), "2AL"));
				}
				else if (bOenorm)
					sb.Append(Einpassen(bsToken, m_TitelStd));
				else
					sb.Append(Einpassen(bsToken, bPos ? m_Position : n - 1 < m_Titel.Count ? m_Titel[n - 1] : m_TitelStd));
			}
			string bsIndex = GetOzToken(bsPosNr, nEbene + 1);
			if (bPosition && !bOenorm && bsIndex != "")
				sb.Append(Einpassen(bsIndex, m_Index));
			return sb.ToString();
		}

		// Fits a part into the width of its level: right-aligned (R, or X when numeric) with
		// leading zeros for numeric levels, else left-aligned with blanks; too long a part keeps
		// its last (right-aligned) or first characters; an empty part stays blank.
		private static string Einpassen(string bsToken, string bsFormat)
		{
			int nBreite = Breite(bsFormat);
			bool bNum = bsFormat[1] == 'N';
			bool bRechts = bsFormat[2] == 'R' || (bsFormat[2] != 'L' && bNum);
			string bs = bsToken.Trim();
			if (bs.Length > nBreite)
				bs = bRechts ? bs.Substring(bs.Length - nBreite) : bs.Substring(0, nBreite);
			if (bs == "")
				return new string(' ', nBreite);
			return bRechts ? bs.PadLeft(nBreite, bNum ? '0' : ' ') : bs.PadRight(nBreite);
		}

		#endregion


		#region ÖNORM B 2063 record types

		// The group levels from the lowest up: heading F, E, D, C; subtotals T1, U1, V1 (the
		// top group of four has none; W1 is the total of the bill of quantities).

		public string GetOenormSatzArt_Header(int nEbene)
		{
			int nTitel = GetTitel();
			if (nEbene == nTitel + 1)
				return "N";
			return nEbene >= 1 && nEbene <= nTitel && nTitel - nEbene < 4 ? "FEDC".Substring(nTitel - nEbene, 1) : "";
		}

		/// <summary>
		/// Record type of the follow-up text lines: O for a position, a heading's own type for a
		/// group (the line number tells them apart).
		/// </summary>
		public string GetOenormSatzArt_Text(int nEbene)
		{
			string bsHeader = GetOenormSatzArt_Header(nEbene);
			return bsHeader == "N" ? "O" : bsHeader;
		}

		public string GetOenormSatzArt_Summe(int nEbene)
		{
			int nTitel = GetTitel();
			return nEbene >= 1 && nEbene <= nTitel && nTitel - nEbene < 3 ? "TUV".Substring(nTitel - nEbene, 1) : "";
		}

		#endregion
	}
}

using System;
using System.Collections.Generic;

namespace craftsMgt
{
	/// <summary>
	/// Woerterbuch aus "Name=Wert;Name2=Wert2" (Verbindungstexte, Seitentitel); Namen ohne
	/// Unterschied von gross und klein, Blanks um Namen und Werte zaehlen nicht.
	/// </summary>
	public class craftsMgtTokenDictionary
	{
		protected Dictionary<string, string> m_Tokens = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Nimmt die Eintraege auf; ein spaeterer gleichen Namens ersetzt den frueheren, ein Eintrag
		/// ohne '=' hat den Wert "".
		/// </summary>
		public void AddTokenString(string bsTokens)
		{
			if (string.IsNullOrEmpty(bsTokens))
				return;
			foreach (string bsToken in bsTokens.Split(';'))
			{
				int nGleich = bsToken.IndexOf('=');
				string bsName = (nGleich >= 0 ? bsToken.Substring(0, nGleich) : bsToken).Trim();
				if (bsName != "")
					m_Tokens[bsName] = nGleich >= 0 ? bsToken.Substring(nGleich + 1).Trim() : "";
			}
		}

		/// <summary>
		/// Wert des Namens, "" wenn es ihn nicht gibt.
		/// </summary>
		public string Get(string bsName)
		{
			string bsValue;
			return bsName != null && m_Tokens.TryGetValue(bsName.Trim(), out bsValue) ? bsValue : "";
		}
	}
}

using System;
using System.Collections.Generic;

namespace craftsMgt
{
	/// <summary>
	/// Dictionary from "Name=Wert;Name2=Wert2" (connection strings, page titles); names without
	/// regard to case, blanks around names and values do not count.
	/// </summary>
	public class craftsMgtTokenDictionary
	{
		protected Dictionary<string, string> m_Tokens = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Takes the entries; a later one of the same name replaces the earlier one, an entry
		/// without '=' has the value "".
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
		/// Value of the name, "" when it does not exist.
		/// </summary>
		public string Get(string bsName)
		{
			string bsValue;
			return bsName != null && m_Tokens.TryGetValue(bsName.Trim(), out bsValue) ? bsValue : "";
		}
	}
}

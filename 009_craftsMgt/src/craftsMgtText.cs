using System.Collections.Generic;

using craftsMgt.saScriptLib;

namespace craftsMgt.saScriptLib
{
	/// <summary>
	/// Textdatei der Skripte (CVbsBase.Create_TextFile); die Member, die 001 aufruft, kommen mit 001.
	/// </summary>
	public interface IsaTextFile
	{
	}
}

namespace craftsMgt
{
	public class craftsMgtTextFile : IsaTextFile
	{
	}

	/// <summary>
	/// Mehrzeiliger Text der Skripte (CVbsBase.Create_TextML); die Member, die 001 aufruft, kommen
	/// mit 001.
	/// </summary>
	public class craftsMgtTextML
	{
		protected List<string> m_Lines = new List<string>();

		/// <summary>
		/// Zeile nLine (ab 0); außerhalb des Textes "".
		/// </summary>
		public string Line(int nLine)
		{
			return (nLine >= 0 && nLine < m_Lines.Count) ? m_Lines[nLine] : "";
		}
	}
}

using System.Threading;
using System.Windows.Forms;

namespace craftsMgt
{
	/// <summary>
	/// Einfaches Auswahlmenü an der Mausposition (BSH.GetMenuChoice des Desktop-Clients; im Browser zeigt
	/// die Seite das Menü nach popupBegin). Optionen z.B. "101 Kurztext;102 -Vertragstext;-;100 Abbrechen;":
	/// je Eintrag Nummer und Text, "-" vor dem Text sperrt den Eintrag, "-" allein ist eine Trennlinie,
	/// '&amp;' zählt nicht (wie CVbsPopupMenuParameters).
	/// </summary>
	public static class craftsMgtSimpleMenu
	{
		/// <param name="oParentForm">das aufrufende Formular-Modul (CVbsFormModule aus 002, das craftsMgt nicht kennt)</param>
		/// <param name="bsOptions">die Einträge</param>
		/// <param name="nDefault">Ergebnis, wenn das Menü ohne Wahl schließt (und ohne GUI)</param>
		/// <returns>Nummer des gewählten Eintrags</returns>
		public static int GetChoice(object oParentForm, string bsOptions, int nDefault)
		{
			if (!craftsMgtTools.GUI_enabled)
				return nDefault;

			int nChoice = nDefault;
			bool bOffen = true;
			using (ContextMenuStrip oMenu = new ContextMenuStrip())
			{
				foreach (string bsEintrag in (bsOptions ?? "").Replace("&", "").Split(';'))
				{
					string bs = bsEintrag.Trim();
					if (bs == "")
						continue;
					if (bs == "-")
					{
						oMenu.Items.Add(new ToolStripSeparator());
						continue;
					}
					int nPos = 0;
					while (nPos < bs.Length && char.IsDigit(bs[nPos]))
						nPos++;
					string bsText = bs.Substring(nPos).Trim();
					bool bGesperrt = bsText.StartsWith("-");
					ToolStripMenuItem oItem = new ToolStripMenuItem(bGesperrt ? bsText.Substring(1) : bsText);
					oItem.Enabled = !bGesperrt;
					int nNr = craftsMgtTools.StringToInt(bs.Substring(0, nPos));
					oItem.Click += (s, e) => nChoice = nNr;
					oMenu.Items.Add(oItem);
				}

				if (oMenu.Items.Count == 0)
					return nDefault;
				oMenu.Closed += (s, e) => bOffen = false;
				oMenu.Show(Cursor.Position);

				// wartet wie ein modaler Dialog, bis das Menü zu ist
				while (bOffen && oMenu.Visible)
				{
					Application.DoEvents();
					Thread.Sleep(10);
				}
			}
			return nChoice;
		}
	}
}

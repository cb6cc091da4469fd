using System.Threading;
using System.Windows.Forms;

namespace craftsMgt
{
	/// <summary>
	/// Simple choice menu at the mouse position (BSH.GetMenuChoice of the desktop client; in the browser the
	/// page shows the menu after popupBegin). Options e.g. "101 Kurztext;102 -Vertragstext;-;100 Abbrechen;":
	/// per entry number and text, "-" before the text disables the entry, "-" alone is a separator line,
	/// '&amp;' does not count (like CVbsPopupMenuParameters).
	/// </summary>
	public static class craftsMgtSimpleMenu
	{
		/// <param name="oParentForm">the calling form module (CVbsFormModule from 002, which craftsMgt does not know)</param>
		/// <param name="bsOptions">the entries</param>
		/// <param name="nDefault">result when the menu closes without a choice (and without GUI)</param>
		/// <returns>number of the chosen entry</returns>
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

				// waits like a modal dialog until the menu is closed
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

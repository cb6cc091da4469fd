/*
 * Edits a list of key/value pairs in a two-column grid and turns it into the single INI string
 * that SettingControl loads and saves through Value, and back.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace velvaFen.Controls
{
	/// <summary>
	/// List of key/value pairs in a table, stored as one INI value "Key=Value|Key=Value", in the format
	/// brireZa reads (CWebServer.ReadPairs).
	/// </summary>
	public class SettingKeyValueGrid : SettingControl
	{
		DataGridView m_Grid;

		public SettingKeyValueGrid()
		{
			m_Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, ColumnCount = 2 };
			Controls.Add(m_Grid);
		}

		public string KeyColumnName
		{
			get { return m_Grid.Columns[0].HeaderText; }
			set { m_Grid.Columns[0].HeaderText = value; }
		}

		public string ValueColumnName
		{
			get { return m_Grid.Columns[1].HeaderText; }
			set { m_Grid.Columns[1].HeaderText = value; }
		}

		protected override string Value
		{
			get
			{
				List<string> aPairs = new List<string>();
				foreach (DataGridViewRow oRow in m_Grid.Rows)
				{
					// Null cells count as empty. The bottom new-entry row and rows with a blank
					// key are left out, so rows (" a ","1") and ("","x") give "a=1".
					string bsKey = (oRow.Cells[0].Value ?? "").ToString().Trim();
					if (!oRow.IsNewRow && bsKey.Length > 0)
						aPairs.Add(bsKey + "=" + (oRow.Cells[1].Value ?? "").ToString().Trim());
				}
				return string.Join("|", aPairs);
			}
			set
			{
				// Old rows are cleared first, so loading another instance's section replaces the
				// table instead of adding to it.
				m_Grid.Rows.Clear();
				foreach (KeyValuePair<string, string> oPair in craftsMTBase.BrireZa.CWebServer.ReadPairs(value))
					m_Grid.Rows.Add(oPair.Key, oPair.Value);
			}
		}
	}
}

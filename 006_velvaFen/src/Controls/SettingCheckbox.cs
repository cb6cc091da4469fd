using System.Drawing;
using System.Windows.Forms;

namespace velvaFen.Controls
{
	/// <summary>
	/// Ja/Nein-Einstellung; gespeichert wird "1" oder "0", bei <see cref="InvertValue"/> das Gegenteil des Häkchens.
	/// </summary>
	public class SettingCheckbox : SettingControl
	{
		CheckBox m_CheckBox;

		public SettingCheckbox()
		{
			m_CheckBox = new CheckBox { Dock = DockStyle.Fill };
			Controls.Add(m_CheckBox);
			Size = new Size(135, 28);
		}

		public bool Checked
		{
			get { return m_CheckBox.Checked; }
			set { m_CheckBox.Checked = value; }
		}

		/// <summary>
		/// Gespeicherter Wert ist das Gegenteil des Häkchens (z.B. "Logdateien erstellen" → MessageLogSuspend).
		/// </summary>
		public bool InvertValue { get; set; }

		public override string DisplayName
		{
			get { return m_CheckBox.Text; }
			set { m_CheckBox.Text = value; }
		}

		protected override string Value
		{
			get { return Checked != InvertValue ? "1" : "0"; }
			set { Checked = craftsMgt.craftsMgtTools.StringToBool(value) != InvertValue; }
		}
	}
}

using System.Drawing;
using System.Windows.Forms;

namespace velvaFen.Controls
{
	/// <summary>
	/// Yes/no setting; stored is "1" or "0", with <see cref="InvertValue"/> the opposite of the check mark.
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
		/// The stored value is the opposite of the check mark (e.g. "Logdateien erstellen" → MessageLogSuspend).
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

using System;
using System.Windows.Forms;

namespace velvaFen.Controls
{
	/// <summary>
	/// Folder path: like <see cref="settingText"/>, in the third column a button to choose the folder.
	/// </summary>
	public class SettingPath : settingText
	{
		Button m_Button;

		public SettingPath()
		{
			m_Button = new Button { Text = "durchsuchen...", Dock = DockStyle.Fill };
			m_Button.Click += Button_Click;
			m_Table.Controls.Add(m_Button, 2, 0);
		}

		public string ButtonText
		{
			get { return m_Button.Text; }
			set { m_Button.Text = value; }
		}

		void Button_Click(object sender, EventArgs e)
		{
			string bsPath = craftsMgt.craftsMgtTools.AskPathName(DisplayName.Trim(), textBox.Text);
			if (bsPath != "")
				textBox.Text = bsPath;
		}
	}
}

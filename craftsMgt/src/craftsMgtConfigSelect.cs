using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using craftsMgt.saConfigManagerLib;

namespace craftsMgt
{
	/// <summary>
	/// Choice of the configuration (instance) and of the user when the desktop client (003) starts.
	/// The configurations stand in [WebServer] ConfigNames of the INI of all instances
	/// (craftsMgtServiceConfig.GetConfigFileName("telvovia-Web")), separated by ';' (velvaFen creates them).
	/// </summary>
	public class craftsMgtConfigSelect
	{
		/// <summary>
		/// Names of [WebServer] ConfigNames in their order; empty entries are dropped.
		/// </summary>
		public static string[] GetConfigNames()
		{
			IsaConfigManager cm = saConfigManagerLibFactory.CreateInstance();
			string bsNames = cm.ProfileStringRead(craftsMgtServiceConfig.GetConfigFileName("telvovia-Web"), "WebServer", "ConfigNames", "", 4096);
			return bsNames.Split(';').Select(s => s.Trim()).Where(s => s != "").ToArray();
		}

		/// <summary>
		/// Asks for configuration and user in a small dialog and returns the data of the configuration
		/// (from its section of the INI, see craftsMgtConfigData.Init) with the user.
		/// Cancelled, or without GUI (craftsMgtTools.GUI_enabled): null.
		/// </summary>
		public craftsMgtConfigData selectInteractive()
		{
			if (!craftsMgtTools.GUI_enabled)
				return null;

			using (Form oForm = new Form())
			{
				Label oLabelConfig = new Label { Text = "Konfiguration", AutoSize = true, Location = new Point(12, 15) };
				ComboBox oConfig = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 12), Width = 208 };
				Label oLabelUser = new Label { Text = "Benutzer", AutoSize = true, Location = new Point(12, 45) };
				TextBox oUser = new TextBox { Text = Environment.UserName, Location = new Point(100, 42), Width = 208, MaxLength = 20 };
				Button oOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 76) };
				Button oCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(233, 76) };

				oConfig.Items.AddRange(GetConfigNames());
				if (oConfig.Items.Count > 0)
					oConfig.SelectedIndex = 0;
				// OK only with configuration and user
				EventHandler oPruefen = (s, e) => oOK.Enabled = oConfig.SelectedIndex >= 0 && oUser.Text.Trim() != "";
				oConfig.SelectedIndexChanged += oPruefen;
				oUser.TextChanged += oPruefen;
				oPruefen(null, EventArgs.Empty);

				oForm.Text = "Konfiguration wählen";
				oForm.FormBorderStyle = FormBorderStyle.FixedDialog;
				oForm.StartPosition = FormStartPosition.CenterScreen;
				oForm.MinimizeBox = false;
				oForm.MaximizeBox = false;
				oForm.ClientSize = new Size(320, 110);
				oForm.Controls.AddRange(new Control[] { oLabelConfig, oConfig, oLabelUser, oUser, oOK, oCancel });
				oForm.AcceptButton = oOK;
				oForm.CancelButton = oCancel;

				if (oForm.ShowDialog() != DialogResult.OK || !oOK.Enabled)
					return null;

				craftsMgtConfigData cfg = new craftsMgtConfigData();
				cfg.Init(oConfig.SelectedItem.ToString());
				cfg.userName = oUser.Text.Trim();
				return cfg;
			}
		}
	}
}

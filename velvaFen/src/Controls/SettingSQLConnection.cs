/*
 * Splits one encrypted connection string into an address field and a masked password field for
 * editing. When SettingControl saves, it joins them back under the fixed key set in the
 * constructor.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace velvaFen.Controls
{
	/// <summary>
	/// SQL connection: connection text and password, stored as one encrypted
	/// connection text under "SqlConnect" (the service reads it, 007 CService.SqlConnectString).
	/// The password stands in it as "Password=...".
	/// </summary>
	public class SettingSQLConnection : SettingControl
	{
		/// <summary>
		/// The setter takes the password out under either spelling, but the getter always writes it
		/// back as "Password".
		/// </summary>
		static readonly string[] m_PasswordKeys = { "Password", "Pwd" };

		public TextBox textBoxAddress;
		public TextBox textBoxPassword;

		public SettingSQLConnection()
		{
			ConfigKey = "SqlConnect";
			IsEncrypted = true;

			textBoxAddress = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right };
			textBoxPassword = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right, UseSystemPasswordChar = true };
			TableLayoutPanel oTable = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
			oTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 112F));
			oTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			oTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			oTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			oTable.Controls.Add(new Label { Text = "Verbindung", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
			oTable.Controls.Add(textBoxAddress, 1, 0);
			oTable.Controls.Add(new Label { Text = "Kennwort", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
			oTable.Controls.Add(textBoxPassword, 1, 1);
			Controls.Add(oTable);
			Size = new Size(359, 56);
		}

		protected override string Value
		{
			get
			{
				// Trailing semicolons are cut before a password pair is added, e.g. "Server=x;"
				// with password p gives "Server=x;Password=p".
				StringBuilder sb = new StringBuilder(textBoxAddress.Text.Trim().TrimEnd(';'));
				if (textBoxPassword.Text.Length > 0)
					DbConnectionStringBuilder.AppendKeyValuePair(sb, "Password", textBoxPassword.Text);
				return sb.ToString();
			}
			set
			{
				// The raw text is shown first, so it stays unchanged when it cannot be parsed.
				// When a password key is found, the address is the builder's rebuilt string
				// without that key, not the original text.
				textBoxAddress.Text = value;
				textBoxPassword.Text = "";
				try
				{
					DbConnectionStringBuilder oConn = new DbConnectionStringBuilder { ConnectionString = value };
					foreach (string bsKey in m_PasswordKeys)
					{
						object oPassword;
						if (oConn.TryGetValue(bsKey, out oPassword))
						{
							textBoxPassword.Text = oPassword.ToString();
							oConn.Remove(bsKey);
							textBoxAddress.Text = oConn.ConnectionString;
						}
					}
				}
				catch (ArgumentException)
				{
					// no connection text in key=value form: everything stays in the connection field
				}
			}
		}
	}
}

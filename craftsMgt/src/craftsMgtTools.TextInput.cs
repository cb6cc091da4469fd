using System.Drawing;
using System.Windows.Forms;

namespace craftsMgt
{
	public static partial class craftsMgtTools
	{
		/// <summary>
		/// Asks for a text in a small modal window.
		/// </summary>
		/// <param name="bsPrompt">question above the input field</param>
		/// <param name="bsDefault">default in the input field</param>
		/// <param name="nMaxLen">greatest length; 0 = no limit</param>
		/// <returns>the text, "" on cancel</returns>
		public static string TextInput(string bsPrompt, string bsDefault, int nMaxLen)
		{
			using (Form oForm = new Form())
			{
				Label oLabel = new Label { Text = bsPrompt, AutoSize = true, Location = new Point(12, 12) };
				TextBox oText = new TextBox { Text = bsDefault ?? "", Location = new Point(12, 34), Width = 296 };
				if (nMaxLen > 0)
					oText.MaxLength = nMaxLen;
				Button oOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 66) };
				Button oCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(233, 66) };

				oForm.Text = bsPrompt;
				oForm.FormBorderStyle = FormBorderStyle.FixedDialog;
				oForm.StartPosition = FormStartPosition.CenterParent;
				oForm.MinimizeBox = false;
				oForm.MaximizeBox = false;
				oForm.ShowInTaskbar = false;
				oForm.ClientSize = new Size(320, 100);
				oForm.Controls.AddRange(new Control[] { oLabel, oText, oOK, oCancel });
				oForm.AcceptButton = oOK;
				oForm.CancelButton = oCancel;

				return oForm.ShowDialog() == DialogResult.OK ? oText.Text : "";
			}
		}
	}
}

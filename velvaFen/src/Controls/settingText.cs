using System.Drawing;
using System.Windows.Forms;

namespace velvaFen.Controls
{
	/// <summary>
	/// Caption and single-line text box; the third column keeps the room that the button takes
	/// in <see cref="SettingPath"/>, so that the text boxes line up.
	/// </summary>
	public class settingText : SettingControl
	{
		protected TableLayoutPanel m_Table;
		protected Label m_Label;
		public TextBox textBox;

		public settingText()
		{
			m_Label = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
			textBox = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right };
			m_Table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
			m_Table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 112F));
			m_Table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			m_Table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 97F));
			m_Table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			m_Table.Controls.Add(m_Label, 0, 0);
			m_Table.Controls.Add(textBox, 1, 0);
			Controls.Add(m_Table);
			Size = new Size(359, 28);
		}

		/// <summary>
		/// Width of the column with the caption.
		/// </summary>
		public float ColumnLabelWidth
		{
			get { return m_Table.ColumnStyles[0].Width; }
			set { m_Table.ColumnStyles[0].Width = value; }
		}

		/// <summary>
		/// Width of the column right of the text box.
		/// </summary>
		public float ColumnSpacingWidth
		{
			get { return m_Table.ColumnStyles[2].Width; }
			set { m_Table.ColumnStyles[2].Width = value; }
		}

		public override string DisplayName
		{
			get { return m_Label.Text; }
			set { m_Label.Text = value; }
		}

		/// <summary>
		/// One line high; the container gives the width (Dock).
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			return new Size((int)(ColumnLabelWidth + ColumnSpacingWidth) + 100, 28);
		}

		protected override string Value
		{
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}
	}
}

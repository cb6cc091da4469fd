using System.Drawing;
using System.Windows.Forms;

namespace velvaFen.Controls
{
	/// <summary>
	/// Beschriftung und einzeiliges Textfeld; die dritte Spalte hält den Platz, den bei
	/// <see cref="SettingPath"/> der Button einnimmt, damit die Textfelder bündig stehen.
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
		/// Breite der Spalte mit der Beschriftung.
		/// </summary>
		public float ColumnLabelWidth
		{
			get { return m_Table.ColumnStyles[0].Width; }
			set { m_Table.ColumnStyles[0].Width = value; }
		}

		/// <summary>
		/// Breite der Spalte rechts vom Textfeld.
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
		/// Eine Zeile hoch; die Breite gibt der Container (Dock).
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

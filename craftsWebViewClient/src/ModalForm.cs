/*
 * Hosts one page control in its own window, filling it and taking the page's title, and passes the
 * window's closing and closed events on to that page's handlers. Without a page it shows a notice
 * and stays empty, and both handlers then do nothing.
 */
using System.Windows.Forms;

namespace craftsWebViewClient
{
    public partial class ModalForm : Form
    {
        private CraftsFormControl m_Form;
        public ModalForm(CraftsFormControl formToRun = null)
        {
            InitializeComponent();
            if (formToRun != null)
            {
                m_Form = formToRun;
                this.Text = m_Form.Text;
                m_Form.Parent = this;
                m_Form.Visible = true;
                m_Form.Dock = DockStyle.Fill;
            }
            else
                MessageBox.Show("ModalForm FormToRun==null", "ModalForm()");
        }

        private void ModalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Form != null) m_Form.Handle_PageClosing();
        }

        private void ModalForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_Form != null) m_Form.Handle_PageClosed();
        }
    }
}

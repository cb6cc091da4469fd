/*
 * Shows pages as tabs in one or more top-level windows and lets the user close a tab, move it into
 * a new window or move it back into the first window. Every window registers in the static
 * AllForms list. The first window is the main window: it reopens the start pages when its last tab
 * goes and refuses to close while other windows remain, while a secondary window closes itself
 * when emptied. Tabs are owner-drawn with a close button whose rectangle is computed the same way
 * for drawing, hover tracking and clicks, so the three stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using craftsBase.Modules;
using craftsClientBase;
using craftsMgt;
using craftsWebViewClient.craftsBase;
using saRecordLib;
using saXmlHtmlParser.Json;

namespace craftsWebViewClient
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Windows in creation order. The main window stays at index 0 because it cancels its own
        /// closing while others are listed, and docking back uses that index.
        /// </summary>
        public static List<MainForm> AllForms = new List<MainForm>();
        public static MainForm CurrentForm = null;

        bool m_IsMainForm;
        /// <summary>
        /// Set while the window shuts down, so the selection handler neither reopens start pages
        /// nor closes the window again as tabs disappear.
        /// </summary>
        bool m_FormIsClosing;
        const int _tabCloseButtonSize = 12;      // Größe des X-Symbols
        const int _tabCloseButtonPadding = 4;    // Innenabstand des X
        const int _tabCloseButtonMarginRight = 4; // Außenabstand von rechts

        /// <summary>
        /// Index of the tab whose close button is under the mouse, or -1 for none.
        /// </summary>
        int _lastHoveredTabIndex = -1; // Tab unter der Maus
        /// <summary>
        /// With a page control, the window opens with that page as its only tab. Without one, the
        /// start pages are opened, which is how the main window starts.
        /// </summary>
        public MainForm(CraftsFormControl formToAdd = null)
        {
            InitializeComponent();
            this.Text = GetTitle(null);

            // TabControl-Verhalten und Schließen-Button
            tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl.SizeMode = TabSizeMode.Normal;
            // Widening the horizontal padding by the button size leaves room on each tab for the
            // drawn close button.
            tabControl.Padding = new Point(_tabCloseButtonSize, tabControl.Padding.Y);
            tabControl.DrawItem += TabControl_DrawItem;
            tabControl.MouseMove += TabControl_MouseMove;
            tabControl.MouseLeave += TabControl_MouseLeave;
            tabControl.MouseUp += TabControl_MouseUp;

            // Tab-Kontextmenü
            List<MenuItem> m_TabCtxMnuItems = new List<MenuItem>();
            MenuItem m_MenuItem;
            m_MenuItem = new MenuItem("Aktuelle Seite in neues Fenster verschieben") { Name = "ShowInNewWindow", };
            m_MenuItem.Click += TabControl_MnuItemClick;
            m_TabCtxMnuItems.Add(m_MenuItem);

            m_MenuItem = new MenuItem("Aktuelle Seite zurück ins Hauptfenster verschieben") { Name = "DockToMainWindow", };
            m_MenuItem.Click += TabControl_MnuItemClick;
            m_TabCtxMnuItems.Add(m_MenuItem);

            tabControl.ContextMenu = new ContextMenu(m_TabCtxMnuItems.ToArray());
            tabControl.ContextMenu.Popup += contextMenu_Popup;
            tabControl.ControlRemoved += TabControl_ControlRemoved;

            // Registrieren als MainForm oder nachgeordnetes MainForm
            if (AllForms.Count == 0) m_IsMainForm = true;

            // The count is tested before this add, so only a window created while the list is
            // empty becomes the main window.
            AllForms.Add(this);
            MainForm.CurrentForm = this;

            // Carafully initialize tab pages
            if (formToAdd !=null)
            {
                AddForm(formToAdd);
            }
            else
            {
                ShowStartPages();
            }
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            CurrentForm = this;
        }

        /// <summary>
        /// There are three cases. The main window with secondary windows still open cancels with a
        /// warning. A window whose tabs are already gone only marks itself closing. Otherwise, with
        /// more than one tab the user must confirm, then each page is asked to close, and the first
        /// refusal cancels the whole close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_IsMainForm && AllForms.Count > 1)
            {
                // Das MainForm kann erst geschlossen werden, wenn alle anderen MainForm Instanzen geschlossen sind
                MessageBox.Show("Bitte schließen Sie zuerst alle abhängigen Fenster.", GetTitle(null), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            else if (tabControl.TabPages.Count < 1)
            {
                // TabPages sind schon von extern geschlossen worden (X in Tab)
                m_FormIsClosing = true;
            }
            else
            {
                if (tabControl.TabPages.Count > 1 && MessageBox.Show("Dieses Fenster mit allen darin enthaltenen Seiten wird geschlossen.", GetTitle(null), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }

                // Set before the pages close: removing the last tab must not open the start pages
                // again. A refusal takes it back.
                m_FormIsClosing = true;
                foreach (TabPage m_Tab in tabControl.TabPages)
                {
                    foreach (Control m_Tag in m_Tab.Controls)
                    {
                        if (m_Tag is CraftsFormControl && !((CraftsFormControl)m_Tag).ClosePageInteractive())
                        {
                            m_FormIsClosing = false;
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removal waits until the close has gone through, so a cancelled close keeps the window
        /// registered.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainForm.AllForms.Remove(this);
        }


        /// <summary>
        /// Each positive number in the start form list is opened through the session's BSH; for
        /// "85;12" both are requested, and entries that convert to zero or less are skipped. If no
        /// tab exists afterwards, form 85 is opened instead.
        /// </summary>
        private void ShowStartPages()
        {
            foreach (var m_FormNumber in craftsWebViewSettings.StartForms.Split(';'))
            {
                int m_pageNumber = craftsMgtTools.StringToInt(m_FormNumber);
                if (m_pageNumber>0) craftsWebViewSession.BSH.RunMdiForm(m_pageNumber);
            }
            if (tabControl.TabPages.Count < 1)
                craftsWebViewSession.BSH.RunMdiForm(85); // Profildatenbank
        }

        /// <summary>
        /// Searches the tabs of every registered window, in list and tab order, and returns the
        /// first exact title match, or null.
        /// </summary>
        public static TabPage FindFormByTitle(String bsTitle)
        {
            foreach (MainForm m_MainForm in AllForms)
            {
                foreach (TabPage m_FormTab in m_MainForm.tabControl.TabPages)
                {
                    if (m_FormTab.Text == bsTitle) return m_FormTab;
                }
            }
            return null;
        }
        /// <summary>
        /// Builds user@configuration, with the tab title appended after " - " when given, for
        /// example "u@cfg - Orders".
        /// </summary>
        private string GetTitle(string ChildTitle = null)
        {
            string bsTitle = craftsWebViewSession.SessionData.userName + "@" + craftsWebViewSession.SessionData.configName;
            if (!string.IsNullOrEmpty(ChildTitle)) return bsTitle + " - " + ChildTitle;
            return bsTitle;
        }

        /// <summary>
        /// Wraps the page control in a new tab named and titled after it, selects that tab and
        /// docks the control to fill it.
        /// </summary>
        public void AddForm(CraftsFormControl formToAdd)
        {
            TabPage newTabPage = new TabPage();
            newTabPage.Name = formToAdd.Name;
            newTabPage.Text = formToAdd.Text;
            newTabPage.Parent = tabControl;
            tabControl.SelectedTab = newTabPage;
            formToAdd.Parent = newTabPage;
            formToAdd.Visible = true;
            formToAdd.Dock = DockStyle.Fill;
            newTabPage.Show();
        }

        /// <summary>
        /// Before the menu opens, moving to a new window is enabled only when more than one tab is
        /// open, and docking back only in a secondary window.
        /// </summary>
        private void contextMenu_Popup(object sender, EventArgs e)
        {
            foreach (MenuItem m_MenuItem in (sender as ContextMenu).MenuItems)
            {
                switch (m_MenuItem.Name)
                {
                    case "ShowInNewWindow":
                        m_MenuItem.Enabled = (tabControl.TabPages.Count > 1);
                        break;
                    case "DockToMainWindow":
                        m_MenuItem.Enabled = (!m_IsMainForm);
                        break;
                }
            }
        }

        /// <summary>
        /// After a tab page is removed, the selection moves to the following tab, or to the
        /// preceding one when the selection is at the end.
        /// </summary>
        private void TabControl_ControlRemoved(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex < tabControl.TabCount - 1)
            {
                tabControl.SelectedIndex += 1;
            }
            else if (tabControl.SelectedIndex > 0 && tabControl.SelectedIndex < tabControl.TabCount) // Mono: the selection may still point at the removed page
            {
                tabControl.SelectedIndex -= 1;
            }
        }
        /// <summary>
        /// Keeps the title in step with the selected tab. When no tab is selected any more and the
        /// window is not closing, the main window reopens its start pages and a secondary window
        /// closes itself.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage m_CurrentPage = tabControl.SelectedTab;
            this.Text = GetTitle(m_CurrentPage == null ? null : m_CurrentPage.Text);
            if (m_CurrentPage == null && !m_FormIsClosing)
            {
                if (m_IsMainForm) ShowStartPages();
                else this.Close();
            }
        }
        private void TabControl_MnuItemClick(object sender, EventArgs e)
        {
            string bsName = ((MenuItem)sender).Name;
            switch (bsName)
            {
                case "ShowInNewWindow":
                    handle_ShowCurrentTabInNewWindow();
                    break;
                case "DockToMainWindow":
                    handle_DockTabToMainWindow();
                    break;
            }
        }
        /// <summary>
        /// At least two tabs are required, so this window keeps one. Creating the new window moves
        /// the page control into it, and the emptied tab page is then removed here.
        /// </summary>
        private void handle_ShowCurrentTabInNewWindow()
        {
            if (tabControl.TabPages.Count < 2)
            {
                MessageBox.Show("Es sollten mindestens zwei Seiten geöffnet sein.");
                return;
            }
            var m_CurrentPage = tabControl.SelectedTab;

            foreach (Control m_FormContainer in m_CurrentPage.Controls)
            {
                if (m_FormContainer is CraftsFormControl)
                {
                    var m_NewForm = new MainForm((CraftsFormControl)m_FormContainer);
                    tabControl.TabPages.Remove(m_CurrentPage);
                    m_NewForm.Show();
                }
            }
        }
        /// <summary>
        /// Moves the whole tab page to the window at index 0 and selects it there. If this leaves
        /// no tab selected here, the selection handler closes this window.
        /// </summary>
        private void handle_DockTabToMainWindow()
        {
            if (m_IsMainForm) return;

            var m_CurrentPage = tabControl.SelectedTab;
            var m_HostForm = AllForms[0];
            tabControl.TabPages.Remove(m_CurrentPage);
            m_HostForm.tabControl.TabPages.Add(m_CurrentPage);
            m_HostForm.tabControl.SelectedTab = m_CurrentPage;
        }

        /// <summary>
        /// Selected tabs are white and the others light gray, with the text inset by 2 px. The
        /// round close button is shaded semi-transparent black while the cursor is over it. The X
        /// is two diagonals inset by the padding, so with a 12 px button and 4 px padding each
        /// stroke spans 4 px.
        /// </summary>
        private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {

            string bsTabText = tabControl.TabPages[e.Index].Text;
            Rectangle tabRect = tabControl.GetTabRect(e.Index);
            Rectangle buttonRect = GetTabCloseButtonRect(tabRect);


            // Hintergrund für aktiven Tab etwas heller machen
            e.Graphics.FillRectangle(
                e.Index == tabControl.SelectedIndex
                    ? Brushes.White
                    : Brushes.LightGray,
                tabRect);

            // Text zeichnen
            TextRenderer.DrawText(
                e.Graphics,
                bsTabText,
                e.Font,
                new Point(tabRect.X + 2, tabRect.Y + 2),
                Color.Black);

            // Kontur des Schließen-Buttons
            bool isHover = buttonRect.Contains(tabControl.PointToClient(Cursor.Position));
            Color backgroundColor, borderColor;
            if (isHover)
            {
                backgroundColor = Color.FromArgb(80, Color.Black);
                borderColor = Color.Black;
            }
            else
            {
                backgroundColor = Color.Transparent;
                borderColor = Color.Black;
            }

            using (Brush backgroundBrush = new SolidBrush(backgroundColor))
            {
                // Schließen-Button (X) zeichnen
                e.Graphics.FillEllipse(backgroundBrush, buttonRect);
            }

            using (Pen xPen = new Pen(borderColor))
            {
                e.Graphics.DrawLine(xPen,
                    buttonRect.Left + _tabCloseButtonPadding, buttonRect.Top + _tabCloseButtonPadding,
                    buttonRect.Right - _tabCloseButtonPadding, buttonRect.Bottom - _tabCloseButtonPadding);

                e.Graphics.DrawLine(xPen,
                    buttonRect.Right - _tabCloseButtonPadding, buttonRect.Top + _tabCloseButtonPadding,
                    buttonRect.Left + _tabCloseButtonPadding, buttonRect.Bottom - _tabCloseButtonPadding);
            }

        }

        /// <summary>
        /// Finds the first tab whose close button holds the mouse and repaints only when that tab
        /// changes, not on every move.
        /// </summary>
        private void TabControl_MouseMove(object sender, MouseEventArgs e)
        {
            int m_NewTabIndex = -1;

            // Loop through and see if the mouse is over any tab's close button
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                Rectangle tabRect = tabControl.GetTabRect(i);
                Rectangle closeBtn = GetTabCloseButtonRect(tabRect);

                if (closeBtn.Contains(e.Location))
                {
                    m_NewTabIndex = i;
                    break;
                }
            }

            if (m_NewTabIndex != _lastHoveredTabIndex)
            {
                _lastHoveredTabIndex = m_NewTabIndex;
                tabControl.Invalidate(); // redraw to update hover color
            }
        }

        private void TabControl_MouseLeave(object sender, EventArgs e)
        {
            _lastHoveredTabIndex = -1;
            tabControl.Invalidate();
        }

        /// <summary>
        /// A left-button release closes a tab only when a close button was hovered and the release
        /// point is still inside that same button.
        /// </summary>
        private void TabControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            if (_lastHoveredTabIndex <= -1)
                return;

            var m_TabRect = tabControl.GetTabRect(_lastHoveredTabIndex);
            var m_TabCloseBtn = GetTabCloseButtonRect(m_TabRect);

            if (!m_TabCloseBtn.Contains(e.Location))
                return;

            // If the hovered index now equals TabCount, the last tab went and the new last tab is
            // selected; with 3 tabs, closing index 2 leaves 2 and selects index 1. Otherwise the
            // loop stops after the first control.
            foreach (CraftsFormControl m_Tag in tabControl.TabPages[_lastHoveredTabIndex].Controls)
            {
                m_Tag.ClosePageInteractive();
                if (_lastHoveredTabIndex == tabControl.TabCount)
                    tabControl.SelectedIndex = tabControl.TabCount - 1;
                else
                    break;
            }
        }

        /// <summary>
        /// Returns a square of button size, its right edge the margin inside the tab's right edge
        /// and centred vertically. A tab with Right 100, Top 2 and Height 20 gives a 12 px square
        /// at x 84, y 6.
        /// </summary>
        private Rectangle GetTabCloseButtonRect(Rectangle tabRect)
        {
            return new Rectangle(
                tabRect.Right - _tabCloseButtonSize - _tabCloseButtonMarginRight,
                tabRect.Top + (tabRect.Height - _tabCloseButtonSize) / 2,
                _tabCloseButtonSize,
                _tabCloseButtonSize);
        }
    }
}

using craftsMgt;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

namespace velvaFen
{
	/// <summary>
	/// Main form.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// The instance name, which is used if the profile doesn't contain any instance.
		/// <br/>
		/// Default value is <c>"default"</c>.
		/// </summary>
		public const string DefaultInstanceName = "default"; 

		/// <summary>
		/// The separator char for all config names.
		/// </summary>
		public const char ConfigNameSeparator = ';';

		Timer m_ServiceStatusTimer;
		ServiceController m_Service;
		ServiceControllerStatus m_Status;
		Color m_ColorImportant = Color.FromArgb(239, 228, 176);

		/// <summary>
		/// Gets the current instance name.
		/// </summary>
		public string CurrentInstanceName { get { return comboBoxInstanceNames.SelectedItem?.ToString() ?? DefaultInstanceName; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="MainForm"/> class.
		/// </summary>
		public MainForm ()
		{
			InitializeComponent();
			SetupInstanceNames();

			// Polls the service state every 800 ms; this is the only place the service buttons are
			// enabled or disabled.
			m_ServiceStatusTimer = new Timer {Interval = 800};
			m_ServiceStatusTimer.Tick += M_StatusTimer_Tick;
			m_ServiceStatusTimer.Start();

			// Marks the fields that must be filled in for a working instance.
			settingSQLConnection.textBoxAddress.BackColor = m_ColorImportant;
			settingSQLConnection.textBoxPassword.BackColor = m_ColorImportant;
			settingPathWork.textBox.BackColor = m_ColorImportant;
			settingTextHttpListen.textBox.BackColor = m_ColorImportant;
		}

		/// <summary>
		/// Reads all instances from config, which are then added to the (UI) combobox.
		/// If config doesn't contain any instance, default name will be used.
		/// </summary>
		void SetupInstanceNames ()
		{
			string[] sConfigNames = ReadInstanceNames();

			comboBoxInstanceNames.Items.Clear();
			foreach (string sName in sConfigNames)
				comboBoxInstanceNames.Items.Add(sName);
			// Assumes at least one name; ReadInstanceNames writes the default name when the
			// profile list is empty.
			comboBoxInstanceNames.SelectedIndex = 0;
		}

		/// <summary>
		/// Reads all instance names from config
		/// </summary>
		/// <returns>All instance names</returns>
		string[] ReadInstanceNames ()
		{
			string sConfig = ConfigHandler.GetProfileValue("WebServer", "ConfigNames", false);

			// create default instance name
			if (string.IsNullOrEmpty(sConfig))
			{
				sConfig = DefaultInstanceName;
				ConfigHandler.WriteProfileValue("WebServer", "ConfigNames", sConfig, false);
			}

			// An empty segment, e.g. from "a;;b", is returned as an empty instance name.
			return sConfig.Split(ConfigNameSeparator);
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the comboBoxInstanceNames control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The EventArgs instance containing the event data.</param>
		private void comboBoxInstanceNames_SelectedIndexChanged (object sender, EventArgs e)
		{
			// Reloads every setting control when the instance changes, so edits not saved with the
			// save button are dropped on a switch.
			velvaFen.Controls.SettingControls.LoadAll();
		}

		/// <summary>
		/// Handles the Click event of the buttonSave control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The EventArgs instance containing the event data.</param>
		void buttonSave_Click (object sender, EventArgs e)
		{
			velvaFen.Controls.SettingControls.SaveAll();
		}

		private void buttonInstanceAdd_Click (object sender, EventArgs e)
		{
			string sName = craftsMgtTools.TextInput("Instanzname", "", 30);

			// strip out all invalid chars
			string sInstance = "";
			// Only ASCII letters, digits, '_' and '$' are kept, so the separator ';' can never
			// reach the joined name list. Example: "my web-1" becomes "myweb1".
			foreach (char cTemp in sName)
			{
				if ((cTemp >= 'a' && cTemp <= 'z') ||
					(cTemp >= 'A' && cTemp <= 'Z') ||
					(cTemp >= '0' && cTemp <= '9') ||
					(cTemp == '_') ||
					(cTemp == '$')
					)
					sInstance += cTemp;
			}
			// Input made only of dropped characters, or a cancelled dialog, leaves nothing to add.
			if (string.IsNullOrEmpty(sInstance))
				return;

			string[] sNames = ReadInstanceNames();

			// check for duplicates
			bool bDoubleElem = false;
			foreach (string sName2 in sNames)
			{
				// The comparison ignores case, so "Test" and "test" count as the same instance;
				// the stored spelling is kept and then selected.
				if (sName2.ToLowerInvariant() == sInstance.ToLowerInvariant())
				{
					bDoubleElem = true;
					sInstance = sName2;
				}
			}
			if (!bDoubleElem)
			{
				// add new instance
				List<string> oNames = sNames.ToList();
				oNames.Add(sInstance);
				sNames = oNames.ToArray();

				ConfigHandler.WriteProfileValue("WebServer", "ConfigNames", string.Join(ConfigNameSeparator.ToString(), sNames), false);
			}

			SetupInstanceNames();

			// select new instance
			int i = comboBoxInstanceNames.Items.IndexOf(sInstance);
			if (i >= 0)
				comboBoxInstanceNames.SelectedIndex = i;
		}

		private void buttonInstanceRemove_Click (object sender, EventArgs e)
		{
			string sInstance = CurrentInstanceName;
			// The default instance can never be removed, which keeps the combobox from ever being
			// left empty.
			if (string.IsNullOrEmpty(sInstance) || sInstance == DefaultInstanceName)
				return;
			if (MessageBox.Show("Sind Sie sicher dass Sie die Instanz '" + sInstance + "' entfernen möchten?", "Instanz entfernen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			// remove instance name from config
			string[] sNamesOrg = ConfigHandler.GetProfileValue("WebServer", "ConfigNames", false).Split(ConfigNameSeparator);
			StringBuilder sNamesNew = new StringBuilder(sNamesOrg.Length);
			foreach (string sName in sNamesOrg)
			{
				// The match is case-sensitive and exact, unlike the duplicate check when adding.
				if (sName != sInstance)
				{
					if (sNamesNew.Length > 0)
						sNamesNew.Append(ConfigNameSeparator);
					sNamesNew.Append(sName);
				}
			}
			ConfigHandler.WriteProfileValue("WebServer", "ConfigNames", sNamesNew.ToString(), false);

			// remove instance info
			ConfigHandler.WriteProfileValue(sInstance, null, null, false);

			SetupInstanceNames();
		}

		#region Resize

		/// <summary>
		/// Suspends the painting of the form after resizing is started.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnResizeBegin (EventArgs e)
		{
			// Layout stays suspended for the whole drag and is resumed once in OnResizeEnd, so the
			// nested panels are laid out a single time.
			SuspendLayout();
			base.OnResizeBegin(e);
		}

		/// <summary>
		/// Resumes the painting of the form.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnResizeEnd (EventArgs e)
		{
			ResumeLayout();
			base.OnResizeEnd(e);
		}

		#endregion

		#region Service control

		private string GetServiceName ()
		{
			// The service name is built from the instance name, so it only matches a service
			// installed under that same instance name.
			return @"telvovia-Web(" + CurrentInstanceName + ")";
		}

		/// <summary>
		/// Handles the Tick event of the M_StatusTimer control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void M_StatusTimer_Tick (object sender, EventArgs e)
		{
			// The timer is stopped while the service list is queried and restarted at the end, so
			// a slow query never lets ticks overlap.
			m_ServiceStatusTimer.Stop();

			// The cached controller and status are reset each tick, so the buttons never act on a
			// service of a previously selected instance.
			m_Service = null;
			m_Status = default(ServiceControllerStatus);

			// get service
			string sServiceName = GetServiceName();
			foreach (ServiceController oService in ServiceController.GetServices())
			{
				if (oService.ServiceName == sServiceName)
				{
					m_Service = oService;
					break;
				}
			}

			// update ui
			if (m_Service == null)
			{
				buttonServiceStart.Enabled = false;
				buttonServiceInstall.Enabled = true;
				buttonServiceInstall.Text = "Installieren";
			}
			else
			{
				m_Status = m_Service.Status;

				switch (m_Status)
				{
					case ServiceControllerStatus.Stopped:
						buttonServiceInstall.Text = "Deinstallieren";
						buttonServiceInstall.Enabled = true;
						buttonServiceStart.Enabled = true;
						buttonServiceStart.Text = "Start";
						break;

					case ServiceControllerStatus.Running:
						buttonServiceInstall.Text = "Deinstallieren";
						buttonServiceInstall.Enabled = false;
						buttonServiceStart.Enabled = true;
						buttonServiceStart.Text = "Stop";
						break;

					// Any pending or paused state disables both buttons, and the start button
					// shows the raw state name until the service settles.
					default:
						buttonServiceInstall.Text = "Installieren";
						buttonServiceInstall.Enabled = false;
						buttonServiceStart.Enabled = false;
						buttonServiceStart.Text = m_Status.ToString();
						break;
				}
			}

			m_ServiceStatusTimer.Start();
		}

		private void buttonServiceInstall_Click (object sender, EventArgs e)
		{
			string sParam = null;

			// Only a missing service is installed, and only a stopped one is uninstalled; a
			// running or pending service produces no command.
			if (m_Service == null)
				// install
				sParam = "/i " + CurrentInstanceName;
			else if (m_Service.Status == ServiceControllerStatus.Stopped)
				// uninstall
				sParam = "/u " + CurrentInstanceName;

			if (sParam != null)
				CommandLine.Execute(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "brireZa.exe"), sParam, null, false, false);
		}

		private void buttonServiceStart_Click (object sender, EventArgs e)
		{
			try
			{
				// The field is copied first because the timer tick may set it to null between the
				// check and the use.
				ServiceController oService = m_Service;
				if (oService != null)
				{
					// The live status is read again rather than the cached one, since it may have
					// changed since the last tick.
					switch (oService.Status)
					{
						case ServiceControllerStatus.Stopped:
							oService.Start();
							break;

						case ServiceControllerStatus.Running:
							oService.Stop();
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

	}
}

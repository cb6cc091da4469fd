using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace velvaFen.Controls
{
	/// <summary>
	/// Base of all setting controls: a key (<see cref="ConfigKey"/>) in the section of the
	/// current instance (<see cref="MainForm.CurrentInstanceName"/>) of the service INI.
	/// </summary>
	public class SettingControl : UserControl
	{
		public SettingControl()
		{
			SettingControls.Register(this);
		}

		/// <summary>
		/// Key in the INI; empty = is not loaded/saved.
		/// </summary>
		public string ConfigKey { get; set; }

		/// <summary>
		/// Caption of the control.
		/// </summary>
		public virtual string DisplayName { get; set; }

		/// <summary>
		/// Store the value encrypted (<see cref="ConfigHandler"/>).
		/// </summary>
		[DefaultValue(false)]
		public bool IsEncrypted { get; set; }

		/// <summary>
		/// The value as it stands in the INI (unencrypted).
		/// </summary>
		protected virtual string Value { get; set; }

		/// <summary>
		/// Section = name of the instance chosen in MainForm; null as long as the control lies on no MainForm.
		/// </summary>
		string Section
		{
			get { return (FindForm() as MainForm)?.CurrentInstanceName; }
		}

		internal void LoadSetting()
		{
			if (!string.IsNullOrEmpty(ConfigKey) && Section != null)
				Value = ConfigHandler.GetProfileValue(Section, ConfigKey, IsEncrypted);
		}

		internal void SaveSetting()
		{
			if (!string.IsNullOrEmpty(ConfigKey) && Section != null)
				ConfigHandler.WriteProfileValue(Section, ConfigKey, Value, IsEncrypted);
		}

		protected override void Dispose(bool disposing)
		{
			SettingControls.Unregister(this);
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Load and save all setting controls together.
	/// </summary>
	public static class SettingControls
	{
		static readonly List<SettingControl> m_Controls = new List<SettingControl>();

		internal static void Register(SettingControl oControl)
		{
			lock (m_Controls)
				m_Controls.Add(oControl);
		}

		internal static void Unregister(SettingControl oControl)
		{
			lock (m_Controls)
				m_Controls.Remove(oControl);
		}

		static SettingControl[] GetControls()
		{
			lock (m_Controls)
				return m_Controls.ToArray();
		}

		/// <summary>
		/// Loads each control from the section of the current instance.
		/// </summary>
		public static void LoadAll()
		{
			foreach (SettingControl oControl in GetControls())
				oControl.LoadSetting();
		}

		/// <summary>
		/// Saves each control into the section of the current instance.
		/// </summary>
		public static void SaveAll()
		{
			foreach (SettingControl oControl in GetControls())
				oControl.SaveSetting();
		}
	}
}

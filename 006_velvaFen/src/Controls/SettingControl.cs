using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace velvaFen.Controls
{
	/// <summary>
	/// Basis aller Einstellungs-Controls: ein Schlüssel (<see cref="ConfigKey"/>) im Abschnitt der
	/// aktuellen Instanz (<see cref="MainForm.CurrentInstanceName"/>) der Service-INI.
	/// </summary>
	public class SettingControl : UserControl
	{
		public SettingControl()
		{
			SettingControls.Register(this);
		}

		/// <summary>
		/// Schlüssel in der INI; leer = wird nicht geladen/gespeichert.
		/// </summary>
		public string ConfigKey { get; set; }

		/// <summary>
		/// Beschriftung des Controls.
		/// </summary>
		public virtual string DisplayName { get; set; }

		/// <summary>
		/// Wert verschlüsselt speichern (<see cref="ConfigHandler"/>).
		/// </summary>
		[DefaultValue(false)]
		public bool IsEncrypted { get; set; }

		/// <summary>
		/// Der Wert so, wie er in der INI steht (unverschlüsselt).
		/// </summary>
		protected virtual string Value { get; set; }

		/// <summary>
		/// Abschnitt = Name der in MainForm gewählten Instanz; null, solange das Control auf keinem MainForm liegt.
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
	/// Alle Einstellungs-Controls gemeinsam laden und speichern.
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
		/// Lädt jedes Control aus dem Abschnitt der aktuellen Instanz.
		/// </summary>
		public static void LoadAll()
		{
			foreach (SettingControl oControl in GetControls())
				oControl.LoadSetting();
		}

		/// <summary>
		/// Speichert jedes Control in den Abschnitt der aktuellen Instanz.
		/// </summary>
		public static void SaveAll()
		{
			foreach (SettingControl oControl in GetControls())
				oControl.SaveSetting();
		}
	}
}

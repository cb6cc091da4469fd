using System.Windows.Forms;

namespace velvaFen
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			label1 = new Label();
			comboBoxInstanceNames = new ComboBox();
			buttonSave = new Button();
			tabControl1 = new TabControl();
			tabPage1 = new TabPage();
			tableLayoutPanelTabGeneric = new TableLayoutPanel();
			groupBoxSQL = new GroupBox();
			tableLayoutPanelSQL = new TableLayoutPanel();
			settingPathSQL = new Controls.SettingPath();
			settingSQLConnection = new Controls.SettingSQLConnection();
			groupBoxPaths = new GroupBox();
			tableLayoutPanelPaths = new TableLayoutPanel();
			settingPathFoxPro = new Controls.SettingPath();
			settingPathWork = new Controls.SettingPath();
			groupBoxApplication = new GroupBox();
			tableLayoutPanelApplication = new TableLayoutPanel();
			settingTextMainPage = new Controls.settingText();
			settingTextWebPageLogin = new Controls.settingText();
			settingTextHttpListen = new Controls.settingText();
			groupBoxResources = new GroupBox();
			tableLayoutPanelResources = new TableLayoutPanel();
			settingPathHtml = new Controls.settingText();
			settingPathIcon = new Controls.settingText();
			tabPage2 = new TabPage();
			settingMIME = new Controls.SettingKeyValueGrid();
			tabPage3 = new TabPage();
			settingKeyValueGrid1 = new Controls.SettingKeyValueGrid();
			tabPage4 = new TabPage();
			tableLayoutPanelTabDebug = new TableLayoutPanel();
			groupBoxDebugMisc = new GroupBox();
			tableLayoutPanel2 = new TableLayoutPanel();
			settingSuspendLog = new Controls.SettingCheckbox();
			settingTextStartForm = new Controls.settingText();
			groupBoxDebugClient = new GroupBox();
			tableLayoutPanelDebugWeb = new TableLayoutPanel();
			settingTextWebViewPrefix = new Controls.settingText();
			settingPathWebView = new Controls.SettingPath();
			settingTextWebViewServer = new Controls.settingText();
			settingTextWebViewPage = new Controls.settingText();
			buttonInstanceAdd = new Button();
			buttonInstanceRemove = new Button();
			tableLayoutPanelInstance = new TableLayoutPanel();
			tableLayoutPanelService = new TableLayoutPanel();
			buttonServiceInstall = new Button();
			buttonServiceStart = new Button();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			tableLayoutPanelTabGeneric.SuspendLayout();
			groupBoxSQL.SuspendLayout();
			tableLayoutPanelSQL.SuspendLayout();
			groupBoxPaths.SuspendLayout();
			tableLayoutPanelPaths.SuspendLayout();
			groupBoxApplication.SuspendLayout();
			tableLayoutPanelApplication.SuspendLayout();
			groupBoxResources.SuspendLayout();
			tableLayoutPanelResources.SuspendLayout();
			tabPage2.SuspendLayout();
			tabPage3.SuspendLayout();
			tabPage4.SuspendLayout();
			tableLayoutPanelTabDebug.SuspendLayout();
			groupBoxDebugMisc.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			groupBoxDebugClient.SuspendLayout();
			tableLayoutPanelDebugWeb.SuspendLayout();
			tableLayoutPanelInstance.SuspendLayout();
			tableLayoutPanelService.SuspendLayout();
			SuspendLayout();
			// 
			// label1
			// 
			label1.Anchor = AnchorStyles.Left;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(3, 8);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(72, 13);
			label1.TabIndex = 0;
			label1.Text = @"Instanz Name";
			// 
			// comboBoxInstanceNames
			// 
			comboBoxInstanceNames.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			comboBoxInstanceNames.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxInstanceNames.FormattingEnabled = true;
			comboBoxInstanceNames.Location = new System.Drawing.Point(81, 4);
			comboBoxInstanceNames.Name = "comboBoxInstanceNames";
			comboBoxInstanceNames.Size = new System.Drawing.Size(238, 21);
			comboBoxInstanceNames.TabIndex = 1;
			comboBoxInstanceNames.SelectedIndexChanged += comboBoxInstanceNames_SelectedIndexChanged;
			// 
			// buttonSave
			// 
			buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonSave.Location = new System.Drawing.Point(317, 443);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(97, 23);
			buttonSave.TabIndex = 7;
			buttonSave.Text = @"Speichern";
			buttonSave.UseVisualStyleBackColor = true;
			buttonSave.Click += buttonSave_Click;
			// 
			// tabControl1
			// 
			tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Controls.Add(tabPage3);
			tabControl1.Controls.Add(tabPage4);
			tabControl1.Location = new System.Drawing.Point(12, 47);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(402, 390);
			tabControl1.TabIndex = 9;
			// 
			// tabPage1
			// 
			tabPage1.AutoScroll = true;
			tabPage1.Controls.Add(tableLayoutPanelTabGeneric);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Size = new System.Drawing.Size(394, 364);
			tabPage1.TabIndex = 4;
			tabPage1.Text = @"Allgemein";
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelTabGeneric
			// 
			tableLayoutPanelTabGeneric.AutoSize = true;
			tableLayoutPanelTabGeneric.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelTabGeneric.ColumnCount = 1;
			tableLayoutPanelTabGeneric.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelTabGeneric.Controls.Add(groupBoxSQL, 0, 0);
			tableLayoutPanelTabGeneric.Controls.Add(groupBoxPaths, 0, 1);
			tableLayoutPanelTabGeneric.Controls.Add(groupBoxApplication, 0, 2);
			tableLayoutPanelTabGeneric.Controls.Add(groupBoxResources, 0, 3);
			tableLayoutPanelTabGeneric.Dock = DockStyle.Top;
			tableLayoutPanelTabGeneric.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanelTabGeneric.Name = "tableLayoutPanelTabGeneric";
			tableLayoutPanelTabGeneric.RowCount = 4;
			tableLayoutPanelTabGeneric.RowStyles.Add(new RowStyle());
			tableLayoutPanelTabGeneric.RowStyles.Add(new RowStyle());
			tableLayoutPanelTabGeneric.RowStyles.Add(new RowStyle());
			tableLayoutPanelTabGeneric.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanelTabGeneric.Size = new System.Drawing.Size(377, 433);
			tableLayoutPanelTabGeneric.TabIndex = 0;
			// 
			// groupBoxSQL
			// 
			groupBoxSQL.Controls.Add(tableLayoutPanelSQL);
			groupBoxSQL.Dock = DockStyle.Fill;
			groupBoxSQL.Location = new System.Drawing.Point(3, 3);
			groupBoxSQL.Name = "groupBoxSQL";
			groupBoxSQL.Size = new System.Drawing.Size(371, 121);
			groupBoxSQL.TabIndex = 0;
			groupBoxSQL.TabStop = false;
			groupBoxSQL.Text = "SQL";
			// 
			// tableLayoutPanelSQL
			// 
			tableLayoutPanelSQL.AutoSize = true;
			tableLayoutPanelSQL.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelSQL.ColumnCount = 1;
			tableLayoutPanelSQL.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelSQL.Controls.Add(settingPathSQL, 0, 1);
			tableLayoutPanelSQL.Controls.Add(settingSQLConnection, 0, 0);
			tableLayoutPanelSQL.Dock = DockStyle.Top;
			tableLayoutPanelSQL.Location = new System.Drawing.Point(3, 16);
			tableLayoutPanelSQL.Name = "tableLayoutPanelSQL";
			tableLayoutPanelSQL.RowCount = 2;
			tableLayoutPanelSQL.RowStyles.Add(new RowStyle());
			tableLayoutPanelSQL.RowStyles.Add(new RowStyle());
			tableLayoutPanelSQL.Size = new System.Drawing.Size(365, 104);
			tableLayoutPanelSQL.TabIndex = 0;
			// 
			// settingPathSQL
			// 
			settingPathSQL.AutoSize = true;
			settingPathSQL.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			settingPathSQL.ButtonText = @"durchsuchen...";
			settingPathSQL.ConfigKey = "SqlFolder";
			settingPathSQL.DisplayName = @"SQL-Strukturen";
			settingPathSQL.Dock = DockStyle.Fill;
			settingPathSQL.IsEncrypted = false;
			settingPathSQL.Location = new System.Drawing.Point(3, 65);
			settingPathSQL.Name = "settingPathSQL";
			settingPathSQL.Size = new System.Drawing.Size(359, 36);
			settingPathSQL.TabIndex = 2;
			// 
			// settingSQLConnection
			// 
			settingSQLConnection.Dock = DockStyle.Fill;
			settingSQLConnection.Location = new System.Drawing.Point(3, 3);
			settingSQLConnection.Name = "settingSQLConnection";
			settingSQLConnection.Size = new System.Drawing.Size(359, 56);
			settingSQLConnection.TabIndex = 3;
			// 
			// groupBoxPaths
			// 
			groupBoxPaths.Controls.Add(tableLayoutPanelPaths);
			groupBoxPaths.Dock = DockStyle.Fill;
			groupBoxPaths.Location = new System.Drawing.Point(3, 130);
			groupBoxPaths.Name = "groupBoxPaths";
			groupBoxPaths.Size = new System.Drawing.Size(371, 86);
			groupBoxPaths.TabIndex = 1;
			groupBoxPaths.TabStop = false;
			groupBoxPaths.Text = @"Ordnerpfade";
			// 
			// tableLayoutPanelPaths
			// 
			tableLayoutPanelPaths.AutoSize = true;
			tableLayoutPanelPaths.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelPaths.ColumnCount = 1;
			tableLayoutPanelPaths.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelPaths.Controls.Add(settingPathFoxPro, 0, 1);
			tableLayoutPanelPaths.Controls.Add(settingPathWork, 0, 0);
			tableLayoutPanelPaths.Dock = DockStyle.Top;
			tableLayoutPanelPaths.Location = new System.Drawing.Point(3, 16);
			tableLayoutPanelPaths.Name = "tableLayoutPanelPaths";
			tableLayoutPanelPaths.RowCount = 2;
			tableLayoutPanelPaths.RowStyles.Add(new RowStyle());
			tableLayoutPanelPaths.RowStyles.Add(new RowStyle());
			tableLayoutPanelPaths.Size = new System.Drawing.Size(365, 68);
			tableLayoutPanelPaths.TabIndex = 0;
			// 
			// settingPathFoxPro
			// 
			settingPathFoxPro.AutoSize = true;
			settingPathFoxPro.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			settingPathFoxPro.ButtonText = @"durchsuchen...";
			settingPathFoxPro.ConfigKey = "FoxFolder";
			settingPathFoxPro.DisplayName = @"Temp.-Strukturen";
			settingPathFoxPro.Dock = DockStyle.Fill;
			settingPathFoxPro.IsEncrypted = false;
			settingPathFoxPro.Location = new System.Drawing.Point(3, 37);
			settingPathFoxPro.Name = "settingPathFoxPro";
			settingPathFoxPro.Size = new System.Drawing.Size(359, 28);
			settingPathFoxPro.TabIndex = 1;
			// 
			// settingPathWork
			// 
			settingPathWork.AutoSize = true;
			settingPathWork.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			settingPathWork.ButtonText = @"durchsuchen...";
			settingPathWork.ConfigKey = "WorkFolder";
			settingPathWork.DisplayName = @"Arbeitsverzeichnis";
			settingPathWork.Dock = DockStyle.Fill;
			settingPathWork.IsEncrypted = false;
			settingPathWork.Location = new System.Drawing.Point(3, 3);
			settingPathWork.Name = "settingPathWork";
			settingPathWork.Size = new System.Drawing.Size(359, 28);
			settingPathWork.TabIndex = 0;
			// 
			// groupBoxApplication
			// 
			groupBoxApplication.Controls.Add(tableLayoutPanelApplication);
			groupBoxApplication.Dock = DockStyle.Fill;
			groupBoxApplication.Location = new System.Drawing.Point(3, 222);
			groupBoxApplication.Name = "groupBoxApplication";
			groupBoxApplication.Size = new System.Drawing.Size(371, 117);
			groupBoxApplication.TabIndex = 2;
			groupBoxApplication.TabStop = false;
			groupBoxApplication.Text = @"Http Server";
			// 
			// tableLayoutPanelApplication
			// 
			tableLayoutPanelApplication.AutoSize = true;
			tableLayoutPanelApplication.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelApplication.ColumnCount = 1;
			tableLayoutPanelApplication.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelApplication.Controls.Add(settingTextMainPage, 0, 2);
			tableLayoutPanelApplication.Controls.Add(settingTextWebPageLogin, 0, 1);
			tableLayoutPanelApplication.Controls.Add(settingTextHttpListen, 0, 0);
			tableLayoutPanelApplication.Dock = DockStyle.Top;
			tableLayoutPanelApplication.Location = new System.Drawing.Point(3, 16);
			tableLayoutPanelApplication.Name = "tableLayoutPanelApplication";
			tableLayoutPanelApplication.RowCount = 3;
			tableLayoutPanelApplication.RowStyles.Add(new RowStyle());
			tableLayoutPanelApplication.RowStyles.Add(new RowStyle());
			tableLayoutPanelApplication.RowStyles.Add(new RowStyle());
			tableLayoutPanelApplication.Size = new System.Drawing.Size(365, 102);
			tableLayoutPanelApplication.TabIndex = 0;
			// 
			// settingTextMainPage
			// 
			settingTextMainPage.AutoSize = true;
			settingTextMainPage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			settingTextMainPage.ColumnSpacingWidth = 97F;
			settingTextMainPage.ConfigKey = "WebMainPage";
			settingTextMainPage.DisplayName = @"Web Hauptseite";
			settingTextMainPage.Dock = DockStyle.Fill;
			settingTextMainPage.IsEncrypted = false;
			settingTextMainPage.Location = new System.Drawing.Point(3, 71);
			settingTextMainPage.Name = "settingTextMainPage";
			settingTextMainPage.Size = new System.Drawing.Size(359, 28);
			settingTextMainPage.TabIndex = 2;
			// 
			// settingTextWebPageLogin
			// 
			settingTextWebPageLogin.AutoSize = true;
			settingTextWebPageLogin.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			settingTextWebPageLogin.ColumnSpacingWidth = 97F;
			settingTextWebPageLogin.ConfigKey = "WebLoginPage";
			settingTextWebPageLogin.DisplayName = @"Web Loginseite";
			settingTextWebPageLogin.Dock = DockStyle.Fill;
			settingTextWebPageLogin.IsEncrypted = false;
			settingTextWebPageLogin.Location = new System.Drawing.Point(3, 37);
			settingTextWebPageLogin.Name = "settingTextWebPageLogin";
			settingTextWebPageLogin.Size = new System.Drawing.Size(359, 28);
			settingTextWebPageLogin.TabIndex = 1;
			// 
			// settingTextHttpListen
			// 
			settingTextHttpListen.AutoSize = true;
			settingTextHttpListen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			settingTextHttpListen.ColumnSpacingWidth = 97F;
			settingTextHttpListen.ConfigKey = "HttpListen";
			settingTextHttpListen.DisplayName = @"Http-Ports";
			settingTextHttpListen.Dock = DockStyle.Fill;
			settingTextHttpListen.IsEncrypted = false;
			settingTextHttpListen.Location = new System.Drawing.Point(3, 3);
			settingTextHttpListen.Name = "settingTextHttpListen";
			settingTextHttpListen.Size = new System.Drawing.Size(359, 28);
			settingTextHttpListen.TabIndex = 0;
			// 
			// groupBoxResources
			// 
			groupBoxResources.Controls.Add(tableLayoutPanelResources);
			groupBoxResources.Dock = DockStyle.Fill;
			groupBoxResources.Location = new System.Drawing.Point(3, 345);
			groupBoxResources.Name = "groupBoxResources";
			groupBoxResources.Size = new System.Drawing.Size(371, 85);
			groupBoxResources.TabIndex = 3;
			groupBoxResources.TabStop = false;
			groupBoxResources.Text = @"Web Resourcen";
			// 
			// tableLayoutPanelResources
			// 
			tableLayoutPanelResources.AutoSize = true;
			tableLayoutPanelResources.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelResources.ColumnCount = 1;
			tableLayoutPanelResources.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelResources.Controls.Add(settingPathHtml, 0, 1);
			tableLayoutPanelResources.Controls.Add(settingPathIcon, 0, 0);
			tableLayoutPanelResources.Dock = DockStyle.Top;
			tableLayoutPanelResources.Location = new System.Drawing.Point(3, 16);
			tableLayoutPanelResources.Name = "tableLayoutPanelResources";
			tableLayoutPanelResources.RowCount = 2;
			tableLayoutPanelResources.RowStyles.Add(new RowStyle());
			tableLayoutPanelResources.RowStyles.Add(new RowStyle());
			tableLayoutPanelResources.Size = new System.Drawing.Size(365, 68);
			tableLayoutPanelResources.TabIndex = 0;
			// 
			// settingPathHtml
			// 
			settingPathHtml.ColumnSpacingWidth = 97F;
			settingPathHtml.ConfigKey = "HtmlPath";
			settingPathHtml.DisplayName = @"Html-Verzeichnis";
			settingPathHtml.Dock = DockStyle.Fill;
			settingPathHtml.IsEncrypted = false;
			settingPathHtml.Location = new System.Drawing.Point(3, 37);
			settingPathHtml.Name = "settingPathHtml";
			settingPathHtml.Size = new System.Drawing.Size(359, 28);
			settingPathHtml.TabIndex = 1;
			// 
			// settingPathIcon
			// 
			settingPathIcon.ColumnSpacingWidth = 97F;
			settingPathIcon.ConfigKey = "IconPath";
			settingPathIcon.DisplayName = @"Icon-Verzeichnis";
			settingPathIcon.Dock = DockStyle.Fill;
			settingPathIcon.IsEncrypted = false;
			settingPathIcon.Location = new System.Drawing.Point(3, 3);
			settingPathIcon.Name = "settingPathIcon";
			settingPathIcon.Size = new System.Drawing.Size(359, 28);
			settingPathIcon.TabIndex = 0;
			// 
			// tabPage2
			// 
			tabPage2.Controls.Add(settingMIME);
			tabPage2.Location = new System.Drawing.Point(4, 22);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new System.Drawing.Size(798, 385);
			tabPage2.TabIndex = 1;
			tabPage2.Text = @"Statische Inhalte";
			tabPage2.UseVisualStyleBackColor = true;
			// 
			// settingMIME
			// 
			settingMIME.ConfigKey = "MimeTypes";
			settingMIME.Dock = DockStyle.Fill;
			settingMIME.IsEncrypted = false;
			settingMIME.KeyColumnName = "Datei-Typ";
			settingMIME.Location = new System.Drawing.Point(3, 3);
			settingMIME.Name = "settingMIME";
			settingMIME.Size = new System.Drawing.Size(792, 379);
			settingMIME.TabIndex = 0;
			settingMIME.ValueColumnName = "MIME-Typ";
			// 
			// tabPage3
			// 
			tabPage3.Controls.Add(settingKeyValueGrid1);
			tabPage3.Location = new System.Drawing.Point(4, 22);
			tabPage3.Name = "tabPage3";
			tabPage3.Padding = new System.Windows.Forms.Padding(3);
			tabPage3.Size = new System.Drawing.Size(798, 385);
			tabPage3.TabIndex = 2;
			tabPage3.Text = @"Ordnerfreigaben";
			tabPage3.UseVisualStyleBackColor = true;
			// 
			// settingKeyValueGrid1
			// 
			settingKeyValueGrid1.ConfigKey = "WebRootFolders";
			settingKeyValueGrid1.Dock = DockStyle.Fill;
			settingKeyValueGrid1.IsEncrypted = false;
			settingKeyValueGrid1.KeyColumnName = "Ordnername";
			settingKeyValueGrid1.Location = new System.Drawing.Point(3, 3);
			settingKeyValueGrid1.Name = "settingKeyValueGrid1";
			settingKeyValueGrid1.Size = new System.Drawing.Size(792, 379);
			settingKeyValueGrid1.TabIndex = 0;
			settingKeyValueGrid1.ValueColumnName = "Ordnerpfad";
			// 
			// tabPage4
			// 
			tabPage4.AutoScroll = true;
			tabPage4.Controls.Add(tableLayoutPanelTabDebug);
			tabPage4.Location = new System.Drawing.Point(4, 22);
			tabPage4.Name = "tabPage4";
			tabPage4.Size = new System.Drawing.Size(798, 385);
			tabPage4.TabIndex = 3;
			tabPage4.Text = @"Debug";
			tabPage4.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelTabDebug
			// 
			tableLayoutPanelTabDebug.AutoSize = true;
			tableLayoutPanelTabDebug.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelTabDebug.ColumnCount = 1;
			tableLayoutPanelTabDebug.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelTabDebug.Controls.Add(groupBoxDebugMisc, 0, 1);
			tableLayoutPanelTabDebug.Controls.Add(groupBoxDebugClient, 0, 0);
			tableLayoutPanelTabDebug.Dock = DockStyle.Top;
			tableLayoutPanelTabDebug.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanelTabDebug.Name = "tableLayoutPanelTabDebug";
			tableLayoutPanelTabDebug.RowCount = 2;
			tableLayoutPanelTabDebug.RowStyles.Add(new RowStyle());
			tableLayoutPanelTabDebug.RowStyles.Add(new RowStyle());
			tableLayoutPanelTabDebug.Size = new System.Drawing.Size(798, 253);
			tableLayoutPanelTabDebug.TabIndex = 12;
			// 
			// groupBoxDebugMisc
			// 
			groupBoxDebugMisc.Controls.Add(tableLayoutPanel2);
			groupBoxDebugMisc.Dock = DockStyle.Fill;
			groupBoxDebugMisc.Location = new System.Drawing.Point(3, 163);
			groupBoxDebugMisc.Name = "groupBoxDebugMisc";
			groupBoxDebugMisc.Size = new System.Drawing.Size(792, 87);
			groupBoxDebugMisc.TabIndex = 13;
			groupBoxDebugMisc.TabStop = false;
			groupBoxDebugMisc.Text = @"Sonstiges";
			// 
			// tableLayoutPanel2
			// 
			tableLayoutPanel2.AutoSize = true;
			tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel2.ColumnCount = 1;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel2.Controls.Add(settingSuspendLog, 0, 0);
			tableLayoutPanel2.Controls.Add(settingTextStartForm, 0, 1);
			tableLayoutPanel2.Dock = DockStyle.Top;
			tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 2;
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.Size = new System.Drawing.Size(786, 68);
			tableLayoutPanel2.TabIndex = 13;
			// 
			// settingSuspendLog
			// 
			settingSuspendLog.Checked = true;
			settingSuspendLog.ConfigKey = "MessageLogSuspend";
			settingSuspendLog.DisplayName = @"Logdateien erstellen";
			settingSuspendLog.Dock = DockStyle.Left;
			settingSuspendLog.InvertValue = true;
			settingSuspendLog.IsEncrypted = false;
			settingSuspendLog.Location = new System.Drawing.Point(3, 3);
			settingSuspendLog.Name = "settingSuspendLog";
			settingSuspendLog.Size = new System.Drawing.Size(135, 28);
			settingSuspendLog.TabIndex = 10;
			// 
			// settingTextStartForm
			// 
			settingTextStartForm.ColumnLabelWidth = 112F;
			settingTextStartForm.ColumnSpacingWidth = 97F;
			settingTextStartForm.ConfigKey = "StartForm";
			settingTextStartForm.DisplayName = @"Start-Form";
			settingTextStartForm.Dock = DockStyle.Fill;
			settingTextStartForm.IsEncrypted = false;
			settingTextStartForm.Location = new System.Drawing.Point(3, 37);
			settingTextStartForm.Name = "settingTextStartForm";
			settingTextStartForm.Size = new System.Drawing.Size(780, 28);
			settingTextStartForm.TabIndex = 11;
			// 
			// groupBoxDebugClient
			// 
			groupBoxDebugClient.Controls.Add(tableLayoutPanelDebugWeb);
			groupBoxDebugClient.Dock = DockStyle.Fill;
			groupBoxDebugClient.Location = new System.Drawing.Point(3, 3);
			groupBoxDebugClient.Name = "groupBoxDebugClient";
			groupBoxDebugClient.Size = new System.Drawing.Size(792, 154);
			groupBoxDebugClient.TabIndex = 14;
			groupBoxDebugClient.TabStop = false;
			groupBoxDebugClient.Text = @"Debug-Client";
			// 
			// tableLayoutPanelDebugWeb
			// 
			tableLayoutPanelDebugWeb.AutoSize = true;
			tableLayoutPanelDebugWeb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelDebugWeb.ColumnCount = 1;
			tableLayoutPanelDebugWeb.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelDebugWeb.Controls.Add(settingTextWebViewPrefix, 0, 1);
			tableLayoutPanelDebugWeb.Controls.Add(settingPathWebView, 0, 0);
			tableLayoutPanelDebugWeb.Controls.Add(settingTextWebViewServer, 0, 2);
			tableLayoutPanelDebugWeb.Controls.Add(settingTextWebViewPage, 0, 3);
			tableLayoutPanelDebugWeb.Dock = DockStyle.Top;
			tableLayoutPanelDebugWeb.Location = new System.Drawing.Point(3, 16);
			tableLayoutPanelDebugWeb.Name = "tableLayoutPanelDebugWeb";
			tableLayoutPanelDebugWeb.RowCount = 4;
			tableLayoutPanelDebugWeb.RowStyles.Add(new RowStyle());
			tableLayoutPanelDebugWeb.RowStyles.Add(new RowStyle());
			tableLayoutPanelDebugWeb.RowStyles.Add(new RowStyle());
			tableLayoutPanelDebugWeb.RowStyles.Add(new RowStyle());
			tableLayoutPanelDebugWeb.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanelDebugWeb.Size = new System.Drawing.Size(786, 136);
			tableLayoutPanelDebugWeb.TabIndex = 12;
			// 
			// settingTextWebViewPrefix
			// 
			settingTextWebViewPrefix.ColumnLabelWidth = 112F;
			settingTextWebViewPrefix.ColumnSpacingWidth = 97F;
			settingTextWebViewPrefix.ConfigKey = "WebViewPrefix";
			settingTextWebViewPrefix.DisplayName = @"Web-Präfix              ";
			settingTextWebViewPrefix.Dock = DockStyle.Fill;
			settingTextWebViewPrefix.IsEncrypted = false;
			settingTextWebViewPrefix.Location = new System.Drawing.Point(3, 37);
			settingTextWebViewPrefix.Name = "settingTextWebViewPrefix";
			settingTextWebViewPrefix.Size = new System.Drawing.Size(780, 28);
			settingTextWebViewPrefix.TabIndex = 1;
			// 
			// settingPathWebView
			// 
			settingPathWebView.ButtonText = @"durchsuchen...";
			settingPathWebView.ColumnLabelWidth = 112F;
			settingPathWebView.ConfigKey = "WebViewFolder";
			settingPathWebView.DisplayName = @"Web-Verzeichnis     ";
			settingPathWebView.Dock = DockStyle.Fill;
			settingPathWebView.IsEncrypted = false;
			settingPathWebView.Location = new System.Drawing.Point(3, 3);
			settingPathWebView.Name = "settingPathWebView";
			settingPathWebView.Size = new System.Drawing.Size(780, 28);
			settingPathWebView.TabIndex = 0;
			// 
			// settingTextWebViewServer
			// 
			settingTextWebViewServer.ColumnLabelWidth = 112F;
			settingTextWebViewServer.ColumnSpacingWidth = 97F;
			settingTextWebViewServer.ConfigKey = "WebViewServer";
			settingTextWebViewServer.DisplayName = @"Web-Serveradresse";
			settingTextWebViewServer.Dock = DockStyle.Fill;
			settingTextWebViewServer.IsEncrypted = false;
			settingTextWebViewServer.Location = new System.Drawing.Point(3, 71);
			settingTextWebViewServer.Name = "settingTextWebViewServer";
			settingTextWebViewServer.Size = new System.Drawing.Size(780, 28);
			settingTextWebViewServer.TabIndex = 2;
			// 
			// settingTextWebViewPage
			// 
			settingTextWebViewPage.ColumnLabelWidth = 112F;
			settingTextWebViewPage.ColumnSpacingWidth = 97F;
			settingTextWebViewPage.ConfigKey = "WebViewMainPage";
			settingTextWebViewPage.DisplayName = @"Web-Startseite        ";
			settingTextWebViewPage.Dock = DockStyle.Fill;
			settingTextWebViewPage.IsEncrypted = false;
			settingTextWebViewPage.Location = new System.Drawing.Point(3, 105);
			settingTextWebViewPage.Name = "settingTextWebViewPage";
			settingTextWebViewPage.Size = new System.Drawing.Size(780, 28);
			settingTextWebViewPage.TabIndex = 3;
			// 
			// buttonInstanceAdd
			// 
			buttonInstanceAdd.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			buttonInstanceAdd.AutoSize = true;
			buttonInstanceAdd.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			buttonInstanceAdd.Location = new System.Drawing.Point(325, 3);
			buttonInstanceAdd.Name = "buttonInstanceAdd";
			buttonInstanceAdd.Size = new System.Drawing.Size(29, 23);
			buttonInstanceAdd.TabIndex = 11;
			buttonInstanceAdd.Text = @"➕";
			buttonInstanceAdd.UseVisualStyleBackColor = true;
			buttonInstanceAdd.Click += buttonInstanceAdd_Click;
			// 
			// buttonInstanceRemove
			// 
			buttonInstanceRemove.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			buttonInstanceRemove.AutoSize = true;
			buttonInstanceRemove.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			buttonInstanceRemove.Location = new System.Drawing.Point(360, 3);
			buttonInstanceRemove.Name = "buttonInstanceRemove";
			buttonInstanceRemove.Size = new System.Drawing.Size(29, 23);
			buttonInstanceRemove.TabIndex = 12;
			buttonInstanceRemove.Text = @"➖";
			buttonInstanceRemove.UseVisualStyleBackColor = true;
			buttonInstanceRemove.Click += buttonInstanceRemove_Click;
			// 
			// tableLayoutPanelInstance
			// 
			tableLayoutPanelInstance.ColumnCount = 4;
			tableLayoutPanelInstance.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelInstance.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelInstance.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelInstance.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelInstance.Controls.Add(buttonInstanceRemove, 3, 0);
			tableLayoutPanelInstance.Controls.Add(comboBoxInstanceNames, 1, 0);
			tableLayoutPanelInstance.Controls.Add(buttonInstanceAdd, 2, 0);
			tableLayoutPanelInstance.Controls.Add(label1, 0, 0);
			tableLayoutPanelInstance.Location = new System.Drawing.Point(12, 12);
			tableLayoutPanelInstance.Name = "tableLayoutPanelInstance";
			tableLayoutPanelInstance.RowCount = 1;
			tableLayoutPanelInstance.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanelInstance.Size = new System.Drawing.Size(392, 29);
			tableLayoutPanelInstance.TabIndex = 14;
			// 
			// tableLayoutPanelService
			// 
			tableLayoutPanelService.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			tableLayoutPanelService.AutoSize = true;
			tableLayoutPanelService.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelService.ColumnCount = 2;
			tableLayoutPanelService.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelService.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelService.Controls.Add(buttonServiceInstall, 0, 0);
			tableLayoutPanelService.Controls.Add(buttonServiceStart, 1, 0);
			tableLayoutPanelService.Location = new System.Drawing.Point(12, 439);
			tableLayoutPanelService.Name = "tableLayoutPanelService";
			tableLayoutPanelService.RowCount = 1;
			tableLayoutPanelService.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanelService.Size = new System.Drawing.Size(206, 29);
			tableLayoutPanelService.TabIndex = 15;
			// 
			// buttonServiceInstall
			// 
			buttonServiceInstall.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			buttonServiceInstall.Location = new System.Drawing.Point(3, 3);
			buttonServiceInstall.Name = "buttonServiceInstall";
			buttonServiceInstall.Size = new System.Drawing.Size(97, 23);
			buttonServiceInstall.TabIndex = 0;
			buttonServiceInstall.Text = @"Installieren";
			buttonServiceInstall.UseVisualStyleBackColor = true;
			buttonServiceInstall.Click += buttonServiceInstall_Click;
			// 
			// buttonServiceStart
			// 
			buttonServiceStart.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			buttonServiceStart.Location = new System.Drawing.Point(106, 3);
			buttonServiceStart.Name = "buttonServiceStart";
			buttonServiceStart.Size = new System.Drawing.Size(97, 23);
			buttonServiceStart.TabIndex = 1;
			buttonServiceStart.Text = @"Starten";
			buttonServiceStart.UseVisualStyleBackColor = true;
			buttonServiceStart.Click += buttonServiceStart_Click;
			// 
			// MainForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(426, 475);
			Controls.Add(tableLayoutPanelService);
			Controls.Add(tableLayoutPanelInstance);
			Controls.Add(tabControl1);
			Controls.Add(buttonSave);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "MainForm";
			Text = @"telvovia Servicekonfiguration";
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage1.PerformLayout();
			tableLayoutPanelTabGeneric.ResumeLayout(false);
			groupBoxSQL.ResumeLayout(false);
			groupBoxSQL.PerformLayout();
			tableLayoutPanelSQL.ResumeLayout(false);
			tableLayoutPanelSQL.PerformLayout();
			groupBoxPaths.ResumeLayout(false);
			groupBoxPaths.PerformLayout();
			tableLayoutPanelPaths.ResumeLayout(false);
			tableLayoutPanelPaths.PerformLayout();
			groupBoxApplication.ResumeLayout(false);
			groupBoxApplication.PerformLayout();
			tableLayoutPanelApplication.ResumeLayout(false);
			tableLayoutPanelApplication.PerformLayout();
			groupBoxResources.ResumeLayout(false);
			groupBoxResources.PerformLayout();
			tableLayoutPanelResources.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			tabPage3.ResumeLayout(false);
			tabPage4.ResumeLayout(false);
			tabPage4.PerformLayout();
			tableLayoutPanelTabDebug.ResumeLayout(false);
			groupBoxDebugMisc.ResumeLayout(false);
			groupBoxDebugMisc.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			groupBoxDebugClient.ResumeLayout(false);
			groupBoxDebugClient.PerformLayout();
			tableLayoutPanelDebugWeb.ResumeLayout(false);
			tableLayoutPanelInstance.ResumeLayout(false);
			tableLayoutPanelInstance.PerformLayout();
			tableLayoutPanelService.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxInstanceNames;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		private Controls.SettingKeyValueGrid settingMIME;
		private Controls.SettingPath settingPathWork;
		private Controls.SettingPath settingPathFoxPro;
		private Controls.SettingPath settingPathSQL;
		private Controls.SettingPath settingPathWebView;
		private Controls.settingText settingTextWebViewPrefix;
		private Controls.settingText settingTextWebViewServer;
		private Controls.settingText settingTextWebViewPage;
		private Controls.SettingSQLConnection settingSQLConnection;
		private System.Windows.Forms.TabPage tabPage3;
		private Controls.SettingCheckbox settingSuspendLog;
		private Controls.SettingKeyValueGrid settingKeyValueGrid1;
		private Controls.settingText settingPathHtml;
		private Controls.settingText settingPathIcon;
		private Controls.settingText settingTextStartForm;
		private Controls.settingText settingTextMainPage;
		private Controls.settingText settingTextWebPageLogin;
		private Controls.settingText settingTextHttpListen;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Button buttonInstanceAdd;
		private System.Windows.Forms.Button buttonInstanceRemove;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInstance;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelService;
		private System.Windows.Forms.Button buttonServiceInstall;
		private System.Windows.Forms.Button buttonServiceStart;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTabDebug;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDebugWeb;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBoxDebugMisc;
		private System.Windows.Forms.GroupBox groupBoxDebugClient;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTabGeneric;
		private System.Windows.Forms.GroupBox groupBoxSQL;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSQL;
		private System.Windows.Forms.GroupBox groupBoxPaths;
		private System.Windows.Forms.GroupBox groupBoxApplication;
		private System.Windows.Forms.GroupBox groupBoxResources;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPaths;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelApplication;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelResources;
	}
}

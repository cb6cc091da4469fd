/*
 * Drives the web service settings window through its private handlers and controls and checks what
 * lands in the INI file. Each test points the configuration folder variable at a new temp folder
 * in the constructor and restores the previous value in Dispose, so Ini, Read and Write all reach
 * that test's own file. A handler that opens a dialog blocks in the dialog's message loop. So
 * Answer starts a WinForms timer beforehand, and its tick finds the modal form and answers it. The
 * using around each Click disposes the timer once the handler returns, whether or not a dialog
 * appeared.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using craftsMgt;
using craftsMgt.saConfigManagerLib;
using velvaFen;
using Xunit;

namespace craftsTests
{
  // Settings tool 006 under X (Xvfb, DISPLAY): MainForm with its setting controls, INI in a temp folder
  // (CRAFTS_CONFIG_DIR). Click handlers are called through reflection; the modal windows (TextInput,
  // MessageBox) are answered by a WinForms timer that runs in their message loop.
  [Collection("craftsConfig")]
  public class VelvaFenTests : IDisposable
  {
    /// <summary>
    /// Read at field initialisation, before the constructor overwrites the variable, so Dispose can
    /// restore the previous value, null included.
    /// </summary>
    readonly string m_OldFolder = Environment.GetEnvironmentVariable(craftsMgtServiceConfig.ConfigFolderVariable);
    readonly string m_Folder = Path.Combine(Path.GetTempPath(), "velvaFenTests_" + Guid.NewGuid().ToString("N"));

    public VelvaFenTests()
    {
      Environment.SetEnvironmentVariable(craftsMgtServiceConfig.ConfigFolderVariable, m_Folder);
    }

    /// <summary>
    /// Keeps every opened form so Dispose can stop its status timer and dispose it, even after a
    /// failed assertion.
    /// </summary>
    readonly System.Collections.Generic.List<MainForm> m_Forms = new System.Collections.Generic.List<MainForm>();

    // MainForm as Program.Main creates it; its status timer ends with it
    MainForm Open()
    {
      MainForm oForm = new MainForm();
      m_Forms.Add(oForm);
      return oForm;
    }

    public void Dispose()
    {
      foreach (MainForm oForm in m_Forms)
      {
        // The status timer is reached through its private field and disposed separately, before
        // the form itself.
        Field<Timer>(oForm, "m_ServiceStatusTimer").Dispose();
        oForm.Dispose();
      }
      Environment.SetEnvironmentVariable(craftsMgtServiceConfig.ConfigFolderVariable, m_OldFolder);
      Directory.Delete(m_Folder, true);
    }

    /// <summary>
    /// A property rather than a stored value, so the file name is built from the current variable
    /// on each use.
    /// </summary>
    static string Ini => craftsMgtServiceConfig.GetConfigFileName("telvovia-Web");

    /// <summary>
    /// An absent key reads as empty, up to 1024 characters.
    /// </summary>
    static string Read(string bsSection, string bsKey) =>
      saConfigManagerLibFactory.CreateInstance().ProfileStringRead(Ini, bsSection, bsKey, "", 1024);

    static void Write(string bsSection, string bsKey, string bsValue) =>
      saConfigManagerLibFactory.CreateInstance().ProfileStringWrite(Ini, bsSection, bsKey, bsValue);

    /// <summary>
    /// Calls the private click handler directly, with a null sender and empty event arguments.
    /// </summary>
    static void Click(MainForm oForm, string bsHandler) =>
      typeof(MainForm).GetMethod(bsHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oForm, new object[] { null, EventArgs.Empty });

    static T Field<T>(MainForm oForm, string bsName) =>
      (T)typeof(MainForm).GetField(bsName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oForm);

    // answers the next modal window as soon as it is open
    static Timer Answer(Action<Form> fnAnswer)
    {
      // A WinForms timer ticks on the UI thread, so its ticks also fire inside the message loop of
      // a modal dialog the handler has opened.
      Timer oTimer = new Timer { Interval = 50 };
      oTimer.Tick += (s, e) =>
      {
        Form oDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
        if (oDialog == null)
          return;
        // Stopped before answering, so only this one dialog is handled and a later one would stay
        // open.
        oTimer.Stop();
        fnAnswer(oDialog);
      };
      oTimer.Start();
      return oTimer;
    }

    static void AddInstance(MainForm oForm, string bsInput)
    {
      // Types into the dialog's single text box and confirms through its accept button.
      using (Answer(d => { d.Controls.OfType<TextBox>().Single().Text = bsInput; d.AcceptButton.PerformClick(); }))
        Click(oForm, "buttonInstanceAdd_Click");
    }

    static void RemoveInstance(MainForm oForm)
    {
      // Setting DialogResult on the modal question closes it and returns Yes to the handler.
      using (Answer(d => d.DialogResult = DialogResult.Yes))
        Click(oForm, "buttonInstanceRemove_Click");
    }

    [Fact]
    public void AddInstance_CleansName_AppendsAndSelects()
    {
      MainForm oForm = Open();
      // A file that does not exist yet reads as the single instance default.
      Assert.Equal("default", Read("WebServer", "ConfigNames"));
      AddInstance(oForm, "my web-1");
      // The space and hyphen are dropped from my web-1, giving myweb1, which is appended after a
      // semicolon and becomes the selection.
      Assert.Equal("default;myweb1", Read("WebServer", "ConfigNames"));
      Assert.Equal("myweb1", oForm.CurrentInstanceName);
    }

    [Fact]
    public void AddInstance_DuplicateIgnoringCase_SelectsStoredSpelling()
    {
      Write("WebServer", "ConfigNames", "default;Test");
      MainForm oForm = Open();
      AddInstance(oForm, "TEST");
      // TEST matches the stored Test without regard to case, so the list stays unchanged and the
      // stored spelling is selected.
      Assert.Equal("default;Test", Read("WebServer", "ConfigNames"));
      Assert.Equal("Test", oForm.CurrentInstanceName);
    }

    [Fact]
    public void AddInstance_Cancelled_ChangesNothing()
    {
      MainForm oForm = Open();
      // Cancelling the name input leaves the list as it was.
      using (Answer(d => d.CancelButton.PerformClick()))
        Click(oForm, "buttonInstanceAdd_Click");
      Assert.Equal("default", Read("WebServer", "ConfigNames"));
    }

    [Fact]
    public void RemoveInstance_Default_IsRefused()
    {
      // This value in the default section must survive the refused removal.
      Write("default", "HttpListen", "http://127.0.0.1:8080/");
      MainForm oForm = Open();
      // no question: an open window would stay unanswered, the timer runs into nothing
      using (Answer(d => d.DialogResult = DialogResult.Yes))
        Click(oForm, "buttonInstanceRemove_Click");
      Assert.Equal("default", Read("WebServer", "ConfigNames"));
      Assert.Equal("http://127.0.0.1:8080/", Read("default", "HttpListen"));
    }

    [Fact]
    public void RemoveInstance_DropsNameAndSection()
    {
      Write("WebServer", "ConfigNames", "default;alt;neu");
      Write("alt", "HttpListen", "http://127.0.0.1:8081/");
      Write("neu", "HttpListen", "http://127.0.0.1:8082/");
      MainForm oForm = Open();
      // Selecting alt in the combo box makes it the instance the remove handler works on.
      Field<ComboBox>(oForm, "comboBoxInstanceNames").SelectedItem = "alt";
      RemoveInstance(oForm);
      Assert.Equal("default;neu", Read("WebServer", "ConfigNames"));
      // The whole section of the removed instance is gone, not only its name, and the selection
      // falls back to default.
      Assert.DoesNotContain(File.ReadAllLines(Ini), l => l.Trim() == "[alt]");
      Assert.Equal("http://127.0.0.1:8082/", Read("neu", "HttpListen"));
      Assert.Equal("default", oForm.CurrentInstanceName);
    }

    [Fact]
    public void Settings_RoundTrip_PerInstance_ConnectionEncrypted()
    {
      Write("WebServer", "ConfigNames", "default;zweit");
      MainForm oForm = Open();
      var oHttp = Field<velvaFen.Controls.settingText>(oForm, "settingTextHttpListen");
      var oSql = Field<velvaFen.Controls.SettingSQLConnection>(oForm, "settingSQLConnection");
      var oLog = Field<velvaFen.Controls.SettingCheckbox>(oForm, "settingSuspendLog");
      oHttp.textBox.Text = "http://127.0.0.1:8085/";
      oSql.textBoxAddress.Text = "Data Source=srv;Initial Catalog=crafts";
      oSql.textBoxPassword.Text = "ge;heim";
      // Unchecked is stored as 1 below, so this checkbox inverts its value: Checked false differs
      // from an InvertValue of true.
      oLog.Checked = false;
      DataGridView oMime = (DataGridView)Field<velvaFen.Controls.SettingKeyValueGrid>(oForm, "settingMIME").Controls[0];
      oMime.Rows.Add(".svg", "image/svg+xml");
      oMime.Rows.Add(".txt", "text/plain; charset=utf-8");
      // Save writes the values of the current instance, default, into its own section.
      Click(oForm, "buttonSave_Click");

      Assert.Equal("http://127.0.0.1:8085/", Read("default", "HttpListen"));
      Assert.Equal("1", Read("default", "MessageLogSuspend"));
      // Grid rows are stored as key=value pairs joined by a vertical bar, in row order, and the
      // semicolon inside a value is kept.
      Assert.Equal(".svg=image/svg+xml|.txt=text/plain; charset=utf-8", Read("default", "MimeTypes"));
      string bsStored = Read("default", "SqlConnect");
      // The connection is stored encrypted, so the server name must not appear in plain text.
      // Decrypting gives a connection string in which the password containing a semicolon parses
      // back whole.
      Assert.DoesNotContain("srv", bsStored);
      DbConnectionStringBuilder oConn = new DbConnectionStringBuilder { ConnectionString = new craftsMgtPublicTools().DecryptString(bsStored, null, null) };
      Assert.Equal("srv", oConn["Data Source"]);
      Assert.Equal("ge;heim", oConn["Password"]);

      // other instance: its own section, empty; back: the saved values
      ComboBox oCombo = Field<ComboBox>(oForm, "comboBoxInstanceNames");
      // Changing the selection reloads every control from the other instance's section, which is
      // empty.
      oCombo.SelectedItem = "zweit";
      Assert.Equal("", oHttp.textBox.Text);
      Assert.Equal("", oSql.textBoxPassword.Text);
      Assert.True(oLog.Checked);
      Assert.Equal(1, oMime.Rows.Count);
      // Switching back shows the saved values again, including the decrypted password and the
      // second grid row.
      oCombo.SelectedItem = "default";
      Assert.Equal("http://127.0.0.1:8085/", oHttp.textBox.Text);
      Assert.Equal("ge;heim", oSql.textBoxPassword.Text);
      Assert.Equal("srv", new DbConnectionStringBuilder { ConnectionString = oSql.textBoxAddress.Text }["Data Source"]);
      Assert.False(oLog.Checked);
      Assert.Equal("text/plain; charset=utf-8", oMime.Rows[1].Cells[1].Value);
    }
  }
}

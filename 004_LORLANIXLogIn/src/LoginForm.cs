/*
 * Shows a sign-in dialog that collects user name, password, server and database and passes them to
 * Authenticate subscribers, closing with OK once one marks the attempt authenticated. On Load it
 * reads UserLogInSettings.xml into LogInSettings, places the window, loads the server catalogue
 * from LogInXmlFile and copies saved choices into the controls; each step reads state the previous
 * one set, so the order matters. Server and database come from either text boxes or drop-downs,
 * and the text boxes' visibility decides which one is read. A successful sign-in writes the
 * choices and window position back to that file.
 */
using LORLANIX.DynamicLoad;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace LORLANIX.LogIn
{
  internal partial class LoginForm : Form
  {
    private PictureBox picLogo;
    private Label lblPassword;
    private Label lblSeverName;
    private Label lblUserName;
    private Label lblDatabase;
    private PictureBox picLogo25;
    private TextBox txtUserName;
    private TextBox txtPassword;
    /// <summary>
    /// Shares its location with txtServerName; only one of the pair is shown at a time, and that
    /// visibility is the mode flag read by GetServerValue.
    /// </summary>
    private ComboBox ServerNameDropDown;
    private ComboBox cboDatabase;
    private Button ButtonConnect;
    private Button ButtonPassword;
    private Button ButtonCancel;
    private TextBox txtServerName;
    /// <summary>
    /// Shares its location with cboDatabase; GetDatabaseValue reads this box only while it is
    /// visible.
    /// </summary>
    private TextBox txtDatabase;
    private Button RefreshButton;
    private CheckBox chkDomain;
    private CheckBox chkSkipLoginScreen;
    /// <summary>
    /// Raised by OnAuthenticate; a subscriber signals success by setting Authenticated on the event
    /// arguments, which is the only way the form closes with OK.
    /// </summary>
    public event EventHandler<LoginAuthenticationEventArgs> Authenticate;

    /// <summary>
    /// Raised by OnCancel before closing; a subscriber can keep the form open by setting Cancel to
    /// true.
    /// </summary>
    public event EventHandler<LoginCancelEventArgs> CancelLogin;

    public LoginForm()
    {
      InitializeComponent();
      // The assembly version is added to the title only when the workstation's user domain matches
      // the name checked in IsLORLANIXDomain.
      this.Text = "  LORLANIX Health Care Software Inc. Log In " + (IsLORLANIXDomain() ? "- " + GetLoginVersion() + "" : "");
      this.txtPassword.PasswordChar = '*';
      Load += new EventHandler(LoginForm_Load);
      Shown += new EventHandler(LoginForm_Shown);
      KeyDown += new KeyEventHandler(LoginForm_KeyDown);
      this.ButtonConnect.Click += new EventHandler(ButtonConnect_Click);
      this.ButtonPassword.Click += new EventHandler(ButtonPassword_Click);
      this.ButtonCancel.Click += new EventHandler(CancelButton_Click);
      this.RefreshButton.Click += new EventHandler(RefreshButton_Click);
      this.chkDomain.CheckedChanged += new EventHandler(ChkDomain_Check);
      this.ServerNameDropDown.SelectedIndexChanged += new EventHandler(ServerNameDropDown_SelectedIndexChanged);
    }

    private LoginSettings LogInSettings { get; set; }

    private ServerNames ServerNames { get; set; }

    /// <summary>
    /// Copied from LogInXmlFile data; when true, FillSettings switches to drop-down mode and hides
    /// the Refresh button.
    /// </summary>
    private bool DisableFreeText { get; set; }

    /// <summary>
    /// A stored coordinate of -1 means no saved position, so that axis is centred: a working-area
    /// height of 1040 and a form height of 210 give Top = (1040 - 210) / 2 = 415. The centred value
    /// ignores the screen's own offset, and CheckPosition then repairs any point that lands on no
    /// screen.
    /// </summary>
    private void ScreenSettingsSetup()
    {
      Screen screen = GetScreen();
      var screenTop = this.LogInSettings.ScreenTop;
      var screenLeft = this.LogInSettings.ScreenLeft;
      if (screenTop == -1)
      {
        screenTop = (screen.WorkingArea.Height - Height) / 2;
      }
      if (screenLeft == -1)
      {
        screenLeft = (screen.WorkingArea.Width - Width) / 2;
      }
      this.Top = screenTop;
      this.Left = screenLeft;
      CheckPosition(screen);
    }

    /// <summary>
    /// An index past the end falls back to the primary screen, and a negative index throws inside
    /// the try and falls back the same way.
    /// </summary>
    private Screen GetScreen()
    {
      Screen screen = null;
      try
      {
        var i = this.LogInSettings.ScreenIndex;
        if (i < Screen.AllScreens.Length)
        {
          screen = Screen.AllScreens[i];
        }
        else
        {
          screen = Screen.PrimaryScreen;
        }
      }
      catch
      {
        screen = Screen.PrimaryScreen;
      }
      return screen;
    }

    /// <summary>
    /// Only the top-left corner is tested, against each screen's full bounds; if no screen contains
    /// it, the form moves to the top-left of the chosen screen's working area.
    /// </summary>
    private void CheckPosition(Screen screen)
    {
      var p = new Point(this.Left, this.Top);
      var f = false;
      foreach (var item in Screen.AllScreens)
      {
        f = item.Bounds.Contains(p);
        if (f == true)
        {
          break;
        }
      }
      if (f == false)
      {
        p = screen.WorkingArea.Location;
      }
      Location = p;
    }

    private static bool IsLORLANIXDomain()
    {
      return Environment.UserDomainName.Equals("LORLANIX", StringComparison.OrdinalIgnoreCase);
    }

    private static string GetLoginVersion()
    {
      return typeof(LoginForm).Assembly.GetName().Version.ToString();
    }

    private string GetSettingsFileName()
    {
      return Path.Combine(LogInXmlFile.LocalFolder(), "UserLogInSettings.xml");
    }

    /// <summary>
    /// Starts from defaults (access ID 1, both flags false, empty strings) so that a missing,
    /// unreadable or partial file still yields a complete LoginSettings, and it must run before
    /// LoadSettingsPosition, which writes into the object created here.
    /// </summary>
    private void LoadSettingsDataAccess()
    {
      var accessID = 1;
      bool domain = false;
      bool skip = false;
      var user = "";
      var server = "";
      var database = "";

      var settingsFileName = this.GetSettingsFileName();
      if (File.Exists(settingsFileName))
      {
        try
        {
          using (var reader = XmlReader.Create(settingsFileName))
          {
            var root = XDocument.Load(reader).Root;
            accessID = ParseInt(GetElementValue(root, "accessID"), 1);
            domain = cCommonMethods.ParseBoolean(GetElementValue(root, "domain", ""));
            skip = cCommonMethods.ParseBoolean(GetElementValue(root, "skip", ""));
            // A saved user name is ignored for domain sign-in, because OnAuthenticate then takes
            // the name from the Windows identity.
            if (!domain)
            {
              user = GetElementValue(root, "user", "");
            }
            server = GetElementValue(root, "selectServer", "");
            database = GetElementValue(root, "selectDatabase", "");
          }
        }
        catch (Exception)
        {
        }
      }
      this.LogInSettings = new LoginSettings()
      {
        AccessID = accessID,
        DomainLogin = domain,
        SkipLoginScreen = skip,
        UserName = user,
        ServerName = server,
        DatabaseName = database
      };
    }

    private string GetElementValue(XElement root, string name, string defaultValue = null)
    {
      // Returns defaultValue both when the root is null and when the element is absent; an element
      // that is present but empty returns an empty string.
      return root?.Element(name)?.Value ?? defaultValue;
    }

    private int ParseInt(string value, int defaultValue)
    {
      // A null value (missing element) fails TryParse and so yields the default as well.
      if (!int.TryParse(value, out int result)) result = defaultValue;
      return result;
    }


    private void LoadSettingsPosition()
    {
      var settFileName = this.GetSettingsFileName();
      var screenIndex = 0;
      var screenTop = -1;
      var screenLeft = -1;
      if (File.Exists(settFileName))
      {
        try
        {
          using (var reader = XmlReader.Create(settFileName))
          {
            var root = XDocument.Load(reader).Root;
            screenIndex = ParseInt(GetElementValue(root, "screenIndex"), 0);
            screenTop = ParseInt(GetElementValue(root, "screenTop"), -1);
            screenLeft = ParseInt(GetElementValue(root, "screenLeft"), -1);
          }
        }
        catch
        {
        }
      }
      // Without a file these stay 0, -1 and -1, which ScreenSettingsSetup reads as primary-screen
      // index and centred placement.
      this.LogInSettings.ScreenIndex = screenIndex;
      this.LogInSettings.ScreenTop = screenTop;
      this.LogInSettings.ScreenLeft = screenLeft;
    }

    private void LoadServerDatabaseNames()
    {
      var data = LogInXmlFile.Load();
      this.DisableFreeText = data.DisableFreeText;
      this.ServerNames = data.LoadServerDatabaseNames();
    }

    private void FillSettings()
    {
      if (this.LogInSettings == null)
      {
        return;
      }
      this.chkDomain.Checked = this.LogInSettings.DomainLogin;
      this.chkSkipLoginScreen.Checked = this.LogInSettings.SkipLoginScreen;
      if (!this.chkDomain.Checked)
      {
        this.txtUserName.Text = this.LogInSettings.UserName;
      }
      this.txtServerName.Text = this.LogInSettings.ServerName;
      this.txtDatabase.Text = this.LogInSettings.DatabaseName;
      if (this.DisableFreeText == true)
      {
        // Drop-down mode: the text boxes are hidden, so GetServerValue and GetDatabaseValue read
        // the combo boxes from here on.
        this.txtServerName.Visible = this.txtDatabase.Visible = false;
        this.ServerNameDropDown.Visible = this.cboDatabase.Visible = true;
        this.RefreshButton.Visible = false;
        this.ButtonCancel.Left = this.RefreshButton.Left;
        this.ButtonCancel.Width = this.ButtonConnect.Width;
        if (this.LogInSettings.ServerName.Length > 0)
        {
          // The loop does not stop at the first match, so if two items share the saved text the
          // last one stays selected.
          for (int i = 0; i < this.ServerNameDropDown.Items.Count; i++)
          {
            if (this.ServerNameDropDown.GetItemText(this.ServerNameDropDown.Items[i]) == this.LogInSettings.ServerName)
            {
              this.ServerNameDropDown.SelectedItem = this.ServerNameDropDown.Items[i];
            }
          }
          // Called even when a selection change has already refilled the list, so the database
          // list reflects whatever server ended up selected before the saved database is matched.
          this.FillDatabaseList();
          if (this.LogInSettings.DatabaseName.Length > 0)
          {
            for (int i = 0; i < this.cboDatabase.Items.Count; i++)
            {
              if (this.cboDatabase.GetItemText(this.cboDatabase.Items[i]) == this.LogInSettings.DatabaseName)
              {
                this.cboDatabase.SelectedItem = this.cboDatabase.Items[i];
              }
            }
          }
        }
      }
    }

    private void FillServerNameList()
    {
      if (this.ServerNames == null)
      {
        return;
      }
      foreach (var item in this.ServerNames)
      {
        // An access ID of 0 on either side matches everything; with settings ID 2, servers with ID
        // 0 or 2 are listed and one with ID 3 is skipped.
        if (this.LogInSettings.AccessID == 0 || item.AccessID == 0 || item.AccessID == this.LogInSettings.AccessID)
        {
          this.ServerNameDropDown.Items.Add(item.Name);
        }
      }
    }

    private void FillDatabaseList()
    {
      // Clearing first means a server that FindServer cannot resolve leaves an empty database
      // list.
      this.cboDatabase.Items.Clear();
      this.cboDatabase.SelectedItem = null;
      this.cboDatabase.Text = "";
      var ser = this.ServerNames.FindServer(this.GetServerValue());
      if (ser == null)
      {
        return;
      }
      foreach (var dbName in ser.DatabaseNames)
      {
        this.cboDatabase.Items.Add(dbName);
      }
    }

    /// <summary>
    /// Reads values through GetServerValue and GetDatabaseValue, so the saved server and database
    /// come from whichever mode is showing. The user name is written even for domain sign-in, and
    /// LoadSettingsDataAccess skips it on reading in that case.
    /// </summary>
    private void SaveSettings()
    {
      var screen = Screen.FromControl(this);
      var doc = new XDocument(new XElement("login",
              new XElement("accessID", this.LogInSettings.AccessID),
              new XElement("domain", this.chkDomain.Checked.ToString()),
              new XElement("skip", this.chkSkipLoginScreen.Checked.ToString()),
              new XElement("user", this.txtUserName.Text),
              new XElement("selectServer", this.GetServerValue()),
              new XElement("selectDatabase", this.GetDatabaseValue()),
              new XElement("screenIndex", Array.IndexOf(Screen.AllScreens, screen)),
              new XElement("screenTop", this.Top),
              new XElement("screenLeft", this.Left)));
      try
      {
        using (var file = new XmlTextWriter(this.GetSettingsFileName(), null))
        {
          file.Formatting = Formatting.Indented;
          doc.Save(file);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("Failed to save the user log in settings list to UserLogInSettings.xml file: " + ex.InnerException?.ToString(), "Log in Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    private void OnAuthenticate(bool changePassword)
    {
      var name = this.txtUserName.Text;
      // For domain sign-in the typed name is replaced by the current Windows identity name, and an
      // empty result stops the attempt before any event is raised.
      if (this.chkDomain.Checked == true)
      {
        name = this.GetWindowLoginName();
        if (name.Trim().Length == 0)
        {
          MessageBox.Show("Cannot get domain name from workstation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
      }
      var ev = new LoginAuthenticationEventArgs(this.chkDomain.Checked, this.chkSkipLoginScreen.Checked,
        name, this.txtPassword.Text,
        this.GetServerValue(), this.GetDatabaseValue(), changePassword);
      Authenticate?.Invoke(this, ev);
      if (ev.Authenticated == true)
      {
        // Takes the skip flag back from the handler before saving, so the persisted value is
        // whatever the subscriber left in the event arguments.
        this.chkSkipLoginScreen.Checked = ev.SkipLoginScreen;
        DialogResult = DialogResult.OK;
        this.SaveSettings();
        Close();
      }
    }

    private string GetWindowLoginName()
    {
      var login = "";
      try
      {
        login = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
      }
      catch
      {

      }
      return login;
    }

    private void OnCancel()
    {
      var cancelEv = new LoginCancelEventArgs();
      CancelLogin?.Invoke(this, cancelEv);
      if (cancelEv.Cancel == true)
      {
        return;
      }
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Toggles between text-box and drop-down entry. Going to drop-downs, typed values (or the
    /// saved ones when the boxes are empty) are matched against the lists; going back, the current
    /// drop-down choices are copied into the text boxes so nothing is lost.
    /// </summary>
    private void RefreshList()
    {
      if (this.txtServerName.Visible == true)
      {
        var s = this.txtServerName.Text.Trim();
        if (s.Length == 0)
        {
          s = this.LogInSettings.ServerName.Trim();
        }
        var d = this.txtDatabase.Text.Trim();
        if (d.Length == 0)
        {
          d = this.LogInSettings.DatabaseName.Trim();
        }
        if (s.Length > 0)
        {
          for (int i = 0; i < this.ServerNameDropDown.Items.Count; i++)
          {
            if (this.ServerNameDropDown.GetItemText(this.ServerNameDropDown.Items[i]) == s)
            {
              this.ServerNameDropDown.SelectedItem = this.ServerNameDropDown.Items[i];
            }
          }
          this.FillDatabaseList();
          if (d.Length > 0)
          {
            for (int i = 0; i < this.cboDatabase.Items.Count; i++)
            {
              if (this.cboDatabase.GetItemText(this.cboDatabase.Items[i]) == d)
              {
                this.cboDatabase.SelectedItem = this.cboDatabase.Items[i];
              }
            }
          }
        }
        this.ServerNameDropDown.Visible = true;
        this.cboDatabase.Visible = true;
        this.txtServerName.Visible = false;
        this.txtDatabase.Visible = false;
      }
      else
      {
        this.txtServerName.Text = this.GetServerValue();
        this.txtDatabase.Text = this.GetDatabaseValue();
        this.txtServerName.Visible = true;
        this.txtDatabase.Visible = true;
        this.ServerNameDropDown.Visible = false;
        this.cboDatabase.Visible = false;
      }
    }

    private string GetServerValue()
    {
      if (this.txtServerName.Visible == true)
      {
        return this.txtServerName.Text.Trim();
      }
      return this.GetComboBoxValue(this.ServerNameDropDown);
    }

    private string GetDatabaseValue()
    {
      if (this.txtDatabase.Visible == true)
      {
        return this.txtDatabase.Text.Trim();
      }
      return this.GetComboBoxValue(this.cboDatabase);
    }

    private string GetComboBoxValue(ComboBox comboBox)
    {
      if (comboBox.SelectedItem == null)
      {
        return "";
      }
      return comboBox.GetItemText(comboBox.SelectedItem).Trim();
    }

    /// <summary>
    /// Each step depends on the one before: settings must exist before position is loaded, the
    /// catalogue must be loaded before the list is filled, and the list must be filled before
    /// FillSettings can select a saved server.
    /// </summary>
    private void LoginForm_Load(object sender, EventArgs e)
    {
      this.LoadSettingsDataAccess();
      this.LoadSettingsPosition();
      this.ScreenSettingsSetup();
      this.LoadServerDatabaseNames();
      this.FillServerNameList();
      this.FillSettings();
      // Signs in automatically only for domain sign-in with skip set and both saved server and
      // database present, because no typed password is needed in that case.
      if (this.chkDomain.Checked == true && this.chkSkipLoginScreen.Checked == true && this.txtServerName.Text.Length > 0 && this.txtDatabase.Text.Length > 0)
      {
        ButtonConnect_Click(sender, e);
      }
    }

    /// <summary>
    /// Focus is set here rather than in Load, where the form is not yet shown; with domain sign-in
    /// the user and password boxes are disabled, so no focus is set.
    /// </summary>
    private void LoginForm_Shown(object sender, EventArgs e)
    {
      if (this.chkDomain.Checked == true)
      {
        return;
      }
      if (this.txtUserName.Text.Length == 0)
      {
        this.txtUserName.Focus();
      }
      else
      {
        this.txtPassword.Focus();
      }
    }

    private void LoginForm_KeyDown(object sender, KeyEventArgs e)
    {
      // These keys reach the form even while a child control has focus because InitializeComponent
      // sets KeyPreview.
      if (e.KeyCode == Keys.Escape)
      {
        this.OnCancel();
        return;
      }
      if (e.KeyCode == Keys.Enter)
      {
        this.OnAuthenticate(false);
      }
    }

    private void ServerNameDropDown_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.FillDatabaseList();
    }

    private void ButtonConnect_Click(object sender, EventArgs e)
    {
      this.OnAuthenticate(false);
    }

    private void ButtonPassword_Click(object sender, EventArgs e)
    {
      // For this user name, compared case-insensitively through ToUpper, the change-password
      // request is dropped without raising Authenticate.
      if (this.txtUserName.Text.ToUpper() == "LORLANIXCODER")
      {
        return;
      }
      this.OnAuthenticate(true);
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
      this.OnCancel();
    }

    private void RefreshButton_Click(object sender, EventArgs e)
    {
      this.RefreshList();
    }

    private void ChkDomain_Check(object sender, EventArgs e)
    {
      // Domain sign-in takes the name from Windows, so the name, password and change-password
      // inputs are disabled while it is checked.
      if (this.chkDomain.Checked == true)
      {
        this.txtUserName.Enabled = false;
        this.txtPassword.Enabled = false;
        this.ButtonPassword.Enabled = false;
      }
      else
      {
        this.txtUserName.Enabled = true;
        this.txtPassword.Enabled = true;
        this.ButtonPassword.Enabled = true;
      }
    }
    /// <summary>
    /// Detaches the form, button and server drop-down handlers that the constructor attached before
    /// the base class disposes the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Load -= new EventHandler(LoginForm_Load);
        Shown -= new EventHandler(LoginForm_Shown);
        KeyDown -= new KeyEventHandler(LoginForm_KeyDown);
        this.ButtonConnect.Click -= new EventHandler(ButtonConnect_Click);
        this.ButtonPassword.Click -= new EventHandler(ButtonPassword_Click);
        this.ButtonCancel.Click -= new EventHandler(CancelButton_Click);
        this.ServerNameDropDown.SelectedIndexChanged -= new EventHandler(ServerNameDropDown_SelectedIndexChanged);
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Places each server and database text box at the same position as its hidden drop-down, hides
    /// the second logo and the skip checkbox, and uses manual start position so the Top and Left
    /// set in ScreenSettingsSetup are kept; the constructor later replaces the title set here.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager res = new ComponentResourceManager(typeof(LoginForm));
      this.lblPassword = new Label();
      this.lblSeverName = new Label();
      this.lblUserName = new Label();
      this.lblDatabase = new Label();
      this.picLogo = new PictureBox();
      this.picLogo25 = new PictureBox();
      this.txtUserName = new TextBox();
      this.txtPassword = new TextBox();
      this.ServerNameDropDown = new ComboBox();
      this.cboDatabase = new ComboBox();
      this.ButtonConnect = new Button();
      this.ButtonPassword = new Button();
      this.ButtonCancel = new Button();
      this.txtServerName = new TextBox();
      this.txtDatabase = new TextBox();
      this.RefreshButton = new Button();
      this.chkDomain = new CheckBox();
      this.chkSkipLoginScreen = new CheckBox();
      ((ISupportInitialize)picLogo).BeginInit();
      ((ISupportInitialize)picLogo25).BeginInit();
      base.SuspendLayout();
      this.lblPassword.AutoSize = true;
      this.lblPassword.Location = new Point(358, 74);
      this.lblPassword.Margin = new Padding(4, 0, 4, 0);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new Size(67, 16);
      this.lblPassword.TabIndex = 2;
      this.lblPassword.Text = "Password";
      this.lblSeverName.AutoSize = true;
      this.lblSeverName.Location = new Point(358, 110);
      this.lblSeverName.Margin = new Padding(4, 0, 4, 0);
      this.lblSeverName.Name = "lblSeverName";
      this.lblSeverName.Size = new Size(87, 16);
      this.lblSeverName.TabIndex = 8;
      this.lblSeverName.Text = "Server Name";
      this.lblUserName.AutoSize = true;
      this.lblUserName.Location = new Point(358, 39);
      this.lblUserName.Margin = new Padding(4, 0, 4, 0);
      this.lblUserName.Name = "lblUserName";
      this.lblUserName.Size = new Size(76, 16);
      this.lblUserName.TabIndex = 0;
      this.lblUserName.Text = "User Name";
      this.lblDatabase.AutoSize = true;
      this.lblDatabase.Location = new Point(360, 145);
      this.lblDatabase.Margin = new Padding(4, 0, 4, 0);
      this.lblDatabase.Name = "lblDatabase";
      this.lblDatabase.Size = new Size(67, 16);
      this.lblDatabase.TabIndex = 11;
      this.lblDatabase.Text = "Database";
      this.picLogo.Image = (Image)res.GetObject("picLogo.Image");
      this.picLogo.Location = new Point(0, 1);
      this.picLogo.Margin = new Padding(4);
      this.picLogo.Name = "picLogo";
      this.picLogo.Size = new Size(260, 90);
      this.picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
      this.picLogo.TabIndex = 10;
      this.picLogo.TabStop = false;
      this.picLogo25.Image = (Image)res.GetObject("picLogo25.Image");
      this.picLogo25.Location = new Point(0, -3);
      this.picLogo25.Margin = new Padding(4);
      this.picLogo25.Name = "picLogo25";
      this.picLogo25.Size = new Size(308, 146);
      this.picLogo25.TabIndex = 40;
      this.picLogo25.TabStop = false;
      this.picLogo25.Visible = false;
      this.txtUserName.Location = new Point(453, 33);
      this.txtUserName.Margin = new Padding(4);
      this.txtUserName.Name = "txtUserName";
      this.txtUserName.Size = new Size(331, 22);
      this.txtUserName.TabIndex = 1;
      this.txtPassword.Location = new Point(453, 69);
      this.txtPassword.Margin = new Padding(4);
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.Size = new Size(331, 22);
      this.txtPassword.TabIndex = 3;
      this.ServerNameDropDown.DropDownStyle = ComboBoxStyle.DropDownList;
      this.ServerNameDropDown.FormattingEnabled = true;
      this.ServerNameDropDown.Location = new Point(453, 105);
      this.ServerNameDropDown.Margin = new Padding(4);
      this.ServerNameDropDown.Name = "ServerNameDropDown";
      this.ServerNameDropDown.Size = new Size(331, 24);
      this.ServerNameDropDown.TabIndex = 10;
      this.ServerNameDropDown.TabStop = false;
      this.ServerNameDropDown.Visible = false;
      this.cboDatabase.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboDatabase.FormattingEnabled = true;
      this.cboDatabase.Location = new Point(453, 139);
      this.cboDatabase.Margin = new Padding(4);
      this.cboDatabase.Name = "cboDatabase";
      this.cboDatabase.Size = new Size(331, 24);
      this.cboDatabase.TabIndex = 13;
      this.cboDatabase.TabStop = false;
      this.cboDatabase.Visible = false;
      this.ButtonConnect.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.ButtonConnect.Image = (Image)res.GetObject("ButtonConnect.Image");
      this.ButtonConnect.Location = new Point(792, 14);
      this.ButtonConnect.Margin = new Padding(4);
      this.ButtonConnect.Name = "ButtonConnect";
      this.ButtonConnect.Size = new Size(219, 41);
      this.ButtonConnect.TabIndex = 4;
      this.ButtonConnect.TabStop = false;
      this.ButtonConnect.Text = "  Connect          ";
      this.ButtonConnect.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.ButtonConnect.UseVisualStyleBackColor = true;
      this.ButtonPassword.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.ButtonPassword.Image = (Image)res.GetObject("ButtonPassword.Image");
      this.ButtonPassword.Location = new Point(792, 69);
      this.ButtonPassword.Margin = new Padding(4);
      this.ButtonPassword.Name = "ButtonPassword";
      this.ButtonPassword.Size = new Size(219, 41);
      this.ButtonPassword.TabIndex = 5;
      this.ButtonPassword.TabStop = false;
      this.ButtonPassword.Text = " Change Password";
      this.ButtonPassword.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.ButtonPassword.UseVisualStyleBackColor = true;
      this.ButtonCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.ButtonCancel.Image = (Image)res.GetObject("ButtonCancel.Image");
      this.ButtonCancel.Location = new Point(846, 122);
      this.ButtonCancel.Margin = new Padding(4);
      this.ButtonCancel.Name = "ButtonCancel";
      this.ButtonCancel.Size = new Size(163, 41);
      this.ButtonCancel.TabIndex = 7;
      this.ButtonCancel.TabStop = false;
      this.ButtonCancel.Text = "  Cancel   ";
      this.ButtonCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.ButtonCancel.UseVisualStyleBackColor = true;
      this.txtServerName.Location = new Point(453, 105);
      this.txtServerName.Margin = new Padding(4);
      this.txtServerName.Name = "txtServerName";
      this.txtServerName.Size = new Size(331, 22);
      this.txtServerName.TabIndex = 9;
      this.txtDatabase.Location = new Point(453, 141);
      this.txtDatabase.Margin = new Padding(4);
      this.txtDatabase.Name = "txtDatabase";
      this.txtDatabase.Size = new Size(331, 22);
      this.txtDatabase.TabIndex = 12;
      this.RefreshButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.RefreshButton.Image = (Image)res.GetObject("RefreshButton.Image");
      this.RefreshButton.Location = new Point(792, 122);
      this.RefreshButton.Margin = new Padding(4);
      this.RefreshButton.Name = "RefreshButton";
      this.RefreshButton.Size = new Size(46, 41);
      this.RefreshButton.TabIndex = 6;
      this.RefreshButton.TabStop = false;
      this.RefreshButton.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.RefreshButton.UseVisualStyleBackColor = true;
      this.chkDomain.BackColor = SystemColors.Window;
      this.chkDomain.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.chkDomain.Location = new Point(455, -3);
      this.chkDomain.Name = "chkDomain";
      this.chkDomain.Size = new Size(215, 30);
      this.chkDomain.TabIndex = 41;
      this.chkDomain.Text = "Domain Authentication";
      this.chkDomain.TextAlign = ContentAlignment.MiddleCenter;
      this.chkDomain.UseVisualStyleBackColor = false;
      this.chkSkipLoginScreen.AutoSize = true;
      this.chkSkipLoginScreen.Location = new Point(263, 153);
      this.chkSkipLoginScreen.Name = "chkSkipLoginScreen";
      this.chkSkipLoginScreen.Size = new Size(138, 20);
      this.chkSkipLoginScreen.TabIndex = 42;
      this.chkSkipLoginScreen.Text = "Skip Login Screen";
      this.chkSkipLoginScreen.UseVisualStyleBackColor = true;
      this.chkSkipLoginScreen.Visible = false;
      base.AutoScaleDimensions = new SizeF(8f, 16f);
      base.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSize = true;
      this.BackColor = SystemColors.Window;
      base.ClientSize = new Size(1017, 171);
      base.Controls.Add(this.chkSkipLoginScreen);
      base.Controls.Add(this.chkDomain);
      base.Controls.Add(this.RefreshButton);
      base.Controls.Add(this.txtDatabase);
      base.Controls.Add(this.txtServerName);
      base.Controls.Add(this.ButtonCancel);
      base.Controls.Add(this.ButtonPassword);
      base.Controls.Add(this.ButtonConnect);
      base.Controls.Add(this.cboDatabase);
      base.Controls.Add(this.ServerNameDropDown);
      base.Controls.Add(this.txtPassword);
      base.Controls.Add(this.txtUserName);
      base.Controls.Add(this.lblDatabase);
      base.Controls.Add(this.lblUserName);
      base.Controls.Add(this.lblPassword);
      base.Controls.Add(this.lblSeverName);
      base.Controls.Add(this.picLogo);
      base.Controls.Add(this.picLogo25);
      base.FormBorderStyle = FormBorderStyle.FixedSingle;
      base.Icon = (Icon)res.GetObject("$this.Icon");
      base.KeyPreview = true;
      base.Margin = new Padding(4);
      base.MaximizeBox = false;
      base.MinimizeBox = false;
      base.Name = "LoginForm";
      base.StartPosition = FormStartPosition.Manual;
      this.Text = " LORLANIX Health Care Software Inc. Log In ";
      ((ISupportInitialize)picLogo).EndInit();
      ((ISupportInitialize)picLogo25).EndInit();
      base.ResumeLayout(false);
      base.PerformLayout();
    }
  }
}

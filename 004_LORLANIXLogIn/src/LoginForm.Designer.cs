namespace LORLANIX.LogIn
{
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
/// <summary>
/// Windows form that sets the screens and database.
///
/// ServerNames -- define all the server names.
/// ServerName.Name -- the server name
/// ServerName.DatabaseNames -- the databases that are available for the server.
///
/// The program uses a UserLogInSettings.xml file that contains the log history:
///  the last user, the last server and database, and the screen position.
/// The server/database list is read from the configure file.
/// </summary>
    internal class LoginForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.PictureBox picLogo;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Label lblPassword;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Label lblSeverName;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Label lblUserName;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.PictureBox picLogo25;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.ComboBox ServerNameDropDown;
        private System.Windows.Forms.ComboBox cboDatabase;
        private System.Windows.Forms.Button ButtonConnect;
        private System.Windows.Forms.Button ButtonPassword;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Button RefreshButton;
        #region Event
        /// <summary>
        /// Event that is raised when the user attempts to authenticate. Event arguments contain the
        /// supplied security credentials and an Authenticated parameter that should be set during
        /// the event to indicate whether or not the the login attempt was successful. Authenticated
        /// should be set to True if the authentication was successful, False if unsuccessful. In the
        /// case of an unsuccessful login, the form will remain visible and will display an invalid
        /// login attempt message until set to True by the application.
        /// </summary>
        public event System.EventHandler<LoginAuthenticationEventArgs> Authenticate;

        /// <summary>
        /// Event that is raised when the user clicks the Cancel button to cancel the log-in attempt.
        /// Event arguments contain a CancelLogin parameter that should be set during the event to
        /// indicate whether or not the log-in attempt should in fact be cancelled. Cancel should be
        /// set to True when the login attempt should be cancelled and to False to continue with the
        /// log-in attempt. This is useful if, during the event, the user is presented with further
        /// information to determine whether or not to continue.
        /// </summary>
        public event System.EventHandler<LoginCancelEventArgs> CancelLogin;

        private void OnAuthenticate(bool changePassword)
        {
            // Raise authenticate event
            var e = new LoginAuthenticationEventArgs(
                this.txtUserName.Text,
                this.txtPassword.Text,
                GetServerValue(),
                GetDatabaseValue(),
                changePassword);

            Authenticate?.Invoke(this, e);

            // Authenticated through event, close form
            if (e.Authenticated)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                SaveSettings();
                this.Close();
            }
        }

        private void OnCancel() {
            var e = new LoginCancelEventArgs();

            CancelLogin?.Invoke(this, e);

            // Don't cancel, set dialog-result to cancel & close
            if (!e.Cancel) {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion
        #region Server, Database

        private LoginSettings LogInSettings { get; set; }

        private ServerNames ServerNames { get; set; }

        private bool DisableFreeText { get; set; }

        private void ScreenSettingsSetup() {
            var screen = GetScreen();
            var top = this.LogInSettings.ScreenTop;
            if (top == -1) {
                top = (screen.WorkingArea.Height - this.Height) / 2;
            }

            var left = this.LogInSettings.ScreenLeft;
            if (left == -1) {
                left = (screen.WorkingArea.Width - this.Width) / 2;
            }

            this.Top = top;
            this.Left = left;
            CheckPosition(screen);
        }

        private Screen GetScreen() {
            Screen screen = null;
            try {
                var index = this.LogInSettings.ScreenIndex;
                if (index < Screen.AllScreens.Length) {
                    screen = Screen.AllScreens[index];
                } else {
                    screen = Screen.PrimaryScreen;
                }
            } catch {
                screen = Screen.PrimaryScreen;
            }

            return screen;
        }

        private void CheckPosition(Screen screen) {
            var location = new Point(this.Left, this.Top);
            var found = false;
            foreach (var scr in Screen.AllScreens) {
                found = scr.Bounds.Contains(location);
                if (found) {
                    break;
                }
            }

            if (!found) {
                location = screen.WorkingArea.Location;
            }

            this.Location = location;
        }

        private static bool IsLORLANIXDomain() {
            var name = System.Environment.UserDomainName;
            return name.Equals("LORLANIX", System.StringComparison.OrdinalIgnoreCase);
        }

        private static string GetLoginVersion() {
            return typeof(LoginForm).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// Get the name of the user settings file. The file is stored in the
        /// local folder.
        /// </summary>
        private string GetSettingsFileName() {
            return System.IO.Path.Combine(LoginXmlFile.LocalFolder(), "UserLogInSettings.xml");
        }

        /// <summary>
        /// Load cached settings - dataAccess.
        /// </summary>
        private void LoadSettingsDataAccess() {
            var accessId = 1;
            string userName = "";
            string selectServer = "";
            string selectDatabase = "";
            var settingsFileName = this.GetSettingsFileName();
            if (System.IO.File.Exists(settingsFileName)) {
                try {
                    using (var reader = System.Xml.XmlReader.Create(settingsFileName)) {
                        var document = System.Xml.Linq.XDocument.Load(reader);
                        var root = document.Root;
                        accessId = ParseInt(GetElementValue(root, "accessID"), 1);
                        userName = GetElementValue(root, "user", "");
                        selectServer = GetElementValue(root, "selectServer", "");
                        selectDatabase = GetElementValue(root, "selectDatabase", "");
                    }
                } catch (System.Exception) {
                    // ignore, file is corrupt -- keep going
                }
            }

            LogInSettings = new LoginSettings() {
                AccessID = accessId,
                UserName = userName,
                ServerName = selectServer,
                DatabaseName = selectDatabase
            };
        }

        private string GetElementValue(System.Xml.Linq.XElement root, string name, string defaultValue = null) {
            return root?.Element(name)?.Value ?? defaultValue;
        }

        private int ParseInt(string value, int defaultValue) {
            int result;
            if (!int.TryParse(value, out result)) {
                result = defaultValue;
            }

            return result;
        }

        /// <summary>
        /// Load place settings - screens and top/left.
        /// </summary>
        private void LoadSettingsPosition() {
            var fileName = this.GetSettingsFileName();
            var screenIndex = 0; var screenTop = -1; var screenLeft = -1;
            if (System.IO.File.Exists(fileName)) {
                try {
                    using (var reader = System.Xml.XmlReader.Create(fileName)) {
                        var document = System.Xml.Linq.XDocument.Load(reader);
                        var root = document.Root;
                        screenIndex = ParseInt(GetElementValue(root, "screenIndex"), 0);
                        screenTop = ParseInt(GetElementValue(root, "screenTop"), -1);
                        screenLeft = ParseInt(GetElementValue(root, "screenLeft"), -1);
                    }
                } catch {
                    // ignore, the log file is corrupt -- keep going
                }
            }

            LogInSettings.ScreenIndex = screenIndex;
            LogInSettings.ScreenTop = screenTop;
            LogInSettings.ScreenLeft = screenLeft;
        }

        /// <summary>
        /// Read the list of server names and server databases from the configure file.
        /// </summary>
        private void LoadServerDatabaseNames() {
            var xmlFile = LoginXmlFile.Load();
            this.DisableFreeText = xmlFile.DisableFreeText;
            this.ServerNames = xmlFile.LoadServerDatabaseNames();
        }

        /// <summary>
        /// Refill the settings.
        /// </summary>
        private void FillSettings() {
            // 09/25/23 missing setup file.
            if (LogInSettings == null) {
                return;
            }

            // Set the user name, server name and database name
            this.txtUserName.Text = LogInSettings.UserName;
            this.txtServerName.Text = LogInSettings.ServerName;
            this.txtDatabase.Text = LogInSettings.DatabaseName;

            // Optionally, disable the free text fields for server and database
            if (this.DisableFreeText) {
                this.txtServerName.Visible = this.txtDatabase.Visible = false;
                this.ServerNameDropDown.Visible = this.cboDatabase.Visible = true;
                this.RefreshButton.Visible = false;
                this.ButtonCancel.Left = this.RefreshButton.Left;
                this.ButtonCancel.Width = this.ButtonConnect.Width;
                // set the selection
                if (LogInSettings.ServerName.Length > 0) {
                    for (var ii = 0; ii < this.ServerNameDropDown.Items.Count; ii++) {
                        if (this.ServerNameDropDown.GetItemText(this.ServerNameDropDown.Items[ii]) == LogInSettings.ServerName) {
                            this.ServerNameDropDown.SelectedItem = this.ServerNameDropDown.Items[ii];
                        }
                    }

                    FillDatabaseList();
                    if (LogInSettings.DatabaseName.Length > 0) {
                        for (var ii = 0; ii < this.cboDatabase.Items.Count; ii++) {
                            if (this.cboDatabase.GetItemText(this.cboDatabase.Items[ii]) == LogInSettings.DatabaseName) {
                                this.cboDatabase.SelectedItem = this.cboDatabase.Items[ii];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reset the server name list.
        /// </summary>
        private void FillServerNameList() {
            if (this.ServerNames == null) {
                return;
            }

            // Populate ServerName list
            foreach (ServerName serverName in this.ServerNames) {
                if ((this.LogInSettings.AccessID == 0) || (serverName.AccessID == 0) || (serverName.AccessID == this.LogInSettings.AccessID)) {
                    this.ServerNameDropDown.Items.Add(serverName.Name);
                }
            }
        }

        /// <summary>
        /// Reset the database server name list.
        /// </summary>
        private void FillDatabaseList() {
            this.cboDatabase.Items.Clear();
            this.cboDatabase.SelectedItem = null;
            this.cboDatabase.Text = "";
            var server = this.ServerNames.FindServer(GetServerValue());
            if (server == null) {
                return;
            }

            foreach (string database in server.DatabaseNames) {
                this.cboDatabase.Items.Add(database);
            }
        }

        private void SaveSettings() {
            var screen = Screen.FromControl(this);
            var doc = new System.Xml.Linq.XDocument(
                new System.Xml.Linq.XElement("login",
                    new System.Xml.Linq.XElement("accessID", this.LogInSettings.AccessID),
                    new System.Xml.Linq.XElement("user", this.txtUserName.Text),
                    new System.Xml.Linq.XElement("selectServer", GetServerValue()),
                    new System.Xml.Linq.XElement("selectDatabase", GetDatabaseValue()),
                    new System.Xml.Linq.XElement("screenIndex", System.Array.IndexOf(Screen.AllScreens, screen)),
                    new System.Xml.Linq.XElement("screenTop", this.Top),
                    new System.Xml.Linq.XElement("screenLeft", this.Left)
                )
            );

            try {
                using (var xml = new System.Xml.XmlTextWriter(this.GetSettingsFileName(), null)) {
                    xml.Formatting = System.Xml.Formatting.Indented;
                    doc.Save(xml);
                }
            } catch (System.Exception xcp) {
                System.Windows.Forms.MessageBox.Show(
                    "Failed to save the user log in settings list to UserLogInSettings.xml file: " +
                    xcp.InnerException,
                    "Log in Error",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation
                );
            }
        }
        #endregion
        #region Constructors
        public LoginForm() {
            InitializeComponent();
            this.Text = "  LORLANIX Health Care Software Inc. Log In " + (IsLORLANIXDomain() ? "- " + LoginForm.GetLoginVersion() : "");
            this.txtPassword.PasswordChar = '*';

            this.Load += new System.EventHandler(LoginForm_Load);

            this.Shown += new System.EventHandler(LoginForm_Shown);

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(LoginForm_KeyDown);

            this.ButtonConnect.Click += new System.EventHandler(ButtonConnect_Click);

            this.ButtonPassword.Click += new System.EventHandler(ButtonPassword_Click);

            this.ButtonCancel.Click += new System.EventHandler(CancelButton_Click);

            this.ServerNameDropDown.SelectedIndexChanged += new System.EventHandler(ServerNameDropDown_SelectedIndexChanged);

            this.RefreshButton.Click += new System.EventHandler(RefreshButton_Click);

        }
        #endregion
        #region Form handling
        private void LoginForm_Load(object sender, System.EventArgs e) {
            // Load the cached database access
            this.LoadSettingsDataAccess();
            // Load the cached screen details
            this.LoadSettingsPosition();

            this.ScreenSettingsSetup();
            this.LoadServerDatabaseNames();
            this.FillServerNameList();
            this.FillSettings();
        }

        private void LoginForm_Shown(object sender, System.EventArgs e) {
            // Focus on username textbox initially if blank, otherwise focus password
            if (this.txtUserName.Text.Length == 0)
                this.txtUserName.Focus();
            else
                this.txtPassword.Focus();
        }

        private void LoginForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {

            // Cancel on escape
            if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
                OnCancel();
                return;
            }

            // Authenticate on enter
            if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                OnAuthenticate(false);
                return;
            }
        }

        private void ButtonConnect_Click(object sender, System.EventArgs e) {
            OnAuthenticate(false);
        }

        private void ButtonPassword_Click(object sender, System.EventArgs e) {
            // 09/21/2023 Get the user Name
            var userName = this.txtUserName.Text.ToUpper();
            // Do not ask for change password if the user is the coder
            if (userName == "LORLANIXCODER") {
                return;
            }

            OnAuthenticate(true);
        }

        private void CancelButton_Click(object sender, System.EventArgs e) {
            OnCancel();
        }

        // Update database list when server is changed
        private void ServerNameDropDown_SelectedIndexChanged(object sender, System.EventArgs e) {
            FillDatabaseList();
        }

        private void RefreshButton_Click(object sender, System.EventArgs e) {
            RefreshList();
        }

        private void RefreshList() {
            // Toggle visibility of text box and combo for server and database
            // Free text is more advanced

            if (this.txtServerName.Visible) {
                // Remove the free text and go to the drop down list
                // First set the selection if the drop down list if the free text value exists in the list
                var serverName = this.txtServerName.Text.Trim();
                if (serverName.Length == 0) {
                    serverName = LogInSettings.ServerName.Trim();
                }

                var databaseName = this.txtDatabase.Text.Trim();
                if (databaseName.Length == 0) {
                    databaseName = LogInSettings.DatabaseName.Trim();
                }

                if (serverName.Length > 0) {
                    for (var ii = 0; ii < this.ServerNameDropDown.Items.Count; ii++) {
                        if (this.ServerNameDropDown.GetItemText(this.ServerNameDropDown.Items[ii]) == serverName) {
                            this.ServerNameDropDown.SelectedItem = this.ServerNameDropDown.Items[ii];
                        }
                    }

                    FillDatabaseList();
                    if (databaseName.Length > 0) {
                        for (var ii = 0; ii < this.cboDatabase.Items.Count; ii++) {
                            if (this.cboDatabase.GetItemText(this.cboDatabase.Items[ii]) == databaseName) {
                                this.cboDatabase.SelectedItem = this.cboDatabase.Items[ii];
                            }
                        }
                    }
                }

                this.ServerNameDropDown.Visible = true;
                this.cboDatabase.Visible = true;
                this.txtServerName.Visible = false;
                this.txtDatabase.Visible = false;
            } else {
                // Show the free server and free database textboxes
                this.txtServerName.Text = GetServerValue();
                this.txtDatabase.Text = GetDatabaseValue();
                this.txtServerName.Visible = true;
                this.txtDatabase.Visible = true;
                this.ServerNameDropDown.Visible = false;
                this.cboDatabase.Visible = false;
            }
        }

        private string GetServerValue() {
            if (this.txtServerName.Visible) {
                return this.txtServerName.Text;
            }

            return GetComboBoxValue(this.ServerNameDropDown);
        }

        private string GetDatabaseValue() {
            if (this.txtDatabase.Visible) {
                return this.txtDatabase.Text;
            }

            return GetComboBoxValue(this.cboDatabase);
        }

        private string GetComboBoxValue(System.Windows.Forms.ComboBox comboBox) {
            if (comboBox.SelectedItem == null) {
                return "";
            }

            return comboBox.GetItemText(comboBox.SelectedItem);
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.Load -= new System.EventHandler(LoginForm_Load);
                this.Shown -= new System.EventHandler(LoginForm_Shown);
                this.KeyDown -= new System.Windows.Forms.KeyEventHandler(LoginForm_KeyDown);
                this.ButtonConnect.Click -= new System.EventHandler(ButtonConnect_Click);
                this.ButtonPassword.Click -= new System.EventHandler(ButtonPassword_Click);
                this.ButtonCancel.Click -= new System.EventHandler(CancelButton_Click);
                this.ServerNameDropDown.SelectedIndexChanged -= new System.EventHandler(ServerNameDropDown_SelectedIndexChanged);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required by Microsoft Visual Studio Form Designer
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblSeverName = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picLogo25 = new System.Windows.Forms.PictureBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.ServerNameDropDown = new System.Windows.Forms.ComboBox();
            this.cboDatabase = new System.Windows.Forms.ComboBox();
            this.ButtonConnect = new System.Windows.Forms.Button();
            this.ButtonPassword = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.RefreshButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo25)).BeginInit();
            this.SuspendLayout();
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(402, 69);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(78, 20);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            //
            // lblSeverName
            //
            this.lblSeverName.AutoSize = true;
            this.lblSeverName.Location = new System.Drawing.Point(402, 114);
            this.lblSeverName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSeverName.Name = "lblSeverName";
            this.lblSeverName.Size = new System.Drawing.Size(101, 20);
            this.lblSeverName.TabIndex = 8;
            this.lblSeverName.Text = "Server Name";
            //
            // lblUserName
            //
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(402, 25);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(89, 20);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            //
            // lblDatabase
            //
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(404, 158);
            this.lblDatabase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(79, 20);
            this.lblDatabase.TabIndex = 11;
            this.lblDatabase.Text = "Database";
            //
            // picLogo
            //
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(13, 18);
            this.picLogo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(260, 90);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 10;
            this.picLogo.TabStop = false;
            //
            // picLogo25
            //
            this.picLogo25.Image = ((System.Drawing.Image)(resources.GetObject("picLogo25.Image")));
            this.picLogo25.Location = new System.Drawing.Point(27, 6);
            this.picLogo25.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picLogo25.Name = "picLogo25";
            this.picLogo25.Size = new System.Drawing.Size(346, 183);
            this.picLogo25.TabIndex = 40;
            this.picLogo25.TabStop = false;
            this.picLogo25.Visible = false;
            //
            // txtUserName
            //
            this.txtUserName.Location = new System.Drawing.Point(508, 18);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(372, 26);
            this.txtUserName.TabIndex = 1;
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(508, 63);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(372, 26);
            this.txtPassword.TabIndex = 3;
            //
            // cboServerName
            //
            this.ServerNameDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ServerNameDropDown.FormattingEnabled = true;
            this.ServerNameDropDown.Location = new System.Drawing.Point(508, 108);
            this.ServerNameDropDown.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ServerNameDropDown.Name = "cboServerName";
            this.ServerNameDropDown.Size = new System.Drawing.Size(372, 28);
            this.ServerNameDropDown.TabIndex = 10;
            this.ServerNameDropDown.TabStop = false;
            this.ServerNameDropDown.Visible = false;
            //
            // cboDatabase
            //
            this.cboDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDatabase.FormattingEnabled = true;
            this.cboDatabase.Location = new System.Drawing.Point(508, 152);
            this.cboDatabase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboDatabase.Name = "cboDatabase";
            this.cboDatabase.Size = new System.Drawing.Size(372, 28);
            this.cboDatabase.TabIndex = 13;
            this.cboDatabase.TabStop = false;
            this.cboDatabase.Visible = false;
            //
            // btnConnect
            //
            this.ButtonConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.ButtonConnect.Location = new System.Drawing.Point(888, 18);
            this.ButtonConnect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ButtonConnect.Name = "btnConnect";
            this.ButtonConnect.Size = new System.Drawing.Size(246, 51);
            this.ButtonConnect.TabIndex = 4;
            this.ButtonConnect.TabStop = false;
            this.ButtonConnect.Text = "  Connect          ";
            this.ButtonConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonConnect.UseVisualStyleBackColor = true;
            //
            // btnPassword
            //
            this.ButtonPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonPassword.Image = ((System.Drawing.Image)(resources.GetObject("btnPassword.Image")));
            this.ButtonPassword.Location = new System.Drawing.Point(890, 75);
            this.ButtonPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ButtonPassword.Name = "btnPassword";
            this.ButtonPassword.Size = new System.Drawing.Size(246, 51);
            this.ButtonPassword.TabIndex = 5;
            this.ButtonPassword.TabStop = false;
            this.ButtonPassword.Text = " Change Password";
            this.ButtonPassword.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonPassword.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            this.ButtonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.ButtonCancel.Location = new System.Drawing.Point(951, 132);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ButtonCancel.Name = "btnCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(183, 51);
            this.ButtonCancel.TabIndex = 7;
            this.ButtonCancel.TabStop = false;
            this.ButtonCancel.Text = "  Cancel   ";
            this.ButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            //
            // txtServerName
            //
            this.txtServerName.Location = new System.Drawing.Point(508, 108);
            this.txtServerName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(372, 26);
            this.txtServerName.TabIndex = 9;
            //
            // txtDatabase
            //
            this.txtDatabase.Location = new System.Drawing.Point(508, 152);
            this.txtDatabase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(372, 26);
            this.txtDatabase.TabIndex = 12;
            //
            // btnRefresh
            //
            this.RefreshButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RefreshButton.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.RefreshButton.Location = new System.Drawing.Point(891, 132);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RefreshButton.Name = "btnRefresh";
            this.RefreshButton.Size = new System.Drawing.Size(52, 51);
            this.RefreshButton.TabIndex = 6;
            this.RefreshButton.TabStop = false;
            this.RefreshButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RefreshButton.UseVisualStyleBackColor = true;
            //
            // LoginForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1144, 195);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.txtServerName);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonPassword);
            this.Controls.Add(this.ButtonConnect);
            this.Controls.Add(this.cboDatabase);
            this.Controls.Add(this.ServerNameDropDown);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblSeverName);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picLogo25);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fLogIn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " LORLANIX Health Care Software Inc. Log In ";
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo25)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

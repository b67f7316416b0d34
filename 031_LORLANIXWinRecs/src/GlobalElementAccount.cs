/*
 * A maintenance work area for the global account and password policy settings, hosted through
 * MaintenanceWorkAreaUserControl and driven by ExecuteAction. The constructor creates the fifteen
 * input boxes, configures each through Build and attaches the same focus and value-changed
 * handlers to all of them. The host then calls ExecuteAction: Fill copies values from the shared
 * MaintenanceElements store, under keys ending in ".Global", into the boxes, and Keep (also run by
 * Release) writes them back under the same keys. IsUpdated is the shared change flag: Fill clears
 * it and any later value change sets it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    /// <summary>
    /// For global element account info
    /// </summary>
    public class GlobalElementAccount : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Constructor
        /// <summary>
        /// Builds the control around a host-supplied element store. The steps must run in this
        /// order, because the boxes exist only after InitializeComponent and Build reads the
        /// controller through MaintenanceElements.
        /// </summary>
        public GlobalElementAccount(IMaintenanceElements maintenanceElements)
        {
            // Creates every label and input box field. Until this runs, each mib field is null, so
            // Build and the event subscriptions below would throw.
            InitializeComponent();

            // Stored before Build, because Build reaches CoreController.CoreControlDetail through
            // this property.
            this.MaintenanceElements = maintenanceElements;

            // Configures each box with its data type before any handlers are attached.
            this.Build();
            // All fifteen boxes forward focus to OnMaintenanceFieldFocus. A box added to the form
            // must be subscribed here and in the block below, and handled in Build, Fill and Keep,
            // or it will be skipped silently.
            this.mibAllowPassAttempts.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibChangePassDays.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibPassMinimumSize.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibPassStartAlpha.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibPassSpecialChar.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibPassNumericChar.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);            
            this.mibPassAlphaChar.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibPassLowerCase.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibPassUpperCase.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibNoMatchPassword.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);            
            this.mibNoMatchUserName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibNoMatchFirstName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibNoMatchLastName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibMultipleUserAccess.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibShowMulitplerUserAccess.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

            // Any value change in any box marks the view as updated. The new value itself is
            // ignored.
            this.mibAllowPassAttempts.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibChangePassDays.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibPassMinimumSize.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibPassStartAlpha.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibPassSpecialChar.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibPassNumericChar.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibPassAlphaChar.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibPassLowerCase.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibPassUpperCase.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibNoMatchPassword.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibNoMatchUserName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibNoMatchFirstName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibNoMatchLastName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibMultipleUserAccess.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
            this.mibShowMulitplerUserAccess.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceValueChanged_EventHandler);
        }
        #endregion Constructor

        #region Private Properties
        /// <summary>
        /// Keyed store shared by Fill and Keep. It also supplies the controller, record state,
        /// record ID and type attributes used by Build and Print.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion Private Properties
        #region Private Methods

        /// <summary>
        /// Build
        /// </summary>
        private void Build()
        {
            // Shows only the status bar. The progress bar and message view of the base control are
            // hidden for this view.
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;
            // Attempts, days and minimum length are set up as String inputs, so no numeric check
            // happens in this class. The text goes to the store as typed.
            this.mibAllowPassAttempts.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibChangePassDays.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibPassMinimumSize.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // The ten policy switches, from here through the last-name rule, are Check inputs.
            // Their InputText is loaded and saved like the text fields.
            this.mibPassStartAlpha.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibPassSpecialChar.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibPassNumericChar.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibPassAlphaChar.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibPassLowerCase.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibPassUpperCase.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibNoMatchPassword.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibNoMatchUserName.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibNoMatchFirstName.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibNoMatchLastName.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            // Both multiple-user-access settings are combo inputs checked against the
            // "LU_Maintenance" lookup with code "YN" and shown by user description. The remaining
            // argument is passed exactly as written.
            this.mibMultipleUserAccess.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            this.mibShowMulitplerUserAccess.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
        }

        /// <summary>
        /// Release
        /// </summary>
        /// <returns></returns>
        private bool Release()
        {
            // Release saves the current box values into the store through Keep and ignores Keep's
            // result.
            this.Keep();
            // Returns false every time, and ExecuteAction passes that value straight back to the
            // host for the Release action.
            return false;
        }

        /// <summary>
        /// Fill
        /// </summary>
        private void Fill()
        {
            // Clears every child control first, so the box contents after Fill come only from the
            // store reads below.
            cClearXceedControls.Execute(this.Controls);
            // Each key here must be spelled exactly as in Keep, or a value is read from one entry
            // and written to another. For example, "ShowMulitplerUserAccess.Global" has the same
            // spelling in both places.
            this.mibAllowPassAttempts.InputText = this.MaintenanceElements["AllowPasswordAttempts.Global"];
            this.mibChangePassDays.InputText = this.MaintenanceElements["ChangePasswordDays.Global"];
            this.mibPassMinimumSize.InputText = this.MaintenanceElements["PasswordMinimumSize.Global"];
            this.mibPassStartAlpha.InputText = this.MaintenanceElements["PasswordStartAlpha.Global"];
            this.mibPassSpecialChar.InputText = this.MaintenanceElements["PasswordSpecialCharacter.Global"];
            this.mibPassNumericChar.InputText = this.MaintenanceElements["PasswordNumericCharacter.Global"];            
            this.mibPassAlphaChar.InputText = this.MaintenanceElements["PasswordAlphaCharacter.Global"];
            this.mibPassLowerCase.InputText = this.MaintenanceElements["PasswordLowerCase.Global"];
            this.mibPassUpperCase.InputText = this.MaintenanceElements["PasswordUpperCase.Global"];
            this.mibNoMatchPassword.InputText = this.MaintenanceElements["PasswordSamePrevious.Global"];            
            this.mibNoMatchUserName.InputText = this.MaintenanceElements["PasswordSameUserName.Global"];
            this.mibNoMatchFirstName.InputText = this.MaintenanceElements["PasswordSameFirstName.Global"];
            this.mibNoMatchLastName.InputText = this.MaintenanceElements["PasswordSameLastName.Global"];
            this.mibMultipleUserAccess.InputText = this.MaintenanceElements["SaveMultipleUserAccess.Global"];
            this.mibShowMulitplerUserAccess.InputText = this.MaintenanceElements["ShowMulitplerUserAccess.Global"];
            // Controls are made editable only when RecordState is Edit or New. Any other state
            // leaves them in the non-editable state that cSetXceedControlsRecordState applies for
            // false.
            cSetXceedControlsRecordState.Execute(this.Controls, this.MaintenanceElements.RecordState == eMaintRecordState.Edit || this.MaintenanceElements.RecordState == eMaintRecordState.New);
            // Reset after loading, so the view starts unmodified. Only value-changed events raised
            // after this point set the flag again.
            this.IsUpdated = false;
        }

        /// <summary>
        /// Edit
        /// </summary>
        private void Edit()
        {
            // Enables all controls without checking RecordState, unlike Fill, which enables them
            // only in the Edit or New state.
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

        /// <summary>
        /// Keep
        /// </summary>
        /// <returns></returns>
        private bool Keep()
        {
            // Copies every box's InputText back under the same key that Fill read. No value is
            // checked or converted on the way.
            this.MaintenanceElements["AllowPasswordAttempts.Global"] = this.mibAllowPassAttempts.InputText;
            this.MaintenanceElements["ChangePasswordDays.Global"] = this.mibChangePassDays.InputText;
            this.MaintenanceElements["PasswordMinimumSize.Global"] = this.mibPassMinimumSize.InputText;
            this.MaintenanceElements["PasswordStartAlpha.Global"] = this.mibPassStartAlpha.InputText;
            this.MaintenanceElements["PasswordSpecialCharacter.Global"] = this.mibPassSpecialChar.InputText;
            this.MaintenanceElements["PasswordNumericCharacter.Global"] = this.mibPassNumericChar.InputText;
            this.MaintenanceElements["PasswordAlphaCharacter.Global"] = this.mibPassAlphaChar.InputText;
            this.MaintenanceElements["PasswordLowerCase.Global"] = this.mibPassLowerCase.InputText;
            this.MaintenanceElements["PasswordUpperCase.Global"] = this.mibPassUpperCase.InputText;
            this.MaintenanceElements["PasswordSamePrevious.Global"] = this.mibNoMatchPassword.InputText;            
            this.MaintenanceElements["PasswordSameUserName.Global"] = this.mibNoMatchUserName.InputText;
            this.MaintenanceElements["PasswordSameFirstName.Global"] = this.mibNoMatchFirstName.InputText;
            this.MaintenanceElements["PasswordSameLastName.Global"] = this.mibNoMatchLastName.InputText;
            this.MaintenanceElements["SaveMultipleUserAccess.Global"] = this.mibMultipleUserAccess.InputText;
            this.MaintenanceElements["ShowMulitplerUserAccess.Global"] = this.mibShowMulitplerUserAccess.InputText;
            
            // Always reports success, which ExecuteAction returns for the Keep action.
            return true;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// ExecuteAction
        /// </summary>
        /// <param name="maintenanceAction"></param>
        /// <returns></returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release returns false, and Keep and Verify return true. Fill, Edit and Print do
            // their work and then reach the final return false, as does any action not listed
            // here.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return this.Release();                    
                case eMaintenanceAction.Fill:
                    this.Fill();
                    break;
                case eMaintenanceAction.Edit:
                    this.Edit();
                    break;
                case eMaintenanceAction.Keep:
                    return this.Keep();
                case eMaintenanceAction.Print:
                    // Opens report selection for the current record. It passes the controller,
                    // RecordID, the work area's "LookUpTableName" attribute and "Hospital", and
                    // null for the other two arguments.
                    cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, this.MaintenanceElements.RecordID, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Hospital", null);
                    break;
                case eMaintenanceAction.Verify:
                    // Verify accepts without checking anything, so any entered text passes.
                    return true;
            }

            return false;
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// ProcessKeyPreview
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0100 is the Windows WM_KEYDOWN message. When the key is Enter, focus moves to the
            // next control in tab order, as Tab would.
            if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Enter)
            {
                this.ProcessTabKey(true);
            }

            // The base class still processes every message, including Enter, after the focus move
            // above.
            return base.ProcessKeyPreview(ref m);
        }

        #endregion Protected Methods

        #region Event Handler

        /// <summary>
        /// Passes the focused box on to the base class, so the host learns which field is active.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// The new text is not used, because only the fact of a change matters.
        /// </summary>
        private void MaintenanceValueChanged_EventHandler(string value)
        {
            this.IsUpdated = true;
        }

        #endregion Event Handler
        #region Designer generated code

        /// <summary>
        /// Container checked by Dispose below. InitializeComponent never assigns it, so it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Labels only show fixed captions, and their placement and tab order come from
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label lblPassMinimumSize;
        private System.Windows.Forms.Label lblChangePasswordDays;
        private System.Windows.Forms.Label lblAllowPasswordAttempts;
        private System.Windows.Forms.Label lblMultipleUserSave;
        private System.Windows.Forms.Label lblShowMultipleUserScreen;
        /// <summary>
        /// The input boxes handled by Build, Fill and Keep. Each one sits at x = 330 next to its
        /// label at x = 20 on the same row.
        /// </summary>
        private MaintenanceInputBox mibShowMulitplerUserAccess;
        private MaintenanceInputBox mibMultipleUserAccess;
        private MaintenanceInputBox mibPassMinimumSize;
        private MaintenanceInputBox mibChangePassDays;
        private MaintenanceInputBox mibAllowPassAttempts;
        private MaintenanceInputBox mibPassNumericChar;
        private MaintenanceInputBox mibPassSpecialChar;
        private MaintenanceInputBox mibPassStartAlpha;
        private System.Windows.Forms.Label lblNoMatchFirstName;
        private System.Windows.Forms.Label lblNoMatchUserName;
        private System.Windows.Forms.Label lblNoMatchPassword;
        private System.Windows.Forms.Label lblPassUpperCase;
        private System.Windows.Forms.Label lblPassLowerCase;
        private System.Windows.Forms.Label lblPassAlphaChar;
        private System.Windows.Forms.Label lblPassNumericChar;
        private System.Windows.Forms.Label lblPassSpecialChar;
        private System.Windows.Forms.Label lblPassStartAlpha;                
        private System.Windows.Forms.Label lblNoMatchLastName;
        private MaintenanceInputBox mibPassAlphaChar;
        private MaintenanceInputBox mibPassLowerCase;
        private MaintenanceInputBox mibPassUpperCase;
        private MaintenanceInputBox mibNoMatchPassword;
        private MaintenanceInputBox mibNoMatchUserName;
        private MaintenanceInputBox mibNoMatchFirstName;
        private MaintenanceInputBox mibNoMatchLastName;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose and only when it exists. The base
            // call follows in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPassMinimumSize = new System.Windows.Forms.Label();
            this.lblChangePasswordDays = new System.Windows.Forms.Label();
            this.lblAllowPasswordAttempts = new System.Windows.Forms.Label();
            this.lblMultipleUserSave = new System.Windows.Forms.Label();
            this.lblShowMultipleUserScreen = new System.Windows.Forms.Label();
            this.mibShowMulitplerUserAccess = new MaintenanceInputBox();
            this.mibMultipleUserAccess = new MaintenanceInputBox();
            this.mibPassMinimumSize = new MaintenanceInputBox();
            this.mibChangePassDays = new MaintenanceInputBox();
            this.mibAllowPassAttempts = new MaintenanceInputBox();
            this.mibPassNumericChar = new MaintenanceInputBox();
            this.mibPassSpecialChar = new MaintenanceInputBox();
            this.mibPassStartAlpha = new MaintenanceInputBox();
            this.lblNoMatchFirstName = new System.Windows.Forms.Label();
            this.lblNoMatchUserName = new System.Windows.Forms.Label();
            this.lblNoMatchPassword = new System.Windows.Forms.Label();
            this.lblPassUpperCase = new System.Windows.Forms.Label();
            this.lblPassLowerCase = new System.Windows.Forms.Label();
            this.lblPassAlphaChar = new System.Windows.Forms.Label();
            this.lblPassNumericChar = new System.Windows.Forms.Label();
            this.lblPassSpecialChar = new System.Windows.Forms.Label();
            this.lblPassStartAlpha = new System.Windows.Forms.Label();            
            this.lblNoMatchLastName = new System.Windows.Forms.Label();
            this.mibPassAlphaChar = new MaintenanceInputBox();
            this.mibPassLowerCase = new MaintenanceInputBox();
            this.mibPassUpperCase = new MaintenanceInputBox();
            this.mibNoMatchPassword = new MaintenanceInputBox();
            this.mibNoMatchUserName = new MaintenanceInputBox();
            this.mibNoMatchFirstName = new MaintenanceInputBox();
            this.mibNoMatchLastName = new MaintenanceInputBox();
            this.SuspendLayout();
            // 
            // lblPassMinimumSize
            // 
            this.lblPassMinimumSize.AutoSize = true;
            this.lblPassMinimumSize.Location = new System.Drawing.Point(20, 102);
            this.lblPassMinimumSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassMinimumSize.Name = "lblPassMinimumSize";
            this.lblPassMinimumSize.Size = new System.Drawing.Size(199, 20);
            this.lblPassMinimumSize.TabIndex = 4;
            this.lblPassMinimumSize.Text = "Minimum Password Length";
            // 
            // lblChangePasswordDays
            // 
            this.lblChangePasswordDays.AutoSize = true;
            this.lblChangePasswordDays.Location = new System.Drawing.Point(20, 62);
            this.lblChangePasswordDays.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChangePasswordDays.Name = "lblChangePasswordDays";
            this.lblChangePasswordDays.Size = new System.Drawing.Size(178, 20);
            this.lblChangePasswordDays.TabIndex = 2;
            this.lblChangePasswordDays.Text = "Change Password Days";
            // 
            // lblAllowPasswordAttempts
            // 
            this.lblAllowPasswordAttempts.AutoSize = true;
            this.lblAllowPasswordAttempts.Location = new System.Drawing.Point(20, 18);
            this.lblAllowPasswordAttempts.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAllowPasswordAttempts.Name = "lblAllowPasswordAttempts";
            this.lblAllowPasswordAttempts.Size = new System.Drawing.Size(188, 20);
            this.lblAllowPasswordAttempts.TabIndex = 0;
            this.lblAllowPasswordAttempts.Text = "Allow Password Attempts";
            // 
            // lblMultipleUserSave
            // 
            this.lblMultipleUserSave.AutoSize = true;
            this.lblMultipleUserSave.Location = new System.Drawing.Point(20, 543);
            this.lblMultipleUserSave.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMultipleUserSave.Name = "lblMultipleUserSave";
            this.lblMultipleUserSave.Size = new System.Drawing.Size(197, 20);
            this.lblMultipleUserSave.TabIndex = 26;
            this.lblMultipleUserSave.Text = "Multiple User Access Save";
            // 
            // lblShowMultipleUserScreen
            // 
            this.lblShowMultipleUserScreen.AutoSize = true;
            this.lblShowMultipleUserScreen.Location = new System.Drawing.Point(20, 583);
            this.lblShowMultipleUserScreen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowMultipleUserScreen.Name = "lblShowMultipleUserScreen";
            this.lblShowMultipleUserScreen.Size = new System.Drawing.Size(230, 20);
            this.lblShowMultipleUserScreen.TabIndex = 28;
            this.lblShowMultipleUserScreen.Text = "Show Multiple User Access List";
            // 
            // mibShowMulitplerUserAccess
            // 
            this.mibShowMulitplerUserAccess.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowMulitplerUserAccess.InputText = "";
            this.mibShowMulitplerUserAccess.Location = new System.Drawing.Point(330, 577);
            this.mibShowMulitplerUserAccess.MaintenanceInputProperty = null;
            this.mibShowMulitplerUserAccess.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibShowMulitplerUserAccess.MaxLength = 0;
            this.mibShowMulitplerUserAccess.Name = "mibShowMulitplerUserAccess";
            this.mibShowMulitplerUserAccess.Size = new System.Drawing.Size(258, 31);
            this.mibShowMulitplerUserAccess.TabIndex = 29;
            this.mibShowMulitplerUserAccess.TagText = "";
            // 
            // mibMultipleUserAccess
            // 
            this.mibMultipleUserAccess.BackColor = System.Drawing.SystemColors.Window;
            this.mibMultipleUserAccess.InputText = "";
            this.mibMultipleUserAccess.Location = new System.Drawing.Point(330, 537);
            this.mibMultipleUserAccess.MaintenanceInputProperty = null;
            this.mibMultipleUserAccess.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibMultipleUserAccess.MaxLength = 0;
            this.mibMultipleUserAccess.Name = "mibMultipleUserAccess";
            this.mibMultipleUserAccess.Size = new System.Drawing.Size(258, 31);
            this.mibMultipleUserAccess.TabIndex = 27;
            this.mibMultipleUserAccess.TagText = "";
            // 
            // mibPassMinimumSize
            // 
            this.mibPassMinimumSize.BackColor = System.Drawing.SystemColors.Window;
            this.mibPassMinimumSize.InputText = "";
            this.mibPassMinimumSize.Location = new System.Drawing.Point(330, 95);
            this.mibPassMinimumSize.MaintenanceInputProperty = null;
            this.mibPassMinimumSize.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPassMinimumSize.MaxLength = 0;
            this.mibPassMinimumSize.Name = "mibPassMinimumSize";
            this.mibPassMinimumSize.Size = new System.Drawing.Size(258, 31);
            this.mibPassMinimumSize.TabIndex = 5;
            this.mibPassMinimumSize.TagText = "";
            // 
            // mibChangePassDays
            // 
            this.mibChangePassDays.BackColor = System.Drawing.SystemColors.Window;
            this.mibChangePassDays.InputText = "";
            this.mibChangePassDays.Location = new System.Drawing.Point(330, 55);
            this.mibChangePassDays.MaintenanceInputProperty = null;
            this.mibChangePassDays.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibChangePassDays.MaxLength = 0;
            this.mibChangePassDays.Name = "mibChangePassDays";
            this.mibChangePassDays.Size = new System.Drawing.Size(258, 31);
            this.mibChangePassDays.TabIndex = 3;
            this.mibChangePassDays.TagText = "";
            // 
            // mibAllowPassAttempts
            // 
            this.mibAllowPassAttempts.BackColor = System.Drawing.SystemColors.Window;
            this.mibAllowPassAttempts.InputText = "";
            this.mibAllowPassAttempts.Location = new System.Drawing.Point(330, 11);
            this.mibAllowPassAttempts.MaintenanceInputProperty = null;
            this.mibAllowPassAttempts.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAllowPassAttempts.MaxLength = 0;
            this.mibAllowPassAttempts.Name = "mibAllowPassAttempts";
            this.mibAllowPassAttempts.Size = new System.Drawing.Size(258, 35);
            this.mibAllowPassAttempts.TabIndex = 1;
            this.mibAllowPassAttempts.TagText = "";
            // 
            // mibPassNumericChar
            // 
            this.mibPassNumericChar.BackColor = System.Drawing.SystemColors.Window;
            this.mibPassNumericChar.InputText = "";
            this.mibPassNumericChar.Location = new System.Drawing.Point(330, 222);
            this.mibPassNumericChar.MaintenanceInputProperty = null;
            this.mibPassNumericChar.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPassNumericChar.MaxLength = 0;
            this.mibPassNumericChar.Name = "mibPassNumericChar";
            this.mibPassNumericChar.Size = new System.Drawing.Size(22, 20);
            this.mibPassNumericChar.TabIndex = 11;
            this.mibPassNumericChar.TagText = "";
            // 
            // mibPassSpecialChar
            // 
            this.mibPassSpecialChar.BackColor = System.Drawing.SystemColors.Window;
            this.mibPassSpecialChar.InputText = "";
            this.mibPassSpecialChar.Location = new System.Drawing.Point(330, 182);
            this.mibPassSpecialChar.MaintenanceInputProperty = null;
            this.mibPassSpecialChar.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPassSpecialChar.MaxLength = 0;
            this.mibPassSpecialChar.Name = "mibPassSpecialChar";
            this.mibPassSpecialChar.Size = new System.Drawing.Size(22, 20);
            this.mibPassSpecialChar.TabIndex = 9;
            this.mibPassSpecialChar.TagText = "";
            // 
            // mibPassStartAlpha
            // 
            this.mibPassStartAlpha.BackColor = System.Drawing.SystemColors.Window;
            this.mibPassStartAlpha.InputText = "";
            this.mibPassStartAlpha.Location = new System.Drawing.Point(330, 142);
            this.mibPassStartAlpha.MaintenanceInputProperty = null;
            this.mibPassStartAlpha.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPassStartAlpha.MaxLength = 0;
            this.mibPassStartAlpha.Name = "mibPassStartAlpha";
            this.mibPassStartAlpha.Size = new System.Drawing.Size(22, 20);
            this.mibPassStartAlpha.TabIndex = 7;
            this.mibPassStartAlpha.TagText = "";
            // 
            // lblNoMatchFirstName
            // 
            this.lblNoMatchFirstName.AutoSize = true;
            this.lblNoMatchFirstName.Location = new System.Drawing.Point(20, 463);
            this.lblNoMatchFirstName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoMatchFirstName.Name = "lblNoMatchFirstName";
            this.lblNoMatchFirstName.Size = new System.Drawing.Size(236, 20);
            this.lblNoMatchFirstName.TabIndex = 22;
            this.lblNoMatchFirstName.Text = "Password Not Match First Name";
            // 
            // lblNoMatchUserName
            // 
            this.lblNoMatchUserName.AutoSize = true;
            this.lblNoMatchUserName.Location = new System.Drawing.Point(20, 423);
            this.lblNoMatchUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoMatchUserName.Name = "lblNoMatchUserName";
            this.lblNoMatchUserName.Size = new System.Drawing.Size(233, 20);
            this.lblNoMatchUserName.TabIndex = 20;
            this.lblNoMatchUserName.Text = "Password Not Match Username";
            // 
            // lblNoMatchPassword
            // 
            this.lblNoMatchPassword.AutoSize = true;
            this.lblNoMatchPassword.Location = new System.Drawing.Point(20, 383);
            this.lblNoMatchPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoMatchPassword.Name = "lblNoMatchPassword";
            this.lblNoMatchPassword.Size = new System.Drawing.Size(292, 20);
            this.lblNoMatchPassword.TabIndex = 18;
            this.lblNoMatchPassword.Text = "Password Not Match Previous Password";
            // 
            // lblPassUpperCase
            // 
            this.lblPassUpperCase.AutoSize = true;
            this.lblPassUpperCase.Location = new System.Drawing.Point(20, 343);
            this.lblPassUpperCase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassUpperCase.Name = "lblPassUpperCase";
            this.lblPassUpperCase.Size = new System.Drawing.Size(221, 20);
            this.lblPassUpperCase.TabIndex = 16;
            this.lblPassUpperCase.Text = "Password Include Upper-case";
            // 
            // lblPassLowerCase
            // 
            this.lblPassLowerCase.AutoSize = true;
            this.lblPassLowerCase.Location = new System.Drawing.Point(20, 302);
            this.lblPassLowerCase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassLowerCase.Name = "lblPassLowerCase";
            this.lblPassLowerCase.Size = new System.Drawing.Size(220, 20);
            this.lblPassLowerCase.TabIndex = 14;
            this.lblPassLowerCase.Text = "Password Include Lower-case";
            // 
            // lblPassAlphaChar
            // 
            this.lblPassAlphaChar.AutoSize = true;
            this.lblPassAlphaChar.Location = new System.Drawing.Point(20, 262);
            this.lblPassAlphaChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassAlphaChar.Name = "lblPassAlphaChar";
            this.lblPassAlphaChar.Size = new System.Drawing.Size(213, 20);
            this.lblPassAlphaChar.TabIndex = 12;
            this.lblPassAlphaChar.Text = "Password Include Alphabetic";
            // 
            // lblPassNumericChar
            // 
            this.lblPassNumericChar.AutoSize = true;
            this.lblPassNumericChar.Location = new System.Drawing.Point(20, 222);
            this.lblPassNumericChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassNumericChar.Name = "lblPassNumericChar";
            this.lblPassNumericChar.Size = new System.Drawing.Size(202, 20);
            this.lblPassNumericChar.TabIndex = 10;
            this.lblPassNumericChar.Text = "Password Include Numbers";
            // 
            // lblPassSpecialChar
            // 
            this.lblPassSpecialChar.AutoSize = true;
            this.lblPassSpecialChar.Location = new System.Drawing.Point(20, 182);
            this.lblPassSpecialChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassSpecialChar.Name = "lblPassSpecialChar";
            this.lblPassSpecialChar.Size = new System.Drawing.Size(272, 20);
            this.lblPassSpecialChar.TabIndex = 8;
            this.lblPassSpecialChar.Text = "Password Include Special Characters";
            // 
            // lblPassStartAlpha
            // 
            this.lblPassStartAlpha.AutoSize = true;
            this.lblPassStartAlpha.Location = new System.Drawing.Point(20, 142);
            this.lblPassStartAlpha.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassStartAlpha.Name = "lblPassStartAlpha";
            this.lblPassStartAlpha.Size = new System.Drawing.Size(228, 20);
            this.lblPassStartAlpha.TabIndex = 6;
            this.lblPassStartAlpha.Text = "Password Start with Alphabetic";
            // 
            // lblNoMatchLastName
            // 
            this.lblNoMatchLastName.AutoSize = true;
            this.lblNoMatchLastName.Location = new System.Drawing.Point(20, 503);
            this.lblNoMatchLastName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoMatchLastName.Name = "lblNoMatchLastName";
            this.lblNoMatchLastName.Size = new System.Drawing.Size(231, 20);
            this.lblNoMatchLastName.TabIndex = 24;
            this.lblNoMatchLastName.Text = "Passwod Not Match Last Name";
            // 
            // mibPassAlphaChar
            // 
            this.mibPassAlphaChar.BackColor = System.Drawing.SystemColors.Window;
            this.mibPassAlphaChar.InputText = "";
            this.mibPassAlphaChar.Location = new System.Drawing.Point(330, 262);
            this.mibPassAlphaChar.MaintenanceInputProperty = null;
            this.mibPassAlphaChar.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPassAlphaChar.MaxLength = 0;
            this.mibPassAlphaChar.Name = "mibPassAlphaChar";
            this.mibPassAlphaChar.Size = new System.Drawing.Size(22, 20);
            this.mibPassAlphaChar.TabIndex = 13;
            this.mibPassAlphaChar.TagText = "";
            // 
            // mibPassLowerCase
            // 
            this.mibPassLowerCase.BackColor = System.Drawing.SystemColors.Window;
            this.mibPassLowerCase.InputText = "";
            this.mibPassLowerCase.Location = new System.Drawing.Point(330, 302);
            this.mibPassLowerCase.MaintenanceInputProperty = null;
            this.mibPassLowerCase.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPassLowerCase.MaxLength = 0;
            this.mibPassLowerCase.Name = "mibPassLowerCase";
            this.mibPassLowerCase.Size = new System.Drawing.Size(22, 20);
            this.mibPassLowerCase.TabIndex = 15;
            this.mibPassLowerCase.TagText = "";
            // 
            // mibPassUpperCase
            // 
            this.mibPassUpperCase.BackColor = System.Drawing.SystemColors.Window;
            this.mibPassUpperCase.InputText = "";
            this.mibPassUpperCase.Location = new System.Drawing.Point(330, 343);
            this.mibPassUpperCase.MaintenanceInputProperty = null;
            this.mibPassUpperCase.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPassUpperCase.MaxLength = 0;
            this.mibPassUpperCase.Name = "mibPassUpperCase";
            this.mibPassUpperCase.Size = new System.Drawing.Size(22, 20);
            this.mibPassUpperCase.TabIndex = 17;
            this.mibPassUpperCase.TagText = "";
            // 
            // mibNoMatchPassword
            // 
            this.mibNoMatchPassword.BackColor = System.Drawing.SystemColors.Window;
            this.mibNoMatchPassword.InputText = "";
            this.mibNoMatchPassword.Location = new System.Drawing.Point(330, 383);
            this.mibNoMatchPassword.MaintenanceInputProperty = null;
            this.mibNoMatchPassword.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibNoMatchPassword.MaxLength = 0;
            this.mibNoMatchPassword.Name = "mibNoMatchPassword";
            this.mibNoMatchPassword.Size = new System.Drawing.Size(22, 20);
            this.mibNoMatchPassword.TabIndex = 19;
            this.mibNoMatchPassword.TagText = "";
            // 
            // mibNoMatchUserName
            // 
            this.mibNoMatchUserName.BackColor = System.Drawing.SystemColors.Window;
            this.mibNoMatchUserName.InputText = "";
            this.mibNoMatchUserName.Location = new System.Drawing.Point(330, 423);
            this.mibNoMatchUserName.MaintenanceInputProperty = null;
            this.mibNoMatchUserName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibNoMatchUserName.MaxLength = 0;
            this.mibNoMatchUserName.Name = "mibNoMatchUserName";
            this.mibNoMatchUserName.Size = new System.Drawing.Size(22, 20);
            this.mibNoMatchUserName.TabIndex = 21;
            this.mibNoMatchUserName.TagText = "";
            // 
            // mibNoMatchFirstName
            // 
            this.mibNoMatchFirstName.BackColor = System.Drawing.SystemColors.Window;
            this.mibNoMatchFirstName.InputText = "";
            this.mibNoMatchFirstName.Location = new System.Drawing.Point(330, 463);
            this.mibNoMatchFirstName.MaintenanceInputProperty = null;
            this.mibNoMatchFirstName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibNoMatchFirstName.MaxLength = 0;
            this.mibNoMatchFirstName.Name = "mibNoMatchFirstName";
            this.mibNoMatchFirstName.Size = new System.Drawing.Size(22, 20);
            this.mibNoMatchFirstName.TabIndex = 23;
            this.mibNoMatchFirstName.TagText = "";
            // 
            // mibNoMatchLastName
            // 
            this.mibNoMatchLastName.BackColor = System.Drawing.SystemColors.Window;
            this.mibNoMatchLastName.InputText = "";
            this.mibNoMatchLastName.Location = new System.Drawing.Point(330, 503);
            this.mibNoMatchLastName.MaintenanceInputProperty = null;
            this.mibNoMatchLastName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibNoMatchLastName.MaxLength = 0;
            this.mibNoMatchLastName.Name = "mibNoMatchLastName";
            this.mibNoMatchLastName.Size = new System.Drawing.Size(22, 20);
            this.mibNoMatchLastName.TabIndex = 25;
            this.mibNoMatchLastName.TagText = "";
            // 
            // GlobalElementAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibNoMatchLastName);
            this.Controls.Add(this.mibNoMatchFirstName);
            this.Controls.Add(this.mibNoMatchUserName);
            this.Controls.Add(this.mibNoMatchPassword);
            this.Controls.Add(this.mibPassUpperCase);
            this.Controls.Add(this.mibPassLowerCase);
            this.Controls.Add(this.mibPassAlphaChar);
            this.Controls.Add(this.mibPassNumericChar);
            this.Controls.Add(this.mibPassSpecialChar);
            this.Controls.Add(this.mibPassStartAlpha);
            this.Controls.Add(this.lblNoMatchFirstName);
            this.Controls.Add(this.lblNoMatchUserName);
            this.Controls.Add(this.lblNoMatchPassword);
            this.Controls.Add(this.lblPassUpperCase);
            this.Controls.Add(this.lblPassLowerCase);
            this.Controls.Add(this.lblPassAlphaChar);
            this.Controls.Add(this.lblPassNumericChar);
            this.Controls.Add(this.lblPassSpecialChar);
            this.Controls.Add(this.lblPassStartAlpha);            
            this.Controls.Add(this.lblNoMatchLastName);
            this.Controls.Add(this.mibShowMulitplerUserAccess);
            this.Controls.Add(this.mibMultipleUserAccess);
            this.Controls.Add(this.mibPassMinimumSize);
            this.Controls.Add(this.mibChangePassDays);
            this.Controls.Add(this.mibAllowPassAttempts);
            this.Controls.Add(this.lblShowMultipleUserScreen);
            this.Controls.Add(this.lblMultipleUserSave);
            this.Controls.Add(this.lblPassMinimumSize);
            this.Controls.Add(this.lblChangePasswordDays);
            this.Controls.Add(this.lblAllowPasswordAttempts);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "GlobalElementAccount";
            this.Size = new System.Drawing.Size(665, 628);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
       
        #endregion Designer generated code
    }
}

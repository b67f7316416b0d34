/*
 * Shows nine access settings of a user profile, each in a MaintenanceInputBox set up as a combo
 * checked against the "YN" entries of the "LU_Maintenance" lookup. The host drives the panel
 * through ExecuteAction. Fill copies values from the shared MaintenanceElements store into the
 * boxes, and Keep copies them back under the same nine keys. Cancel reloads from the store, and
 * Release keeps the values and then returns false. Any value change sets IsUpdated, which Fill
 * clears, and a positive RoleID locks every control against editing.
 */
using LORLANIX.Common;
using System.Windows.Forms;
using System.ComponentModel;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{  
    /// <summary>
    /// Works as one maintenance work area. Its private transaction methods are reached only through
    /// the ExecuteAction override.
    /// </summary>
    public class UserProfileAccessTools : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Disposed in Dispose, but only when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// InitializeComponent has to run first, because Build calls methods on the boxes it
        /// creates. MaintenanceElements has to be set before Build, because Build reads
        /// CoreController from it.
        /// </summary>
        public UserProfileAccessTools(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            this.MaintenanceElements = maintenanceElements;

            this.Build();

            // All nine boxes send focus changes to one handler, so a new box needs its own line
            // here to report focus.
            this.mibAccessFileCreate.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibAccessBatchGrouper.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibAccessBatchInterface.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibAccessPurgeUndelete.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibAccessEditsEngine.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibAccessAbstProfile.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibAccessWRP.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibAccessDBUpdate.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibAccessHDIU.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Every box is wired to the same dirty-flag handler. A box left off this list would
            // change without setting IsUpdated.
            this.mibAccessFileCreate.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibAccessBatchGrouper.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibAccessBatchInterface.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibAccessPurgeUndelete.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibAccessEditsEngine.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibAccessAbstProfile.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibAccessWRP.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibAccessDBUpdate.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibAccessHDIU.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }

        #region Properties
        /// <summary>
        /// A key-value store shared with the host. Fill reads it and Keep writes it using the same
        /// nine key strings, so a renamed key has to change in both places.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion

        #region Methods

        #region Build
        /// <summary>
        /// Hides the progress bar and message view and shows the status bar. It then gives every
        /// box identical combo settings taken from the core control detail.
        /// </summary>
        private void Build()
        {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;
            // The nine calls differ only in which box they target, so changing one field's lookup
            // means editing only its own line.
            this.mibAccessFileCreate.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            this.mibAccessBatchGrouper.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            this.mibAccessBatchInterface.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            this.mibAccessPurgeUndelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            this.mibAccessEditsEngine.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            this.mibAccessAbstProfile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            this.mibAccessWRP.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            this.mibAccessDBUpdate.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            this.mibAccessHDIU.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
        }
        #endregion Build

        #region Setup
        #region SetControlsRecordState
        /// <summary>
        /// A RoleID above zero overrides the requested state. For example, RoleID "7" parses to 7,
        /// which is greater than 0, so the controls are disabled even when Edit asked for true,
        /// while a RoleID of 0 leaves the request as given.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            if (cCommonMethods.ParseLong(this.MaintenanceElements["RoleID"]) > 0)
            {
                //Cannot make any changes to Role Maintenance-controlled UserProfiles.
                enable = false;
            }

            // Acts on the whole child collection, labels included, not just the input boxes.
            cSetXceedControlsRecordState.Execute(this.Controls, enable);
        }
        #endregion SetControlsRecordState
        #endregion Setup

        #region Transactions
        #region Release
        /// <summary>
        /// Writes the current box values into the store through Keep. It then returns false
        /// whatever Keep returned.
        /// </summary>
        private bool Release()
        {
            this.Keep();
            return false;
        }
        #endregion Release

        #region Fill
        /// <summary>
        /// Loads the record into the boxes and decides from the record state whether they can be
        /// edited.
        /// </summary>
        private void Fill()
        {
            // Clears every control first, so no value from an earlier record is left behind.
            cClearXceedControls.Execute(this.Controls);

            // Key names do not always match the box names. mibAccessAbstProfile reads
            // "AccessAbstractProfile", and mibAccessWRP reads "AccessWinRecsPatchWRP".
            this.mibAccessFileCreate.InputText = this.MaintenanceElements["AccessFileCreate"];
            this.mibAccessBatchGrouper.InputText = this.MaintenanceElements["AccessBatchGrouper"];
            this.mibAccessBatchInterface.InputText = this.MaintenanceElements["AccessBatchInterface"];
            this.mibAccessPurgeUndelete.InputText = this.MaintenanceElements["AccessPurgeUndelete"];
            this.mibAccessEditsEngine.InputText = this.MaintenanceElements["AccessEditsEngine"];
            this.mibAccessAbstProfile.InputText = this.MaintenanceElements["AccessAbstractProfile"];
            this.mibAccessWRP.InputText = this.MaintenanceElements["AccessWinRecsPatchWRP"];
            this.mibAccessDBUpdate.InputText = this.MaintenanceElements["AccessDatabaseUpdate"];
            this.mibAccessHDIU.InputText = this.MaintenanceElements["AccessHDIU"];

            // Only the Edit and New states ask for editable controls, and every other state leaves
            // them read-only. Either way, the RoleID rule can still disable them.
            this.SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // Set after the boxes are loaded, so a freshly filled panel reports no pending
            // changes.
            this.IsUpdated = false;
        }
        #endregion

        #region New
        /// <summary>
        /// Clears the boxes and asks for editable controls. IsUpdated is left unchanged, and a
        /// positive RoleID still keeps the controls disabled.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            this.SetControlsRecordState(true);
        }
        #endregion New

        #region Edit
        /// <summary>
        /// Keeps the values already shown and only unlocks the controls, subject to the RoleID
        /// rule.
        /// </summary>
        private void Edit()
        {
            this.SetControlsRecordState(true);
        }
        #endregion Edit

        #region Keep
        /// <summary>
        /// Copies all nine box texts into the store without any checks and always reports success.
        /// </summary>
        private bool Keep()
        {
            this.MaintenanceElements["AccessFileCreate"] = this.mibAccessFileCreate.InputText;
            this.MaintenanceElements["AccessBatchGrouper"] = this.mibAccessBatchGrouper.InputText;
            this.MaintenanceElements["AccessBatchInterface"] = this.mibAccessBatchInterface.InputText;
            this.MaintenanceElements["AccessPurgeUndelete"] = this.mibAccessPurgeUndelete.InputText;
            this.MaintenanceElements["AccessEditsEngine"] = this.mibAccessEditsEngine.InputText;
            this.MaintenanceElements["AccessAbstractProfile"] = this.mibAccessAbstProfile.InputText;
            this.MaintenanceElements["AccessWinRecsPatchWRP"] = this.mibAccessWRP.InputText;
            this.MaintenanceElements["AccessDatabaseUpdate"] = this.mibAccessDBUpdate.InputText;
            this.MaintenanceElements["AccessHDIU"] = this.mibAccessHDIU.InputText;

            return true;
        }
        #endregion Keep

        #region Cancel
        /// <summary>
        /// Throws away unsaved edits by reloading from the store, which holds the values from the
        /// last Keep or load. It then reapplies the record state and clears IsUpdated.
        /// </summary>
        private void Cancel()
        {
            this.Fill();
        }
        #endregion Cancel
        #endregion Transactions

        #region ExecuteAction
        /// <summary>
        /// Routes host actions to the transaction methods. Release returns false, Keep and Verify
        /// return true, and every other action, handled or not, falls through to return false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release: { return this.Release(); }
                case eMaintenanceAction.Fill: { this.Fill(); break; }
                case eMaintenanceAction.New: { this.New(); break; }
                case eMaintenanceAction.Edit: { this.Edit(); break; }
                case eMaintenanceAction.Keep: { return this.Keep(); }
                case eMaintenanceAction.Cancel: { this.Cancel(); break; }
                case eMaintenanceAction.Print:
                    {
                        // Opens report selection for the current record ID, using the work area's
                        // "LookUpTableName" attribute and the "User" argument.
                        cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, this.MaintenanceElements.RecordID, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                        break;
                    }
                // Runs no checks, so any combination of values passes verification.
                case eMaintenanceAction.Verify: { return true; }
            }
            return false;
        }
        #endregion ExecuteAction
        #endregion Methods

        #region Event Handlers
        #region ProcessKeyPreview
        /// <summary>
        /// Makes Enter behave like Tab inside the panel.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Win32 WM_KEYDOWN message, so this reacts only to the press of the
            // Return key, not its release.
            if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Return)
            {
                // Moves forward in tab order, which runs through the boxes in TabIndex order from
                // FileCreate (1) to HDIU (17). WRP (13) comes before DBUpdate (15), even though
                // WRP is declared later.
                this.ProcessTabKey(true);
            }

            // The key message is still passed to the base, so Enter is not swallowed here.
            return base.ProcessKeyPreview(ref m);
        }
        #endregion ProcessKeyPreview

        #region MaintenanceInputFocus_EventHandler
        /// <summary>
        /// Forwards the focused box to the base class's field-focus notification.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        #endregion MaintenanceInputFocus_EventHandler

        #region MaintenanceInputValueChanged_EventHandler
        /// <summary>
        /// Ignores the new value and only marks the panel as changed.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            this.IsUpdated = true;
        }
        #endregion MaintenanceInputValueChanged_EventHandler
        #endregion Event Handlers

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblAccessFileCreate = new System.Windows.Forms.Label();
            this.lblAccessBatchGrouper = new System.Windows.Forms.Label();
            this.lblAccessBatchInterface = new System.Windows.Forms.Label();
            this.lblAccessPurgeUndelete = new System.Windows.Forms.Label();
            this.lblAccessEditsEngine = new System.Windows.Forms.Label();
            this.mibAccessPurgeUndelete = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessEditsEngine = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessBatchInterface = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessBatchGrouper = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessFileCreate = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessAbstProfile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAccessAbstProfile = new System.Windows.Forms.Label();
            this.mibAccessDBUpdate = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAccessDBUpdate = new System.Windows.Forms.Label();
            this.mibAccessHDIU = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAccessHDIU = new System.Windows.Forms.Label();
            this.mibAccessWRP = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAccessWRP = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // lblAccessFileCreate
            this.lblAccessFileCreate.AutoSize = true;
            this.lblAccessFileCreate.Location = new System.Drawing.Point(12, 20);
            this.lblAccessFileCreate.Name = "lblAccessFileCreate";
            this.lblAccessFileCreate.Size = new System.Drawing.Size(138, 15);
            this.lblAccessFileCreate.TabIndex = 0;
            this.lblAccessFileCreate.Text = "Access File Management";
            // lblAccessBatchGrouper
            this.lblAccessBatchGrouper.AutoSize = true;
            this.lblAccessBatchGrouper.Location = new System.Drawing.Point(12, 55);
            this.lblAccessBatchGrouper.Name = "lblAccessBatchGrouper";
            this.lblAccessBatchGrouper.Size = new System.Drawing.Size(122, 15);
            this.lblAccessBatchGrouper.TabIndex = 2;
            this.lblAccessBatchGrouper.Text = "Access Batch Grouper";
            // lblAccessBatchInterface
            this.lblAccessBatchInterface.AutoSize = true;
            this.lblAccessBatchInterface.Location = new System.Drawing.Point(12, 90);
            this.lblAccessBatchInterface.Name = "lblAccessBatchInterface";
            this.lblAccessBatchInterface.Size = new System.Drawing.Size(125, 15);
            this.lblAccessBatchInterface.TabIndex = 4;
            this.lblAccessBatchInterface.Text = "Access Batch Interface";
            // lblAccessPurgeUndelete
            this.lblAccessPurgeUndelete.AutoSize = true;
            this.lblAccessPurgeUndelete.Location = new System.Drawing.Point(12, 125);
            this.lblAccessPurgeUndelete.Name = "lblAccessPurgeUndelete";
            this.lblAccessPurgeUndelete.Size = new System.Drawing.Size(124, 15);
            this.lblAccessPurgeUndelete.TabIndex = 6;
            this.lblAccessPurgeUndelete.Text = "Access Purge/Recover";
            // lblAccessEditsEngine
            this.lblAccessEditsEngine.AutoSize = true;
            this.lblAccessEditsEngine.Location = new System.Drawing.Point(12, 160);
            this.lblAccessEditsEngine.Name = "lblAccessEditsEngine";
            this.lblAccessEditsEngine.Size = new System.Drawing.Size(145, 15);
            this.lblAccessEditsEngine.TabIndex = 8;
            this.lblAccessEditsEngine.Text = "Access Edits Management";
            // mibAccessPurgeUndelete
            this.mibAccessPurgeUndelete.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessPurgeUndelete.InputText = "";
            this.mibAccessPurgeUndelete.Location = new System.Drawing.Point(203, 121);
            this.mibAccessPurgeUndelete.MaintenanceInputProperty = null;
            this.mibAccessPurgeUndelete.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAccessPurgeUndelete.MaxLength = 0;
            this.mibAccessPurgeUndelete.Name = "mibAccessPurgeUndelete";
            this.mibAccessPurgeUndelete.Size = new System.Drawing.Size(201, 23);
            this.mibAccessPurgeUndelete.TabIndex = 7;
            this.mibAccessPurgeUndelete.TagText = "";
            // mibAccessEditsEngine
            this.mibAccessEditsEngine.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessEditsEngine.InputText = "";
            this.mibAccessEditsEngine.Location = new System.Drawing.Point(203, 156);
            this.mibAccessEditsEngine.MaintenanceInputProperty = null;
            this.mibAccessEditsEngine.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAccessEditsEngine.MaxLength = 0;
            this.mibAccessEditsEngine.Name = "mibAccessEditsEngine";
            this.mibAccessEditsEngine.Size = new System.Drawing.Size(201, 23);
            this.mibAccessEditsEngine.TabIndex = 9;
            this.mibAccessEditsEngine.TagText = "";
            // mibAccessBatchInterface
            this.mibAccessBatchInterface.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessBatchInterface.InputText = "";
            this.mibAccessBatchInterface.Location = new System.Drawing.Point(203, 86);
            this.mibAccessBatchInterface.MaintenanceInputProperty = null;
            this.mibAccessBatchInterface.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAccessBatchInterface.MaxLength = 0;
            this.mibAccessBatchInterface.Name = "mibAccessBatchInterface";
            this.mibAccessBatchInterface.Size = new System.Drawing.Size(201, 23);
            this.mibAccessBatchInterface.TabIndex = 5;
            this.mibAccessBatchInterface.TagText = "";
            // mibAccessBatchGrouper
            this.mibAccessBatchGrouper.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessBatchGrouper.InputText = "";
            this.mibAccessBatchGrouper.Location = new System.Drawing.Point(203, 51);
            this.mibAccessBatchGrouper.MaintenanceInputProperty = null;
            this.mibAccessBatchGrouper.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAccessBatchGrouper.MaxLength = 0;
            this.mibAccessBatchGrouper.Name = "mibAccessBatchGrouper";
            this.mibAccessBatchGrouper.Size = new System.Drawing.Size(201, 23);
            this.mibAccessBatchGrouper.TabIndex = 3;
            this.mibAccessBatchGrouper.TagText = "";
            // mibAccessFileCreate
            this.mibAccessFileCreate.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessFileCreate.InputText = "";
            this.mibAccessFileCreate.Location = new System.Drawing.Point(203, 16);
            this.mibAccessFileCreate.MaintenanceInputProperty = null;
            this.mibAccessFileCreate.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAccessFileCreate.MaxLength = 0;
            this.mibAccessFileCreate.Name = "mibAccessFileCreate";
            this.mibAccessFileCreate.Size = new System.Drawing.Size(201, 23);
            this.mibAccessFileCreate.TabIndex = 1;
            this.mibAccessFileCreate.TagText = "";
            // mibAccessAbstProfile
            this.mibAccessAbstProfile.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessAbstProfile.InputText = "";
            this.mibAccessAbstProfile.Location = new System.Drawing.Point(203, 191);
            this.mibAccessAbstProfile.MaintenanceInputProperty = null;
            this.mibAccessAbstProfile.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAccessAbstProfile.MaxLength = 0;
            this.mibAccessAbstProfile.Name = "mibAccessAbstProfile";
            this.mibAccessAbstProfile.Size = new System.Drawing.Size(201, 23);
            this.mibAccessAbstProfile.TabIndex = 11;
            this.mibAccessAbstProfile.TagText = "";
            // lblAccessAbstProfile
            this.lblAccessAbstProfile.AutoSize = true;
            this.lblAccessAbstProfile.Location = new System.Drawing.Point(12, 195);
            this.lblAccessAbstProfile.Name = "lblAccessAbstProfile";
            this.lblAccessAbstProfile.Size = new System.Drawing.Size(127, 15);
            this.lblAccessAbstProfile.TabIndex = 10;
            this.lblAccessAbstProfile.Text = "Access Abstract Profile";
            // mibAccessDBUpdate
            this.mibAccessDBUpdate.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessDBUpdate.InputText = "";
            this.mibAccessDBUpdate.Location = new System.Drawing.Point(203, 261);
            this.mibAccessDBUpdate.MaintenanceInputProperty = null;
            this.mibAccessDBUpdate.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAccessDBUpdate.MaxLength = 0;
            this.mibAccessDBUpdate.Name = "mibAccessDBUpdate";
            this.mibAccessDBUpdate.Size = new System.Drawing.Size(201, 23);
            this.mibAccessDBUpdate.TabIndex = 15;
            this.mibAccessDBUpdate.TagText = "";
            // lblAccessDBUpdate
            this.lblAccessDBUpdate.AutoSize = true;
            this.lblAccessDBUpdate.Location = new System.Drawing.Point(12, 265);
            this.lblAccessDBUpdate.Name = "lblAccessDBUpdate";
            this.lblAccessDBUpdate.Size = new System.Drawing.Size(135, 15);
            this.lblAccessDBUpdate.TabIndex = 14;
            this.lblAccessDBUpdate.Text = "Access Database Update";
            // mibAccessHDIU
            this.mibAccessHDIU.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessHDIU.InputText = "";
            this.mibAccessHDIU.Location = new System.Drawing.Point(203, 296);
            this.mibAccessHDIU.MaintenanceInputProperty = null;
            this.mibAccessHDIU.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAccessHDIU.MaxLength = 0;
            this.mibAccessHDIU.Name = "mibAccessHDIU";
            this.mibAccessHDIU.Size = new System.Drawing.Size(201, 23);
            this.mibAccessHDIU.TabIndex = 17;
            this.mibAccessHDIU.TagText = "";
            // lblAccessHDIU
            this.lblAccessHDIU.AutoSize = true;
            this.lblAccessHDIU.Location = new System.Drawing.Point(12, 300);
            this.lblAccessHDIU.Name = "lblAccessHDIU";
            this.lblAccessHDIU.Size = new System.Drawing.Size(88, 15);
            this.lblAccessHDIU.TabIndex = 16;
            this.lblAccessHDIU.Text = "Access to HDIU";
            // mibAccessWRP
            this.mibAccessWRP.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessWRP.InputText = "";
            this.mibAccessWRP.Location = new System.Drawing.Point(203, 226);
            this.mibAccessWRP.MaintenanceInputProperty = null;
            this.mibAccessWRP.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAccessWRP.MaxLength = 0;
            this.mibAccessWRP.Name = "mibAccessWRP";
            this.mibAccessWRP.Size = new System.Drawing.Size(201, 23);
            this.mibAccessWRP.TabIndex = 13;
            this.mibAccessWRP.TagText = "";
            // lblAccessWRP
            this.lblAccessWRP.AutoSize = true;
            this.lblAccessWRP.Location = new System.Drawing.Point(12, 230);
            this.lblAccessWRP.Name = "lblAccessWRP";
            this.lblAccessWRP.Size = new System.Drawing.Size(171, 15);
            this.lblAccessWRP.TabIndex = 12;
            this.lblAccessWRP.Text = "Access WinRecs Patches (WRP)";
            // UserProfileAccessTools
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibAccessWRP);
            this.Controls.Add(this.lblAccessWRP);
            this.Controls.Add(this.mibAccessHDIU);
            this.Controls.Add(this.lblAccessHDIU);
            this.Controls.Add(this.mibAccessDBUpdate);
            this.Controls.Add(this.lblAccessDBUpdate);
            this.Controls.Add(this.mibAccessAbstProfile);
            this.Controls.Add(this.lblAccessAbstProfile);
            this.Controls.Add(this.mibAccessPurgeUndelete);
            this.Controls.Add(this.mibAccessEditsEngine);
            this.Controls.Add(this.mibAccessBatchInterface);
            this.Controls.Add(this.mibAccessBatchGrouper);
            this.Controls.Add(this.mibAccessFileCreate);
            this.Controls.Add(this.lblAccessPurgeUndelete);
            this.Controls.Add(this.lblAccessEditsEngine);
            this.Controls.Add(this.lblAccessBatchInterface);
            this.Controls.Add(this.lblAccessBatchGrouper);
            this.Controls.Add(this.lblAccessFileCreate);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserProfileAccessTools";
            this.Size = new System.Drawing.Size(429, 350);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        private Label lblAccessFileCreate;
        private Label lblAccessBatchGrouper;
        private Label lblAccessBatchInterface;
        private Label lblAccessPurgeUndelete;
        private Label lblAccessEditsEngine;
        /// <summary>
        /// Each box sits at x 203, beside its label at x 12 on the same row, and the rows are 35
        /// pixels apart.
        /// </summary>
        private MaintenanceInputBox mibAccessFileCreate;
        private MaintenanceInputBox mibAccessBatchGrouper;
        private MaintenanceInputBox mibAccessBatchInterface;
        private MaintenanceInputBox mibAccessEditsEngine;
        private MaintenanceInputBox mibAccessPurgeUndelete;
        private MaintenanceInputBox mibAccessAbstProfile;
        private Label lblAccessAbstProfile;
        private MaintenanceInputBox mibAccessDBUpdate;
        private Label lblAccessDBUpdate;
        private MaintenanceInputBox mibAccessHDIU;
        private Label lblAccessHDIU;
        private MaintenanceInputBox mibAccessWRP;
        private Label lblAccessWRP;
        #endregion Component Designer generated code
    }
}

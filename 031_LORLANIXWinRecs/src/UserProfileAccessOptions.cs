// Forms
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
// WinRecs Controls
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// A maintenance panel with five access-level combo fields, which it copies to and from the
    /// shared MaintenanceElements record by string key. The host drives it through ExecuteAction:
    /// Fill loads the fields from the record, Keep writes them back, New clears them, Edit enables
    /// them, and Cancel reloads from the record. Build must run after MaintenanceElements is
    /// assigned, because it reads the core controller to set up each combo. Editing is switched off
    /// whenever RoleID parses above zero, and any value change marks the panel as updated.
    /// </summary>
    public class UserProfileAccessOptions : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components;
        private Label lblAccessRegionalProfile;
        private Label lblAccessHospitalProfile;
        private Label lblAccessUserProfile;
        private Label lblAccessInstitutionProfile;
        private Label lblAccessControlFile;
        private MaintenanceInputBox mibAccessRegionalProfile;
        private MaintenanceInputBox mibAccessHospitalProfile;
        private MaintenanceInputBox mibAccessInstitutionProfile;
        private MaintenanceInputBox mibAccessUserProfile;
        private MaintenanceInputBox mibAccessControlFile;


        /// <summary>
        /// The order matters: the designer controls must exist before MaintenanceElements is
        /// stored, and MaintenanceElements must be stored before Build reads it.
        /// </summary>
        public UserProfileAccessOptions(IMaintenanceElements maintenanceElements)
        {
            this.InitializeComponent();
            this.MaintenanceElements = maintenanceElements;
            this.Build();

            // All five inputs share one focus handler, which forwards the focused box to the base
            // class.
            this.mibAccessUserProfile.MaintenanceInputFocus += this.MaintenanceInputFocus_EventHandler;
            this.mibAccessControlFile.MaintenanceInputFocus += this.MaintenanceInputFocus_EventHandler;
            this.mibAccessRegionalProfile.MaintenanceInputFocus += this.MaintenanceInputFocus_EventHandler;
            this.mibAccessHospitalProfile.MaintenanceInputFocus += this.MaintenanceInputFocus_EventHandler;
            this.mibAccessInstitutionProfile.MaintenanceInputFocus += this.MaintenanceInputFocus_EventHandler;

            // All five inputs share one change handler, so editing any field raises the single
            // IsUpdated flag.
            this.mibAccessUserProfile.MaintenanceInputValueChanged += this.MaintenanceInputValueChanged_EventHandler;
            this.mibAccessControlFile.MaintenanceInputValueChanged += this.MaintenanceInputValueChanged_EventHandler;
            this.mibAccessRegionalProfile.MaintenanceInputValueChanged += this.MaintenanceInputValueChanged_EventHandler;
            this.mibAccessHospitalProfile.MaintenanceInputValueChanged += this.MaintenanceInputValueChanged_EventHandler;
            this.mibAccessInstitutionProfile.MaintenanceInputValueChanged += this.MaintenanceInputValueChanged_EventHandler;
        }


        private IMaintenanceElements MaintenanceElements { get; set; }


        /// <summary>
        /// Hides the progress bar and message view and keeps the status bar visible.
        /// </summary>
        private void Build()
        {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            // The user profile combo uses the "UserAccessLevel" lookup. The other four share the
            // "AccessLevel" lookup from the same "LU_Maintenance" source.
            this.mibAccessUserProfile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "UserAccessLevel"));
            this.mibAccessControlFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "AccessLevel"));
            this.mibAccessRegionalProfile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "AccessLevel"));
            this.mibAccessHospitalProfile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "AccessLevel"));
            this.mibAccessInstitutionProfile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "AccessLevel"));
        }


        /// <summary>
        /// The caller's enable request can be overridden here. For example, if RoleID is "12",
        /// ParseLong gives 12, which is above zero, so the fields stay locked even during Edit or
        /// New.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            if (cCommonMethods.ParseLong(this.MaintenanceElements["RoleID"]) > 0)
            {
                enable = false; // RoleID has been manually set
            }
            // Applies the state to every control in this.Controls, labels included.
            cSetXceedControlsRecordState.Execute(this.Controls, enable);
        }


        /// <summary>
        /// Saves the field values into the record but reports false to ExecuteAction, unlike Keep,
        /// which reports true.
        /// </summary>
        private bool Release()
        {
            this.Keep();
            return (false);
        }


        /// <summary>
        /// The new modifier hides the inherited Fill, so ExecuteAction calls this version.
        /// </summary>
        private new void Fill()
        {
            // Clears every control first, so nothing left over from the previous record remains
            // before the five keys are loaded.
            cClearXceedControls.Execute(this.Controls);

            this.mibAccessUserProfile.InputText = MaintenanceElements["AccessUserProfile"];
            this.mibAccessControlFile.InputText = MaintenanceElements["AccessControlFileMaintenance"];
            this.mibAccessRegionalProfile.InputText = MaintenanceElements["AccessRegionalProfile"];
            this.mibAccessHospitalProfile.InputText = MaintenanceElements["AccessHospitalProfile"];
            this.mibAccessInstitutionProfile.InputText = MaintenanceElements["AccessInstitutionProfile"];

            // Fields are enabled only when the record is in Edit or New state, and then only if
            // RoleID allows it.
            SetControlsRecordState(this.MaintenanceElements.RecordState == eMaintRecordState.Edit || this.MaintenanceElements.RecordState == eMaintRecordState.New);

            // Reset after the fields are loaded, so the panel starts out unmodified no matter what
            // change events the loads raised.
            this.IsUpdated = false;
        }


        /// <summary>
        /// Clears the inputs for a blank record. The enable request still passes through the RoleID
        /// check.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            SetControlsRecordState(true);
        }


        private void Edit()
        {
            SetControlsRecordState(true);
        }


        /// <summary>
        /// Each field is written back under the same key Fill read it from. The key
        /// "AccessControlFileMaintenance" feeds the control-file box.
        /// </summary>
        private bool Keep()
        {
            this.MaintenanceElements["AccessUserProfile"] = this.mibAccessUserProfile.InputText;
            this.MaintenanceElements["AccessControlFileMaintenance"] = this.mibAccessControlFile.InputText;
            this.MaintenanceElements["AccessRegionalProfile"] = this.mibAccessRegionalProfile.InputText;
            this.MaintenanceElements["AccessHospitalProfile"] = this.mibAccessHospitalProfile.InputText;
            this.MaintenanceElements["AccessInstitutionProfile"] = this.mibAccessInstitutionProfile.InputText;
            
            return (true);
        }


        /// <summary>
        /// Discards on-screen edits by reloading from the record, which Keep has not yet updated.
        /// </summary>
        private void Cancel()
        {
            this.Fill();
        }


        /// <summary>
        /// Release, Keep and Verify return their own results. Fill, New, Edit, Cancel, Print and
        /// any unlisted action fall through and return false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release: return (this.Release());
                case eMaintenanceAction.Fill: this.Fill(); break;
                case eMaintenanceAction.New: this.New(); break;
                case eMaintenanceAction.Edit: this.Edit(); break;
                case eMaintenanceAction.Keep: return (this.Keep());
                case eMaintenanceAction.Cancel: this.Cancel(); break;
                // Opens report selection for the current record ID, using the work area's
                // "LookUpTableName" attribute and the literal "User".
                case eMaintenanceAction.Print: cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, this.MaintenanceElements.RecordID, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null); break;
                case eMaintenanceAction.Verify: return true;
            }

            return (false);
        }


        /// <summary>
        /// Turns the Return key into forward tab navigation, so Enter moves to the next field. The
        /// message is still passed on to the base preview.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0100 is the Windows WM_KEYDOWN message, and WParam holds the virtual key code.
            if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Return)
            {
                this.ProcessTabKey(true);
            }

            return (base.ProcessKeyPreview(ref m));
        }


        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }


        /// <summary>
        /// The new value is ignored; only the fact that something changed is recorded.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            this.IsUpdated = true;
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose and only if it
        /// was created. Base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the five labels at x=15 and the five inputs at x=218, in rows 40 pixels apart.
        /// The tab indices alternate label and input from the top row down.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAccessRegionalProfile = new System.Windows.Forms.Label();
            this.lblAccessHospitalProfile = new System.Windows.Forms.Label();
            this.lblAccessUserProfile = new System.Windows.Forms.Label();
            this.lblAccessInstitutionProfile = new System.Windows.Forms.Label();
            this.lblAccessControlFile = new System.Windows.Forms.Label();
            this.mibAccessControlFile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessUserProfile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessInstitutionProfile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessHospitalProfile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessRegionalProfile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.SuspendLayout();
            // 
            // lblAccessRegionalProfile
            // 
            this.lblAccessRegionalProfile.AutoSize = true;
            this.lblAccessRegionalProfile.Location = new System.Drawing.Point(15, 112);
            this.lblAccessRegionalProfile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessRegionalProfile.Name = "lblAccessRegionalProfile";
            this.lblAccessRegionalProfile.Size = new System.Drawing.Size(180, 20);
            this.lblAccessRegionalProfile.TabIndex = 4;
            this.lblAccessRegionalProfile.Text = "Access Regional Profile ";
            // 
            // lblAccessHospitalProfile
            // 
            this.lblAccessHospitalProfile.AutoSize = true;
            this.lblAccessHospitalProfile.Location = new System.Drawing.Point(15, 152);
            this.lblAccessHospitalProfile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessHospitalProfile.Name = "lblAccessHospitalProfile";
            this.lblAccessHospitalProfile.Size = new System.Drawing.Size(175, 20);
            this.lblAccessHospitalProfile.TabIndex = 6;
            this.lblAccessHospitalProfile.Text = "Access Hospital Profile ";
            // 
            // lblAccessUserProfile
            // 
            this.lblAccessUserProfile.AutoSize = true;
            this.lblAccessUserProfile.Location = new System.Drawing.Point(15, 32);
            this.lblAccessUserProfile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessUserProfile.Name = "lblAccessUserProfile";
            this.lblAccessUserProfile.Size = new System.Drawing.Size(151, 20);
            this.lblAccessUserProfile.TabIndex = 0;
            this.lblAccessUserProfile.Text = "Access User Profile ";
            // 
            // lblAccessInstitutionProfile
            // 
            this.lblAccessInstitutionProfile.AutoSize = true;
            this.lblAccessInstitutionProfile.Location = new System.Drawing.Point(15, 192);
            this.lblAccessInstitutionProfile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessInstitutionProfile.Name = "lblAccessInstitutionProfile";
            this.lblAccessInstitutionProfile.Size = new System.Drawing.Size(187, 20);
            this.lblAccessInstitutionProfile.TabIndex = 8;
            this.lblAccessInstitutionProfile.Text = "Access Institution Profile ";
            // 
            // lblAccessControlFile
            // 
            this.lblAccessControlFile.AutoSize = true;
            this.lblAccessControlFile.Location = new System.Drawing.Point(15, 72);
            this.lblAccessControlFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessControlFile.Name = "lblAccessControlFile";
            this.lblAccessControlFile.Size = new System.Drawing.Size(145, 20);
            this.lblAccessControlFile.TabIndex = 2;
            this.lblAccessControlFile.Text = "Access Control File";
            // 
            // mibAccessControlFile
            // 
            this.mibAccessControlFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessControlFile.InputText = "";
            this.mibAccessControlFile.Location = new System.Drawing.Point(218, 66);
            this.mibAccessControlFile.MaintenanceInputProperty = null;
            this.mibAccessControlFile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessControlFile.MaxLength = 0;
            this.mibAccessControlFile.Name = "mibAccessControlFile";
            this.mibAccessControlFile.Size = new System.Drawing.Size(258, 31);
            this.mibAccessControlFile.TabIndex = 3;
            this.mibAccessControlFile.TagText = "";
            // 
            // mibAccessUserProfile
            // 
            this.mibAccessUserProfile.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessUserProfile.InputText = "";
            this.mibAccessUserProfile.Location = new System.Drawing.Point(218, 26);
            this.mibAccessUserProfile.MaintenanceInputProperty = null;
            this.mibAccessUserProfile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessUserProfile.MaxLength = 0;
            this.mibAccessUserProfile.Name = "mibAccessUserProfile";
            this.mibAccessUserProfile.Size = new System.Drawing.Size(258, 31);
            this.mibAccessUserProfile.TabIndex = 1;
            this.mibAccessUserProfile.TagText = "";
            // 
            // mibAccessInstitutionProfile
            // 
            this.mibAccessInstitutionProfile.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessInstitutionProfile.InputText = "";
            this.mibAccessInstitutionProfile.Location = new System.Drawing.Point(218, 186);
            this.mibAccessInstitutionProfile.MaintenanceInputProperty = null;
            this.mibAccessInstitutionProfile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessInstitutionProfile.MaxLength = 0;
            this.mibAccessInstitutionProfile.Name = "mibAccessInstitutionProfile";
            this.mibAccessInstitutionProfile.Size = new System.Drawing.Size(258, 31);
            this.mibAccessInstitutionProfile.TabIndex = 9;
            this.mibAccessInstitutionProfile.TagText = "";
            // 
            // mibAccessHospitalProfile
            // 
            this.mibAccessHospitalProfile.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessHospitalProfile.InputText = "";
            this.mibAccessHospitalProfile.Location = new System.Drawing.Point(218, 146);
            this.mibAccessHospitalProfile.MaintenanceInputProperty = null;
            this.mibAccessHospitalProfile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessHospitalProfile.MaxLength = 0;
            this.mibAccessHospitalProfile.Name = "mibAccessHospitalProfile";
            this.mibAccessHospitalProfile.Size = new System.Drawing.Size(258, 31);
            this.mibAccessHospitalProfile.TabIndex = 7;
            this.mibAccessHospitalProfile.TagText = "";
            // 
            // mibAccessRegionalProfile
            // 
            this.mibAccessRegionalProfile.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessRegionalProfile.InputText = "";
            this.mibAccessRegionalProfile.Location = new System.Drawing.Point(218, 106);
            this.mibAccessRegionalProfile.MaintenanceInputProperty = null;
            this.mibAccessRegionalProfile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessRegionalProfile.MaxLength = 0;
            this.mibAccessRegionalProfile.Name = "mibAccessRegionalProfile";
            this.mibAccessRegionalProfile.Size = new System.Drawing.Size(258, 31);
            this.mibAccessRegionalProfile.TabIndex = 5;
            this.mibAccessRegionalProfile.TagText = "";
            // 
            // UserProfileAccessOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibAccessControlFile);
            this.Controls.Add(this.mibAccessUserProfile);
            this.Controls.Add(this.mibAccessInstitutionProfile);
            this.Controls.Add(this.mibAccessHospitalProfile);
            this.Controls.Add(this.mibAccessRegionalProfile);
            this.Controls.Add(this.lblAccessControlFile);
            this.Controls.Add(this.lblAccessUserProfile);
            this.Controls.Add(this.lblAccessInstitutionProfile);
            this.Controls.Add(this.lblAccessHospitalProfile);
            this.Controls.Add(this.lblAccessRegionalProfile);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UserProfileAccessOptions";
            this.Size = new System.Drawing.Size(543, 237);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

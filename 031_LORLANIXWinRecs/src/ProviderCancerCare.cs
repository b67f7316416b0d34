/*
 * Provides a maintenance work area for a cancer-care provider record, binding five input boxes
 * (HCP status, HCP program, first name, surname, HCP number) to named entries in an
 * IMaintenanceElements store. The host drives it through ExecuteAction: Fill copies stored values
 * into the boxes, Keep copies them back, and New, Edit and Cancel switch the boxes between empty,
 * editable and reloaded states. The constructor needs the elements object before Build runs,
 * because Build reads the core controller from it. Any value change raises IsUpdated, and Fill
 * clears it again.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Tools;
using LORLANIX.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{    
    public class ProviderCancerCare : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Holds designer-created components such as errorProvider1 so that Dispose can release
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHCPNumber;
        private System.Windows.Forms.Label lblHCPProgram;
        private System.Windows.Forms.Label lblProviderStatus;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.ErrorProvider errorProvider1;

        /// <summary>
        /// Each box is created by InitializeComponent, typed by Build and bound to one element key
        /// in Fill and Keep.
        /// </summary>
        private MaintenanceInputBox mibLastName;
        private MaintenanceInputBox mibFirstName;
        private MaintenanceInputBox mibHCPProgram;
        private MaintenanceInputBox mibHCPStatus;
        private MaintenanceInputBox mibHCPNumber;

        public ProviderCancerCare(IMaintenanceElements maintenanceElements)
        {
            // Must run first, since Build and the event wiring below use the input boxes it
            // creates.
            InitializeComponent();
            // Get reference to the maintenanceElement
            this.MaintenanceElements = maintenanceElements;

            // Build reads MaintenanceElements.CoreController, so it must come after the assignment
            // above.
            Build();

            // Wire-up 'MaintenanceInputFocus' events from the various 'IMaintenanceInput' using controls.
            this.mibHCPStatus.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibHCPProgram.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibFirstName.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibLastName.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            this.mibHCPNumber.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Wire-up 'MaintenanceInputValueChanged' events from the various 'IMaintenanceInput' using controls.
            this.mibHCPStatus.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibHCPProgram.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibFirstName.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibLastName.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            this.mibHCPNumber.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }
        private IMaintenanceElements MaintenanceElements { get; set; }
        private void DisableControls()
        {
            this.mibHCPStatus.EnableControl(false);
            this.mibHCPProgram.EnableControl(false);
            this.mibFirstName.EnableControl(false);
            this.mibLastName.EnableControl(false);
            this.mibHCPNumber.EnableControl(false);
        }

        /// <summary>
        /// Hides the progress bar and message view and shows the status bar. The two status and
        /// program boxes become system combos filled from the "LU_LookUps" table by the code given.
        /// The three text boxes are set as strings, with their length limits applied after Build.
        /// </summary>
        private void Build()
        {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            this.mibHCPStatus.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 0, "LU_LookUps", "400608"));
            this.mibHCPProgram.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 0, "LU_LookUps", "400609"));

            this.mibFirstName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String) );
            mibFirstName.MaxLength = 50;
            this.mibLastName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLastName.MaxLength = 50;
            this.mibHCPNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibHCPNumber.MaxLength = 15;
        }

        /// <summary>
        /// Writes the boxes back through Keep, but always reports false whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }
        private void Fill()
        {
            // Clears every control first, so a key missing from the store cannot leave an old
            // value showing.
            cClearXceedControls.Execute(this.Controls);

            mibHCPStatus.InputText = MaintenanceElements["HCPStatus"];
            mibHCPProgram.InputText = MaintenanceElements["HCPProgramCode"];
            mibFirstName.InputText = MaintenanceElements["ProvdrFirstName"];
            mibLastName.InputText = MaintenanceElements["ProvdrSurName"];
            mibHCPNumber.InputText = MaintenanceElements["HCPNumber"];

            // Boxes are editable only when the record is in the Edit or New state, and read-only
            // otherwise.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // Reset last, so the form counts as unchanged right after a reload.
            IsUpdated = false;
        }
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            cSetXceedControlsRecordState.Execute(this.Controls, true);
            // A new record starts with this fixed code already chosen in the HCP status combo.
            mibHCPStatus.InputText = "22251";
        }

        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

        /// <summary>
        /// Uses the same five keys as Fill, so renaming a key means changing it in both methods.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["HCPStatus"] = mibHCPStatus.InputText;
            MaintenanceElements["HCPProgramCode"] = mibHCPProgram.InputText;
            MaintenanceElements["ProvdrFirstName"] = mibFirstName.InputText;
            MaintenanceElements["ProvdrSurName"] = mibLastName.InputText;
            MaintenanceElements["HCPNumber"] = mibHCPNumber.InputText;
            return true;
        }

        private void Cancel()
        {
            // Reloads the stored values, dropping any edits not yet written back by Keep.
            Fill();
        }

        /// <summary>
        /// Returns true only for Keep and Verify. Release, the void actions and any action not
        /// listed return false. Print passes the record ID and the work area's "LookUpTableName"
        /// attribute to the report selector under "Provider".
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return Release();
                case eMaintenanceAction.Fill: // Called from toolstrip and from maintenanceworkareaelements.Reinstate
                    Fill();
                    break;
                case eMaintenanceAction.New:
                    New();
                    break;
                case eMaintenanceAction.Edit:
                    Edit();
                    break;
                case eMaintenanceAction.Keep:
                    return Keep();
                case eMaintenanceAction.Cancel:
                    Cancel();
                    break;
                case eMaintenanceAction.Print:
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Provider", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        // Set the focus using the tab key for smaller inputbox, else tab to the next 'MaintenanceInputBox'
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // On a key-down of Enter, focus moves to the next control in tab order. The message
            // still goes to the base handler afterwards.
            if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Enter)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Passes the focused box on to the base class notification.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // The new value is ignored. Any change in any box only marks the form as modified.
            IsUpdated = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels take even tab indices and inputs take odd ones, so tabbing runs status, program,
        /// first name, surname, then number. The designer leaves MaxLength at 0, and Build replaces
        /// it with the real limits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblHCPNumber = new System.Windows.Forms.Label();
            this.lblHCPProgram = new System.Windows.Forms.Label();
            this.lblProviderStatus = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.mibHCPNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibHCPStatus = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibHCPProgram = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFirstName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLastName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHCPProgram
            // 
            this.lblHCPProgram.AutoSize = true;
            this.lblHCPProgram.Location = new System.Drawing.Point(10, 37);
            this.lblHCPProgram.Name = "lblHCPProgram";
            this.lblHCPProgram.Size = new System.Drawing.Size(99, 13);
            this.lblHCPProgram.TabIndex = 2;
            this.lblHCPProgram.Text = "HCP Program Code";
            // 
            // lblProviderStatus
            // 
            this.lblProviderStatus.AutoSize = true;
            this.lblProviderStatus.Location = new System.Drawing.Point(10, 11);
            this.lblProviderStatus.Name = "lblProviderStatus";
            this.lblProviderStatus.Size = new System.Drawing.Size(62, 13);
            this.lblProviderStatus.TabIndex = 0;
            this.lblProviderStatus.Text = "HCP Status";
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(10, 63);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(99, 13);
            this.lblFirstName.TabIndex = 4;
            this.lblFirstName.Text = "Provider First Name";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(10, 89);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(91, 13);
            this.lblLastName.TabIndex = 6;
            this.lblLastName.Text = "Provider Surname";
            // 
            // lblHCPNumber
            // 
            this.lblHCPNumber.AutoSize = true;
            this.lblHCPNumber.Location = new System.Drawing.Point(10, 115);
            this.lblHCPNumber.Name = "lblHCPNumber";
            this.lblHCPNumber.Size = new System.Drawing.Size(99, 13);
            this.lblHCPNumber.TabIndex = 8;
            this.lblHCPNumber.Text = "HCP Number";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // mibHCPNumber
            // 
            this.mibHCPNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibHCPNumber.InputText = "";
            this.mibHCPNumber.Location = new System.Drawing.Point(155, 111);
            this.mibHCPNumber.MaintenanceInputProperty = null;
            this.mibHCPNumber.MaxLength = 0;
            this.mibHCPNumber.Name = "mibHCPNumber";
            this.mibHCPNumber.Size = new System.Drawing.Size(172, 20);
            this.mibHCPNumber.TabIndex = 9;
            this.mibHCPNumber.TagText = "";
            // 
            // mibHCPStatus
            // 
            this.mibHCPStatus.BackColor = System.Drawing.SystemColors.Window;
            this.mibHCPStatus.InputText = "";
            this.mibHCPStatus.Location = new System.Drawing.Point(155, 7);
            this.mibHCPStatus.MaintenanceInputProperty = null;
            this.mibHCPStatus.MaxLength = 0;
            this.mibHCPStatus.Name = "mibHCPStatus";
            this.mibHCPStatus.Size = new System.Drawing.Size(172, 20);
            this.mibHCPStatus.TabIndex = 1;
            this.mibHCPStatus.TagText = "";
            // 
            // mibHCPProgram
            // 
            this.mibHCPProgram.BackColor = System.Drawing.SystemColors.Window;
            this.mibHCPProgram.InputText = "";
            this.mibHCPProgram.Location = new System.Drawing.Point(155, 33);
            this.mibHCPProgram.MaintenanceInputProperty = null;
            this.mibHCPProgram.MaxLength = 0;
            this.mibHCPProgram.Name = "mibHCPProgram";
            this.mibHCPProgram.Size = new System.Drawing.Size(172, 20);
            this.mibHCPProgram.TabIndex = 3;
            this.mibHCPProgram.TagText = "";
            // 
            // mibFirstName
            // 
            this.mibFirstName.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.mibFirstName.BackColor = System.Drawing.SystemColors.Window;
            this.mibFirstName.InputText = "";
            this.mibFirstName.Location = new System.Drawing.Point(155, 59);
            this.mibFirstName.MaintenanceInputProperty = null;
            this.mibFirstName.MaxLength = 0;
            this.mibFirstName.Name = "mibFirstName";
            this.mibFirstName.Size = new System.Drawing.Size(172, 20);
            this.mibFirstName.TabIndex = 5;
            this.mibFirstName.TagText = "";
            // 
            // mibLastName
            // 
            this.mibLastName.BackColor = System.Drawing.SystemColors.Window;
            this.mibLastName.InputText = "";
            this.mibLastName.Location = new System.Drawing.Point(155, 85);
            this.mibLastName.MaintenanceInputProperty = null;
            this.mibLastName.MaxLength = 0;
            this.mibLastName.Name = "mibLastName";
            this.mibLastName.Size = new System.Drawing.Size(172, 20);
            this.mibLastName.TabIndex = 7;
            this.mibLastName.TagText = "";
            // 
            // ProviderCancerCare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mibLastName);
            this.Controls.Add(this.mibFirstName);
            this.Controls.Add(this.mibHCPProgram);
            this.Controls.Add(this.mibHCPStatus);
            this.Controls.Add(this.mibHCPNumber);
            this.Controls.Add(this.lblHCPNumber);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.lblHCPProgram);
            this.Controls.Add(this.lblProviderStatus);
            this.Name = "ProviderCancerCare";
            this.Size = new System.Drawing.Size(347, 208);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

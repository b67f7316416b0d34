/*
 * Shows a user record's settings as nine inputs: eight check boxes and one lookup combo. Each
 * input is tied to a named key in the shared maintenance elements. The host drives the area
 * through ExecuteAction. Fill copies element values into the inputs and sets whether they can be
 * edited from the record state. Keep writes the inputs back, and Release saves through Keep. Any
 * input change sets IsUpdated, which Fill clears again. The constructor must create the controls,
 * then assign MaintenanceElements, and only then call Build, because Build reads the core
 * controller from those elements.
 */
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Plugs into the maintenance framework as a work area type, and receives all host commands
    /// through the ExecuteAction override.
    /// </summary>
    public class UserProfileNACRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Construction and Destruction

        /// <summary>
        /// Order matters: InitializeComponent creates the input boxes that Build and the event
        /// wiring then use, so calling either first would touch null fields.
        /// </summary>
        public UserProfileNACRS(IMaintenanceElements maintenanceElements)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Connect
            MaintenanceElements = maintenanceElements;
            // Build dereferences MaintenanceElements.CoreController, so the assignment just above
            // must come first.
            Build();

            // Connect Events
            mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            // Every input reports focus through one shared handler, which forwards the box to
            // OnMaintenanceFieldFocus.
            mibRecordProfile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRecordClone.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAutoCalcGrouper.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibShowCompleteMessage.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateNACRSFacilityFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReSetSubmissions.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEditHistorical.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSetFileCorrection.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Select All gets its own handler so it can tick the other boxes; every other input
            // only marks the area as changed.
            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
            mibRecordProfile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibRecordClone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAutoCalcGrouper.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibShowCompleteMessage.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateNACRSFacilityFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReSetSubmissions.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEditHistorical.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSetFileCorrection.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        
        }

        /// <summary>
        /// Get or set the maintenance elements
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Build the work area
        /// </summary>
        private void Build()
        {
            // Not used but required
            VisibleProgressBar = false;
            // The progress bar and message view are hidden and only the status bar is shown.
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Build the components
            mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            // Each check-box input is built against the same core control detail with the Check
            // data type.
            mibRecordProfile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRecordClone.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibAutoCalcGrouper.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowCompleteMessage.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateNACRSFacilityFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibReSetSubmissions.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEditHistorical.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            // Set File Correction is the only non-check input; it is built as a validated combo
            // showing user code and description, filled from the LU_Maintenance lookup with the
            // SetCorrect argument.
            mibSetFileCorrection.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 30, "LU_Maintenance", "SetCorrect"));
        }

        #endregion
 
        #region Work Area Control Routines

        /// <summary>
        /// Set the control record states
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            // If this is a standard user then do not allow new or edit
            if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                // A RoleID that parses above zero forces read-only whatever the caller asked. For
                // example, "3" gives 3 > 0, so enable becomes false, while "0" keeps the requested
                // state.
                enable = false;
            }

            // Auxillary
            cSetXceedControlsRecordState.Execute(Controls, enable);
        }

        /// <summary>
        /// Save and release the record lock
        /// </summary>
        private bool Release()
        {
            // Save the record
            Keep();

            // Override to notify they should not sync the lookup
            return false;
        }

        /// <summary>
        /// Fill the work area
        /// </summary>
        private void Fill()
        {
            // Clear the controls
            cClearXceedControls.Execute(Controls);

            // Fill the controls here
            mibSelectAll.InputText = MaintenanceElements["SelectAllNACRS"];
            // Each input reads the same element key that Keep later writes, so a key changed here
            // must also change in Keep or values would land under the wrong setting.
            mibRecordProfile.InputText = MaintenanceElements["RecordProfileNACRS"];
            mibRecordClone.InputText = MaintenanceElements["RecordCloneNACRS"];
            mibAutoCalcGrouper.InputText = MaintenanceElements["FlyCalcCACS"];
            mibShowCompleteMessage.InputText = MaintenanceElements["ShowCompleteNACRS"];
            mibCreateNACRSFacilityFile.InputText = MaintenanceElements["AmCareFacFile"];
            mibReSetSubmissions.InputText = MaintenanceElements["CanReSetA"];
            mibEditHistorical.InputText = MaintenanceElements["EditHistoricalNACRS"];
            // This holds the combo's selected code, not a check value.
            mibSetFileCorrection.InputText = MaintenanceElements["SetCorrect"];

            // Set visual style
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // Set
            IsUpdated = false;
        }

        /// <summary>
        /// Initialize the work area for a new record
        /// </summary>
        private void New()
        {
            // Clear the controls
            cClearXceedControls.Execute(Controls);

            // Set accessibility
            SetControlsRecordState(true);
        }

        /// <summary>
        /// Prepare the work area to edit the record
        /// </summary>
        private void Edit()
        {
            // Set accessibility
            SetControlsRecordState(true);
        }

        /// <summary>
        /// Prepare the work area to save the record
        /// </summary>
        private bool Keep()
        {
            // Save the controls here
            MaintenanceElements["SelectAllNACRS"] = mibSelectAll.InputText;
            // Keep copies every input back under the key Fill read it from, with no validation, so
            // whatever the inputs hold, including empty text, is stored.
            MaintenanceElements["RecordProfileNACRS"] = mibRecordProfile.InputText;
            MaintenanceElements["RecordCloneNACRS"] = mibRecordClone.InputText;
            MaintenanceElements["FlyCalcCACS"] = mibAutoCalcGrouper.InputText;
            MaintenanceElements["ShowCompleteNACRS"] = mibShowCompleteMessage.InputText;
            MaintenanceElements["AmCareFacFile"] = mibCreateNACRSFacilityFile.InputText;
            MaintenanceElements["CanReSetA"] = mibReSetSubmissions.InputText;
            MaintenanceElements["EditHistoricalNACRS"] = mibEditHistorical.InputText;
            MaintenanceElements["SetCorrect"] = mibSetFileCorrection.InputText;

            // Always true, and ExecuteAction returns this as the Keep result.
            return true;
        }

        /// <summary>
        /// Cancel the edit or new operation
        /// </summary>
        private void Cancel()
        {
            // Refill the record
            Fill();
        }

        /// <summary>
        /// Execute Actions in the maintenance work areas
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep and Verify return their own results. Fill, New, Edit, Cancel, Print
            // and any unlisted action reach the final false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    // Release saves through Keep but returns false, as its own comment notes, so
                    // the lookup is not synced.
                    return Release();
                case eMaintenanceAction.Fill:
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
                    // Opens report selection for this record, passing the record ID, the work
                    // area's LookUpTableName attribute and the "User" argument.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;
                case eMaintenanceAction.Verify:
                    // Verify performs no checks here and always succeeds.
                    return true;
            }
            return false;
        }
        #endregion

        #region Handlers

        /// <summary>
        /// Default return to next field override ***
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Windows key-down message and 13 is the Enter key code, so pressing Enter
            // moves focus to the next control as Tab would.
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }
            // The message still goes to the base handler after the focus move, so other key
            // processing is unchanged.
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Handle the focus state changed for the child maintenance input boxes 
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Lets the base work area react to whichever input gained focus.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Handle the value changed for the child maintenance input boxes 
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Marks the record as changed so the host knows there is something to keep. Fill
            // resets the flag.
            IsUpdated = true;
        }

        /// <summary>
        /// Behave appropriately when choosing Select All
        /// </summary>
        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            // The change is flagged even when Select All is being cleared.
            IsUpdated = true;

            // Only "1" cascades. Clearing Select All leaves the other boxes as they were rather
            // than clearing them.
            if (mibSelectAll.InputText == "1")
            {
                // The Set File Correction combo is left out of the cascade, since it holds a
                // lookup code rather than a check value.
                mibRecordProfile.InputText = "1";
                mibRecordClone.InputText = "1";
                mibAutoCalcGrouper.InputText = "1";
                mibShowCompleteMessage.InputText = "1";
                mibCreateNACRSFacilityFile.InputText = "1";
                mibReSetSubmissions.InputText = "1";
                mibEditHistorical.InputText = "1";
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Dispose of unmanaged resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer container is released only on explicit
            // disposal, never from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the Dispose check
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblCreateNACRSFacilityFile;
        private System.Windows.Forms.Label lblReSetSubmissions;
        private System.Windows.Forms.Label lblAutoCalcGrouper;
        private System.Windows.Forms.Label lblShowCompleteMessage;
        private System.Windows.Forms.Label lblSetCorrect;
        /// <summary>
        /// Input boxes are paired with labels at x 18 and sit at x 174 on the same row. label1 is
        /// the Select All caption.
        /// </summary>
        private MaintenanceInputBox mibSelectAll;
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibShowCompleteMessage;
        private MaintenanceInputBox mibAutoCalcGrouper;
        /// <summary>
        /// Unlike the 15 by 12 check boxes, this combo is laid out at 98 by 20.
        /// </summary>
        private MaintenanceInputBox mibSetFileCorrection;
        private MaintenanceInputBox mibReSetSubmissions;
        private MaintenanceInputBox mibCreateNACRSFacilityFile;
        private MaintenanceInputBox mibRecordProfile;
        private System.Windows.Forms.Label lblRecordProfile;
        private MaintenanceInputBox mibRecordClone;
        private System.Windows.Forms.Label lblRecordClone;
        private MaintenanceInputBox mibEditHistorical;
        private System.Windows.Forms.Label lblEditHistorical;

        /// <summary>
        /// Initialize the visual controls
        /// </summary>
        private void InitializeComponent()
        {
            lblCreateNACRSFacilityFile = new Label();
            lblReSetSubmissions = new Label();
            lblAutoCalcGrouper = new Label();
            lblShowCompleteMessage = new Label();
            lblSetCorrect = new Label();
            label1 = new Label();
            mibReSetSubmissions = new MaintenanceInputBox();
            mibCreateNACRSFacilityFile = new MaintenanceInputBox();
            mibSetFileCorrection = new MaintenanceInputBox();
            mibAutoCalcGrouper = new MaintenanceInputBox();
            mibShowCompleteMessage = new MaintenanceInputBox();
            mibSelectAll = new MaintenanceInputBox();
            mibRecordProfile = new MaintenanceInputBox();
            lblRecordProfile = new Label();
            mibRecordClone = new MaintenanceInputBox();
            lblRecordClone = new Label();
            mibEditHistorical = new MaintenanceInputBox();
            lblEditHistorical = new Label();
            SuspendLayout();
            // 
            // lblCreateNACRSFacilityFile
            // 
            lblCreateNACRSFacilityFile.AutoSize = true;
            lblCreateNACRSFacilityFile.Location = new System.Drawing.Point(18, 110);
            lblCreateNACRSFacilityFile.Name = "lblCreateNACRSFacilityFile";
            lblCreateNACRSFacilityFile.Size = new System.Drawing.Size(132, 13);
            lblCreateNACRSFacilityFile.TabIndex = 28;
            lblCreateNACRSFacilityFile.Text = "Create NACRS Facility File";
            // 
            // lblReSetSubmissions
            // 
            lblReSetSubmissions.AutoSize = true;
            lblReSetSubmissions.Location = new System.Drawing.Point(18, 131);
            lblReSetSubmissions.Name = "lblReSetSubmissions";
            lblReSetSubmissions.Size = new System.Drawing.Size(114, 13);
            lblReSetSubmissions.TabIndex = 30;
            lblReSetSubmissions.Text = "Re-Set Submit/Correct";
            // 
            // lblAutoCalcGrouper
            // 
            lblAutoCalcGrouper.AutoSize = true;
            lblAutoCalcGrouper.Location = new System.Drawing.Point(18, 74);
            lblAutoCalcGrouper.Name = "lblAutoCalcGrouper";
            lblAutoCalcGrouper.Size = new System.Drawing.Size(119, 13);
            lblAutoCalcGrouper.TabIndex = 24;
            lblAutoCalcGrouper.Text = "Auto-calculate Grouper ";
            // 
            // lblShowCompleteMessage
            // 
            lblShowCompleteMessage.AutoSize = true;
            lblShowCompleteMessage.Location = new System.Drawing.Point(18, 92);
            lblShowCompleteMessage.Name = "lblShowCompleteMessage";
            lblShowCompleteMessage.Size = new System.Drawing.Size(127, 13);
            lblShowCompleteMessage.TabIndex = 26;
            lblShowCompleteMessage.Text = "Show Complete Message";
            // 
            // lblSetCorrect
            // 
            lblSetCorrect.AutoSize = true;
            lblSetCorrect.Location = new System.Drawing.Point(18, 179);
            lblSetCorrect.Name = "lblSetCorrect";
            lblSetCorrect.Size = new System.Drawing.Size(93, 13);
            lblSetCorrect.TabIndex = 34;
            lblSetCorrect.Text = "Set File Correction";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(18, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(51, 13);
            label1.TabIndex = 2;
            label1.Text = "Select All";
            // 
            // mibReSetSubmissions
            // 
            mibReSetSubmissions.BackColor = System.Drawing.SystemColors.Window;
            mibReSetSubmissions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            mibReSetSubmissions.InputText = "";
            mibReSetSubmissions.Location = new System.Drawing.Point(174, 131);
            mibReSetSubmissions.MaintenanceInputProperty = null;
            mibReSetSubmissions.Margin = new Padding(4, 5, 4, 5);
            mibReSetSubmissions.MaxLength = 0;
            mibReSetSubmissions.Name = "mibReSetSubmissions";
            mibReSetSubmissions.Size = new System.Drawing.Size(15, 12);
            mibReSetSubmissions.TabIndex = 31;
            mibReSetSubmissions.TagText = "";
            // 
            // mibCreateNACRSFacilityFile
            // 
            mibCreateNACRSFacilityFile.BackColor = System.Drawing.SystemColors.Window;
            mibCreateNACRSFacilityFile.InputText = "";
            mibCreateNACRSFacilityFile.Location = new System.Drawing.Point(174, 110);
            mibCreateNACRSFacilityFile.MaintenanceInputProperty = null;
            mibCreateNACRSFacilityFile.Margin = new Padding(4, 5, 4, 5);
            mibCreateNACRSFacilityFile.MaxLength = 0;
            mibCreateNACRSFacilityFile.Name = "mibCreateNACRSFacilityFile";
            mibCreateNACRSFacilityFile.Size = new System.Drawing.Size(15, 12);
            mibCreateNACRSFacilityFile.TabIndex = 29;
            mibCreateNACRSFacilityFile.TagText = "";
            // 
            // mibSetFileCorrection
            // 
            mibSetFileCorrection.BackColor = System.Drawing.SystemColors.Window;
            mibSetFileCorrection.InputText = "";
            mibSetFileCorrection.Location = new System.Drawing.Point(174, 175);
            mibSetFileCorrection.MaintenanceInputProperty = null;
            mibSetFileCorrection.Margin = new Padding(4, 5, 4, 5);
            mibSetFileCorrection.MaxLength = 0;
            mibSetFileCorrection.Name = "mibSetFileCorrection";
            mibSetFileCorrection.Size = new System.Drawing.Size(98, 20);
            mibSetFileCorrection.TabIndex = 35;
            mibSetFileCorrection.TagText = "";
            // 
            // mibAutoCalcGrouper
            // 
            mibAutoCalcGrouper.BackColor = System.Drawing.SystemColors.Window;
            mibAutoCalcGrouper.InputText = "";
            mibAutoCalcGrouper.Location = new System.Drawing.Point(174, 74);
            mibAutoCalcGrouper.MaintenanceInputProperty = null;
            mibAutoCalcGrouper.Margin = new Padding(4, 5, 4, 5);
            mibAutoCalcGrouper.MaxLength = 0;
            mibAutoCalcGrouper.Name = "mibAutoCalcGrouper";
            mibAutoCalcGrouper.Size = new System.Drawing.Size(15, 12);
            mibAutoCalcGrouper.TabIndex = 25;
            mibAutoCalcGrouper.TagText = "";
            // 
            // mibShowCompleteMessage
            // 
            mibShowCompleteMessage.BackColor = System.Drawing.SystemColors.Window;
            mibShowCompleteMessage.InputText = "";
            mibShowCompleteMessage.Location = new System.Drawing.Point(174, 92);
            mibShowCompleteMessage.MaintenanceInputProperty = null;
            mibShowCompleteMessage.Margin = new Padding(4, 5, 4, 5);
            mibShowCompleteMessage.MaxLength = 0;
            mibShowCompleteMessage.Name = "mibShowCompleteMessage";
            mibShowCompleteMessage.Size = new System.Drawing.Size(15, 12);
            mibShowCompleteMessage.TabIndex = 27;
            mibShowCompleteMessage.TagText = "";
            // 
            // mibSelectAll
            // 
            mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            mibSelectAll.InputText = "";
            mibSelectAll.Location = new System.Drawing.Point(174, 8);
            mibSelectAll.MaintenanceInputProperty = null;
            mibSelectAll.Margin = new Padding(4, 5, 4, 5);
            mibSelectAll.MaxLength = 0;
            mibSelectAll.Name = "mibSelectAll";
            mibSelectAll.Size = new System.Drawing.Size(15, 12);
            mibSelectAll.TabIndex = 3;
            mibSelectAll.TagText = "";
            // 
            // mibRecordProfile
            // 
            mibRecordProfile.BackColor = System.Drawing.SystemColors.Window;
            mibRecordProfile.InputText = "";
            mibRecordProfile.Location = new System.Drawing.Point(174, 38);
            mibRecordProfile.MaintenanceInputProperty = null;
            mibRecordProfile.Margin = new Padding(4, 5, 4, 5);
            mibRecordProfile.MaxLength = 0;
            mibRecordProfile.Name = "mibRecordProfile";
            mibRecordProfile.Size = new System.Drawing.Size(15, 12);
            mibRecordProfile.TabIndex = 21;
            mibRecordProfile.TagText = "";
            // 
            // lblRecordProfile
            // 
            lblRecordProfile.AutoSize = true;
            lblRecordProfile.Location = new System.Drawing.Point(18, 38);
            lblRecordProfile.Name = "lblRecordProfile";
            lblRecordProfile.Size = new System.Drawing.Size(101, 13);
            lblRecordProfile.TabIndex = 20;
            lblRecordProfile.Text = "Load Record Profile";
            // 
            // mibRecordClone
            // 
            mibRecordClone.BackColor = System.Drawing.SystemColors.Window;
            mibRecordClone.InputText = "";
            mibRecordClone.Location = new System.Drawing.Point(174, 56);
            mibRecordClone.MaintenanceInputProperty = null;
            mibRecordClone.Margin = new Padding(4, 5, 4, 5);
            mibRecordClone.MaxLength = 0;
            mibRecordClone.Name = "mibRecordClone";
            mibRecordClone.Size = new System.Drawing.Size(15, 12);
            mibRecordClone.TabIndex = 23;
            mibRecordClone.TagText = "";
            // 
            // lblRecordClone
            // 
            lblRecordClone.AutoSize = true;
            lblRecordClone.Location = new System.Drawing.Point(18, 56);
            lblRecordClone.Name = "lblRecordClone";
            lblRecordClone.Size = new System.Drawing.Size(99, 13);
            lblRecordClone.TabIndex = 22;
            lblRecordClone.Text = "Load Record Clone";
            // 
            // mibEditHistorical
            // 
            mibEditHistorical.BackColor = System.Drawing.SystemColors.Window;
            mibEditHistorical.InputText = "";
            mibEditHistorical.Location = new System.Drawing.Point(174, 153);
            mibEditHistorical.MaintenanceInputProperty = null;
            mibEditHistorical.Margin = new Padding(4, 5, 4, 5);
            mibEditHistorical.MaxLength = 0;
            mibEditHistorical.Name = "mibEditHistorical";
            mibEditHistorical.Size = new System.Drawing.Size(15, 12);
            mibEditHistorical.TabIndex = 33;
            mibEditHistorical.TagText = "";
            // 
            // lblEditHistorical
            // 
            lblEditHistorical.AutoSize = true;
            lblEditHistorical.Location = new System.Drawing.Point(18, 152);
            lblEditHistorical.Name = "lblEditHistorical";
            lblEditHistorical.Size = new System.Drawing.Size(122, 13);
            lblEditHistorical.TabIndex = 32;
            lblEditHistorical.Text = "Edit Historical (pre-2013)";
            // 
            // UserProfileNACRS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibEditHistorical);
            Controls.Add(lblEditHistorical);
            Controls.Add(mibRecordClone);
            Controls.Add(lblRecordClone);
            Controls.Add(mibRecordProfile);
            Controls.Add(lblRecordProfile);
            Controls.Add(mibReSetSubmissions);
            Controls.Add(mibCreateNACRSFacilityFile);
            Controls.Add(mibSetFileCorrection);
            Controls.Add(mibAutoCalcGrouper);
            Controls.Add(mibShowCompleteMessage);
            Controls.Add(mibSelectAll);
            Controls.Add(label1);
            Controls.Add(lblSetCorrect);
            Controls.Add(lblShowCompleteMessage);
            Controls.Add(lblAutoCalcGrouper);
            Controls.Add(lblReSetSubmissions);
            Controls.Add(lblCreateNACRSFacilityFile);
            Name = "UserProfileNACRS";
            Size = new System.Drawing.Size(313, 230);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}

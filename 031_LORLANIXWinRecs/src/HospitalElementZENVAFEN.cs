/*
 * Shows three hospital settings for regional cancer centres, search by HCN and NACRS submission,
 * and copies them to and from the shared IMaintenanceElements store by key. The maintenance
 * framework calls ExecuteAction. Fill loads the boxes and sets their editability from RecordState,
 * Keep writes the values back, Edit unlocks the boxes and Cancel reloads them. Each box has its
 * own value-changed handler, and every one of them sets IsUpdated. The Enter key moves focus to
 * the next box.
 */
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class HospitalElementZENVAFEN : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        public HospitalElementZENVAFEN(IMaintenanceElements maintenanceElements)
        {
            // The controls must exist before Build configures them and before the handlers are
            // attached.
            InitializeComponent();

            // Build reads CoreController from this store, so it has to be set first.
            MaintenanceElements = maintenanceElements;
            Build();

            mibRegionalCancerCentres.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSearchHCN.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSubmission.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // The three handlers differ only in name, and each one only sets IsUpdated.
            mibRegionalCancerCentres.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(RegionalCancerCentres_MaintenanceInputValueChanged);
            mibSearchHCN.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(SearchHCN_MaintenanceInputValueChanged);
            mibSubmission.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(Submission_MaintenanceInputValueChanged);
        }

        private IMaintenanceElements MaintenanceElements { get; set; }

        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // The first two boxes are combo validations listed from the "LU_Maintenance" lookup
            // with the "YN" argument and show the user description. The third box is a plain
            // Check.
            mibRegionalCancerCentres.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            mibSearchHCN.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            mibSubmission.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// The values are saved through Keep, but the method returns false, so ExecuteAction
        /// reports false for Release.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        private void Fill()
        {
            // Clearing first stops values from a previous record staying in a box whose key is
            // empty.
            cClearXceedControls.Execute(Controls);

            mibRegionalCancerCentres.InputText = MaintenanceElements["RegionalCancerCentres"];
            mibSearchHCN.InputText = MaintenanceElements["ZENVAFENSearchHCN"];
            mibSubmission.InputText = MaintenanceElements["ZENVAFEN_NACRS_Submission"];

            // The boxes are editable only when RecordState is Edit or New.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                MaintenanceElements.RecordState == eMaintRecordState.New);
            // The flag is reset after loading, so the loaded values do not count as user edits.
            IsUpdated = false;
        }

        private void Edit()
        {
            // This unlocks the boxes whatever the current RecordState.
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        private bool Keep()
        {
            // The keys must match those read in Fill, or saved values would not reload.
            MaintenanceElements["RegionalCancerCentres"] = mibRegionalCancerCentres.InputText;
            MaintenanceElements["ZENVAFENSearchHCN"] = mibSearchHCN.InputText;
            MaintenanceElements["ZENVAFEN_NACRS_Submission"] = mibSubmission.InputText;

            return true;
        }

        private void Cancel()
        {
            // Values not yet copied by Keep are discarded by reloading from the store.
            Fill();
        }

        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Only Keep and Verify return true, and Verify does so without validating anything.
            // Other actions return false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return Release();

                case eMaintenanceAction.Fill:
                    Fill();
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
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Hospital", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Win32 WM_KEYDOWN message, so Enter advances focus, and the message still
            // goes on to the base class.
            if (m.Msg == 256 && (int)m.WParam == (int)Keys.Return)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void RegionalCancerCentres_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void SearchHCN_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void Submission_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        #region Designer

        /// <summary>
        /// A jelenleg használt összes erőforrás felszabadítása.
        /// </summary>
        /// <param name="disposing">ha kezelt erőforrások felszabadítása történik, akkor igaz</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblRegionalCancerCentres = new System.Windows.Forms.Label();
            mibRegionalCancerCentres = new MaintenanceInputBox();
            mibSearchHCN = new MaintenanceInputBox();
            lblSearchHCN = new System.Windows.Forms.Label();
            mibSubmission = new MaintenanceInputBox();
            lblHCPNumber = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblRegionalCancerCentres
            // 
            lblRegionalCancerCentres.AutoSize = true;
            lblRegionalCancerCentres.Location = new System.Drawing.Point(16, 21);
            lblRegionalCancerCentres.Name = "lblRegionalCancerCentres";
            lblRegionalCancerCentres.Size = new System.Drawing.Size(136, 15);
            lblRegionalCancerCentres.TabIndex = 4;
            lblRegionalCancerCentres.Text = "Regional Cancer Centres";
            // 
            // mibRegionalCancerCentres
            // 
            mibRegionalCancerCentres.BackColor = System.Drawing.SystemColors.Window;
            mibRegionalCancerCentres.InputText = "";
            mibRegionalCancerCentres.Location = new System.Drawing.Point(232, 16);
            mibRegionalCancerCentres.MaintenanceInputProperty = null;
            mibRegionalCancerCentres.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            mibRegionalCancerCentres.MaxLength = 0;
            mibRegionalCancerCentres.Name = "mibRegionalCancerCentres";
            mibRegionalCancerCentres.Size = new System.Drawing.Size(201, 23);
            mibRegionalCancerCentres.TabIndex = 5;
            mibRegionalCancerCentres.TagText = "";
            // 
            // mibSearchHCN
            // 
            mibSearchHCN.BackColor = System.Drawing.SystemColors.Window;
            mibSearchHCN.InputText = "";
            mibSearchHCN.Location = new System.Drawing.Point(232, 46);
            mibSearchHCN.MaintenanceInputProperty = null;
            mibSearchHCN.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            mibSearchHCN.MaxLength = 0;
            mibSearchHCN.Name = "mibSearchHCN";
            mibSearchHCN.Size = new System.Drawing.Size(201, 23);
            mibSearchHCN.TabIndex = 7;
            mibSearchHCN.TagText = "";
            // 
            // lblSearchHCN
            // 
            lblSearchHCN.AutoSize = true;
            lblSearchHCN.Location = new System.Drawing.Point(16, 51);
            lblSearchHCN.Name = "lblSearchHCN";
            lblSearchHCN.Size = new System.Drawing.Size(163, 15);
            lblSearchHCN.TabIndex = 6;
            lblSearchHCN.Text = "Create ZENVAFEN Abstract by HCN";
            // 
            // mibSubmission
            // 
            mibSubmission.BackColor = System.Drawing.SystemColors.Window;
            mibSubmission.InputText = "";
            mibSubmission.Location = new System.Drawing.Point(232, 76);
            mibSubmission.MaintenanceInputProperty = null;
            mibSubmission.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            mibSubmission.MaxLength = 0;
            mibSubmission.Name = "mibSubmission";
            mibSubmission.Size = new System.Drawing.Size(21, 23);
            mibSubmission.TabIndex = 9;
            mibSubmission.TagText = "";
            // 
            // lblHCPNumber
            // 
            lblHCPNumber.AutoSize = true;
            lblHCPNumber.Location = new System.Drawing.Point(16, 81);
            lblHCPNumber.Name = "lblHCPNumber";
            lblHCPNumber.Size = new System.Drawing.Size(152, 15);
            lblHCPNumber.TabIndex = 8;
            lblHCPNumber.Text = "ZENVAFEN In NACRS Submission";
            // 
            // HospitalElementZENVAFEN
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibSubmission);
            Controls.Add(lblHCPNumber);
            Controls.Add(mibSearchHCN);
            Controls.Add(lblSearchHCN);
            Controls.Add(mibRegionalCancerCentres);
            Controls.Add(lblRegionalCancerCentres);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "HospitalElementZENVAFEN";
            Size = new System.Drawing.Size(487, 213);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRegionalCancerCentres;
        /// <summary>
        /// Focus order follows TabIndex 5, 7 and 9, matching the top-to-bottom positions of the
        /// boxes.
        /// </summary>
        private MaintenanceInputBox mibRegionalCancerCentres;
        private MaintenanceInputBox mibSearchHCN;
        private System.Windows.Forms.Label lblSearchHCN;
        private MaintenanceInputBox mibSubmission;
        private System.Windows.Forms.Label lblHCPNumber;
    }
}

/*
 * A maintenance work-area panel for four provider fields: MoH billing, program code, title and
 * credentials. The values live in the shared IMaintenanceElements under named keys. The host
 * drives the panel through ExecuteAction. Fill copies element values into the inputs and sets
 * editability from the record state, Keep writes the inputs back, New and Edit unlock the inputs,
 * and Cancel reloads. Any value change sets IsUpdated, and Fill clears it once loading ends.
 * Pressing Enter moves focus to the next control, the way Tab does.
 */
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    /// <summary>
    /// ProviderOthers Class
    /// </summary>
    public class ProviderOthers : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Container that owns errorProvider1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblProgramCode;
        private System.Windows.Forms.Label lblMohBilling;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private MaintenanceInputBox mibProgramCode;
        private MaintenanceInputBox mibMohBilling;
        private MaintenanceInputBox mibCredentials;
        private MaintenanceInputBox mibTitle;
        private System.Windows.Forms.Label lblCredentials;
        private System.Windows.Forms.Label lblTitle;

        #region ProviderOthers

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderOthers(IMaintenanceElements maintenanceElements)
        {
           // Must run first, because Build and the event subscriptions below dereference the input
           // fields it creates.
           InitializeComponent();

            // Assigned before Build, which reads CoreController.CoreControlDetail from it.
            MaintenanceElements = maintenanceElements;

            Build();

            // All four inputs share one focus handler, which forwards the focused box to
            // OnMaintenanceFieldFocus.
            mibMohBilling.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibProgramCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibTitle.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCredentials.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // A change in any of the four inputs marks the whole panel as updated.
            mibMohBilling.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibProgramCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibTitle.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCredentials.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        #endregion ProviderOthers

        #region Properties
        /// <summary>
        /// Fill and Keep read and write it through the indexer keys "MoHCode", "ProgramCode",
        /// "Title" and "Credentials", so the keys in both methods must match.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        #endregion Properties

        #region Disable
        /// <summary>
        /// Disable the controls based on record or property.
        /// </summary>
        private void DisableControls()
        {
            // Locks all four inputs regardless of record state.
            mibMohBilling.EnableControl(false);
            mibProgramCode.EnableControl(false);
            mibTitle.EnableControl(false);
            mibCredentials.EnableControl(false);
        }
        #endregion Disable

        #region Build
        /// <summary>
        /// Build the controls
        /// </summary>
        private void Build()
        {
            // The status bar is shown while the progress bar and message view are hidden.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            mibMohBilling.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // Program code is a system combo that displays the user description and is sourced
            // from the "LU_LookUps" table with the given code argument; the other three inputs are
            // plain strings.
            mibProgramCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 0, "LU_LookUps", "400609"));
            mibTitle.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibCredentials.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            
            // Only Title and Credentials get a 255-character cap here.
            mibTitle.MaxLength = 255;
            mibCredentials.MaxLength = 255;

        }

        #endregion Build

        #region Maintenace Methods

        #region Release 
        /// <summary>
        /// Release
        /// </summary>
        private bool Release()
        {
            // Writes the current input values back into the elements and then returns false,
            // whatever Keep returned.
            Keep();
            return false;
        }
        #endregion Release

        #region Fill
        /// <summary>
        /// Fill
        /// </summary>
        private void Fill()
        {
            // Every Xceed control in Controls is cleared first, so values from a previous record
            // cannot survive.
            cClearXceedControls.Execute(Controls);

            mibMohBilling.InputText = MaintenanceElements["MoHCode"];
            mibProgramCode.InputText = MaintenanceElements["ProgramCode"];
            mibTitle.InputText = MaintenanceElements["Title"];
            mibCredentials.InputText = MaintenanceElements["Credentials"];

            // The inputs are editable only when the record state is Edit or New; any other state
            // leaves them locked.
            cSetXceedControlsRecordState.Execute(Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));
            // Reset last, so the panel starts unmodified after loading whatever value-changed
            // events the assignments above may raise.
            IsUpdated = false;
        }
        #endregion Fill

        #region New
        /// <summary>
        /// New
        /// </summary>
        private void New()
        {
            // Clears and unlocks the inputs for a blank record; IsUpdated is left as it was.
            cClearXceedControls.Execute(Controls);
            cSetXceedControlsRecordState.Execute(Controls, true);            
        }
        #endregion New

        #region Edit
        /// <summary>
        /// Edit
        /// </summary>
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(Controls, true);
        }
        #endregion Edit

        #region Keep
        /// <summary>
        /// Keep
        /// </summary>
        private bool Keep()
        {
            // Each input is copied to its matching key with no validation, so Keep always reports
            // success.
            MaintenanceElements["MoHCode"] = mibMohBilling.InputText;
            MaintenanceElements["ProgramCode"] = mibProgramCode.InputText;
            MaintenanceElements["Title"] = mibTitle.InputText;
            MaintenanceElements["Credentials"] = mibCredentials.InputText;

            return true;
        }
        #endregion Keep

        #region Cancel
        /// <summary>
        /// Cancel 
        /// </summary>
        private void Cancel()
        {
            // Discards unsaved edits by reloading from the elements, which still hold the last
            // kept values.
            Fill();
        }
        #endregion Cancel

        #endregion Maintenace Methods

        //==========================================================================================
        #region ExecuteAction

        /// <summary>
        /// ExecuteAction
        /// </summary>
        /// <param name="maintenanceAction"></param>
        /// <returns></returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep and Verify return their own result, and Verify always returns true.
            // Fill, New, Edit, Cancel, Print and unknown actions fall through to false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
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
					// Opens report selection for the current RecordID, passing the work area's
					// "LookUpTableName" attribute and the category "Provider".
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Provider", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;

                default:
                    break;

            }
            return false;
        }
        #endregion ExecuteAction

        //==========================================================================================
        #region Events
        /// <summary>
        /// Moves the focus to the next control when the Enter key is pressed.
        /// </summary>
        /// <param name="m">The window message to process.</param>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // 0x0100 is WM_KEYDOWN; on Return, focus moves forward as with Tab. The message is
            // still handed to the base afterwards, so the key is not swallowed.
            if (m.Msg == 0x0100 && (int)m.WParam == (int)System.Windows.Forms.Keys.Return)
                ProcessTabKey(true);

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// MaintenanceInputFocus_EventHandler
        /// </summary>
        /// <param name="maintenanceInputBox"></param>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox) => OnMaintenanceFieldFocus(maintenanceInputBox);

        /// <summary>
        /// MaintenanceInputValueChanged_EventHandler
        /// </summary>
        /// <param name="value"></param>
        private void MaintenanceInputValueChanged_EventHandler(string value) => IsUpdated = true;
        #endregion Events

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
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
            components = new System.ComponentModel.Container();
            lblProgramCode = new System.Windows.Forms.Label();
            lblMohBilling = new System.Windows.Forms.Label();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            mibMohBilling = new MaintenanceInputBox();
            mibProgramCode = new MaintenanceInputBox();
            mibCredentials = new MaintenanceInputBox();
            mibTitle = new MaintenanceInputBox();
            lblCredentials = new System.Windows.Forms.Label();
            lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            SuspendLayout();
            // 
            // lblProgramCode
            // 
            lblProgramCode.AutoSize = true;
            lblProgramCode.Location = new System.Drawing.Point(12, 43);
            lblProgramCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblProgramCode.Name = "lblProgramCode";
            lblProgramCode.Size = new System.Drawing.Size(84, 15);
            lblProgramCode.TabIndex = 2;
            lblProgramCode.Text = "Program Code";
            // 
            // lblMohBilling
            // 
            lblMohBilling.AutoSize = true;
            lblMohBilling.Location = new System.Drawing.Point(12, 13);
            lblMohBilling.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMohBilling.Name = "lblMohBilling";
            lblMohBilling.Size = new System.Drawing.Size(70, 15);
            lblMohBilling.TabIndex = 0;
            lblMohBilling.Text = "MoH Billing";
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // mibMohBilling
            // 
            mibMohBilling.BackColor = System.Drawing.SystemColors.Window;
            mibMohBilling.InputText = "";
            mibMohBilling.Location = new System.Drawing.Point(124, 9);
            mibMohBilling.MaintenanceInputProperty = null;
            mibMohBilling.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibMohBilling.MaxLength = 0;
            mibMohBilling.Name = "mibMohBilling";
            mibMohBilling.Size = new System.Drawing.Size(435, 23);
            mibMohBilling.TabIndex = 1;
            mibMohBilling.TagText = "";
            // 
            // mibProgramCode
            // 
            mibProgramCode.BackColor = System.Drawing.SystemColors.Window;
            mibProgramCode.InputText = "";
            mibProgramCode.Location = new System.Drawing.Point(124, 39);
            mibProgramCode.MaintenanceInputProperty = null;
            mibProgramCode.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibProgramCode.MaxLength = 0;
            mibProgramCode.Name = "mibProgramCode";
            mibProgramCode.Size = new System.Drawing.Size(435, 23);
            mibProgramCode.TabIndex = 3;
            mibProgramCode.TagText = "";
            // 
            // mibCredentials
            // 
            mibCredentials.BackColor = System.Drawing.SystemColors.Window;
            mibCredentials.InputText = "";
            mibCredentials.Location = new System.Drawing.Point(124, 98);
            mibCredentials.MaintenanceInputProperty = null;
            mibCredentials.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibCredentials.MaxLength = 0;
            mibCredentials.Name = "mibCredentials";
            mibCredentials.Size = new System.Drawing.Size(435, 23);
            mibCredentials.TabIndex = 7;
            mibCredentials.TagText = "";
            // 
            // mibTitle
            // 
            mibTitle.BackColor = System.Drawing.SystemColors.Window;
            mibTitle.InputText = "";
            mibTitle.Location = new System.Drawing.Point(124, 68);
            mibTitle.MaintenanceInputProperty = null;
            mibTitle.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibTitle.MaxLength = 0;
            mibTitle.Name = "mibTitle";
            mibTitle.Size = new System.Drawing.Size(435, 23);
            mibTitle.TabIndex = 5;
            mibTitle.TagText = "";
            // 
            // lblCredentials
            // 
            lblCredentials.AutoSize = true;
            lblCredentials.Location = new System.Drawing.Point(12, 102);
            lblCredentials.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCredentials.Name = "lblCredentials";
            lblCredentials.Size = new System.Drawing.Size(66, 15);
            lblCredentials.TabIndex = 6;
            lblCredentials.Text = "Credentials";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Location = new System.Drawing.Point(12, 72);
            lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(30, 15);
            lblTitle.TabIndex = 4;
            lblTitle.Text = "Title";
            // 
            // ProviderOthers
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(mibCredentials);
            Controls.Add(mibTitle);
            Controls.Add(lblCredentials);
            Controls.Add(lblTitle);
            Controls.Add(mibProgramCode);
            Controls.Add(mibMohBilling);
            Controls.Add(lblProgramCode);
            Controls.Add(lblMohBilling);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "ProviderOthers";
            Size = new System.Drawing.Size(634, 155);
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Designer
    }
}

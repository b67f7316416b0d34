/*
 * Maintenance work-area panel that shows and edits one multi-line text value, stored under the
 * "PrivacyMessage" key of the supplied maintenance elements. The host drives it through
 * ExecuteAction. Fill loads the value and sets whether it can be edited from the record state, and
 * Edit unlocks the controls. Keep and Release write the text back, and Print opens report
 * selection for the record. Typing in the input box marks the panel as updated, and pressing
 * Return moves focus onward as Tab would.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class HospitalPrivacyMessage : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {

        private System.ComponentModel.IContainer components;

        private Label lblPrivacyMessage;
        private MaintenanceInputBox mibPrivacyMessage;

        /// <summary>
        /// The elements must be assigned before Build runs, because Build reads the core controller
        /// from them.
        /// </summary>
        public HospitalPrivacyMessage(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            Build();

            mibPrivacyMessage.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrivacyMessage.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceValueChanged_EventHandler);
        }

        private IMaintenanceElements MaintenanceElements { get; set; }

        private void Build()
        {
            // disable what is not needed
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            mibPrivacyMessage.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.MultipleLine));
        }

        /// <summary>
        /// Writes the current text back through Keep, yet reports false to the caller whatever Keep
        /// returns.
        /// </summary>
        private bool Release()
        {
            this.Keep();
            return false;
        }

        private void Fill()
        {
            cClearXceedControls.Execute(this.Controls);

            mibPrivacyMessage.InputText = MaintenanceElements["PrivacyMessage"];

            // Input is enabled only while the record is being edited or created, and any other
            // state leaves it read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

            // Reset after loading so the freshly filled value does not count as a pending change.
            this.IsUpdated = false;
        }

        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

        private bool Keep()
        {
            MaintenanceElements["PrivacyMessage"] = mibPrivacyMessage.InputText;

            return true;
        }

        /// <summary>
        /// Fill, Edit, Print and any action not listed return false, while Verify accepts without
        /// checks.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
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
                    // Passes the record ID and the work area's "LookUpTableName" attribute, with
                    // "Hospital" as a fixed argument and no value in either null slot.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Hospital", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        #region Events

        /// <summary>
        /// A Return key press seen in the key preview moves focus to the next control as Tab would,
        /// and the message still goes on to the base handling.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x0100)
            {
                if ((int)m.WParam == (int)Keys.Return)
                { 
                    ProcessTabKey(true);
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceValueChanged_EventHandler(string Value)
        {
            // Any value change from the input box flags the panel as modified, and the next Fill
            // clears the flag again.
            IsUpdated = true;
        }

        #endregion


        #region Component Designer created code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblPrivacyMessage = new Label();
            mibPrivacyMessage = new MaintenanceInputBox();
            SuspendLayout();
            // 
            // lblPrivacyMessage
            // 
            lblPrivacyMessage.AutoSize = true;
            lblPrivacyMessage.Location = new Point(13, 12);
            lblPrivacyMessage.Name = "lblPrivacyMessage";
            lblPrivacyMessage.Size = new Size(88, 13);
            lblPrivacyMessage.TabIndex = 0;
            lblPrivacyMessage.Text = "Privacy Message";
            // 
            // mibPrivacyMessage
            // 
            mibPrivacyMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mibPrivacyMessage.BackColor = SystemColors.Window;
            mibPrivacyMessage.InputText = "";
            mibPrivacyMessage.Location = new Point(16, 28);
            mibPrivacyMessage.MaintenanceInputProperty = null;
            mibPrivacyMessage.Name = "mibPrivacyMessage";
            mibPrivacyMessage.Size = new Size(375, 358);
            mibPrivacyMessage.TabIndex = 1;
            mibPrivacyMessage.TagText = "";
            // 
            // HospitalPrivacyMessage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mibPrivacyMessage);
            Controls.Add(lblPrivacyMessage);
            Name = "HospitalPrivacyMessage";
            Size = new Size(410, 408);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

    }
}

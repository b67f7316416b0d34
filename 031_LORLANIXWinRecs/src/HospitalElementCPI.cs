/*
 * Shows a hospital record's five chart-number settings as editable input boxes and copies them to
 * and from the shared IMaintenanceElements store by key. The maintenance framework drives it
 * through ExecuteAction. Fill loads the values into the boxes, Keep writes them back, Edit unlocks
 * the boxes and Cancel reloads them. Any value change in a box sets IsUpdated, and Fill clears it.
 * The Enter key moves focus to the next box.
 */
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class HospitalElementCPI : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        public HospitalElementCPI(IMaintenanceElements maintenanceElements)
        {
            // InitializeComponent has to run first, because Build and the event subscriptions
            // below use the input box fields it creates.
            InitializeComponent();

            // This must be assigned before Build, which reads CoreController from it to configure
            // each box.
            MaintenanceElements = maintenanceElements;
            Build();

            // Every box reports focus through one handler, which passes the focused box to the
            // base class.
            mibChartNumberCanBeReIssue.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAutoGenerateChartNub.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUniqueChartNum.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibStartWithChartNum.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFixLength.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // An edit in any of the five boxes marks the work area as updated, and the new value
            // itself is not used.
            mibChartNumberCanBeReIssue.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAutoGenerateChartNub.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibUniqueChartNum.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibStartWithChartNum.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFixLength.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        /// <summary>
        /// Fill reads the record's values from this store and Keep writes them back, so each box
        /// must use the same key in both methods.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Three boxes are built as Check inputs and two as String inputs, so the fixed length
            // is held as text, not as a number.
            mibChartNumberCanBeReIssue.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibAutoGenerateChartNub.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibUniqueChartNum.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibStartWithChartNum.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibFixLength.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        }

        /// <summary>
        /// Release copies the box values into the store through Keep but still returns false, which
        /// becomes ExecuteAction's result for Release.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        private void Fill()
        {
            // The controls are cleared before loading, so a box whose key has no value does not
            // keep the text of the previous record.
            cClearXceedControls.Execute(Controls);

            mibChartNumberCanBeReIssue.InputText = MaintenanceElements["ReIssueChartNumber"];
            mibAutoGenerateChartNub.InputText = MaintenanceElements["AutoGenChartNumber"];
            mibUniqueChartNum.InputText = MaintenanceElements["UniqueChartNumber"];
            mibStartWithChartNum.InputText = MaintenanceElements["StartChartNumber"];
            mibFixLength.InputText = MaintenanceElements["FixChartLength"];

            // The boxes are editable only when RecordState is Edit or New, and any other state
            // leaves them read-only.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                MaintenanceElements.RecordState == eMaintRecordState.New);
            // The flag is cleared after the values are loaded, so freshly loaded values count as
            // unchanged.
            IsUpdated = false;
        }

        private void Edit()
        {
            // This unlocks every box whatever the RecordState.
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        private bool Keep()
        {
            // All five values are written back as box text, whether or not they changed.
            MaintenanceElements["ReIssueChartNumber"] = mibChartNumberCanBeReIssue.InputText;
            MaintenanceElements["AutoGenChartNumber"] = mibAutoGenerateChartNub.InputText;
            MaintenanceElements["UniqueChartNumber"] = mibUniqueChartNum.InputText;
            MaintenanceElements["StartChartNumber"] = mibStartWithChartNum.InputText;
            MaintenanceElements["FixChartLength"] = mibFixLength.InputText;

            return true;
        }

        private void Cancel()
        {
            // The boxes are reloaded from the store, so edits that Keep has not yet copied are
            // lost.
            Fill();
        }

        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release returns false, Keep returns true and Verify returns true without checking
            // anything. Fill, Edit, Cancel, Print and any other action fall through to false.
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
                    // This opens report selection for the current record, passing the work area's
                    // LookUpTableName attribute and "Hospital".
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
            // Message 256 is the Win32 WM_KEYDOWN, so pressing Enter moves focus forward in tab
            // order.
            if (m.Msg == 256 && (int)m.WParam == (int)Keys.Return)
            {
                ProcessTabKey(true);
            }

            // The message is still passed to the base class after the tab move, so other handling
            // of the key goes on.
            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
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
            lblUniqueChartNumber = new System.Windows.Forms.Label();
            lblStartwithChartNumber = new System.Windows.Forms.Label();
            lblAutoGenerateChartNo = new System.Windows.Forms.Label();
            lblChartNumbersCanBeReIssued = new System.Windows.Forms.Label();
            lblFixLength = new System.Windows.Forms.Label();
            mibFixLength = new MaintenanceInputBox();
            mibStartWithChartNum = new MaintenanceInputBox();
            mibUniqueChartNum = new MaintenanceInputBox();
            mibAutoGenerateChartNub = new MaintenanceInputBox();
            mibChartNumberCanBeReIssue = new MaintenanceInputBox();
            SuspendLayout();
            // 
            // lblUniqueChartNumber
            // 
            lblUniqueChartNumber.AutoSize = true;
            lblUniqueChartNumber.Location = new System.Drawing.Point(4, 83);
            lblUniqueChartNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblUniqueChartNumber.Name = "lblUniqueChartNumber";
            lblUniqueChartNumber.Size = new System.Drawing.Size(163, 20);
            lblUniqueChartNumber.TabIndex = 4;
            lblUniqueChartNumber.Text = "Unique Chart Number";
            // 
            // lblStartwithChartNumber
            // 
            lblStartwithChartNumber.AutoSize = true;
            lblStartwithChartNumber.Location = new System.Drawing.Point(4, 173);
            lblStartwithChartNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblStartwithChartNumber.Name = "lblStartwithChartNumber";
            lblStartwithChartNumber.Size = new System.Drawing.Size(179, 20);
            lblStartwithChartNumber.TabIndex = 8;
            lblStartwithChartNumber.Text = "Start with Chart Number";
            // 
            // lblAutoGenerateChartNo
            // 
            lblAutoGenerateChartNo.AutoSize = true;
            lblAutoGenerateChartNo.Location = new System.Drawing.Point(4, 50);
            lblAutoGenerateChartNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblAutoGenerateChartNo.Name = "lblAutoGenerateChartNo";
            lblAutoGenerateChartNo.Size = new System.Drawing.Size(196, 20);
            lblAutoGenerateChartNo.TabIndex = 2;
            lblAutoGenerateChartNo.Text = "Auto-Generate Chart No.?";
            // 
            // lblChartNumbersCanBeReIssued
            // 
            lblChartNumbersCanBeReIssued.AutoSize = true;
            lblChartNumbersCanBeReIssued.Location = new System.Drawing.Point(4, 15);
            lblChartNumbersCanBeReIssued.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblChartNumbersCanBeReIssued.Name = "lblChartNumbersCanBeReIssued";
            lblChartNumbersCanBeReIssued.Size = new System.Drawing.Size(260, 20);
            lblChartNumbersCanBeReIssued.TabIndex = 0;
            lblChartNumbersCanBeReIssued.Text = "Chart Numbers Can Be Re-Issued?";
            // 
            // lblFixLength
            // 
            lblFixLength.AutoSize = true;
            lblFixLength.Location = new System.Drawing.Point(4, 127);
            lblFixLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFixLength.Name = "lblFixLength";
            lblFixLength.Size = new System.Drawing.Size(204, 20);
            lblFixLength.TabIndex = 6;
            lblFixLength.Text = "Fixed Chart Number Length";
            // 
            // mibFixLength
            // 
            mibFixLength.BackColor = System.Drawing.SystemColors.Window;
            mibFixLength.InputText = "";
            mibFixLength.Location = new System.Drawing.Point(272, 117);
            mibFixLength.MaintenanceInputProperty = null;
            mibFixLength.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
            mibFixLength.MaxLength = 0;
            mibFixLength.Name = "mibFixLength";
            mibFixLength.Size = new System.Drawing.Size(56, 30);
            mibFixLength.TabIndex = 7;
            mibFixLength.TagText = "";
            // 
            // mibStartWithChartNum
            // 
            mibStartWithChartNum.BackColor = System.Drawing.SystemColors.Window;
            mibStartWithChartNum.InputText = "";
            mibStartWithChartNum.Location = new System.Drawing.Point(272, 166);
            mibStartWithChartNum.MaintenanceInputProperty = null;
            mibStartWithChartNum.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
            mibStartWithChartNum.MaxLength = 0;
            mibStartWithChartNum.Name = "mibStartWithChartNum";
            mibStartWithChartNum.Size = new System.Drawing.Size(258, 30);
            mibStartWithChartNum.TabIndex = 9;
            mibStartWithChartNum.TagText = "";
            // 
            // mibUniqueChartNum
            // 
            mibUniqueChartNum.BackColor = System.Drawing.SystemColors.Window;
            mibUniqueChartNum.InputText = "";
            mibUniqueChartNum.Location = new System.Drawing.Point(272, 83);
            mibUniqueChartNum.MaintenanceInputProperty = null;
            mibUniqueChartNum.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
            mibUniqueChartNum.MaxLength = 0;
            mibUniqueChartNum.Name = "mibUniqueChartNum";
            mibUniqueChartNum.Size = new System.Drawing.Size(22, 18);
            mibUniqueChartNum.TabIndex = 5;
            mibUniqueChartNum.TagText = "";
            // 
            // mibAutoGenerateChartNub
            // 
            mibAutoGenerateChartNub.BackColor = System.Drawing.SystemColors.Window;
            mibAutoGenerateChartNub.InputText = "";
            mibAutoGenerateChartNub.Location = new System.Drawing.Point(272, 50);
            mibAutoGenerateChartNub.MaintenanceInputProperty = null;
            mibAutoGenerateChartNub.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
            mibAutoGenerateChartNub.MaxLength = 0;
            mibAutoGenerateChartNub.Name = "mibAutoGenerateChartNub";
            mibAutoGenerateChartNub.Size = new System.Drawing.Size(22, 18);
            mibAutoGenerateChartNub.TabIndex = 3;
            mibAutoGenerateChartNub.TagText = "";
            // 
            // mibChartNumberCanBeReIssue
            // 
            mibChartNumberCanBeReIssue.BackColor = System.Drawing.SystemColors.Window;
            mibChartNumberCanBeReIssue.InputText = "";
            mibChartNumberCanBeReIssue.Location = new System.Drawing.Point(272, 15);
            mibChartNumberCanBeReIssue.MaintenanceInputProperty = null;
            mibChartNumberCanBeReIssue.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
            mibChartNumberCanBeReIssue.MaxLength = 0;
            mibChartNumberCanBeReIssue.Name = "mibChartNumberCanBeReIssue";
            mibChartNumberCanBeReIssue.Size = new System.Drawing.Size(22, 18);
            mibChartNumberCanBeReIssue.TabIndex = 1;
            mibChartNumberCanBeReIssue.TagText = "";
            // 
            // HospitalElementCPI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibFixLength);
            Controls.Add(lblFixLength);
            Controls.Add(mibStartWithChartNum);
            Controls.Add(mibUniqueChartNum);
            Controls.Add(mibAutoGenerateChartNub);
            Controls.Add(mibChartNumberCanBeReIssue);
            Controls.Add(lblUniqueChartNumber);
            Controls.Add(lblStartwithChartNumber);
            Controls.Add(lblAutoGenerateChartNo);
            Controls.Add(lblChartNumbersCanBeReIssued);
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "HospitalElementCPI";
            Size = new System.Drawing.Size(611, 223);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblUniqueChartNumber;
        private System.Windows.Forms.Label lblStartwithChartNumber;
        private System.Windows.Forms.Label lblAutoGenerateChartNo;
        private System.Windows.Forms.Label lblChartNumbersCanBeReIssued;
        /// <summary>
        /// The boxes have TabIndex 1, 3, 5, 7 and 9, following their top-to-bottom positions, so
        /// Enter walks down the form.
        /// </summary>
        private MaintenanceInputBox mibChartNumberCanBeReIssue;
        private MaintenanceInputBox mibAutoGenerateChartNub;
        private MaintenanceInputBox mibUniqueChartNum;
        private MaintenanceInputBox mibStartWithChartNum;
        private MaintenanceInputBox mibFixLength;
        private System.Windows.Forms.Label lblFixLength;
    }
}

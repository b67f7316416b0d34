/*
 * A maintenance work-area panel edits three fields of a regional record: a GST number string and
 * two numeric tax rates, all kept in the shared IMaintenanceElements keyed store. The host drives
 * it through ExecuteAction. Fill copies stored values into the input boxes and enables them by
 * record state. Edit enables them, Keep writes the box text back, and Cancel reloads from the
 * store. Value-changed events set IsUpdated, which Fill clears, so the flag marks edits since the
 * last load. An Enter key press moves focus to the next field as Tab would.
 */
using LORLANIX.ClientInterfaces;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{

    public class RegionElementROI : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components;
        private MaintenanceInputBox mibGSTNumber;
        private System.Windows.Forms.Label lblGSTNumber;
        private MaintenanceInputBox mibTaxRate1;
        private System.Windows.Forms.Label lblTaxRate1;
        private MaintenanceInputBox mibTaxRate2;
        private System.Windows.Forms.Label lblTaxRate2;

        /// <summary>
        /// InitializeComponent must run first so the three boxes exist before Build configures them
        /// and before the handlers are attached. MaintenanceElements must be set before Build,
        /// which reads its CoreController.
        /// </summary>
        public RegionElementROI(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            // The explicit cast throws InvalidCastException if the supplied validator is not a
            // cRegionalProfileValidate.
            MaintenanceValidate = (cRegionalProfileValidate)maintenanceElements.MaintenanceValidate;

            Build();

            mibGSTNumber.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibTaxRate1.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibTaxRate2.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            mibGSTNumber.MaintenanceInputValueChanged += mibGSTNumber_MaintenanceInputValueChanged;
            mibTaxRate1.MaintenanceInputValueChanged += mibTaxRate1_MaintenanceInputValueChanged;
            mibTaxRate2.MaintenanceInputValueChanged += mibTaxRate2_MaintenanceInputValueChanged;
        }

        #region Components

        private IMaintenanceElements MaintenanceElements { get; set; }
        private cRegionalProfileValidate MaintenanceValidate { get; set; }

        #endregion

        #region IMaintenanceWorkAreaType Methods

        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;

            // Each box gets the same core control detail; the GST box takes string input and both
            // tax-rate boxes take numeric input.
            mibGSTNumber.Build(
                MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.String,
                    eMaintenanceComboDisplay.UserDescription,
                    50,
                    "",
                    ""));

            mibTaxRate1.Build(
                MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.Numeric,
                    eMaintenanceComboDisplay.UserDescription,
                    5,
                    "",
                    ""));

            mibTaxRate2.Build(
                MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.Numeric,
                    eMaintenanceComboDisplay.UserDescription,
                    5,
                    "",
                    ""));
        }

        /// <summary>
        /// Saves the current box text into the store through Keep, but reports false to
        /// ExecuteAction whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        private void Fill()
        {
            cClearXceedControls.Execute(Controls);
            mibGSTNumber.InputText = MaintenanceElements["GSTNumber"];
            mibTaxRate1.InputText = MaintenanceElements["TaxRate1"];
            mibTaxRate2.InputText = MaintenanceElements["TaxRate2"];

            // Controls are enabled only when the record is being edited or newly created; any
            // other state passes false.
            cSetXceedControlsRecordState.Execute(Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                                                            MaintenanceElements.RecordState == eMaintRecordState.New));
            // Reset after the assignments, so any flag raised while loading is discarded and
            // IsUpdated reflects only later user changes.
            IsUpdated = false;
        }

        private void Edit()
        {
            // Enables the controls regardless of record state; the Validation result is not used
            // here.
            cSetXceedControlsRecordState.Execute(Controls, true);
            Validation();
        }

        /// <summary>
        /// Writes to the same three keys Fill reads, so a Keep followed by Fill round-trips the
        /// entered text.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["GSTNumber"] = mibGSTNumber.InputText;
            MaintenanceElements["TaxRate1"] = mibTaxRate1.InputText;
            MaintenanceElements["TaxRate2"] = mibTaxRate2.InputText;

            return true;
        }

        private void Cancel()
        {
            // Unsaved text is lost because reloading overwrites the boxes with the stored values,
            // which Keep has not updated.
            Fill();
        }

        private bool Verify()
        {
            return Validation();
        }

        /// <summary>
        /// Release, Keep and Verify return their own results; Fill, Edit, Cancel, Print and any
        /// action not listed fall through to false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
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
                    // The report launcher gets the current record id, the work area's
                    // LookUpTableName attribute and the fixed category "Regional".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Regional");
                    break;

                case eMaintenanceAction.Verify:
                    return Verify();
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // 0x100 is WM_KEYDOWN and 0xd is VK_RETURN, so Enter advances focus in tab order; the
            // message still goes to the base handler afterwards.
            if (m.Msg == 0x100 && (int)m.WParam == 0xd) { this.ProcessTabKey(true); }
            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Shared by all three boxes, so the host is told which field took focus.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Any change to a box's value marks the panel dirty until the next Fill.
        /// </summary>
        private void mibGSTNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibTaxRate1_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibTaxRate2_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        #endregion

        #region Validation

        private bool Validation()
        {
            return true;
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check is what stops a null
            // dereference here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGSTNumber = new System.Windows.Forms.Label();
            this.lblTaxRate1 = new System.Windows.Forms.Label();
            this.lblTaxRate2 = new System.Windows.Forms.Label();
            this.mibTaxRate2 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibTaxRate1 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibGSTNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.SuspendLayout();
            // 
            // lblGSTNumber
            // 
            this.lblGSTNumber.AutoSize = true;
            this.lblGSTNumber.Location = new System.Drawing.Point(24, 35);
            this.lblGSTNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGSTNumber.Name = "lblGSTNumber";
            this.lblGSTNumber.Size = new System.Drawing.Size(102, 20);
            this.lblGSTNumber.TabIndex = 37;
            this.lblGSTNumber.Text = "GST Number";
            // 
            // lblTaxRate1
            // 
            this.lblTaxRate1.AutoSize = true;
            this.lblTaxRate1.Location = new System.Drawing.Point(24, 72);
            this.lblTaxRate1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTaxRate1.Name = "lblTaxRate1";
            this.lblTaxRate1.Size = new System.Drawing.Size(86, 20);
            this.lblTaxRate1.TabIndex = 39;
            this.lblTaxRate1.Text = "Tax Rate 1";
            // 
            // lblTaxRate2
            // 
            this.lblTaxRate2.AutoSize = true;
            this.lblTaxRate2.Location = new System.Drawing.Point(24, 109);
            this.lblTaxRate2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTaxRate2.Name = "lblTaxRate2";
            this.lblTaxRate2.Size = new System.Drawing.Size(86, 20);
            this.lblTaxRate2.TabIndex = 41;
            this.lblTaxRate2.Text = "Tax Rate 2";
            // 
            // mibTaxRate2
            // 
            this.mibTaxRate2.BackColor = System.Drawing.SystemColors.Window;
            this.mibTaxRate2.InputText = "";
            this.mibTaxRate2.Location = new System.Drawing.Point(357, 103);
            this.mibTaxRate2.MaintenanceInputProperty = null;
            this.mibTaxRate2.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibTaxRate2.MaxLength = 0;
            this.mibTaxRate2.Name = "mibTaxRate2";
            this.mibTaxRate2.Size = new System.Drawing.Size(258, 31);
            this.mibTaxRate2.TabIndex = 42;
            this.mibTaxRate2.TagText = "";
            // 
            // mibTaxRate1
            // 
            this.mibTaxRate1.BackColor = System.Drawing.SystemColors.Window;
            this.mibTaxRate1.InputText = "";
            this.mibTaxRate1.Location = new System.Drawing.Point(357, 66);
            this.mibTaxRate1.MaintenanceInputProperty = null;
            this.mibTaxRate1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibTaxRate1.MaxLength = 0;
            this.mibTaxRate1.Name = "mibTaxRate1";
            this.mibTaxRate1.Size = new System.Drawing.Size(258, 31);
            this.mibTaxRate1.TabIndex = 40;
            this.mibTaxRate1.TagText = "";
            // 
            // mibGSTNumber
            // 
            this.mibGSTNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibGSTNumber.InputText = "";
            this.mibGSTNumber.Location = new System.Drawing.Point(357, 29);
            this.mibGSTNumber.MaintenanceInputProperty = null;
            this.mibGSTNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibGSTNumber.MaxLength = 0;
            this.mibGSTNumber.Name = "mibGSTNumber";
            this.mibGSTNumber.Size = new System.Drawing.Size(258, 31);
            this.mibGSTNumber.TabIndex = 38;
            this.mibGSTNumber.TagText = "";
            // 
            // RegionElementROI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibTaxRate2);
            this.Controls.Add(this.lblTaxRate2);
            this.Controls.Add(this.mibTaxRate1);
            this.Controls.Add(this.lblTaxRate1);
            this.Controls.Add(this.mibGSTNumber);
            this.Controls.Add(this.lblGSTNumber);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "RegionElementROI";
            this.Size = new System.Drawing.Size(695, 165);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

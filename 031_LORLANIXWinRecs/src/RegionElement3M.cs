/*
 * A WinForms panel that edits nine values of a maintenance record: six short text codes, one
 * lookup-backed combo and two checkboxes. The host drives it through ExecuteAction. Fill copies
 * each value from the keyed MaintenanceElements store into its input box and locks or unlocks the
 * boxes by record state. Keep writes the boxes back under the same keys, and Cancel reloads them.
 * Any user change raises IsUpdated, and Fill clears it again.
 */
using System;

#region

using System.Windows.Forms;
using LORLANIX.WinRecs;
using LORLANIX.WinRecs.EditEngineControls;

#endregion       

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Exposes its behaviour to the host only through the ExecuteAction override; the private
    /// action methods are reached from there.
    /// </summary>
    public class RegionElement3M : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components;
        private MaintenanceInputBox mibCmdDAD;
        private Label lblCmdDAD;
        private MaintenanceInputBox mibPayDAD;
        private Label lblPayDAD;
        private MaintenanceInputBox mibPaySDS;
        private Label lblPaySDS;
        private MaintenanceInputBox mibCmdSDS;
        private Label lblCmdSDS;
        private MaintenanceInputBox mibPayNACRS;
        private Label lblPayNACRS;
        private MaintenanceInputBox mibCmdNACRS;
        private Label lblCmdNACRS;
        private MaintenanceInputBox mibAltEncNo3M;
        private Label lblAltEncNo3M;
        private MaintenanceInputBox mibOverwrite;
        private Label lblOverWrite;
        private MaintenanceInputBox mibCalculate;
        private Label lblCalculate;

        /// <summary>
        /// InitializeComponent must run first, because Build configures the input boxes it creates.
        /// Events are wired after Build, so building the inputs does not reach the handlers.
        /// </summary>
        public RegionElement3M( IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            // The explicit cast throws InvalidCastException if the host's validator is some other
            // type; a null validator passes through as null.
            MaintenanceValidate = (cRegionalProfileValidate)maintenanceElements.MaintenanceValidate;
            Build();
            mibCmdDAD.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPayDAD.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCmdSDS.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPaySDS.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCmdNACRS.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPayNACRS.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibAltEncNo3M.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibOverwrite.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCalculate.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCmdDAD.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPayDAD.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibCmdSDS.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPaySDS.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibCmdNACRS.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPayNACRS.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibAltEncNo3M.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibOverwrite.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibCalculate.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }

        private IMaintenanceElements MaintenanceElements { get; set; }
        private cRegionalProfileValidate MaintenanceValidate { get; set; }

        /// <summary>
        /// The numeric argument is 3 for the CMD boxes, 2 for the PAY boxes and 0 for the combo.
        /// The two strings are empty for text boxes and name the lookup source for the combo.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;
            mibCmdDAD.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String,
                    eMaintenanceComboDisplay.UserDescription, 3, "", ""));
            mibPayDAD.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String,
                    eMaintenanceComboDisplay.UserDescription, 2, "", ""));
            mibCmdSDS.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String,
                    eMaintenanceComboDisplay.UserDescription, 3, "", ""));
            mibPaySDS.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String,
                    eMaintenanceComboDisplay.UserDescription, 2, "", ""));
            mibCmdNACRS.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String,
                    eMaintenanceComboDisplay.UserDescription, 3, "", ""));
            mibPayNACRS.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String,
                    eMaintenanceComboDisplay.UserDescription, 2, "", ""));

            mibAltEncNo3M.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                    eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "EncNum3M"));
            mibOverwrite.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCalculate.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// Saves through Keep but still returns false, so ExecuteAction(Release) reports false to
        /// the host even though the values were stored.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        private void Fill()
        {
            // Clears every child control before loading, so each box starts empty before its key
            // is read.
            cClearXceedControls.Execute(Controls);
            
            mibCmdDAD.InputText = MaintenanceElements["ThreeM_CMD_DAD"];
            mibPayDAD.InputText = MaintenanceElements["ThreeM_PAY_DAD"];
            mibCmdSDS.InputText = MaintenanceElements["ThreeM_CMD_SDS"];
            mibPaySDS.InputText = MaintenanceElements["ThreeM_PAY_SDS"];
            mibCmdNACRS.InputText = MaintenanceElements["ThreeM_CMD_NACRS"];
            mibPayNACRS.InputText = MaintenanceElements["ThreeM_PAY_NACRS"];
            mibAltEncNo3M.InputText = MaintenanceElements["ThreeM_AltEncNo"];
            mibOverwrite.InputText = MaintenanceElements["ThreeM_Overwrite"];
            mibCalculate.InputText = MaintenanceElements["ThreeM_System"];
            // Inputs are editable only for Edit or New records; any other state passes false and
            // leaves them locked.
            cSetXceedControlsRecordState.Execute(this.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit) || (MaintenanceElements.RecordState == eMaintRecordState.New));
            // Reset last so that values just loaded do not count as user edits, whatever events
            // the assignments above may raise.
            IsUpdated = false;
        }

        /// <summary>
        /// Unlocks every input whatever the current record state is.
        /// </summary>
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

        /// <summary>
        /// Each key must match the one Fill reads, otherwise a field would load from one key and
        /// save to another. Always returns true.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["ThreeM_CMD_DAD"] = mibCmdDAD.InputText;
            MaintenanceElements["ThreeM_PAY_DAD"] = mibPayDAD.InputText;
            MaintenanceElements["ThreeM_CMD_SDS"] = mibCmdSDS.InputText;
            MaintenanceElements["ThreeM_PAY_SDS"] = mibPaySDS.InputText;
            MaintenanceElements["ThreeM_CMD_NACRS"] = mibCmdNACRS.InputText;
            MaintenanceElements["ThreeM_PAY_NACRS"] = mibPayNACRS.InputText;
            MaintenanceElements["ThreeM_AltEncNo"] = mibAltEncNo3M.InputText;
            MaintenanceElements["ThreeM_Overwrite"] = mibOverwrite.InputText;
            MaintenanceElements["ThreeM_System"] = mibCalculate.InputText;
            return true;
        }

        /// <summary>
        /// Discards unsaved edits by reloading from MaintenanceElements, which holds the values as
        /// last kept.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Only Release, Keep and Verify return their own result, and Verify is always true. Fill,
        /// Edit, Cancel, Print and any unlisted action fall through to false.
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
                    // Opens report selection for the current record ID, passing the work area's
                    // LookUpTableName attribute and "Regional".
                    LORLANIX.WinRecs.cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Regional", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // 256 is WM_KEYDOWN and 13 is the Enter key. Enter moves focus forward as Tab would,
            // and the message is still passed on to the base class.
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Forwards the focused box to the base class, so the host learns which field is active.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// The new value is ignored; any change in any of the nine boxes marks the panel as
        /// modified.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two columns, with labels at x=12 and inputs at x=168, in rows about 30 pixels
        /// apart. Each label's tab index sits just before its box's (37/38 through 55/56), so Tab
        /// and Enter move down the form in row order. MaintenanceInputProperty stays null until
        /// Build supplies it.
        /// </summary>
        private void InitializeComponent()
        {
            lblCmdDAD = new Label();
            lblPayDAD = new Label();
            mibPayDAD = new MaintenanceInputBox();
            mibCmdDAD = new MaintenanceInputBox();
            mibPaySDS = new MaintenanceInputBox();
            lblPaySDS = new Label();
            mibCmdSDS = new MaintenanceInputBox();
            lblCmdSDS = new Label();
            mibPayNACRS = new MaintenanceInputBox();
            lblPayNACRS = new Label();
            mibCmdNACRS = new MaintenanceInputBox();
            lblCmdNACRS = new Label();
            mibAltEncNo3M = new MaintenanceInputBox();
            lblAltEncNo3M = new Label();
            mibOverwrite = new MaintenanceInputBox();
            lblOverWrite = new Label();
            mibCalculate = new MaintenanceInputBox();
            lblCalculate = new Label();
            SuspendLayout();
            // 
            // lblCmdDAD
            // 
            lblCmdDAD.AutoSize = true;
            lblCmdDAD.Location = new System.Drawing.Point(12, 11);
            lblCmdDAD.Name = "lblCmdDAD";
            lblCmdDAD.Size = new System.Drawing.Size(78, 13);
            lblCmdDAD.TabIndex = 37;
            lblCmdDAD.Text = "3M CMD: DAD";
            // 
            // lblPayDAD
            // 
            lblPayDAD.AutoSize = true;
            lblPayDAD.Location = new System.Drawing.Point(12, 41);
            lblPayDAD.Name = "lblPayDAD";
            lblPayDAD.Size = new System.Drawing.Size(75, 13);
            lblPayDAD.TabIndex = 39;
            lblPayDAD.Text = "3M PAY: DAD";
            // 
            // mibPayDAD
            // 
            mibPayDAD.BackColor = System.Drawing.SystemColors.Window;
            mibPayDAD.InputText = "";
            mibPayDAD.Location = new System.Drawing.Point(168, 37);
            mibPayDAD.MaintenanceInputProperty = null;
            mibPayDAD.Margin = new Padding(4, 5, 4, 5);
            mibPayDAD.MaxLength = 0;
            mibPayDAD.Name = "mibPayDAD";
            mibPayDAD.Size = new System.Drawing.Size(172, 20);
            mibPayDAD.TabIndex = 40;
            mibPayDAD.TagText = "";
            // 
            // mibCmdDAD
            // 
            mibCmdDAD.BackColor = System.Drawing.SystemColors.Window;
            mibCmdDAD.InputText = "";
            mibCmdDAD.Location = new System.Drawing.Point(168, 7);
            mibCmdDAD.MaintenanceInputProperty = null;
            mibCmdDAD.Margin = new Padding(4, 5, 4, 5);
            mibCmdDAD.MaxLength = 0;
            mibCmdDAD.Name = "mibCmdDAD";
            mibCmdDAD.Size = new System.Drawing.Size(172, 20);
            mibCmdDAD.TabIndex = 38;
            mibCmdDAD.TagText = "";
            // 
            // mibPaySDS
            // 
            mibPaySDS.BackColor = System.Drawing.SystemColors.Window;
            mibPaySDS.InputText = "";
            mibPaySDS.Location = new System.Drawing.Point(168, 97);
            mibPaySDS.MaintenanceInputProperty = null;
            mibPaySDS.Margin = new Padding(4, 5, 4, 5);
            mibPaySDS.MaxLength = 0;
            mibPaySDS.Name = "mibPaySDS";
            mibPaySDS.Size = new System.Drawing.Size(172, 20);
            mibPaySDS.TabIndex = 44;
            mibPaySDS.TagText = "";
            // 
            // lblPaySDS
            // 
            lblPaySDS.AutoSize = true;
            lblPaySDS.Location = new System.Drawing.Point(12, 101);
            lblPaySDS.Name = "lblPaySDS";
            lblPaySDS.Size = new System.Drawing.Size(74, 13);
            lblPaySDS.TabIndex = 43;
            lblPaySDS.Text = "3M PAY: SDS";
            // 
            // mibCmdSDS
            // 
            mibCmdSDS.BackColor = System.Drawing.SystemColors.Window;
            mibCmdSDS.InputText = "";
            mibCmdSDS.Location = new System.Drawing.Point(168, 67);
            mibCmdSDS.MaintenanceInputProperty = null;
            mibCmdSDS.Margin = new Padding(4, 5, 4, 5);
            mibCmdSDS.MaxLength = 0;
            mibCmdSDS.Name = "mibCmdSDS";
            mibCmdSDS.Size = new System.Drawing.Size(172, 20);
            mibCmdSDS.TabIndex = 42;
            mibCmdSDS.TagText = "";
            // 
            // lblCmdSDS
            // 
            lblCmdSDS.AutoSize = true;
            lblCmdSDS.Location = new System.Drawing.Point(12, 71);
            lblCmdSDS.Name = "lblCmdSDS";
            lblCmdSDS.Size = new System.Drawing.Size(77, 13);
            lblCmdSDS.TabIndex = 41;
            lblCmdSDS.Text = "3M CMD: SDS";
            // 
            // mibPayNACRS
            // 
            mibPayNACRS.BackColor = System.Drawing.SystemColors.Window;
            mibPayNACRS.InputText = "";
            mibPayNACRS.Location = new System.Drawing.Point(168, 157);
            mibPayNACRS.MaintenanceInputProperty = null;
            mibPayNACRS.Margin = new Padding(4, 5, 4, 5);
            mibPayNACRS.MaxLength = 0;
            mibPayNACRS.Name = "mibPayNACRS";
            mibPayNACRS.Size = new System.Drawing.Size(172, 20);
            mibPayNACRS.TabIndex = 48;
            mibPayNACRS.TagText = "";
            // 
            // lblPayNACRS
            // 
            lblPayNACRS.AutoSize = true;
            lblPayNACRS.Location = new System.Drawing.Point(12, 161);
            lblPayNACRS.Name = "lblPayNACRS";
            lblPayNACRS.Size = new System.Drawing.Size(89, 13);
            lblPayNACRS.TabIndex = 47;
            lblPayNACRS.Text = "3M PAY: NACRS";
            // 
            // mibCmdNACRS
            // 
            mibCmdNACRS.BackColor = System.Drawing.SystemColors.Window;
            mibCmdNACRS.InputText = "";
            mibCmdNACRS.Location = new System.Drawing.Point(168, 127);
            mibCmdNACRS.MaintenanceInputProperty = null;
            mibCmdNACRS.Margin = new Padding(4, 5, 4, 5);
            mibCmdNACRS.MaxLength = 0;
            mibCmdNACRS.Name = "mibCmdNACRS";
            mibCmdNACRS.Size = new System.Drawing.Size(172, 20);
            mibCmdNACRS.TabIndex = 46;
            mibCmdNACRS.TagText = "";
            // 
            // lblCmdNACRS
            // 
            lblCmdNACRS.AutoSize = true;
            lblCmdNACRS.Location = new System.Drawing.Point(12, 131);
            lblCmdNACRS.Name = "lblCmdNACRS";
            lblCmdNACRS.Size = new System.Drawing.Size(92, 13);
            lblCmdNACRS.TabIndex = 45;
            lblCmdNACRS.Text = "3M CMD: NACRS";
            // 
            // mibAltEncNo3M
            // 
            mibAltEncNo3M.BackColor = System.Drawing.SystemColors.Window;
            mibAltEncNo3M.InputText = "";
            mibAltEncNo3M.Location = new System.Drawing.Point(168, 187);
            mibAltEncNo3M.MaintenanceInputProperty = null;
            mibAltEncNo3M.Margin = new Padding(4, 5, 4, 5);
            mibAltEncNo3M.MaxLength = 0;
            mibAltEncNo3M.Name = "mibAltEncNo3M";
            mibAltEncNo3M.Size = new System.Drawing.Size(258, 20);
            mibAltEncNo3M.TabIndex = 52;
            mibAltEncNo3M.TagText = "";
            // 
            // lblAltEncNo3M
            // 
            lblAltEncNo3M.AutoSize = true;
            lblAltEncNo3M.Location = new System.Drawing.Point(12, 191);
            lblAltEncNo3M.Name = "lblAltEncNo3M";
            lblAltEncNo3M.Size = new System.Drawing.Size(149, 13);
            lblAltEncNo3M.TabIndex = 51;
            lblAltEncNo3M.Text = "Alternative Encounter Number";
            // 
            // mibOverwrite
            // 
            mibOverwrite.BackColor = System.Drawing.SystemColors.Window;
            mibOverwrite.InputText = "";
            mibOverwrite.Location = new System.Drawing.Point(168, 218);
            mibOverwrite.MaintenanceInputProperty = null;
            mibOverwrite.Margin = new Padding(4, 5, 4, 5);
            mibOverwrite.MaxLength = 0;
            mibOverwrite.Name = "mibOverwrite";
            mibOverwrite.Size = new System.Drawing.Size(20, 20);
            mibOverwrite.TabIndex = 54;
            mibOverwrite.TagText = "";
            // 
            // lblOverWrite
            // 
            lblOverWrite.AutoSize = true;
            lblOverWrite.Location = new System.Drawing.Point(12, 222);
            lblOverWrite.Name = "lblOverWrite";
            lblOverWrite.Size = new System.Drawing.Size(152, 13);
            lblOverWrite.TabIndex = 53;
            lblOverWrite.Text = "3M Overwrite with Blank Value";
            // 
            // mibCalculate
            // 
            mibCalculate.BackColor = System.Drawing.SystemColors.Window;
            mibCalculate.InputText = "";
            mibCalculate.Location = new System.Drawing.Point(168, 247);
            mibCalculate.MaintenanceInputProperty = null;
            mibCalculate.Margin = new Padding(4, 5, 4, 5);
            mibCalculate.MaxLength = 0;
            mibCalculate.Name = "mibCalculate";
            mibCalculate.Size = new System.Drawing.Size(20, 20);
            mibCalculate.TabIndex = 56;
            mibCalculate.TagText = "";
            // 
            // lblCalculate
            // 
            lblCalculate.AutoSize = true;
            lblCalculate.Location = new System.Drawing.Point(12, 251);
            lblCalculate.Name = "lblCalculate";
            lblCalculate.Size = new System.Drawing.Size(126, 13);
            lblCalculate.TabIndex = 55;
            lblCalculate.Text = "Codefinder and Calculate";
            // 
            // RegionElement3M
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibCalculate);
            Controls.Add(lblCalculate);
            Controls.Add(mibOverwrite);
            Controls.Add(lblOverWrite);
            Controls.Add(mibAltEncNo3M);
            Controls.Add(lblAltEncNo3M);
            Controls.Add(mibPayNACRS);
            Controls.Add(lblPayNACRS);
            Controls.Add(mibCmdNACRS);
            Controls.Add(lblCmdNACRS);
            Controls.Add(mibPaySDS);
            Controls.Add(lblPaySDS);
            Controls.Add(mibCmdSDS);
            Controls.Add(lblCmdSDS);
            Controls.Add(mibPayDAD);
            Controls.Add(lblPayDAD);
            Controls.Add(mibCmdDAD);
            Controls.Add(lblCmdDAD);
            Name = "RegionElement3M";
            Size = new System.Drawing.Size(444, 292);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}

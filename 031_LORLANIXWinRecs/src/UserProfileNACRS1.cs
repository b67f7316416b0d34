/*
 * A WinForms maintenance panel that edits the rights of one module as nine check boxes, Select All
 * plus eight operations from Read to Create Correction File, and keeps them in the shared keyed
 * store of IMaintenanceElements. The host drives it through ExecuteAction. Fill copies stored
 * values into the boxes, Keep writes them back, New and Edit enable the boxes, and Cancel refills
 * from the store. Read acts as a gate: while its text is not "1", every other right except Select
 * All is cleared to "0" and disabled. A RoleID above zero keeps every control disabled whatever
 * the record state. Value changes only raise IsUpdated.
 */
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class UserProfileNACRS1 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblCorrect;
        private System.Windows.Forms.Label lblSubmit;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblPurge;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblRead;
        private MaintenanceInputBox mibSelectAll;
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibRead;
        private MaintenanceInputBox mibCreateCorrectionFile;
        private MaintenanceInputBox mibCreateSubmitFile;
        private MaintenanceInputBox mibPrint;
        private MaintenanceInputBox mibPurge;
        private MaintenanceInputBox mibDelete;
        private MaintenanceInputBox mibEdit;
        private MaintenanceInputBox mibNew;

        /// <summary>
        /// InitializeComponent must run first so the boxes exist. MaintenanceElements must be
        /// assigned before Build, because Build reads CoreController from it.
        /// </summary>
        public UserProfileNACRS1(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            // Focus on any box is forwarded to the host through OnMaintenanceFieldFocus.
            mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateSubmitFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Select All and Read get their own handlers because they change other boxes. The
            // other seven only mark the panel as updated.
            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
            mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
            mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateSubmitFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        /// <summary>
        /// This is the shared store that Fill reads and Keep writes. It also supplies RoleID and
        /// RecordState for the enabling rules.
        /// </summary>
        IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Every box is built with the Check data type. CheckReadAccess relies on that type to pick
        /// which controls it enables, clears or disables.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateSubmitFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateCorrectionFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// A parsed RoleID above zero overrides the caller's request. For example, RoleID "5" gives
        /// 5 &gt; 0, so the controls are disabled even during Edit or New.
        /// </summary>
        void SetControlsRecordState(bool enable)
        {
            if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                enable = false;
            }

            cSetXceedControlsRecordState.Execute(Controls, enable);
        }

        /// <summary>
        /// If Read is "1", the check boxes are re-enabled only in Edit or New with RoleID 0. In any
        /// other state they are left as they are. If Read is not "1", the other rights are cleared
        /// and disabled.
        /// </summary>
        private void CheckReadAccess()
        {
            if (mibRead.InputText == "1")
            {
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) &&
                     cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
                {
                    foreach (Control control in Controls)
                    {
                        if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                        {
                            ((MaintenanceInputBox)control).EnableControl(true);
                        }
                    }
                }

                // Returning here keeps a checked Read from reaching the clearing loop below.
                return;
            }

            // Read and Select All are skipped so the user can still check them and restore the
            // other rights.
            foreach (Control control in Controls)
            {
                if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check &&
                    control.Name != "mibRead" && control.Name != "mibSelectAll")
                {
                    ((MaintenanceInputBox)control).InputText = "0";
                    ((MaintenanceInputBox)control).EnableControl(false);
                }
            }
        }

        /// <summary>
        /// The current values are stored through Keep, but the method reports false to the caller.
        /// </summary>
        private bool Release()
        {
            Keep();

            return false;
        }

        /// <summary>
        /// Keys are built from 30001. For example, Read uses "ModuleOperation30001Read", while
        /// Select All uses "30001SelectAll" without the prefix. Keep must use the same keys.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(Controls);

            mibSelectAll.InputText = MaintenanceElements[30001.ToString() + "SelectAll"];
            mibRead.InputText = MaintenanceElements["ModuleOperation" + 30001.ToString() + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + 30001.ToString() + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + 30001.ToString() + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + 30001.ToString() + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + 30001.ToString() + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + 30001.ToString() + "Print"];
            mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + 30001.ToString() + "Submit"];
            mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + 30001.ToString() + "Correct"];

            // The read gate runs after the record-state pass so that an unchecked Read still wins
            // over enabling. IsUpdated is reset last so the freshly loaded values count as
            // unchanged.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            CheckReadAccess();

            IsUpdated = false;
        }

        /// <summary>
        /// Nothing is loaded from the store, so the cleared boxes start empty.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);

            // Read access is checked after enabling, so the rights on the cleared panel stay
            // locked until Read is checked.
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        /// <summary>
        /// The current values are kept. Only the enabling rules are applied again, with the role
        /// lock and the read gate in the same order as in New.
        /// </summary>
        private void Edit()
        {
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        /// <summary>
        /// This mirrors the key set in Fill. A key added or renamed in one must be changed in the
        /// other, or values would be lost between save and reload.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements[30001.ToString() + "SelectAll"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + 30001.ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + 30001.ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + 30001.ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + 30001.ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + 30001.ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + 30001.ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + 30001.ToString() + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + 30001.ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

            return true;
        }

        /// <summary>
        /// Edits are discarded by reloading from the store. This works because Keep has not written
        /// the on-screen values yet.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release and Keep return their own results, Verify returns true, and every other action
        /// returns false. Print opens report selection for the current record, using the
        /// LookUpTableName attribute and the "User" argument.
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
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Message 256 is the Win32 key-down message and 13 is the Enter key. Enter therefore moves
        /// focus to the next control like Tab. The message is still passed to the base class
        /// afterward.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Focus events from all nine boxes arrive here.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Shared by the seven plain rights; any value change marks the panel as edited.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Checking Select All sets all eight rights to "1". Unchecking it leaves them as they are.
        /// </summary>
        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            if (mibSelectAll.InputText == "1")
            {
                mibRead.InputText = "1";
                mibNew.InputText = "1";
                mibEdit.InputText = "1";
                mibDelete.InputText = "1";
                mibPurge.InputText = "1";
                mibPrint.InputText = "1";
                mibCreateSubmitFile.InputText = "1";
                mibCreateCorrectionFile.InputText = "1";
            }
        }

        /// <summary>
        /// The read gate is applied again at once, so clearing Read clears and locks the other
        /// rights while the user watches.
        /// </summary>
        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            CheckReadAccess();
        }

        /// <summary>
        /// components is released only on an explicit dispose, before the base class disposes the
        /// child controls.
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
        /// Labels sit at x 10 and boxes at x 166. The rows are 18 pixels apart except the first,
        /// which is 24. Tab indices alternate label and box, so each box follows its label.
        /// MaintenanceInputProperty starts as null.
        /// </summary>
        private void InitializeComponent()
        {
            lblCorrect = new System.Windows.Forms.Label();
            lblSubmit = new System.Windows.Forms.Label();
            lblPrint = new System.Windows.Forms.Label();
            lblPurge = new System.Windows.Forms.Label();
            lblDelete = new System.Windows.Forms.Label();
            lblEdit = new System.Windows.Forms.Label();
            lblNew = new System.Windows.Forms.Label();
            lblRead = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            mibCreateCorrectionFile = new MaintenanceInputBox();
            mibCreateSubmitFile = new MaintenanceInputBox();
            mibPrint = new MaintenanceInputBox();
            mibPurge = new MaintenanceInputBox();
            mibDelete = new MaintenanceInputBox();
            mibEdit = new MaintenanceInputBox();
            mibNew = new MaintenanceInputBox();
            mibRead = new MaintenanceInputBox();
            mibSelectAll = new MaintenanceInputBox();
            SuspendLayout();
            // 
            // lblCorrect
            // 
            lblCorrect.AutoSize = true;
            lblCorrect.Location = new System.Drawing.Point(10, 170);
            lblCorrect.Name = "lblCorrect";
            lblCorrect.Size = new System.Drawing.Size(108, 13);
            lblCorrect.TabIndex = 16;
            lblCorrect.Text = "Create Correction File";
            // 
            // lblSubmit
            // 
            lblSubmit.AutoSize = true;
            lblSubmit.Location = new System.Drawing.Point(10, 152);
            lblSubmit.Name = "lblSubmit";
            lblSubmit.Size = new System.Drawing.Size(92, 13);
            lblSubmit.TabIndex = 14;
            lblSubmit.Text = "Create Submit File";
            // 
            // lblPrint
            // 
            lblPrint.AutoSize = true;
            lblPrint.Location = new System.Drawing.Point(10, 134);
            lblPrint.Name = "lblPrint";
            lblPrint.Size = new System.Drawing.Size(28, 13);
            lblPrint.TabIndex = 12;
            lblPrint.Text = "Print";
            // 
            // lblPurge
            // 
            lblPurge.AutoSize = true;
            lblPurge.Location = new System.Drawing.Point(10, 116);
            lblPurge.Name = "lblPurge";
            lblPurge.Size = new System.Drawing.Size(35, 13);
            lblPurge.TabIndex = 10;
            lblPurge.Text = "Purge";
            // 
            // lblDelete
            // 
            lblDelete.AutoSize = true;
            lblDelete.Location = new System.Drawing.Point(10, 98);
            lblDelete.Name = "lblDelete";
            lblDelete.Size = new System.Drawing.Size(38, 13);
            lblDelete.TabIndex = 8;
            lblDelete.Text = "Delete";
            // 
            // lblEdit
            // 
            lblEdit.AutoSize = true;
            lblEdit.Location = new System.Drawing.Point(10, 80);
            lblEdit.Name = "lblEdit";
            lblEdit.Size = new System.Drawing.Size(25, 13);
            lblEdit.TabIndex = 6;
            lblEdit.Text = "Edit";
            // 
            // lblNew
            // 
            lblNew.AutoSize = true;
            lblNew.Location = new System.Drawing.Point(10, 62);
            lblNew.Name = "lblNew";
            lblNew.Size = new System.Drawing.Size(29, 13);
            lblNew.TabIndex = 4;
            lblNew.Text = "New";
            // 
            // lblRead
            // 
            lblRead.AutoSize = true;
            lblRead.Location = new System.Drawing.Point(10, 44);
            lblRead.Name = "lblRead";
            lblRead.Size = new System.Drawing.Size(33, 13);
            lblRead.TabIndex = 2;
            lblRead.Text = "Read";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(51, 13);
            label1.TabIndex = 0;
            label1.Text = "Select All";
            // 
            // mibCreateCorrectionFile
            // 
            mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
            mibCreateCorrectionFile.InputText = "";
            mibCreateCorrectionFile.Location = new System.Drawing.Point(166, 170);
            mibCreateCorrectionFile.MaintenanceInputProperty = null;
            mibCreateCorrectionFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCreateCorrectionFile.MaxLength = 0;
            mibCreateCorrectionFile.Name = "mibCreateCorrectionFile";
            mibCreateCorrectionFile.Size = new System.Drawing.Size(15, 12);
            mibCreateCorrectionFile.TabIndex = 17;
            mibCreateCorrectionFile.TagText = "";
            // 
            // mibCreateSubmitFile
            // 
            mibCreateSubmitFile.BackColor = System.Drawing.SystemColors.Window;
            mibCreateSubmitFile.InputText = "";
            mibCreateSubmitFile.Location = new System.Drawing.Point(166, 152);
            mibCreateSubmitFile.MaintenanceInputProperty = null;
            mibCreateSubmitFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCreateSubmitFile.MaxLength = 0;
            mibCreateSubmitFile.Name = "mibCreateSubmitFile";
            mibCreateSubmitFile.Size = new System.Drawing.Size(15, 12);
            mibCreateSubmitFile.TabIndex = 15;
            mibCreateSubmitFile.TagText = "";
            // 
            // mibPrint
            // 
            mibPrint.BackColor = System.Drawing.SystemColors.Window;
            mibPrint.InputText = "";
            mibPrint.Location = new System.Drawing.Point(166, 134);
            mibPrint.MaintenanceInputProperty = null;
            mibPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPrint.MaxLength = 0;
            mibPrint.Name = "mibPrint";
            mibPrint.Size = new System.Drawing.Size(15, 12);
            mibPrint.TabIndex = 13;
            mibPrint.TagText = "";
            // 
            // mibPurge
            // 
            mibPurge.BackColor = System.Drawing.SystemColors.Window;
            mibPurge.InputText = "";
            mibPurge.Location = new System.Drawing.Point(166, 116);
            mibPurge.MaintenanceInputProperty = null;
            mibPurge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPurge.MaxLength = 0;
            mibPurge.Name = "mibPurge";
            mibPurge.Size = new System.Drawing.Size(15, 12);
            mibPurge.TabIndex = 11;
            mibPurge.TagText = "";
            // 
            // mibDelete
            // 
            mibDelete.BackColor = System.Drawing.SystemColors.Window;
            mibDelete.InputText = "";
            mibDelete.Location = new System.Drawing.Point(166, 98);
            mibDelete.MaintenanceInputProperty = null;
            mibDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibDelete.MaxLength = 0;
            mibDelete.Name = "mibDelete";
            mibDelete.Size = new System.Drawing.Size(15, 12);
            mibDelete.TabIndex = 9;
            mibDelete.TagText = "";
            // 
            // mibEdit
            // 
            mibEdit.BackColor = System.Drawing.SystemColors.Window;
            mibEdit.InputText = "";
            mibEdit.Location = new System.Drawing.Point(166, 80);
            mibEdit.MaintenanceInputProperty = null;
            mibEdit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibEdit.MaxLength = 0;
            mibEdit.Name = "mibEdit";
            mibEdit.Size = new System.Drawing.Size(15, 12);
            mibEdit.TabIndex = 7;
            mibEdit.TagText = "";
            // 
            // mibNew
            // 
            mibNew.BackColor = System.Drawing.SystemColors.Window;
            mibNew.InputText = "";
            mibNew.Location = new System.Drawing.Point(166, 62);
            mibNew.MaintenanceInputProperty = null;
            mibNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibNew.MaxLength = 0;
            mibNew.Name = "mibNew";
            mibNew.Size = new System.Drawing.Size(15, 12);
            mibNew.TabIndex = 5;
            mibNew.TagText = "";
            // 
            // mibRead
            // 
            mibRead.BackColor = System.Drawing.SystemColors.Window;
            mibRead.InputText = "";
            mibRead.Location = new System.Drawing.Point(166, 44);
            mibRead.MaintenanceInputProperty = null;
            mibRead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibRead.MaxLength = 0;
            mibRead.Name = "mibRead";
            mibRead.Size = new System.Drawing.Size(15, 12);
            mibRead.TabIndex = 3;
            mibRead.TagText = "";
            // 
            // mibSelectAll
            // 
            mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            mibSelectAll.InputText = "";
            mibSelectAll.Location = new System.Drawing.Point(166, 20);
            mibSelectAll.MaintenanceInputProperty = null;
            mibSelectAll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibSelectAll.MaxLength = 0;
            mibSelectAll.Name = "mibSelectAll";
            mibSelectAll.Size = new System.Drawing.Size(15, 12);
            mibSelectAll.TabIndex = 1;
            mibSelectAll.TagText = "";
            // 
            // UserProfileNACRS1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibCreateCorrectionFile);
            Controls.Add(mibCreateSubmitFile);
            Controls.Add(mibPrint);
            Controls.Add(mibPurge);
            Controls.Add(mibDelete);
            Controls.Add(mibEdit);
            Controls.Add(mibNew);
            Controls.Add(mibRead);
            Controls.Add(mibSelectAll);
            Controls.Add(label1);
            Controls.Add(lblPrint);
            Controls.Add(lblPurge);
            Controls.Add(lblDelete);
            Controls.Add(lblEdit);
            Controls.Add(lblNew);
            Controls.Add(lblRead);
            Controls.Add(lblCorrect);
            Controls.Add(lblSubmit);
            Name = "UserProfileNACRS1";
            Size = new System.Drawing.Size(234, 217);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Edits one module's operation permissions (Read, New, Edit, Delete, Purge, Print, plus a Select
 * All flag) as seven check boxes backed by string keys in the shared maintenance elements. The
 * host drives the control through ExecuteAction: Fill copies values from the elements into the
 * boxes, Keep copies them back, New and Edit unlock the boxes, and Cancel refills them. The Read
 * box gates the others: when it is not "1", every other permission box is reset to "0" and
 * disabled. A positive RoleID keeps the boxes read only, and every value change sets IsUpdated so
 * the host sees unsaved edits.
 */
using System.Windows.Forms;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class UserProfileVHST : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Construction And Destruction

        /// <summary>
        /// MaintenanceElements must be assigned before Build runs, because Build reads
        /// CoreController from it. Handlers are attached after Build, so values set while building
        /// do not mark the record as updated.
        /// </summary>
        public UserProfileVHST(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            // Initialize data.
            MaintenanceElements = maintenanceElements;

            // Build controls.
            Build();

            // ------------------------------
            // Attach event handlers to input controls.
            // ------------------------------
            mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Select All and Read get their own handlers because they change other boxes; the
            // other five only flag the record as updated.
            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
            mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
            mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        #endregion Construction And Destruction

        #region Properties

        /// <summary>
        /// The host's shared record store, indexed by string key; every read and write of
        /// permission values in this control goes through it.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Every box is built with the Check data type, and CheckReadAccess finds the boxes to
        /// enable or disable by that type, so a box built with another type would escape the Read
        /// gating.
        /// </summary>
        private void Build()
        {
            // Build this user control for the current profile.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Build controls within this user control for the current profile.
            mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        // Sets the control record state for editable or read only.
        private void SetControlsRecordState(bool enable)
        {
            // A positive RoleID overrides the caller and forces read only, even when New or Edit
            // asked for editable controls.
            if (LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0) { enable = false; }
            cSetXceedControlsRecordState.Execute(Controls, enable);
        }

        /// <summary>
        /// Runs after any record-state change and whenever Read changes, so the Read rule is
        /// applied last and wins over SetControlsRecordState.
        /// </summary>
        private void CheckReadAccess()
        {
            // If read access is required, then enable all other controls (if not role user)
            // otherwise disable other controls and default values to 0.
            if (mibRead.InputText == "1")
            {
                // With Read checked, boxes are re-enabled only in Edit or New state and only when
                // RoleID parses to 0; in any other state nothing is changed here.
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit) ||
                    (MaintenanceElements.RecordState == eMaintRecordState.New))
                {
                    if (LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
                    {
                        foreach (Control control in Controls)
                        {
                            if ((control is MaintenanceInputBox) &&
                                (((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check))
                            {
                                ((MaintenanceInputBox)control).EnableControl(true);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (Control control in Controls)
                {
                    // Read and Select All are skipped by their Name strings, so renaming either
                    // control would let this loop clear and disable it too.
                    if ((control is MaintenanceInputBox) &&
                        (((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check) &&
                        ((control).Name != "mibRead") && (control.Name != "mibSelectAll"))
                    {
                        ((MaintenanceInputBox)control).InputText = "0";
                        ((MaintenanceInputBox)control).EnableControl(false);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the on-screen values into the elements before the work area is released, then
        /// returns false so the release goes ahead.
        /// </summary>
        private bool Release()
        {
            // Keep current record.
            Keep();

            // Do not prevent the release.
            return false; // Do not prevent release.
        }

        // Fill the input controls with DataRow column values.
        private void Fill()
        {
            // Clear controls.
            cClearXceedControls.Execute(Controls);

            // The Select All key lacks the "ModuleOperation" prefix used by the other six, e.g.
            // "2050000SelectAll" versus "ModuleOperation2050000Read"; Keep must use the same keys.
            mibSelectAll.InputText = MaintenanceElements[2050000.ToString() + "SelectAll"];
            mibRead.InputText = MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + 2050000.ToString() + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Print"];

            // If we are in add/edit post new/edit then allow column access.
            SetControlsRecordState((MaintenanceElements.RecordState == eMaintRecordState.Edit) ||
                (MaintenanceElements.RecordState == eMaintRecordState.New));

            // If the read access is set, then allow edit of other controls.
            CheckReadAccess();

            // Record is not dirty since no change has been made.
            IsUpdated = false;
        }

        // Initialize input controls to start adding a new record.
        private void New()
        {
            // Clears old values first, so with Read cleared, CheckReadAccess zeroes and disables
            // the other permission boxes.
            cClearXceedControls.Execute(Controls);
            SetControlsRecordState(true);
            // Runs after SetControlsRecordState so that an unchecked Read box disables the other
            // permissions again.
            CheckReadAccess();
        }

        /// <summary>
        /// Unlike New, the current values stay in place; only the editable state and the Read
        /// gating are applied.
        /// </summary>
        private void Edit()
        {
            SetControlsRecordState(true);

            // If the read access is set, then allow edit of other controls.
            CheckReadAccess();
        }

        // Take values from the controls and put into DataRow columns.
        private bool Keep()
        {
            // Mirrors Fill key for key; it always returns true, which ExecuteAction passes back to
            // the host for the Keep action.
            MaintenanceElements[2050000.ToString() + "SelectAll"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + 2050000.ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + 2050000.ToString() + "Print"] = mibPrint.InputText;
            return true;
        }

        /// <summary>
        /// Reloads the values last stored in the elements, discarding unsaved box changes, and
        /// resets IsUpdated through Fill.
        /// </summary>
        private void Cancel()
        {
            // Return column values to original state.
            Fill();
        }

        /// <summary>
        /// Only Release, Keep and Verify return a value set by this control (false, true and true);
        /// every other action, including any action not listed, falls through to false.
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
                    // Opens report selection for the current record, passing the work area's
                    // LookUpTableName attribute and "User" as the report context.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController,
                                    null, // No pre print rule.
                                    MaintenanceElements.RecordID,
                                    MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                                    "User",
                                    null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }
            return false; // Do not prevent the maintenance action.
        }

        #endregion Methods

        #region Message Processing

        // Some controls won't react to tabs without this.
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Turns an Enter key press into a forward tab so focus moves to the next control; the
            // message is still passed to the base class afterwards.
            if ((m.Msg == 256) && // Windows message constant for a KEYDOWN key press.
                ((int)m.WParam == 13)) // Virtual key constant for the return key.
            {
                ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        #endregion Message Processing

        #region Event Processing

        // All controls share a common method for getting focus.
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // A new control got the input focus.
            // Track it.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        // All controls share a common method for when their value changes.
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Any change to New, Edit, Delete, Purge or Print only marks the record as updated;
            // Keep reads the values later.
            IsUpdated = true;
        }

        /// <summary>
        /// Checking Select All sets all six permission boxes to "1", but unchecking it leaves them
        /// as they are.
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
            }
        }
        /// <summary>
        /// Reapplies the Read rule at once, so unchecking Read immediately zeroes and disables the
        /// other permission boxes, and checking it re-enables them in Edit or New.
        /// </summary>
        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            CheckReadAccess();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components created by the designer container are disposed here; the child
            // controls are released through the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer
        components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblPrint = new Label();
            lblPurge = new Label();
            lblDelete = new Label();
            lblEdit = new Label();
            lblNew = new Label();
            lblRead = new Label();
            label1 = new Label();
            mibSelectAll = new MaintenanceInputBox();
            mibPrint = new MaintenanceInputBox();
            mibPurge = new MaintenanceInputBox();
            mibDelete = new MaintenanceInputBox();
            mibEdit = new MaintenanceInputBox();
            mibNew = new MaintenanceInputBox();
            mibRead = new MaintenanceInputBox();
            SuspendLayout();
            //
            // lblPrint
            //
            lblPrint.AutoSize = true;
            lblPrint.Location = new System.Drawing.Point(15, 205);
            lblPrint.Margin = new Padding(4, 0, 4, 0);
            lblPrint.Name = "lblPrint";
            lblPrint.Size = new System.Drawing.Size(41, 20);
            lblPrint.TabIndex = 12;
            lblPrint.Text = "Print";
            //
            // lblPurge
            //
            lblPurge.AutoSize = true;
            lblPurge.Location = new System.Drawing.Point(15, 177);
            lblPurge.Margin = new Padding(4, 0, 4, 0);
            lblPurge.Name = "lblPurge";
            lblPurge.Size = new System.Drawing.Size(51, 20);
            lblPurge.TabIndex = 10;
            lblPurge.Text = "Purge";
            //
            // lblDelete
            //
            lblDelete.AutoSize = true;
            lblDelete.Location = new System.Drawing.Point(15, 149);
            lblDelete.Margin = new Padding(4, 0, 4, 0);
            lblDelete.Name = "lblDelete";
            lblDelete.Size = new System.Drawing.Size(56, 20);
            lblDelete.TabIndex = 8;
            lblDelete.Text = "Delete";
            //
            // lblEdit
            //
            lblEdit.AutoSize = true;
            lblEdit.Location = new System.Drawing.Point(15, 122);
            lblEdit.Margin = new Padding(4, 0, 4, 0);
            lblEdit.Name = "lblEdit";
            lblEdit.Size = new System.Drawing.Size(37, 20);
            lblEdit.TabIndex = 6;
            lblEdit.Text = "Edit";
            //
            // lblNew
            //
            lblNew.AutoSize = true;
            lblNew.Location = new System.Drawing.Point(15, 94);
            lblNew.Margin = new Padding(4, 0, 4, 0);
            lblNew.Name = "lblNew";
            lblNew.Size = new System.Drawing.Size(40, 20);
            lblNew.TabIndex = 4;
            lblNew.Text = "New";
            //
            // lblRead
            //
            lblRead.AutoSize = true;
            lblRead.Location = new System.Drawing.Point(15, 66);
            lblRead.Margin = new Padding(4, 0, 4, 0);
            lblRead.Name = "lblRead";
            lblRead.Size = new System.Drawing.Size(48, 20);
            lblRead.TabIndex = 2;
            lblRead.Text = "Read";
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 31);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(75, 20);
            label1.TabIndex = 0;
            label1.Text = "Select All";
            //
            // mibSelectAll
            //
            mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            mibSelectAll.InputText = "";
            mibSelectAll.Location = new System.Drawing.Point(200, 31);
            mibSelectAll.MaintenanceInputProperty = null;
            mibSelectAll.Margin = new Padding(6, 8, 6, 8);
            mibSelectAll.MaxLength = 0;
            mibSelectAll.Name = "mibSelectAll";
            mibSelectAll.Size = new System.Drawing.Size(22, 18);
            mibSelectAll.TabIndex = 1;
            mibSelectAll.TagText = "";
            //
            // mibPrint
            //
            mibPrint.BackColor = System.Drawing.SystemColors.Window;
            mibPrint.InputText = "";
            mibPrint.Location = new System.Drawing.Point(200, 205);
            mibPrint.MaintenanceInputProperty = null;
            mibPrint.Margin = new Padding(6, 8, 6, 8);
            mibPrint.MaxLength = 0;
            mibPrint.Name = "mibPrint";
            mibPrint.Size = new System.Drawing.Size(22, 18);
            mibPrint.TabIndex = 13;
            mibPrint.TagText = "";
            //
            // mibPurge
            //
            mibPurge.BackColor = System.Drawing.SystemColors.Window;
            mibPurge.InputText = "";
            mibPurge.Location = new System.Drawing.Point(200, 177);
            mibPurge.MaintenanceInputProperty = null;
            mibPurge.Margin = new Padding(6, 8, 6, 8);
            mibPurge.MaxLength = 0;
            mibPurge.Name = "mibPurge";
            mibPurge.Size = new System.Drawing.Size(22, 18);
            mibPurge.TabIndex = 11;
            mibPurge.TagText = "";
            //
            // mibDelete
            //
            mibDelete.BackColor = System.Drawing.SystemColors.Window;
            mibDelete.InputText = "";
            mibDelete.Location = new System.Drawing.Point(200, 149);
            mibDelete.MaintenanceInputProperty = null;
            mibDelete.Margin = new Padding(6, 8, 6, 8);
            mibDelete.MaxLength = 0;
            mibDelete.Name = "mibDelete";
            mibDelete.Size = new System.Drawing.Size(22, 18);
            mibDelete.TabIndex = 9;
            mibDelete.TagText = "";
            //
            // mibEdit
            //
            mibEdit.BackColor = System.Drawing.SystemColors.Window;
            mibEdit.InputText = "";
            mibEdit.Location = new System.Drawing.Point(200, 122);
            mibEdit.MaintenanceInputProperty = null;
            mibEdit.Margin = new Padding(6, 8, 6, 8);
            mibEdit.MaxLength = 0;
            mibEdit.Name = "mibEdit";
            mibEdit.Size = new System.Drawing.Size(22, 18);
            mibEdit.TabIndex = 7;
            mibEdit.TagText = "";
            //
            // mibNew
            //
            mibNew.BackColor = System.Drawing.SystemColors.Window;
            mibNew.InputText = "";
            mibNew.Location = new System.Drawing.Point(200, 94);
            mibNew.MaintenanceInputProperty = null;
            mibNew.Margin = new Padding(6, 8, 6, 8);
            mibNew.MaxLength = 0;
            mibNew.Name = "mibNew";
            mibNew.Size = new System.Drawing.Size(22, 18);
            mibNew.TabIndex = 5;
            mibNew.TagText = "";
            //
            // mibRead
            //
            mibRead.BackColor = System.Drawing.SystemColors.Window;
            mibRead.InputText = "";
            mibRead.Location = new System.Drawing.Point(200, 66);
            mibRead.MaintenanceInputProperty = null;
            mibRead.Margin = new Padding(6, 8, 6, 8);
            mibRead.MaxLength = 0;
            mibRead.Name = "mibRead";
            mibRead.Size = new System.Drawing.Size(22, 18);
            mibRead.TabIndex = 3;
            mibRead.TagText = "";
            //
            // UserProfileVHST
            //
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibSelectAll);
            Controls.Add(label1);
            Controls.Add(mibPrint);
            Controls.Add(mibPurge);
            Controls.Add(mibDelete);
            Controls.Add(mibEdit);
            Controls.Add(mibNew);
            Controls.Add(mibRead);
            Controls.Add(lblPrint);
            Controls.Add(lblPurge);
            Controls.Add(lblDelete);
            Controls.Add(lblEdit);
            Controls.Add(lblNew);
            Controls.Add(lblRead);
            Margin = new Padding(4, 5, 4, 5);
            Name = "UserProfileVHST";
            Size = new System.Drawing.Size(279, 272);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Component Designer generated code

        #endregion Event Processing

        #region Data Elements

        private Label lblPrint;
        private Label lblPurge;
        private Label lblDelete;
        private Label lblEdit;
        private Label lblNew;
        private Label lblRead;
        /// <summary>
        /// Master permission box; its value decides whether the other permission boxes can be
        /// edited.
        /// </summary>
        private MaintenanceInputBox mibRead;
        private MaintenanceInputBox mibNew;
        private MaintenanceInputBox mibEdit;
        private MaintenanceInputBox mibDelete;
        private MaintenanceInputBox mibPurge;
        private MaintenanceInputBox mibPrint;
        /// <summary>
        /// Select All is stored under its own key and is never reset by the Read rule.
        /// </summary>
        private MaintenanceInputBox mibSelectAll;
        private Label label1;

        #endregion Data Elements
    }
}

/*
 * A maintenance panel of seven check boxes that loads, edits and stores operation permissions in
 * the shared MaintenanceElements keyed store, under keys built from the number 2040000. The host
 * drives it through ExecuteAction: Fill copies stored values into the boxes, Keep writes them
 * back, New and Edit enable the boxes, and Cancel reloads them. Enabling always runs
 * SetControlsRecordState first, which forces read-only when the RoleID element parses above zero,
 * and then CheckReadAccess, which clears and locks the operation boxes while Read is unticked.
 * Value-change handlers raise IsUpdated, and ticking Select All ticks every operation box.
 */
using System.Windows.Forms;

using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The host reaches the panel through ExecuteAction; the overridden ProcessKeyPreview and
    /// Dispose are its only other entry points.
    /// </summary>
    public class UserProfileVOL : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblPrint;
        private Label lblPurge;
        private Label lblDelete;
        private Label lblEdit;
        private Label lblNew;
        private Label lblRead;
        /// <summary>
        /// The code treats InputText "1" as ticked and writes "0" to clear a box; each box maps to
        /// exactly one MaintenanceElements key in Fill and Keep.
        /// </summary>
        private MaintenanceInputBox mibRead;
        private MaintenanceInputBox mibNew;
        private MaintenanceInputBox mibEdit;
        private MaintenanceInputBox mibDelete;
        private MaintenanceInputBox mibPurge;
        private MaintenanceInputBox mibPrint;
        /// <summary>
        /// Select All is not an operation box: CheckReadAccess never clears it, and its key lacks
        /// the "ModuleOperation" prefix.
        /// </summary>
        private MaintenanceInputBox mibSelectAll;
        private Label label1;

        /// <summary>
        /// Besides the permission values, this store supplies RecordState, RecordID, CoreController
        /// and the RoleID element that gates editing.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        public UserProfileVOL(IMaintenanceElements maintenanceElements)
        {
            // Must run first, because Build and the event subscriptions below use the box fields,
            // which are null until created here.
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            // Marks each box as a Check input; CheckReadAccess later picks the boxes to toggle by
            // this data type.
            Build();

            //----- Event Handling
            //----- Focus
            mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            //----- Value Changed
            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
            mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
            mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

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
        }

        /// <summary>
        /// Passes the requested state to cSetXceedControlsRecordState for every child control, but
        /// a RoleID above zero overrides it; for example RoleID "5" with enable true still locks
        /// all controls.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            if (LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0) //--- set this is READ ONLY
            {
                enable = false;
            }
            cSetXceedControlsRecordState.Execute(Controls, enable);
        }

        /// <summary>
        /// With Read ticked, Check boxes are re-enabled only in Edit or New and only when RoleID
        /// parses to 0, so a read-only role is never unlocked. With Read unticked, every other
        /// operation box is set to "0" and disabled in any record state, while Read and Select All
        /// are left as they are so Read can be ticked again.
        /// </summary>
        private void CheckReadAccess()
        {
            if (mibRead.InputText == "1")
            {
                if (((MaintenanceElements.RecordState == eMaintRecordState.Edit) || (MaintenanceElements.RecordState == eMaintRecordState.New)) && (LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0))
                {
                    foreach (Control c in Controls)
                    {
                        if (c is MaintenanceInputBox)
                        {
                            if (((MaintenanceInputBox)c).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                            {
                                ((MaintenanceInputBox)c).EnableControl(true);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (Control c in Controls)
                {
                    if (c is MaintenanceInputBox)
                    {
                        if (((MaintenanceInputBox)c).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                        {
                            if ((c.Name != mibRead.Name) && (c.Name != mibSelectAll.Name))
                            {
                                ((MaintenanceInputBox)c).InputText = "0";
                                ((MaintenanceInputBox)c).EnableControl(false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the box values through Keep but reports false to the host.
        /// </summary>
        private bool Release()
        {
                Keep();

            return false;
        }

        /// <summary>
        /// Clears every control first, then loads each box from its key.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(Controls);

            mibSelectAll.InputText = MaintenanceElements[2040000.ToString() + "SelectAll"];
            // Keys are concatenated, so this reads "ModuleOperation2040000Read", while Select All
            // above reads "2040000SelectAll".
            mibRead.InputText = MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + 2040000.ToString() + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Print"];

            // Controls are editable only in Edit or New; CheckReadAccess must follow so an
            // unticked Read can lock the operation boxes after this general enable.
            SetControlsRecordState((MaintenanceElements.RecordState == eMaintRecordState.Edit) || (MaintenanceElements.RecordState == eMaintRecordState.New));
            CheckReadAccess();

            // Resets the change flag so freshly loaded values count as unchanged.
            IsUpdated = false;
        }
        /// <summary>
        /// As in Edit, CheckReadAccess runs after the enable.
        /// </summary>
        private void New()
        {
            // New starts from cleared controls; with Read not ticked, CheckReadAccess then zeroes
            // and disables the five operation boxes.
            cClearXceedControls.Execute(Controls);

            SetControlsRecordState(true);
            CheckReadAccess();
        }
        private void Edit()
        {
            // Edit keeps the loaded values and only re-enables the boxes.
            SetControlsRecordState(true);
            CheckReadAccess();
        }
        /// <summary>
        /// Writes to the same keys Fill reads, so a Fill after Keep shows the kept values; always
        /// returns true.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements[2040000.ToString() + "SelectAll"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + 2040000.ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + 2040000.ToString() + "Print"] = mibPrint.InputText;

            return true;
        }
        /// <summary>
        /// Discards edits by reloading from the store, which still holds the last kept values.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        #region "Interface"
        /// <summary>
        /// Release and Keep return their own result and Verify always returns true; Fill, New,
        /// Edit, Cancel, Print and any other action fall through to false.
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
                    // Passes the current RecordID, the work area's "LookUpTableName" attribute and
                    // "User" on to the report selection.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                        MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }
        #endregion "Interface"


        protected override bool ProcessKeyPreview(ref Message m)
        {
            // A key-down of Enter moves focus forward as Tab would; the message is still passed on
            // to the base handler afterwards.
            if (m.Msg == 256 && (int)m.WParam == 13) //KeyDown = 256 Enter = 13

            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        #region "Event Handling"
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Forwards focus to the host so it can react to the active field.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            // Only ticking cascades: unticking Select All leaves the operation boxes unchanged.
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

        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Re-evaluates the lock state each time Read changes, so unticking it clears and
            // disables the other operation boxes at once.
            CheckReadAccess();
        }
        #endregion "Event Handling"

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            // UserProfileVOL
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
            Name = "UserProfileVOL";
            Size = new System.Drawing.Size(279, 272);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion



    }
}

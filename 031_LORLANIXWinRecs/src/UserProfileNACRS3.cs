/*
 * Presents a set of permission check boxes for one user and keeps them in step with the
 * string-keyed MaintenanceElements store, whose keys are built from the prefix 30000 and an
 * operation name. The host drives the control through ExecuteAction. Fill loads the boxes from the
 * store, New and Edit unlock them, Keep writes them back, and Cancel reloads them. The Read box
 * gates every operation box, and a RoleID above zero locks the whole panel. Value-changed handlers
 * raise IsUpdated, and Select All and Read also change other boxes. When Save All parses true,
 * Keep copies the same values under the prefixes 30001, 30002 and 30003.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.ClientInterfaces;

using Xceed.DockingWindows;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.UI;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Every maintenance action arrives through ExecuteAction. Each box value is held as a string,
    /// and the code here treats "1" as checked and writes "0" when it clears a box.
    /// </summary>
    public class UserProfileNACRS3 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCorrect;
        private System.Windows.Forms.Label lblSubmit;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblPurge;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblRead;
        /// <summary>
        /// Checking this box sets all eight operation boxes to "1". Unchecking it leaves them as
        /// they are.
        /// </summary>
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
        /// Keep reads this box to decide whether the eight operation values are also written under
        /// the 30001, 30002 and 30003 keys.
        /// </summary>
        private MaintenanceInputBox mibSaveAll;
        private System.Windows.Forms.Label lblSaveAll;

        /// <summary>
        /// The order matters. InitializeComponent creates the boxes, and MaintenanceElements must
        /// be assigned before Build because Build reads its CoreController. Handlers are attached
        /// last, once the boxes exist.
        /// </summary>
        public UserProfileNACRS3(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;

            Build();
            
            // Every box forwards focus to OnMaintenanceFieldFocus. Save All gets only this focus
            // subscription, with no value-changed handler.
            mibSaveAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateSubmitFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Select All and Read get their own handlers because they also change other boxes. The
            // six remaining operation boxes share the handler that only sets IsUpdated.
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
        /// This is the shared record store that Fill reads, Keep writes, and both access checks
        /// consult for RoleID and RecordState.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// The designer leaves MaintenanceInputProperty null, so this must run before
        /// CheckReadAccess. That method finds boxes by the Check data type set here. Build turns
        /// off the progress bar and message view and turns on the status bar.
        /// </summary>
        private void Build()
        {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            mibSaveAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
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
        /// The requested state is overridden when the record has a RoleID. For example, a RoleID of
        /// "5" parses to 5, which is above 0, so every control stays disabled even in Edit.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            // disabled if linked with Role
            if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
                enable = false;

            // The chosen state is applied to all of this control's child controls in one call.
            cSetXceedControlsRecordState.Execute(this.Controls, enable);
        }
        
        /// <summary>
        /// When Read is "1", the check boxes are re-enabled, but only in Edit or New with no
        /// RoleID. Otherwise each operation box is forced to "0" and disabled, so no right can be
        /// kept without Read.
        /// </summary>
        private void CheckReadAccess()
        {
            if (mibRead.InputText == "1")
            {
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || 
                    MaintenanceElements.RecordState == eMaintRecordState.New) &&
                    cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
                {
                    // This loop also re-enables Read, Select All and Save All, because it filters
                    // only on the Check data type.
                    foreach (Control control in this.Controls)
                    {
                        if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                        {
                            ((MaintenanceInputBox)control).EnableControl(true);
                        }
                    }
                }
            }
            else
            {
                foreach (Control control in this.Controls)
                {
                    // This touches every check box except Read, Select All and Save All. The
                    // exclusions compare against the designer Name strings, so renaming any of
                    // those fields changes which boxes get cleared.
                    if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check && control.Name != "mibRead" && control.Name != "mibSelectAll" && control.Name != "mibSaveAll")
                    {
                        ((MaintenanceInputBox)control).InputText = "0";
                        ((MaintenanceInputBox)control).EnableControl(false);
                    }
                }
            }
        }

        /// <summary>
        /// The boxes are saved into the store through Keep, yet this always returns false, whatever
        /// Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// The order is clear, load, lock or unlock, apply the Read gate, and then reset IsUpdated
        /// last. Any flag raised while values are loaded is therefore discarded, and a freshly
        /// loaded record reads as unchanged.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(this.Controls);
            mibSaveAll.InputText = MaintenanceElements["SaveAllNACRS"];
            // The key is built by string concatenation. The Select All key is "30000SelectAll",
            // and the operation keys take the form "ModuleOperation30000Read", with no separators.
            mibSelectAll.InputText = MaintenanceElements[30000.ToString() + "SelectAll"];
            mibRead.InputText = MaintenanceElements["ModuleOperation" + 30000.ToString() + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + 30000.ToString() + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + 30000.ToString() + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + 30000.ToString() + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + 30000.ToString() + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + 30000.ToString() + "Print"];
            mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + 30000.ToString() + "Submit"];
            mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + 30000.ToString() + "Correct"];

            // The boxes are enabled only for Edit or New, and SetControlsRecordState may still
            // lock them because of RoleID.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // If the loaded Read value is not "1", this clears any stored operation values of "1"
            // to "0" on screen. A later Keep would then write those zeros back.
            CheckReadAccess();

            // Fill finishes by marking the loaded record as unchanged.
            this.IsUpdated = false;
        }

        /// <summary>
        /// CheckReadAccess follows the enable, so the rights stay locked with Read empty until
        /// Read is checked.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        /// <summary>
        /// Unlike New, this keeps the loaded values and only unlocks the boxes before reapplying
        /// the Read gate.
        /// </summary>
        private void Edit()
        {
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        /// <summary>
        /// The 30000 keys, Select All and Save All are written on every call, and the method always
        /// returns true. A stored value changes only when its box's text differs.
        /// </summary>
        private bool Keep() 
        {
            // keep current level
            MaintenanceElements["SaveAllNACRS"] = mibSaveAll.InputText;
            MaintenanceElements[30000.ToString() + "SelectAll"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + 30000.ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + 30000.ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + 30000.ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + 30000.ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + 30000.ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + 30000.ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + 30000.ToString() + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + 30000.ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

            // When Save All parses true, the eight operation values are written under three more
            // prefixes. Read, for example, goes to ModuleOperation30003Read,
            // ModuleOperation30001Read and ModuleOperation30002Read. Select All is not copied.
            if (cCommonMethods.ParseBoolean(mibSaveAll.InputText))
            {
                // all levels
                MaintenanceElements["ModuleOperation" + 30003.ToString() + "Read"] = mibRead.InputText;
                MaintenanceElements["ModuleOperation" + 30003.ToString() + "New"] = mibNew.InputText;
                MaintenanceElements["ModuleOperation" + 30003.ToString() + "Edit"] = mibEdit.InputText;
                MaintenanceElements["ModuleOperation" + 30003.ToString() + "Delete"] = mibDelete.InputText;
                MaintenanceElements["ModuleOperation" + 30003.ToString() + "Purge"] = mibPurge.InputText;
                MaintenanceElements["ModuleOperation" + 30003.ToString() + "Print"] = mibPrint.InputText;
                MaintenanceElements["ModuleOperation" + 30003.ToString() + "Submit"] = mibCreateSubmitFile.InputText;
                MaintenanceElements["ModuleOperation" + 30003.ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

                MaintenanceElements["ModuleOperation" + 30001.ToString() + "Read"] = mibRead.InputText;
                MaintenanceElements["ModuleOperation" + 30001.ToString() + "New"] = mibNew.InputText;
                MaintenanceElements["ModuleOperation" + 30001.ToString() + "Edit"] = mibEdit.InputText;
                MaintenanceElements["ModuleOperation" + 30001.ToString() + "Delete"] = mibDelete.InputText;
                MaintenanceElements["ModuleOperation" + 30001.ToString() + "Purge"] = mibPurge.InputText;
                MaintenanceElements["ModuleOperation" + 30001.ToString() + "Print"] = mibPrint.InputText;
                MaintenanceElements["ModuleOperation" + 30001.ToString() + "Submit"] = mibCreateSubmitFile.InputText;
                MaintenanceElements["ModuleOperation" + 30001.ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

                MaintenanceElements["ModuleOperation" + 30002.ToString() + "Read"] = mibRead.InputText;
                MaintenanceElements["ModuleOperation" + 30002.ToString() + "New"] = mibNew.InputText;
                MaintenanceElements["ModuleOperation" + 30002.ToString() + "Edit"] = mibEdit.InputText;
                MaintenanceElements["ModuleOperation" + 30002.ToString() + "Delete"] = mibDelete.InputText;
                MaintenanceElements["ModuleOperation" + 30002.ToString() + "Purge"] = mibPurge.InputText;
                MaintenanceElements["ModuleOperation" + 30002.ToString() + "Print"] = mibPrint.InputText;
                MaintenanceElements["ModuleOperation" + 30002.ToString() + "Submit"] = mibCreateSubmitFile.InputText;
                MaintenanceElements["ModuleOperation" + 30002.ToString() + "Correct"] = mibCreateCorrectionFile.InputText;
            }

            return true;
        }

        /// <summary>
        /// Reloading from the store throws away edits not yet passed through Keep, and IsUpdated
        /// ends as false.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release returns false, Keep returns whatever Keep returns, and Verify always returns
        /// true. Every other action, including unknown ones, returns false after running its step.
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
                    // The report selector is opened for the current RecordID, with the
                    // LookUpTableName attribute of this work-area type and the literal "User".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // The value 0x0100 is the Windows key-down message.
            if (m.Msg == 0x0100)
            {
                // The value 13 is the Enter key. Enter moves focus to the next control in tab
                // order like Tab, and the message still goes on to the base class.
                if ((int)m.WParam == 13)
                {
                    ProcessTabKey(true);
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Focus is passed to the base work area so the host can react to the field that gained
            // focus.
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Any operation box change marks the control as changed.
            IsUpdated = true;
        }

        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            // The control is marked changed before the cascade, so unchecking Select All still
            // counts as an edit.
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
        /// Toggling Read reapplies the gate at once. Unchecking Read zeroes and disables the
        /// operation boxes, and checking it re-enables them only in Edit or New with no RoleID.
        /// </summary>
        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            CheckReadAccess();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposal releases the designer container only when disposing is true and the
            // container exists, then hands off to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets layout and tab order here. The Name strings must stay equal to the
        /// literals that CheckReadAccess compares against. The order of Controls.Add fixes the
        /// order in which the loops over Controls visit the boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCorrect = new System.Windows.Forms.Label();
            this.lblSubmit = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblPurge = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mibCreateCorrectionFile = new MaintenanceInputBox();
            this.mibCreateSubmitFile = new MaintenanceInputBox();
            this.mibPrint = new MaintenanceInputBox();
            this.mibPurge = new MaintenanceInputBox();
            this.mibDelete = new MaintenanceInputBox();
            this.mibEdit = new MaintenanceInputBox();
            this.mibNew = new MaintenanceInputBox();
            this.mibRead = new MaintenanceInputBox();
            this.mibSelectAll = new MaintenanceInputBox();
            this.mibSaveAll = new MaintenanceInputBox();
            this.lblSaveAll = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCorrect
            // 
            this.lblCorrect.AutoSize = true;
            this.lblCorrect.Location = new System.Drawing.Point(20, 186);
            this.lblCorrect.Name = "lblCorrect";
            this.lblCorrect.Size = new System.Drawing.Size(108, 13);
            this.lblCorrect.TabIndex = 18;
            this.lblCorrect.Text = "Create Correction File";
            // 
            // lblSubmit
            // 
            this.lblSubmit.AutoSize = true;
            this.lblSubmit.Location = new System.Drawing.Point(20, 168);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new System.Drawing.Size(92, 13);
            this.lblSubmit.TabIndex = 16;
            this.lblSubmit.Text = "Create Submit File";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(20, 150);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(28, 13);
            this.lblPrint.TabIndex = 14;
            this.lblPrint.Text = "Print";
            // 
            // lblPurge
            // 
            this.lblPurge.AutoSize = true;
            this.lblPurge.Location = new System.Drawing.Point(20, 132);
            this.lblPurge.Name = "lblPurge";
            this.lblPurge.Size = new System.Drawing.Size(35, 13);
            this.lblPurge.TabIndex = 12;
            this.lblPurge.Text = "Purge";
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(20, 114);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(38, 13);
            this.lblDelete.TabIndex = 10;
            this.lblDelete.Text = "Delete";
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(20, 96);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(25, 13);
            this.lblEdit.TabIndex = 8;
            this.lblEdit.Text = "Edit";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(20, 78);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(29, 13);
            this.lblNew.TabIndex = 6;
            this.lblNew.Text = "New";
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(20, 60);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(33, 13);
            this.lblRead.TabIndex = 4;
            this.lblRead.Text = "Read";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select All";
            // 
            // mibCreateCorrectionFile
            // 
            this.mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateCorrectionFile.InputText = "";
            this.mibCreateCorrectionFile.Location = new System.Drawing.Point(176, 186);
            this.mibCreateCorrectionFile.MaintenanceInputProperty = null;
            this.mibCreateCorrectionFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibCreateCorrectionFile.MaxLength = 0;
            this.mibCreateCorrectionFile.Name = "mibCreateCorrectionFile";
            this.mibCreateCorrectionFile.Size = new System.Drawing.Size(15, 12);
            this.mibCreateCorrectionFile.TabIndex = 19;
            this.mibCreateCorrectionFile.TagText = "";
            // 
            // mibCreateSubmitFile
            // 
            this.mibCreateSubmitFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateSubmitFile.InputText = "";
            this.mibCreateSubmitFile.Location = new System.Drawing.Point(176, 168);
            this.mibCreateSubmitFile.MaintenanceInputProperty = null;
            this.mibCreateSubmitFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibCreateSubmitFile.MaxLength = 0;
            this.mibCreateSubmitFile.Name = "mibCreateSubmitFile";
            this.mibCreateSubmitFile.Size = new System.Drawing.Size(15, 12);
            this.mibCreateSubmitFile.TabIndex = 17;
            this.mibCreateSubmitFile.TagText = "";
            // 
            // mibPrint
            // 
            this.mibPrint.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrint.InputText = "";
            this.mibPrint.Location = new System.Drawing.Point(176, 150);
            this.mibPrint.MaintenanceInputProperty = null;
            this.mibPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibPrint.MaxLength = 0;
            this.mibPrint.Name = "mibPrint";
            this.mibPrint.Size = new System.Drawing.Size(15, 12);
            this.mibPrint.TabIndex = 15;
            this.mibPrint.TagText = "";
            // 
            // mibPurge
            // 
            this.mibPurge.BackColor = System.Drawing.SystemColors.Window;
            this.mibPurge.InputText = "";
            this.mibPurge.Location = new System.Drawing.Point(176, 132);
            this.mibPurge.MaintenanceInputProperty = null;
            this.mibPurge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibPurge.MaxLength = 0;
            this.mibPurge.Name = "mibPurge";
            this.mibPurge.Size = new System.Drawing.Size(15, 12);
            this.mibPurge.TabIndex = 13;
            this.mibPurge.TagText = "";
            // 
            // mibDelete
            // 
            this.mibDelete.BackColor = System.Drawing.SystemColors.Window;
            this.mibDelete.InputText = "";
            this.mibDelete.Location = new System.Drawing.Point(176, 114);
            this.mibDelete.MaintenanceInputProperty = null;
            this.mibDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibDelete.MaxLength = 0;
            this.mibDelete.Name = "mibDelete";
            this.mibDelete.Size = new System.Drawing.Size(15, 12);
            this.mibDelete.TabIndex = 11;
            this.mibDelete.TagText = "";
            // 
            // mibEdit
            // 
            this.mibEdit.BackColor = System.Drawing.SystemColors.Window;
            this.mibEdit.InputText = "";
            this.mibEdit.Location = new System.Drawing.Point(176, 96);
            this.mibEdit.MaintenanceInputProperty = null;
            this.mibEdit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibEdit.MaxLength = 0;
            this.mibEdit.Name = "mibEdit";
            this.mibEdit.Size = new System.Drawing.Size(15, 12);
            this.mibEdit.TabIndex = 9;
            this.mibEdit.TagText = "";
            // 
            // mibNew
            // 
            this.mibNew.BackColor = System.Drawing.SystemColors.Window;
            this.mibNew.InputText = "";
            this.mibNew.Location = new System.Drawing.Point(176, 78);
            this.mibNew.MaintenanceInputProperty = null;
            this.mibNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibNew.MaxLength = 0;
            this.mibNew.Name = "mibNew";
            this.mibNew.Size = new System.Drawing.Size(15, 12);
            this.mibNew.TabIndex = 7;
            this.mibNew.TagText = "";
            // 
            // mibRead
            // 
            this.mibRead.BackColor = System.Drawing.SystemColors.Window;
            this.mibRead.InputText = "";
            this.mibRead.Location = new System.Drawing.Point(176, 60);
            this.mibRead.MaintenanceInputProperty = null;
            this.mibRead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibRead.MaxLength = 0;
            this.mibRead.Name = "mibRead";
            this.mibRead.Size = new System.Drawing.Size(15, 12);
            this.mibRead.TabIndex = 5;
            this.mibRead.TagText = "";
            // 
            // mibSelectAll
            // 
            this.mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            this.mibSelectAll.InputText = "";
            this.mibSelectAll.Location = new System.Drawing.Point(176, 36);
            this.mibSelectAll.MaintenanceInputProperty = null;
            this.mibSelectAll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibSelectAll.MaxLength = 0;
            this.mibSelectAll.Name = "mibSelectAll";
            this.mibSelectAll.Size = new System.Drawing.Size(15, 12);
            this.mibSelectAll.TabIndex = 3;
            this.mibSelectAll.TagText = "";
            // 
            // mibSaveAll
            // 
            this.mibSaveAll.BackColor = System.Drawing.SystemColors.Window;
            this.mibSaveAll.InputText = "";
            this.mibSaveAll.Location = new System.Drawing.Point(176, 9);
            this.mibSaveAll.MaintenanceInputProperty = null;
            this.mibSaveAll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibSaveAll.MaxLength = 0;
            this.mibSaveAll.Name = "mibSaveAll";
            this.mibSaveAll.Size = new System.Drawing.Size(15, 12);
            this.mibSaveAll.TabIndex = 1;
            this.mibSaveAll.TagText = "";
            // 
            // lblSaveAll
            // 
            this.lblSaveAll.AutoSize = true;
            this.lblSaveAll.Location = new System.Drawing.Point(20, 9);
            this.lblSaveAll.Name = "lblSaveAll";
            this.lblSaveAll.Size = new System.Drawing.Size(120, 13);
            this.lblSaveAll.TabIndex = 0;
            this.lblSaveAll.Text = "Save All NACRS Levels";
            // 
            // UserProfileNACRS3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibSaveAll);
            this.Controls.Add(this.lblSaveAll);
            this.Controls.Add(this.mibCreateCorrectionFile);
            this.Controls.Add(this.mibCreateSubmitFile);
            this.Controls.Add(this.mibPrint);
            this.Controls.Add(this.mibPurge);
            this.Controls.Add(this.mibDelete);
            this.Controls.Add(this.mibEdit);
            this.Controls.Add(this.mibNew);
            this.Controls.Add(this.mibRead);
            this.Controls.Add(this.mibSelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPrint);
            this.Controls.Add(this.lblPurge);
            this.Controls.Add(this.lblDelete);
            this.Controls.Add(this.lblEdit);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblRead);
            this.Controls.Add(this.lblCorrect);
            this.Controls.Add(this.lblSubmit);
            this.Name = "UserProfileNACRS3";
            this.Size = new System.Drawing.Size(238, 232);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

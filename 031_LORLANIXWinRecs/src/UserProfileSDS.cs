/*
 * Shows one user's rights for module 20000 as a column of check boxes, plus several per-user
 * flags, and moves them between the boxes and the shared MaintenanceElements store. The host
 * drives the panel through ExecuteAction. Fill copies stored strings into the boxes, Keep writes
 * them back under the same keys, and New, Edit and Cancel reset or unlock the boxes. Two rules
 * apply after every load or unlock. A profile with RoleID above zero stays read-only. While Read
 * is not "1", every other right except Select All is cleared to "0" and disabled. Value changes
 * set IsUpdated so the host knows there is unsaved input, and Select All and Read have their own
 * handlers for these cascades.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.Drawing;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs {
    /// <summary>
    /// A maintenance work area that the host calls only through ExecuteAction. Its private steps
    /// are reached from that switch or from the box events wired in the constructor.
    /// </summary>
    public class UserProfileSDS :
        MaintenanceWorkAreaUserControl
      , IMaintenanceWorkAreaType {

        // ===========================================================================================================
        #region Properties

        private const int ModuleID = 20000;

        /// <summary>
        /// Holds the record's fields as strings under string keys, along with RecordState, RecordID
        /// and CoreController. It is assigned once in the constructor and read by every load, save
        /// and state check.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        #endregion
        // ===========================================================================================================
        #region Visual Studio Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAutoCalcGrouper;
        private System.Windows.Forms.Label lblShowCompleteMessage;
        private System.Windows.Forms.Label lblCorrect;
        private System.Windows.Forms.Label lblSubmit;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblPurge;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblRead;
        /// <summary>
        /// The box fields hold "1" when checked. CheckReadAccess and the Select All handler compare
        /// and assign these exact strings.
        /// </summary>
        private MaintenanceInputBox mibRead;
        private MaintenanceInputBox mibNew;
        private MaintenanceInputBox mibEdit;
        private MaintenanceInputBox mibDelete;
        private MaintenanceInputBox mibPurge;
        private MaintenanceInputBox mibPrint;
        private MaintenanceInputBox mibCreateSubmitFile;
        private MaintenanceInputBox mibCreateCorrectionFile;
        private MaintenanceInputBox mibAutoCalcGrouper;
        private MaintenanceInputBox mibShowCompleteMessage;
        private MaintenanceInputBox mibSelectAll;
        /// <summary>
        /// The designer's name for the "Select All" caption that sits beside mibSelectAll.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibRecordClone;
        private System.Windows.Forms.Label lblRecordClone;
        private MaintenanceInputBox mibRecordProfile;
        private System.Windows.Forms.Label lblRecordProfile;
        private MaintenanceInputBox mibEditHistorical;
        private System.Windows.Forms.Label lblEditHistorical;
        private MaintenanceInputBox mibReSetSubmissions;
        private System.Windows.Forms.Label lblReSetSubmissions;
        #endregion
        // ===========================================================================================================
        #region Constructors

        public UserProfileSDS(IMaintenanceElements maintenanceElements) {
            // Creates every box and label first, because Build and the event subscriptions below
            // dereference these fields.
            InitializeComponent();

            // Has to be assigned before Build, which reads MaintenanceElements.CoreController for
            // every box.
            MaintenanceElements = maintenanceElements;
            Build();

            // Each box reports focus through the same handler, which forwards it to the base
            // class.
            mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateSubmitFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRecordProfile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRecordClone.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAutoCalcGrouper.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibShowCompleteMessage.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReSetSubmissions.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEditHistorical.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Select All and Read get their own handlers because changing them cascades to other
            // boxes. The rest only mark the panel as changed.
            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
            mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
            mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateSubmitFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibRecordProfile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibRecordClone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAutoCalcGrouper.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibShowCompleteMessage.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReSetSubmissions.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEditHistorical.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);


        }   // UserProfileSDS.UserProfileSDS()
        #endregion
        // ===========================================================================================================
        #region Functions

        private void Build() {
            // This panel uses the status bar only. The progress bar and message view are hidden.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Every box is built as a Check type. CheckReadAccess uses that data type to decide
            // which children to enable, clear or lock.
            mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateSubmitFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateCorrectionFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRecordProfile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRecordClone.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibAutoCalcGrouper.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowCompleteMessage.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibReSetSubmissions.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEditHistorical.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

        }   // UserProfileSDS.Build()

        /// <summary>
        /// Forces read-only for role-based profiles whatever the caller asks. For example, RoleID
        /// "5" parses to 5, so enable becomes false even in Edit, while "0" leaves the argument
        /// unchanged.
        /// </summary>
        private void SetControlsRecordState(bool enable) {
            // ReadOnly if Profile is Role-based
            if (LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0) {
                enable = false;
            }

            // Applies the state to every direct child in Controls, labels included.
            cSetXceedControlsRecordState.Execute(Controls, enable);
        }   // UserProfileSDS.SetControlsRecordState

        /// <summary>
        /// Gates all other rights on Read. If Read is "1", boxes are re-enabled only in Edit or New
        /// on a non-role profile. Otherwise the enabled state set earlier stays as it is.
        /// </summary>
        private void CheckReadAccess() {
            if (mibRead.InputText == "1") {
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New)
                 && LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0) {
                    // Walks only direct children, which are all the boxes this panel adds,
                    // including Read and Select All themselves.
                    foreach (System.Windows.Forms.Control child in this.Controls) {
                        if (child is MaintenanceInputBox && ((MaintenanceInputBox)child).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check) {
                            ((MaintenanceInputBox)child).EnableControl(true);
                        }
                    }
                }
            } else {
                // Any Read value other than "1", empty included, clears and locks the other rights
                // in every record state and for role profiles too. Read and Select All are
                // excluded by their designer Name strings, so renaming either control changes this
                // behaviour.
                foreach (System.Windows.Forms.Control child in this.Controls) {
                    if (child is MaintenanceInputBox && 
                        ((MaintenanceInputBox)child).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check &&
                        child.Name != "mibRead" && 
                        child.Name != "mibSelectAll"
                        ) {
                        ((MaintenanceInputBox)child).InputText = "0";
                        ((MaintenanceInputBox)child).EnableControl(false);
                    }
                }
            }
        }   // UserProfileSDS.CheckReadAccess()

        /// <summary>
        /// Saves the current box values into the store, then reports false to the host. Keep's own
        /// true result is discarded.
        /// </summary>
        private bool Release() {
            Keep();
            return false;
        }   // UserProfileSDS.Release()

        /// <summary>
        /// Key layout: with ModuleID 20000, Read maps to "ModuleOperation20000Read", while Select
        /// All uses "20000SelectAll" without the prefix. The remaining flags use fixed "...SDS"
        /// keys.
        /// </summary>
        private void Fill() {
            cClearXceedControls.Execute(Controls);

            mibSelectAll.InputText = MaintenanceElements[ModuleID.ToString() + "SelectAll"];
            mibRead.InputText = MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Print"];
            mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Submit"];
            mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Correct"];
            mibRecordProfile.InputText = MaintenanceElements["RecordProfileSDS"];
            mibRecordClone.InputText = MaintenanceElements["RecordCloneSDS"];
            mibAutoCalcGrouper.InputText = MaintenanceElements["FlyCalcSDS"];
            mibShowCompleteMessage.InputText = MaintenanceElements["ShowCompleteSDS"];
            mibReSetSubmissions.InputText = MaintenanceElements["CanReSetSDS"];
            mibEditHistorical.InputText = MaintenanceElements["EditHistoricalSDS"];

            // Boxes are editable only when the record is in Edit or New. In any other state the
            // loaded values are shown locked.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // Runs after the record-state step so the Read gate has the last word on which rights
            // stay enabled.
            CheckReadAccess();

            // Reset last, so values loaded from the store are not counted as user changes.
            IsUpdated = false;
        }   // UserProfileSDS.Fill()

        /// <summary>
        /// Clears all boxes and enables them unless the profile is role-based. Read access is then
        /// re-checked, so the rights stay locked until Read is checked.
        /// </summary>
        private void New() {
            cClearXceedControls.Execute(Controls);

            SetControlsRecordState(true);
            CheckReadAccess();
        }   // UserProfileSDS.New()

        /// <summary>
        /// Keeps the values already shown and only unlocks them, subject to the role rule and the
        /// Read gate.
        /// </summary>
        private void Edit() {
            SetControlsRecordState(true);
            CheckReadAccess();
        }   // UserProfileSDS.Edit()

        /// <summary>
        /// Mirrors Fill key for key. A key added to one method must be added to the other, or that
        /// right will not round-trip. It always returns true.
        /// </summary>
        private bool Keep() {
            MaintenanceElements[ModuleID.ToString() + "SelectAll"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + ModuleID.ToString() + "Correct"] = mibCreateCorrectionFile.InputText;
            MaintenanceElements["RecordProfileSDS"] = mibRecordProfile.InputText;
            MaintenanceElements["RecordCloneSDS"] = mibRecordClone.InputText;
            MaintenanceElements["FlyCalcSDS"] = mibAutoCalcGrouper.InputText;
            MaintenanceElements["ShowCompleteSDS"] = mibShowCompleteMessage.InputText;
            MaintenanceElements["CanReSetSDS"] = mibReSetSubmissions.InputText;
            MaintenanceElements["EditHistoricalSDS"] = mibEditHistorical.InputText;

            return true;
        }   // UserProfileSDS.Keep()

        /// <summary>
        /// Reloads the boxes from the store. Edits not yet saved by Keep are lost, and the dirty
        /// flag is reset.
        /// </summary>
        private void Cancel() {
            Fill();
        }   // UserProfileSDS.Cancel()


        /// <summary>
        /// Returns true only for Keep and Verify. Release returns false, and Fill, New, Edit,
        /// Cancel, Print and any action not listed fall through to false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction) {
            switch (maintenanceAction) {
                case eMaintenanceAction.Release: return Release();
                case eMaintenanceAction.Fill: Fill(); break;
                case eMaintenanceAction.New: New(); break;
                case eMaintenanceAction.Edit: Edit(); break;
                case eMaintenanceAction.Keep: return Keep();
                case eMaintenanceAction.Cancel: Cancel(); break;
                case eMaintenanceAction.Print:
                    // Opens report selection for this record, passing its RecordID, the work
                    // area's "LookUpTableName" attribute and the literal "User", with null for the
                    // other two arguments.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController
                                              , null
                                              , MaintenanceElements.RecordID
                                              , MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"]
                                              , "User"
                                              , null);
                    break;
                case eMaintenanceAction.Verify: return true;
            }   // switch

            return false;
        }   // UserProfileSDS.ExecuteAction()


        /// <summary>
        /// 0x0100 is the Windows WM_KEYDOWN message. Enter moves focus to the next control, and the
        /// message still reaches the base handler afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m) {
            // Mimic Enter to proceed to next field.
            if (m.Msg == 0x0100 && (int)m.WParam == (int)System.Windows.Forms.Keys.Enter) this.ProcessTabKey(true);

            return base.ProcessKeyPreview(ref m);
        }   // UserProfileSDS.ProcessKeyPreview()

        #endregion
        // ===========================================================================================================
        #region Events

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox) {
            // Passes the focused box up to the base class's field-focus notification.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }   // UserProfileSDS.MaintenanceInputFocus_EventHandler()

        private void MaintenanceInputValueChanged_EventHandler(string value) {
            // Any change in a plain right marks the panel dirty. Nothing else is recalculated.
            IsUpdated = true;
        }   // UserProfileSDS.MaintenanceInputValueChanged_EventHandler()

        /// <summary>
        /// Checking Select All sets all fourteen other boxes to "1". Unchecking it leaves them
        /// unchanged, so it only ever grants rights.
        /// </summary>
        private void mibSelectAll_MaintenanceInputValueChanged(string value) {
            IsUpdated = true;

            if (mibSelectAll.InputText == "1") {
                mibRead.InputText = "1";
                mibNew.InputText = "1";
                mibEdit.InputText = "1";
                mibDelete.InputText = "1";
                mibPurge.InputText = "1";
                mibPrint.InputText = "1";
                mibCreateSubmitFile.InputText = "1";
                mibCreateCorrectionFile.InputText = "1";
                mibRecordProfile.InputText = "1";
                mibRecordClone.InputText = "1";
                mibAutoCalcGrouper.InputText = "1";
                mibShowCompleteMessage.InputText = "1";
                mibReSetSubmissions.InputText = "1";
                mibEditHistorical.InputText = "1";
            }
        }   // UserProfileSDS.mibSelectAll_MaintenanceInputValueChanged()

        /// <summary>
        /// Toggling Read re-runs the gate at once. Unchecking it clears and disables every other
        /// right, and checking it re-enables them when the record state and role allow.
        /// </summary>
        private void mibRead_MaintenanceInputValueChanged(string value) {
            IsUpdated = true;

            CheckReadAccess();
        }   // UserProfileSDS.mibRead_MaintenanceInputValueChanged()
        #endregion
        // ===========================================================================================================
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            // Disposes the designer container when present, then lets the base control release its
            // child controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout places labels at x 10 and boxes at x 160, with rows about 18 pixels
        /// apart. The Name values set here are the strings CheckReadAccess compares against.
        /// </summary>
        private void InitializeComponent() {
            lblAutoCalcGrouper = new System.Windows.Forms.Label();
            lblShowCompleteMessage = new System.Windows.Forms.Label();
            lblCorrect = new System.Windows.Forms.Label();
            lblSubmit = new System.Windows.Forms.Label();
            lblPrint = new System.Windows.Forms.Label();
            lblPurge = new System.Windows.Forms.Label();
            lblDelete = new System.Windows.Forms.Label();
            lblEdit = new System.Windows.Forms.Label();
            lblNew = new System.Windows.Forms.Label();
            lblRead = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lblRecordClone = new System.Windows.Forms.Label();
            lblRecordProfile = new System.Windows.Forms.Label();
            mibRecordClone = new MaintenanceInputBox();
            mibRecordProfile = new MaintenanceInputBox();
            mibSelectAll = new MaintenanceInputBox();
            mibShowCompleteMessage = new MaintenanceInputBox();
            mibAutoCalcGrouper = new MaintenanceInputBox();
            mibCreateCorrectionFile = new MaintenanceInputBox();
            mibCreateSubmitFile = new MaintenanceInputBox();
            mibPrint = new MaintenanceInputBox();
            mibPurge = new MaintenanceInputBox();
            mibDelete = new MaintenanceInputBox();
            mibEdit = new MaintenanceInputBox();
            mibNew = new MaintenanceInputBox();
            mibRead = new MaintenanceInputBox();
            mibEditHistorical = new MaintenanceInputBox();
            lblEditHistorical = new System.Windows.Forms.Label();
            mibReSetSubmissions = new MaintenanceInputBox();
            lblReSetSubmissions = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblAutoCalcGrouper
            // 
            lblAutoCalcGrouper.AutoSize = true;
            lblAutoCalcGrouper.Location = new System.Drawing.Point(10, 222);
            lblAutoCalcGrouper.Name = "lblAutoCalcGrouper";
            lblAutoCalcGrouper.Size = new System.Drawing.Size(116, 13);
            lblAutoCalcGrouper.TabIndex = 22;
            lblAutoCalcGrouper.Text = "Auto-calculate Grouper";
            // 
            // lblShowCompleteMessage
            // 
            lblShowCompleteMessage.AutoSize = true;
            lblShowCompleteMessage.Location = new System.Drawing.Point(10, 240);
            lblShowCompleteMessage.Name = "lblShowCompleteMessage";
            lblShowCompleteMessage.Size = new System.Drawing.Size(127, 13);
            lblShowCompleteMessage.TabIndex = 24;
            lblShowCompleteMessage.Text = "Show Complete Message";
            // 
            // lblCorrect
            // 
            lblCorrect.AutoSize = true;
            lblCorrect.Location = new System.Drawing.Point(10, 168);
            lblCorrect.Name = "lblCorrect";
            lblCorrect.Size = new System.Drawing.Size(108, 13);
            lblCorrect.TabIndex = 16;
            lblCorrect.Text = "Create Correction File";
            // 
            // lblSubmit
            // 
            lblSubmit.AutoSize = true;
            lblSubmit.Location = new System.Drawing.Point(10, 150);
            lblSubmit.Name = "lblSubmit";
            lblSubmit.Size = new System.Drawing.Size(92, 13);
            lblSubmit.TabIndex = 14;
            lblSubmit.Text = "Create Submit File";
            // 
            // lblPrint
            // 
            lblPrint.AutoSize = true;
            lblPrint.Location = new System.Drawing.Point(10, 132);
            lblPrint.Name = "lblPrint";
            lblPrint.Size = new System.Drawing.Size(28, 13);
            lblPrint.TabIndex = 12;
            lblPrint.Text = "Print";
            // 
            // lblPurge
            // 
            lblPurge.AutoSize = true;
            lblPurge.Location = new System.Drawing.Point(10, 114);
            lblPurge.Name = "lblPurge";
            lblPurge.Size = new System.Drawing.Size(35, 13);
            lblPurge.TabIndex = 10;
            lblPurge.Text = "Purge";
            // 
            // lblDelete
            // 
            lblDelete.AutoSize = true;
            lblDelete.Location = new System.Drawing.Point(10, 95);
            lblDelete.Name = "lblDelete";
            lblDelete.Size = new System.Drawing.Size(38, 13);
            lblDelete.TabIndex = 8;
            lblDelete.Text = "Delete";
            // 
            // lblEdit
            // 
            lblEdit.AutoSize = true;
            lblEdit.Location = new System.Drawing.Point(10, 78);
            lblEdit.Name = "lblEdit";
            lblEdit.Size = new System.Drawing.Size(25, 13);
            lblEdit.TabIndex = 6;
            lblEdit.Text = "Edit";
            // 
            // lblNew
            // 
            lblNew.AutoSize = true;
            lblNew.Location = new System.Drawing.Point(10, 60);
            lblNew.Name = "lblNew";
            lblNew.Size = new System.Drawing.Size(29, 13);
            lblNew.TabIndex = 4;
            lblNew.Text = "New";
            // 
            // lblRead
            // 
            lblRead.AutoSize = true;
            lblRead.Location = new System.Drawing.Point(10, 42);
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
            // lblRecordClone
            // 
            lblRecordClone.AutoSize = true;
            lblRecordClone.Location = new System.Drawing.Point(10, 204);
            lblRecordClone.Name = "lblRecordClone";
            lblRecordClone.Size = new System.Drawing.Size(99, 13);
            lblRecordClone.TabIndex = 20;
            lblRecordClone.Text = "Load Record Clone";
            // 
            // lblRecordProfile
            // 
            lblRecordProfile.AutoSize = true;
            lblRecordProfile.Location = new System.Drawing.Point(10, 186);
            lblRecordProfile.Name = "lblRecordProfile";
            lblRecordProfile.Size = new System.Drawing.Size(101, 13);
            lblRecordProfile.TabIndex = 18;
            lblRecordProfile.Text = "Load Record Profile";
            // 
            // mibRecordClone
            // 
            mibRecordClone.BackColor = System.Drawing.SystemColors.Window;
            mibRecordClone.InputText = "";
            mibRecordClone.Location = new System.Drawing.Point(160, 204);
            mibRecordClone.MaintenanceInputProperty = null;
            mibRecordClone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibRecordClone.MaxLength = 0;
            mibRecordClone.Name = "mibRecordClone";
            mibRecordClone.Size = new System.Drawing.Size(15, 12);
            mibRecordClone.TabIndex = 21;
            mibRecordClone.TagText = "";
            // 
            // mibRecordProfile
            // 
            mibRecordProfile.BackColor = System.Drawing.SystemColors.Window;
            mibRecordProfile.InputText = "";
            mibRecordProfile.Location = new System.Drawing.Point(160, 186);
            mibRecordProfile.MaintenanceInputProperty = null;
            mibRecordProfile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibRecordProfile.MaxLength = 0;
            mibRecordProfile.Name = "mibRecordProfile";
            mibRecordProfile.Size = new System.Drawing.Size(15, 12);
            mibRecordProfile.TabIndex = 19;
            mibRecordProfile.TagText = "";
            // 
            // mibSelectAll
            // 
            mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            mibSelectAll.InputText = "";
            mibSelectAll.Location = new System.Drawing.Point(160, 20);
            mibSelectAll.MaintenanceInputProperty = null;
            mibSelectAll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibSelectAll.MaxLength = 0;
            mibSelectAll.Name = "mibSelectAll";
            mibSelectAll.Size = new System.Drawing.Size(15, 12);
            mibSelectAll.TabIndex = 1;
            mibSelectAll.TagText = "";
            // 
            // mibShowCompleteMessage
            // 
            mibShowCompleteMessage.BackColor = System.Drawing.SystemColors.Window;
            mibShowCompleteMessage.InputText = "";
            mibShowCompleteMessage.Location = new System.Drawing.Point(160, 240);
            mibShowCompleteMessage.MaintenanceInputProperty = null;
            mibShowCompleteMessage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibShowCompleteMessage.MaxLength = 0;
            mibShowCompleteMessage.Name = "mibShowCompleteMessage";
            mibShowCompleteMessage.Size = new System.Drawing.Size(15, 12);
            mibShowCompleteMessage.TabIndex = 25;
            mibShowCompleteMessage.TagText = "";
            // 
            // mibAutoCalcGrouper
            // 
            mibAutoCalcGrouper.BackColor = System.Drawing.SystemColors.Window;
            mibAutoCalcGrouper.InputText = "";
            mibAutoCalcGrouper.Location = new System.Drawing.Point(160, 222);
            mibAutoCalcGrouper.MaintenanceInputProperty = null;
            mibAutoCalcGrouper.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibAutoCalcGrouper.MaxLength = 0;
            mibAutoCalcGrouper.Name = "mibAutoCalcGrouper";
            mibAutoCalcGrouper.Size = new System.Drawing.Size(15, 12);
            mibAutoCalcGrouper.TabIndex = 23;
            mibAutoCalcGrouper.TagText = "";
            // 
            // mibCreateCorrectionFile
            // 
            mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
            mibCreateCorrectionFile.InputText = "";
            mibCreateCorrectionFile.Location = new System.Drawing.Point(160, 168);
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
            mibCreateSubmitFile.Location = new System.Drawing.Point(160, 150);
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
            mibPrint.Location = new System.Drawing.Point(160, 132);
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
            mibPurge.Location = new System.Drawing.Point(160, 114);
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
            mibDelete.Location = new System.Drawing.Point(160, 96);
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
            mibEdit.Location = new System.Drawing.Point(160, 78);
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
            mibNew.Location = new System.Drawing.Point(160, 60);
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
            mibRead.Location = new System.Drawing.Point(160, 42);
            mibRead.MaintenanceInputProperty = null;
            mibRead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibRead.MaxLength = 0;
            mibRead.Name = "mibRead";
            mibRead.Size = new System.Drawing.Size(15, 12);
            mibRead.TabIndex = 3;
            mibRead.TagText = "";
            // 
            // mibEditHistorical
            // 
            mibEditHistorical.BackColor = System.Drawing.SystemColors.Window;
            mibEditHistorical.InputText = "";
            mibEditHistorical.Location = new System.Drawing.Point(160, 281);
            mibEditHistorical.MaintenanceInputProperty = null;
            mibEditHistorical.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibEditHistorical.MaxLength = 0;
            mibEditHistorical.Name = "mibEditHistorical";
            mibEditHistorical.Size = new System.Drawing.Size(15, 12);
            mibEditHistorical.TabIndex = 27;
            mibEditHistorical.TagText = "";
            // 
            // lblEditHistorical
            // 
            lblEditHistorical.AutoSize = true;
            lblEditHistorical.Location = new System.Drawing.Point(10, 281);
            lblEditHistorical.Name = "lblEditHistorical";
            lblEditHistorical.Size = new System.Drawing.Size(122, 13);
            lblEditHistorical.TabIndex = 26;
            lblEditHistorical.Text = "Edit Historical (pre-2013)";
            // 
            // mibReSetSubmissions
            // 
            mibReSetSubmissions.BackColor = System.Drawing.SystemColors.Window;
            mibReSetSubmissions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            mibReSetSubmissions.InputText = "";
            mibReSetSubmissions.Location = new System.Drawing.Point(160, 260);
            mibReSetSubmissions.MaintenanceInputProperty = null;
            mibReSetSubmissions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibReSetSubmissions.MaxLength = 0;
            mibReSetSubmissions.Name = "mibReSetSubmissions";
            mibReSetSubmissions.Size = new System.Drawing.Size(15, 12);
            mibReSetSubmissions.TabIndex = 37;
            mibReSetSubmissions.TagText = "";
            // 
            // lblReSetSubmissions
            // 
            lblReSetSubmissions.AutoSize = true;
            lblReSetSubmissions.Location = new System.Drawing.Point(10, 260);
            lblReSetSubmissions.Name = "lblReSetSubmissions";
            lblReSetSubmissions.Size = new System.Drawing.Size(96, 13);
            lblReSetSubmissions.TabIndex = 36;
            lblReSetSubmissions.Text = "Re-Set Corrections";
            // 
            // UserProfileSDS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibReSetSubmissions);
            Controls.Add(lblReSetSubmissions);
            Controls.Add(mibEditHistorical);
            Controls.Add(lblEditHistorical);
            Controls.Add(mibRecordClone);
            Controls.Add(lblRecordClone);
            Controls.Add(mibRecordProfile);
            Controls.Add(lblRecordProfile);
            Controls.Add(mibSelectAll);
            Controls.Add(label1);
            Controls.Add(mibShowCompleteMessage);
            Controls.Add(mibAutoCalcGrouper);
            Controls.Add(mibCreateCorrectionFile);
            Controls.Add(mibCreateSubmitFile);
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
            Controls.Add(lblCorrect);
            Controls.Add(lblSubmit);
            Controls.Add(lblShowCompleteMessage);
            Controls.Add(lblAutoCalcGrouper);
            Name = "UserProfileSDS";
            Size = new System.Drawing.Size(216, 314);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }   // public class UserProfileSDS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType

}   // namespace LORLANIX.WinRecs

/*
 * Edits two directory settings of an institution record, each held in a MaintenanceInputBox with a
 * "..." button that fills it from a folder dialog. The host drives the control through
 * ExecuteAction: Fill copies the "CIHIDirectory" and "RBillingDirectory" elements of
 * MaintenanceElements into the boxes, Keep writes the box text back under the same keys, and
 * Release runs Keep before returning. IsUpdated is the shared dirty flag: a value change in either
 * box sets it and each Fill clears it. The constructor must store MaintenanceElements before
 * Build, because Build reads its CoreController to set up both boxes.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class InstitutionFilePaths : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Fields - (Private)

        /// <summary>
        /// Win32 key-down message and Enter virtual-key code, matched in ProcessKeyPreview.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int VK_RETURN = 0x0D;

        #endregion Fields - (Private)

        #region Constructors - (Public)
        public InstitutionFilePaths(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            #region Store Local Constructor Parameters

            // Must be assigned before Build below, which dereferences it.
            MaintenanceElements = maintenanceElements;

            #endregion Store Local Constructor Parameters

            #region Register event handler(s).

            Build();

            btnMore.Click += btnMore_Click;
            btnRB.Click += btnRB_Click;

            mibCIHIDirectory.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibRBillingDirectory.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            mibCIHIDirectory.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibRBillingDirectory.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;

            #endregion Register event handler(s).
        }

        #endregion Constructors - (Public)

        #region Methods - (Private)

        #region Workspace Build/Fill/Release

        private IMaintenanceElements MaintenanceElements { get; set; }

        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;

            VisibleStatusBar = true;

            // Both boxes are built as plain string inputs against the controller's
            // CoreControlDetail.
            mibCIHIDirectory.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibRBillingDirectory.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        }

        private bool Release()
        {
            // Copies the current box text into MaintenanceElements before the record is released,
            // so edits are not lost.
            Keep();

            //	Give the controller the oppotunity to cancel.
            return false;
        }

        #endregion Workspace Build/Fill/Release

        #region Workspace View

        private void Fill()
        {
            cClearXceedControls.Execute(Controls);

            mibCIHIDirectory.InputText = MaintenanceElements["CIHIDirectory"];
            mibRBillingDirectory.InputText = MaintenanceElements["RBillingDirectory"];

            // Passes true only for the Edit or New record states, so a record that is merely being
            // viewed gets false.
            cSetXceedControlsRecordState.Execute(Controls,(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

            // Cleared last so that the freshly loaded values are not reported as user changes.
            IsUpdated = false;
        }

        private void New()
        {
            cClearXceedControls.Execute(Controls);

            // Unlike Edit, New clears the boxes first; Edit passes true but keeps the existing
            // text.
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        private bool Keep()
        {
            MaintenanceElements["CIHIDirectory"] = mibCIHIDirectory.InputText;
            MaintenanceElements["RBillingDirectory"] = mibRBillingDirectory.InputText;

            return true;
        }

        private void Cancel()
        {
            // Discards unsaved box text by reloading from MaintenanceElements, since only Keep
            // writes the boxes back.
            Fill();
        }

        #endregion Workspace View

        #region Workspace Control

        /// <summary>
        /// Only Release, Keep and Verify return their own result (false, true, true); every other
        /// action, including Print and any unlisted value, ends with false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release: return Release();
                case eMaintenanceAction.Fill: Fill(); break;
                case eMaintenanceAction.New: New(); break;
                case eMaintenanceAction.Edit: Edit(); break;
                case eMaintenanceAction.Keep: return Keep();
                case eMaintenanceAction.Cancel: Cancel(); break;
                case eMaintenanceAction.Print:

                    // Opens report selection for the current RecordID, using the work area's
                    // "LookUpTableName" attribute and the fixed name "Institution".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController
                                              , null
                                              , MaintenanceElements.RecordID
                                              , MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"]
                                              , "Institution"
                                              , null);
                    break;
                case eMaintenanceAction.Verify: return true;
            }

            return false;
        }

        #endregion Workspace Control
        #region Workspace Event Handlers

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // Enter acts like Tab and moves focus to the next control; the message is still passed
            // to the base afterwards.
            if (m.Msg == WM_KEYDOWN && (int)m.WParam == VK_RETURN)
            {
                this.ProcessTabKey(true);
                
            }

            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Any edit in either box marks the work area as changed, whatever the new value is.
            IsUpdated = true;
        }

        #endregion Workspace Event Handlers

        #region UI Event Handlers


        private void btnMore_Click(object sender, EventArgs e)
        {
            // The folder returned by the controller's dialog overwrites the box text; btnRB_Click
            // does the same for the billing box.
            mibCIHIDirectory.InputText = cShowFolderDialog.Execute(MaintenanceElements.CoreController);
        }

        private void btnRB_Click(object sender, EventArgs e)
        {
            mibRBillingDirectory.InputText = cShowFolderDialog.Execute(MaintenanceElements.CoreController);
        }
        #endregion UI Event Handlers

        #endregion Methods - (Private)
    }
}

/*
 * Binds two numeric hospital settings, held in the shared maintenance element store, to input
 * boxes and carries out the actions the maintenance framework sends through ExecuteAction. Fill
 * copies stored values into the boxes and sets whether they can be edited from the record state.
 * Keep writes the box text back under the same keys. Cancel just refills, which discards unsaved
 * edits. Value-changed handlers set IsUpdated and Fill clears it, so the flag tracks edits since
 * the last load.
 */
using System.Windows.Forms;
using Xceed.Editors;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class HospitalElementDEF : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// InitializeComponent must run first because Build calls into the designer-created boxes,
        /// and MaintenanceElements must be assigned before Build because Build reads its
        /// CoreController; event handlers are attached only after both.
        /// </summary>
        public HospitalElementDEF(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;

            Build();

            mibDeficiencyAddDays.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibMininumDeficiency.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDeficiencyAddDays.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(DeficiencyAddDays_MaintenanceInputValueChanged);
            mibMininumDeficiency.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibMininumDeficiency_MaintenanceInputValueChanged);
        }

        private IMaintenanceElements MaintenanceElements { set; get; }
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Both boxes are built as numeric inputs, each given the same core control detail from
            // the element store.
            mibDeficiencyAddDays.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric,
                    eMaintenanceComboDisplay.UserDescription, 0, "", ""));

            mibMininumDeficiency.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric,
                    eMaintenanceComboDisplay.UserDescription, 0, "", ""));
        }
        /// <summary>
        /// Pending box text is written into the element store, but false is returned whatever Keep
        /// reports.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        } 

        private void Fill()
        {
            // Clearing before loading means no text from the previously shown record survives in a
            // control that is not reloaded below.
            cClearXceedControls.Execute(Controls);
            mibDeficiencyAddDays.InputText = MaintenanceElements["DeficiencyAddDays"];
            mibMininumDeficiency.InputText = MaintenanceElements["MininumDeficiency"];
            
            // Passes true only when the record is in the Edit or New state, and false for any
            // other state.
            cSetXceedControlsRecordState.Execute(Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

            // Reset last, so the values loaded above are not counted as user changes.
            IsUpdated = false;
        }
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(Controls, true);
        }
        private bool Keep()
        {
            MaintenanceElements["DeficiencyAddDays"] = mibDeficiencyAddDays.InputText;
            MaintenanceElements["MininumDeficiency"] = mibMininumDeficiency.InputText;
            return true;
        }
        private void Cancel()
        {
            Fill();
        }
        /// <summary>
        /// Returns true only for Keep when it succeeds and for Verify; Fill, Edit, Cancel, Print,
        /// Release and any unlisted action return false.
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
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController,
                        null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                        "Hospital", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Enter on a key-down message (0x100) moves focus to the next control as Tab would,
            // and the message still goes on to the base handling.
            if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Enter)
            {
                ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        private void DeficiencyAddDays_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        private void mibStartDeficiencyNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        private void mibMininumDeficiency_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
    }
} 

/*
 * Edits three text settings of a hospital record, two folio file locations and a reports folder,
 * held in the shared maintenance element store under the keys FolioICD, FolioCCI and ReportPath.
 * Fill loads them into input boxes and sets whether they can be edited from the record state. Keep
 * writes the box text back under the same keys, and Cancel refills to discard unsaved edits. Each
 * of the three "..." buttons replaces its box's text with the result of a folder dialog. One
 * value-changed handler sets IsUpdated for all three boxes, and Fill resets it after loading.
 */
using System;
using System.Windows.Forms;
using Xceed.Editors;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class HospitalElementFile : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Designer controls and MaintenanceElements must both exist before Build runs, because
        /// Build reads CoreController.CoreControlDetail to set up each box.
        /// </summary>
        public HospitalElementFile(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;

            Build();

            wbtnMoreICD.Click += wbtnMoreICD_Click;
            wbtnMoreCCI.Click += wbtnMoreCCI_Click;
            wbtnReportPath.Click += wbtnReportPath_Click;

            mibFolioICD.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFolioCCI.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportPath.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFolioICD.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFolioCCI.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportPath.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        private IMaintenanceElements MaintenanceElements { set; get; }
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // All three boxes are built as plain string inputs with no further input properties.
            mibFolioICD.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibFolioCCI.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibReportPath.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        }
        /// <summary>
        /// Saves box text into the element store yet returns false regardless of Keep's result, so
        /// ExecuteAction reports false for Release.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        } 

        private void Fill()
        {
            // Clearing first keeps text from a previously shown record out of any control not
            // reloaded below.
            cClearXceedControls.Execute(Controls);
            mibFolioICD.InputText = MaintenanceElements["FolioICD"];
            mibFolioCCI.InputText = MaintenanceElements["FolioCCI"];
            mibReportPath.InputText = MaintenanceElements["ReportPath"];

            // Passes true only when the record is in the Edit or New state, so every other state
            // passes false.
            cSetXceedControlsRecordState.Execute(Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

            // Reset after loading so the filled-in values are not taken as user edits.
            IsUpdated = false;
        }
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(Controls, true);
        }
        private bool Keep()
        {
            MaintenanceElements["FolioICD"] = mibFolioICD.InputText;
            MaintenanceElements["FolioCCI"] = mibFolioCCI.InputText;
            MaintenanceElements["ReportPath"] = mibReportPath.InputText;
            return true;
        }
        private void Cancel()
        {
            Fill();
        }
        /// <summary>
        /// Only Keep and Verify can return true; the other listed actions and any unlisted one fall
        /// through to false.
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
                    // LookUpTableName attribute and "Hospital".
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
            // A key-down message (0x100) for Enter advances focus as Tab would, and the message is
            // still passed to the base handler afterward.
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
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }
        private void wbtnMoreICD_Click(object sender, EventArgs e)
        {
            // The dialog result overwrites the ICD folio box text outright; the other two buttons
            // do the same for their own boxes.
            mibFolioICD.InputText = cShowFolderDialog.Execute(MaintenanceElements.CoreController);
        }
        private void wbtnMoreCCI_Click(object sender, EventArgs e)
        {
            mibFolioCCI.InputText = cShowFolderDialog.Execute(MaintenanceElements.CoreController);
        }
        private void wbtnReportPath_Click(object sender, EventArgs e)
        {
            mibReportPath.InputText = cShowFolderDialog.Execute(MaintenanceElements.CoreController);
        }
    }
} 

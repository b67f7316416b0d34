/*
 * Edits the volume settings of a hospital record by moving values between the record's named
 * fields and a set of input boxes plus a plain printer text box. The constructor builds the boxes
 * and attaches handlers, and any value change sets IsUpdated. The host then drives the screen
 * through ExecuteAction. Fill loads the fields into the controls, Edit unlocks them, Keep writes
 * them back, Cancel reloads them and Release keeps them. The batch printer name is read from and
 * written to txtPrinter, which a print dialog fills when F2 is pressed or the "..." label is
 * clicked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class HospitalElementVOL : MaintenanceWorkAreaUserControl,IMaintenanceWorkAreaType
    {
    /// <summary>
    /// Holds the record's values, indexed by field name, together with its RecordState and
    /// CoreController; it is set once in the constructor.
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; set; }

        public HospitalElementVOL( IMaintenanceElements maintenanceElements )
        {
            // The designer controls must exist before Build and before the handlers are attached.
            // MaintenanceElements must be assigned before Build, because Build reads its
            // CoreController.
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            // Call the Build() procedure(sets the MaintenanceInputBox properties )
            Build();

            mibUniqueVolNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibMaintainSiteSpecificChartvol.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibNumOfLablesQueueBeforePrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibVolumeSort.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

            // Each change marks the screen as dirty through IsUpdated, which Fill clears again.
            mibUniqueVolNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibUniqueVolNumber_MaintenanceInputValueChanged  );
            mibMaintainSiteSpecificChartvol.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibMaintainSetSpecificCartvol_MaintenanceInputValueChanged);
            mibNumOfLablesQueueBeforePrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibNumOfLablesQueueBeforePrint_MaintenanceInputValueChanged  );
            mibVolumeSort.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibVolumeSort_MaintenanceInputValueChanged);

            // Edits to the printer text go through the KeyDown handler. The "..." label reuses
            // that handler by faking an F2 press.
            txtPrinter.KeyDown += new KeyEventHandler(mibPrinter_KeyDown);
            btnPrinter.Click += new EventHandler(btnPrinter_Click);

        }

        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Two boxes are built as check inputs and two as free strings; the volume sort box
            // below validates against a lookup list.
            mibUniqueVolNumber.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibMaintainSiteSpecificChartvol.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNumOfLablesQueueBeforePrint.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibBatchVolPrinter.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            ///this is an LU field...use combo validation for LU's
            mibVolumeSort.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "VolumeSort"));

        }
        /// <summary>
        /// Saves the current control values into MaintenanceElements and reports false, whatever
        /// Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// Reloads every control from MaintenanceElements and decides whether the controls can be
        /// edited. Cancel depends on this to throw away unsaved edits.
        /// </summary>
        private void Fill()
        {
            // Clear the controls before filling...this gets rid of all the red (and any other colored) borders
            //from the previous management error checks
            cClearXceedControls.Execute(Controls);

            // These field keys must match the ones Keep writes; for example, "VolumePrintQue"
            // feeds the labels-to-queue box.
            mibUniqueVolNumber.InputText = MaintenanceElements["UniqueVolumeNumber"];
            mibMaintainSiteSpecificChartvol.InputText = MaintenanceElements["SiteSpecificVolumes"];
            mibNumOfLablesQueueBeforePrint.InputText = MaintenanceElements["VolumePrintQue"];
            txtPrinter.Text = MaintenanceElements["BatchVolumePrinter"];
            mibVolumeSort.InputText = MaintenanceElements["VolumeSort"];

            // Controls can be edited only when the record is in Edit or New state. txtPrinter gets
            // the same rule, set directly on the next line.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            txtPrinter.Enabled = (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // Cleared last, so that the values just loaded count as unchanged.
            IsUpdated = false;
        }

        /// <summary>
        /// Unlocks every control without checking RecordState.
        /// </summary>
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(Controls, true);
            txtPrinter.Enabled = true;
        }

        /// <summary>
        /// Copies the controls back under the same keys Fill reads. It always returns true and does
        /// no validation.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["UniqueVolumeNumber"] = mibUniqueVolNumber.InputText;
            MaintenanceElements["SiteSpecificVolumes"] = mibMaintainSiteSpecificChartvol.InputText;
            MaintenanceElements["VolumePrintQue"] = mibNumOfLablesQueueBeforePrint.InputText;
            MaintenanceElements["BatchVolumePrinter"] = txtPrinter.Text;
            MaintenanceElements["VolumeSort"] = mibVolumeSort.InputText;
            return true;
        }

        /// <summary>
        /// Discards edits by refilling from MaintenanceElements, which still holds the last kept
        /// values.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return their own results, and Verify is always true. Fill,
        /// Edit, Cancel, Print and any unlisted action fall through and return false.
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

                // Opens report selection for this record, passing the work area's
                // "LookUpTableName" attribute and the fixed "Hospital" value.
                case eMaintenanceAction.Print:
                    // Select and launch a report for this workarea
                    cLaunchReportSelect.Execute( MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,  MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Hospital", null );
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 256 is the Windows key-down message. On Enter, focus moves to the next control in tab
        /// order. The base class still processes the message afterwards, so the key is not
        /// swallowed.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // The EnterMovesNextField (from LORLANIXControl) is only available to exceed controls and doesn't include the CMIO
            // So process CMIO with this provoked standard movenext processing..
            if (m.Msg == 256)
            {
                if ((int)m.WParam == (int)Keys.Enter)
                {
                    //This is the standard next control process
                    ProcessTabKey(true);
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Passes the focused box on to the shared OnMaintenanceFieldFocus handling.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void mibUniqueVolNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibMaintainSetSpecificCartvol_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibNumOfLablesQueueBeforePrint_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibBatchVolPrinter_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        private void mibVolumeSort_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// F2 opens the print dialog with print-to-file and page ranges turned off. The printer
        /// name is copied only when the user presses OK and the name is not empty. IsUpdated is set
        /// on every key that reaches this handler, including a cancelled F2.
        /// </summary>
        private void mibPrinter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F2)
            {
                printDialog1.AllowPrintToFile = false;

                printDialog1.AllowSomePages = false;

                DialogResult result = printDialog1.ShowDialog();


                if (result == DialogResult.OK && printDialog1.PrinterSettings.PrinterName.Length > 0)
                {
                    txtPrinter.Text = printDialog1.PrinterSettings.PrinterName;
                }
            }
            IsUpdated = true;
        }

        /// <summary>
        /// Sends a synthetic F2 so that clicking and the keyboard share the same dialog logic.
        /// </summary>
        private void btnPrinter_Click(object sender, EventArgs e)
        {
            mibPrinter_KeyDown(sender, new KeyEventArgs(Keys.F2));
        }

    }
}

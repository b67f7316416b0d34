/*
 * Maintains the report-schedule rows of one record as a grid, with a detail panel of input fields
 * for the row being worked on. Grid actions call the row methods: Insert or Edit copies a row's
 * stored values into the inputs and unlocks them. Keep writes them back into the grid's field list
 * and then clears the inputs. Toolbar actions arrive through ExecuteAction, which reloads, clears
 * or enables the whole work area. The row methods share OccurrenceNumber, so Keep and Cancel act
 * on whichever row the last Insert or Edit opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Utils;
using Xceed.Grid;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Work area plugged into the maintenance framework; the framework drives it through
    /// ExecuteAction and the grid's occurrence-select event.
    /// </summary>
    public class fReportSchedule : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Data Values

        /// <summary>
        /// Holds the record's field definitions and row values; every grid read and write here goes
        /// through MaintenanceMultipleList[1].
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Row currently loaded into the detail inputs, counted from 1; 0 means no row is open,
        /// which makes FillValues do nothing.
        /// </summary>
        private int OccurrenceNumber { get; set; }

        #endregion

        #region UI Fields

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Panel 1
        private System.Windows.Forms.Panel pnlFields;
        private System.Windows.Forms.Label lblHospital;
        private System.Windows.Forms.Label lblLastRunDate;
        private System.Windows.Forms.Label lblTime;
        private MaintenanceInputBox mibHospital;
        private MaintenanceInputBox mibLastRunDate;
        private MaintenanceInputBox mibTime;

        // Panel 2
        private System.Windows.Forms.Panel pnlGrid;
        /// <summary>
        /// Grid listing every schedule occurrence; its MaintenanceMultipleOccurrenceSelect event is
        /// what routes Insert, Edit, Keep, Cancel and Remove to the row methods below.
        /// </summary>
        private MaintenanceMultipleGrid mibReportSchedule;

        #endregion

        const int COL_HospitalID = 0;
        const int COL_EMailAddress = 1;
        const int COL_Printers = 2;
        const int COL_PrintCopy = 3;
        const int COL_FrequencySchedule = 4;
        const int COL_FrequencyDayMonth = 5;
        const int COL_FrequencyDayWeek = 6;
        const int COL_FrequencyHourDay = 7;
        const int COL_FrequencyTime = 8;
        const int COL_LastPrintDate = 9;

        private MaintenanceInputBox mibEmail;
        private Label lblEmail;
        private MaintenanceInputBox mibPrintCopy;
        private Label lblPrintCopy;
        /// <summary>
        /// Created hidden and placed at the same spot as txtPrinter, so the printer name is entered
        /// and stored through txtPrinter instead.
        /// </summary>
        private MaintenanceInputBox mibPrinter;
        private Label lblPrinter;
        private MaintenanceInputBox mibSchedule;
        private Label lblSchedule;
        private MaintenanceInputBox mibDayMonth;
        private Label lblDayOfMonth;
        private MaintenanceInputBox mibDayWeek;
        private Label lblDayWeek;
        private PrintDialog printDialog1;
        /// <summary>
        /// A plain TextBox rather than a MaintenanceInputBox, so it is switched with Enabled
        /// directly; Fill, New, Edit and UnLock set it separately for that reason.
        /// </summary>
        private TextBox txtPrinter;
        private MaintenanceInputBox mibHourDay;
        private Label label1;
        /// <summary>
        /// A Label showing "..." that acts as a button; its Click reuses the F2 handling of the
        /// printer box.
        /// </summary>
        private Label btnPrinter;

        #region Creator

        public fReportSchedule(IMaintenanceElements maintenanceElements)
        {
            // Must run first, because Build and the event subscriptions below use the controls it
            // creates.
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            // Needs MaintenanceElements assigned on the line above, since Build reads
            // CoreController and the grid's field list from it.
            Build();
            mibHospital.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEmail.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrintCopy.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSchedule.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDayMonth.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDayWeek.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibHourDay.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibTime.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLastRunDate.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            // Most inputs only mark the work area as changed; the schedule field gets its own
            // handler below because it also clears and gates the dependent frequency fields.
            mibHospital.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEmail.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            // The printer box has no maintenance events, so key presses and the "..." label are
            // wired by hand.
            txtPrinter.KeyDown += mibPrinter_KeyDown;
            btnPrinter.Click += btnPrinter_Click;
            mibPrintCopy.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSchedule.MaintenanceInputValueChanged += mibSchedule_MaintenanceInputValueChanged_EventHandler;
            mibDayMonth.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDayWeek.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibHourDay.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibTime.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLastRunDate.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportSchedule.MaintenanceMultipleOccurrenceSelect += new MaintenanceMultipleOccurrenceSelectEvent(mibReportSchedule_MaintenanceMultipleOccurrenceSelect);

            // Detail inputs start locked; they open only once a grid row is inserted or edited.
            UnLock(false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Build
        /// </summary>
        private void Build()
        {
            // Can be hidden completely if no processing is expected - not really OK
            VisibleProgressBar = false;

            // Can be hidden completely if there is no messaging expected - not really OK
            VisibleMessageView = false;

            // Can be hidden completely if not really clear -- Beta App Only
            VisibleStatusBar = true;

            // HospitalID
            mibHospital.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription,
                    50, "HOSP_LookUp", ""));

            // EMailAddress
            mibEmail.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // Set after Build so the limit applies to the configured string input.
            mibEmail.MaxLength = 255;

            // PrintCopy
            mibPrintCopy.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric, eMaintenanceComboDisplay.UserDescription, 0, "", ""));

            // FrequencySchedule
            mibSchedule.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription,
                    0, "LU_Maintenance", "FrequencySchedule"));

            // FrequencyDayMonth
            mibDayMonth.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription,
                    0, "LU_Maintenance", "DayOfMonth"));

            // FrequencyDayWeek
            mibDayWeek.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription,
                    0, "LU_Maintenance", "DayOfWeek"));

            // FrequencyHourDay
            mibHourDay.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription,
                    0, "LU_Maintenance", "HourlyOfDay"));

            // FrequencyTime
            mibTime.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Time));

            // LastPrintDate
            mibLastRunDate.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));

            // ReportSchedule
            mibReportSchedule.AllowRemove = false;
            // Build runs after InitializeComponent, so this false overrides the designer's
            // AllowRemove = true.
            mibReportSchedule.Build(MaintenanceElements.MaintenanceMultipleList[1]);
        }
        /// <summary>
        /// Starts a new row at occurrenceNumber: each field's value collection gets a New entry
        /// first, so FillValues and the grid can address that occurrence.
        /// </summary>
        private void InsertRow(int occurrenceNumber)
        {
            OccurrenceNumber = occurrenceNumber;
            foreach (cMaintenanceMultipleGridField maintenanceMultipleGridField in MaintenanceElements.MaintenanceMultipleList[1])
                maintenanceMultipleGridField.MaintenanceMultipleGridFieldValues.New();

            // FillValues ends by locking the inputs, which is why UnLock(true) has to come after
            // it.
            FillValues();
            mibReportSchedule.InsertRow(MaintenanceElements.MaintenanceMultipleList[1], occurrenceNumber);
            UnLock(true);
        }

        /// <summary>
        /// Opens an existing row: loads its stored values into the inputs, puts the grid row into
        /// edit mode, then unlocks the inputs.
        /// </summary>
        private void EditRow(int occurrenceNumber)
        {
            OccurrenceNumber = occurrenceNumber;
            FillValues();
            mibReportSchedule.EditRow(occurrenceNumber);
            UnLock(true);
        }

        /// <summary>
        /// Commits the open row. It relies on OccurrenceNumber from the last InsertRow or EditRow.
        /// KeepValues returns true in every path, so the grid row is always kept and the inputs
        /// cleared.
        /// </summary>
        private void KeepRow()
        {
            if (KeepValues())
            {
                mibReportSchedule.KeepRow(MaintenanceElements.MaintenanceMultipleList[1], OccurrenceNumber);
                RemoveValues();
            }
        }

        /// <summary>
        /// Ends the open row without copying the inputs back, so the field list keeps its earlier
        /// values for that occurrence.
        /// </summary>
        private void CancelRow()
        {
            mibReportSchedule.CancelRow(MaintenanceElements.MaintenanceMultipleList[1], OccurrenceNumber);
            RemoveValues();
        }

        /// <summary>
        /// Drops the occurrence from every field's value collection before the grid row, then
        /// clears the inputs.
        /// </summary>
        private void RemoveRow(int occurrenceNumber)
        {
            foreach (cMaintenanceMultipleGridField maintenanceMultipleGridField in MaintenanceElements.MaintenanceMultipleList[1])
                maintenanceMultipleGridField.MaintenanceMultipleGridFieldValues.Remove(occurrenceNumber);

            mibReportSchedule.RemoveRow(occurrenceNumber);
            RemoveValues();
        }

        /// <summary>
        /// Copies the System value of each column at OccurrenceNumber into its input; the Display
        /// values are left to the input controls.
        /// </summary>
        private void FillValues()
        {
            // No row open (0 after RemoveValues), so there is nothing to load.
            if (OccurrenceNumber < 1) return;

            mibHospital.InputText = MaintenanceElements.MaintenanceMultipleList[1]["HospitalID"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibEmail.InputText = MaintenanceElements.MaintenanceMultipleList[1]["EMailAddress"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            txtPrinter.Text = MaintenanceElements.MaintenanceMultipleList[1]["Printers"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibPrintCopy.InputText = MaintenanceElements.MaintenanceMultipleList[1]["PrintCopy"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibSchedule.InputText = MaintenanceElements.MaintenanceMultipleList[1]["FrequencySchedule"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibDayMonth.InputText = MaintenanceElements.MaintenanceMultipleList[1]["FrequencyDayMonth"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibDayWeek.InputText = MaintenanceElements.MaintenanceMultipleList[1]["FrequencyDayWeek"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibHourDay.InputText = MaintenanceElements.MaintenanceMultipleList[1]["FrequencyHourDay"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibTime.InputText = MaintenanceElements.MaintenanceMultipleList[1]["FrequencyTime"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibLastRunDate.InputText = MaintenanceElements.MaintenanceMultipleList[1]["LastPrintDate"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];

            // Leaves the inputs locked; InsertRow and EditRow unlock them afterwards.
            UnLock(false);
        }

        /// <summary>
        /// Stores each input under both the System and Display slots at OccurrenceNumber. For
        /// example, editing row 2 and choosing a hospital writes the code to System and the combo's
        /// description to Display for occurrence 2.
        /// </summary>
        private bool KeepValues()
        {
            MaintenanceElements.MaintenanceMultipleList[1]["HospitalID"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibHospital.InputText;
            MaintenanceElements.MaintenanceMultipleList[1]["HospitalID"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibHospital.DisplayText;

            MaintenanceElements.MaintenanceMultipleList[1]["EMailAddress"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibEmail.InputText;
            MaintenanceElements.MaintenanceMultipleList[1]["EMailAddress"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibEmail.DisplayText;

            // The printer name is free text, so the same string fills both slots.
            MaintenanceElements.MaintenanceMultipleList[1]["Printers"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = txtPrinter.Text;
            MaintenanceElements.MaintenanceMultipleList[1]["Printers"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = txtPrinter.Text;

            // The copy count, like the last-run date below, also uses InputText for its Display
            // slot instead of DisplayText.
            MaintenanceElements.MaintenanceMultipleList[1]["PrintCopy"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibPrintCopy.InputText;
            MaintenanceElements.MaintenanceMultipleList[1]["PrintCopy"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibPrintCopy.InputText;

            MaintenanceElements.MaintenanceMultipleList[1]["FrequencySchedule"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibSchedule.InputText;
            MaintenanceElements.MaintenanceMultipleList[1]["FrequencySchedule"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibSchedule.DisplayText;

            MaintenanceElements.MaintenanceMultipleList[1]["FrequencyDayMonth"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibDayMonth.InputText;
            MaintenanceElements.MaintenanceMultipleList[1]["FrequencyDayMonth"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibDayMonth.DisplayText;

            MaintenanceElements.MaintenanceMultipleList[1]["FrequencyDayWeek"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibDayWeek.InputText;
            MaintenanceElements.MaintenanceMultipleList[1]["FrequencyDayWeek"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibDayWeek.DisplayText;

            MaintenanceElements.MaintenanceMultipleList[1]["FrequencyHourDay"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibHourDay.InputText;
            MaintenanceElements.MaintenanceMultipleList[1]["FrequencyHourDay"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibHourDay.DisplayText;

            MaintenanceElements.MaintenanceMultipleList[1]["FrequencyTime"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibTime.InputText;
            MaintenanceElements.MaintenanceMultipleList[1]["FrequencyTime"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibTime.DisplayText;

            MaintenanceElements.MaintenanceMultipleList[1]["LastPrintDate"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibLastRunDate.InputText;
            MaintenanceElements.MaintenanceMultipleList[1]["LastPrintDate"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibLastRunDate.InputText;

            return true;
        }

        /// <summary>
        /// Resets to the no-row state: OccurrenceNumber back to 0, every input emptied, then all
        /// inputs locked.
        /// </summary>
        private void RemoveValues()
        {
            OccurrenceNumber = 0;
            mibHospital.InputText = "";
            mibEmail.InputText = "";
            txtPrinter.Text = "";
            mibPrintCopy.InputText = "";
            mibSchedule.InputText = "";
            mibDayMonth.InputText = "";
            mibDayWeek.InputText = "";
            mibHourDay.InputText = "";
            mibTime.InputText = "";
            mibLastRunDate.InputText = "";

            UnLock(false);
        }

        /// <summary>
        /// Enables or disables the editable inputs; the last-run date is not in this list and keeps
        /// the disabled state set in the designer.
        /// </summary>
        private void UnLock(bool unlock)
        {
            // Lock / Unlock
            mibHospital.EnableControl(unlock);
            mibEmail.EnableControl(unlock);
            txtPrinter.Enabled = unlock;
            mibPrintCopy.EnableControl(unlock);
            mibSchedule.EnableControl(unlock);
            mibDayMonth.EnableControl(unlock);
            mibDayWeek.EnableControl(unlock);
            mibHourDay.EnableControl(unlock);
            mibTime.EnableControl(unlock);            
        }
        /// <summary>
        /// Saves the grid settings through Keep but reports false to the caller.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// Menu Item "Fill" selected
        /// </summary>
        private void Fill()
        {
            // Clears the controls and the open row before reloading the grid from the field list.
            cClearXceedControls.Execute(Controls);
            RemoveValues();

            // Fill Multiple
            mibReportSchedule.Fill(MaintenanceElements.MaintenanceMultipleList[1]);
            // Handle enable
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                                                           MaintenanceElements.RecordState == eMaintRecordState.New);
            // The printer box is a plain TextBox, so it needs the same Edit-or-New rule applied by
            // hand.
            txtPrinter.Enabled = MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                                                           MaintenanceElements.RecordState == eMaintRecordState.New;
            // Reset after the reload so a freshly loaded record starts as unchanged.
            IsUpdated = false;
        }

        /// <summary>
        /// Menu Item "New" selected
        /// </summary>
        private void New()
        {
            // Same clearing as Fill, but the grid is emptied instead of refilled, and every
            // control is enabled.
            cClearXceedControls.Execute(Controls);
            RemoveValues();

            // Handle multiple
            mibReportSchedule.Clear();

            // Handle enable
            cSetXceedControlsRecordState.Execute(Controls, true);
            txtPrinter.Enabled = true;
        }

        /// <summary>
        /// Menu Item "Edit" selected
        /// </summary>
        private void Edit()
        {
            // Unlike New, the grid rows stay in place; only the open row is closed and the
            // controls enabled.
            RemoveValues();

            // Handle enable
            cSetXceedControlsRecordState.Execute(Controls, true);
            txtPrinter.Enabled = true;
        }

        /// <summary>
        /// Only saves grid settings; row values already reached the field list through KeepRow.
        /// </summary>
        private bool Keep()
        {
            mibReportSchedule.KeepSettings();
            return true;
        }

        private void Cancel()
        {
            // Discards unsaved changes by reloading the record exactly as Fill does.
            Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return their own results; Fill, New, Edit, Cancel and Print
        /// fall through to return false, as do unhandled actions.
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
                    // Opens report selection for the current RecordID, using the "LU_Reports"
                    // lookup with the "Report" entry.
                    cLaunchReportSelect.Execute(
                        MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                        "LU_Reports", "Report", null);
                    break;
                // Accepted without any check of the inputs.
                case eMaintenanceAction.Verify: return true;
            }

            return false;
        }

        #endregion

        #region Events


        /// <summary>
        /// Makes Enter behave like Tab inside this work area: on a key-down message for Enter,
        /// focus moves forward to the next control.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Standard Windows message number for a key press.
            const int WM_KEYDOWN = 0x100;

            if (m.Msg == WM_KEYDOWN)
            {
                switch ((int)m.WParam)
                {
                    case ((int)Keys.Enter):
                        ProcessTabKey(true);
                        break;
                }
            }
            // The message still goes to the base handler, so Enter is not swallowed.
            return base.ProcessKeyPreview(ref m);
        }
        /// <summary>
        /// Forwards focus changes from any input to the framework, for example so it can show field
        /// information.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Any value change on a wired input marks the work area as modified.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Marks the record changed, then gates the dependent fields by schedule code. For example,
        /// with code "733" the day-of-week and hour-of-day fields are emptied and disabled, while
        /// day of month follows this control's Enabled. Schedule time is re-enabled at the start
        /// and disabled only for "734".
        /// </summary>
        private void mibSchedule_MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;

            // Enabled first so that only the "734" branch can switch it off again.
            mibTime.Enabled = true;

            if (mibSchedule.InputText == "731" || mibSchedule.InputText == "732")
            {
                mibDayMonth.InputText = "";
                mibHourDay.InputText = "";

                mibDayMonth.Enabled = false;
                // Follows this work area's own Enabled state rather than forcing true.
                mibDayWeek.Enabled = Enabled;
                mibHourDay.Enabled = false;
            }
            else if (mibSchedule.InputText == "733")
            {
                mibDayWeek.InputText = "";
                mibHourDay.InputText = "";

                mibDayMonth.Enabled = Enabled;
                mibDayWeek.Enabled = false;
                mibHourDay.Enabled = false;
            }
            else if (mibSchedule.InputText == "734")
            {
                mibDayWeek.InputText = "";
                mibDayMonth.InputText = "";

                mibDayMonth.Enabled = false;
                mibDayWeek.Enabled = false;
                mibHourDay.Enabled = Enabled;
                // For "734" the time is cleared and disabled, leaving hour of day as the only
                // active frequency field.
                mibTime.InputText = "";

                mibTime.Enabled = false;
            }
            else
            {
                // Any other code, including an empty one, clears and disables all three day and
                // hour fields; time stays enabled.
                mibDayMonth.InputText = "";
                mibDayWeek.InputText = "";
                mibHourDay.InputText = "";

                mibDayMonth.Enabled = false;
                mibDayWeek.Enabled = false;
                mibHourDay.Enabled = false;
            }
        }
        /// <summary>
        /// Displays the print dialog window if F2 is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mibPrinter_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 opens the system print dialog with print-to-file and page ranges turned off.
            if (e.KeyData.Equals(Keys.F2))
            {
                printDialog1.AllowPrintToFile = false;
                printDialog1.AllowSomePages = false;
                // A cancelled dialog, or an empty printer name, leaves the current text unchanged.
                if (printDialog1.ShowDialog() == DialogResult.OK &&
                    printDialog1.PrinterSettings.PrinterName.Length > 0)
                {
                    txtPrinter.Text = printDialog1.PrinterSettings.PrinterName;
                }
            }

            // Runs for every key press, not only F2, so typing in the printer box marks the record
            // changed.
            IsUpdated = true;
        }

        private void btnPrinter_Click(object sender, System.EventArgs e)
        {
            // Sends a synthetic F2 through the key handler so the label and the key share one
            // dialog path.
            mibPrinter_KeyDown(sender, new KeyEventArgs(Keys.F2));
        }

        /// <summary>
        /// Maps each grid action onto a row method; Keep and Cancel use the stored OccurrenceNumber
        /// rather than the one passed in.
        /// </summary>
        private void mibReportSchedule_MaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction maintenanceMultipleAction, int occurrenceNumber)
        {
            switch (maintenanceMultipleAction)
            {
                case eMaintenanceMultipleAction.Insert: InsertRow(occurrenceNumber); break;
                case eMaintenanceMultipleAction.Edit: EditRow(occurrenceNumber); break;
                case eMaintenanceMultipleAction.Keep: KeepRow(); break;
                case eMaintenanceMultipleAction.Cancel: CancelRow(); break;
                case eMaintenanceMultipleAction.Remove: RemoveRow(occurrenceNumber); break;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Maintenance Form Wizard

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFields = new System.Windows.Forms.Panel();
            this.mibHourDay = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrinter = new System.Windows.Forms.TextBox();
            this.mibDayWeek = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDayWeek = new System.Windows.Forms.Label();
            this.mibDayMonth = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDayOfMonth = new System.Windows.Forms.Label();
            this.mibSchedule = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblSchedule = new System.Windows.Forms.Label();
            this.mibPrintCopy = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblPrintCopy = new System.Windows.Forms.Label();
            this.mibPrinter = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.mibEmail = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.mibLastRunDate = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibTime = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblHospital = new System.Windows.Forms.Label();
            this.lblLastRunDate = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.mibHospital = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.mibReportSchedule = new LORLANIX.WinRecs.MaintenanceMultipleGrid();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.btnPrinter = new System.Windows.Forms.Label();
            this.pnlFields.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.btnPrinter);
            this.pnlFields.Controls.Add(this.mibHourDay);
            this.pnlFields.Controls.Add(this.label1);
            this.pnlFields.Controls.Add(this.txtPrinter);
            this.pnlFields.Controls.Add(this.mibDayWeek);
            this.pnlFields.Controls.Add(this.lblDayWeek);
            this.pnlFields.Controls.Add(this.mibDayMonth);
            this.pnlFields.Controls.Add(this.lblDayOfMonth);
            this.pnlFields.Controls.Add(this.mibSchedule);
            this.pnlFields.Controls.Add(this.lblSchedule);
            this.pnlFields.Controls.Add(this.mibPrintCopy);
            this.pnlFields.Controls.Add(this.lblPrintCopy);
            this.pnlFields.Controls.Add(this.mibPrinter);
            this.pnlFields.Controls.Add(this.lblPrinter);
            this.pnlFields.Controls.Add(this.mibEmail);
            this.pnlFields.Controls.Add(this.lblEmail);
            this.pnlFields.Controls.Add(this.mibLastRunDate);
            this.pnlFields.Controls.Add(this.mibTime);
            this.pnlFields.Controls.Add(this.lblHospital);
            this.pnlFields.Controls.Add(this.lblLastRunDate);
            this.pnlFields.Controls.Add(this.lblTime);
            this.pnlFields.Controls.Add(this.mibHospital);
            this.pnlFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFields.Location = new System.Drawing.Point(0, 0);
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new System.Drawing.Size(480, 273);
            this.pnlFields.TabIndex = 0;
            // 
            // mibHourDay
            // 
            this.mibHourDay.BackColor = System.Drawing.SystemColors.Window;
            this.mibHourDay.InputText = "";
            this.mibHourDay.Location = new System.Drawing.Point(150, 194);
            this.mibHourDay.MaintenanceInputProperty = null;
            this.mibHourDay.Name = "mibHourDay";
            this.mibHourDay.Size = new System.Drawing.Size(200, 18);
            this.mibHourDay.TabIndex = 8;
            this.mibHourDay.TagText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Hour of Day";
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(150, 64);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.Size = new System.Drawing.Size(200, 20);
            this.txtPrinter.TabIndex = 3;
            // 
            // mibDayWeek
            // 
            this.mibDayWeek.BackColor = System.Drawing.SystemColors.Window;
            this.mibDayWeek.InputText = "";
            this.mibDayWeek.Location = new System.Drawing.Point(150, 168);
            this.mibDayWeek.MaintenanceInputProperty = null;
            this.mibDayWeek.Name = "mibDayWeek";
            this.mibDayWeek.Size = new System.Drawing.Size(200, 18);
            this.mibDayWeek.TabIndex = 7;
            this.mibDayWeek.TagText = "";
            // 
            // lblDayWeek
            // 
            this.lblDayWeek.AutoSize = true;
            this.lblDayWeek.Location = new System.Drawing.Point(5, 172);
            this.lblDayWeek.Name = "lblDayWeek";
            this.lblDayWeek.Size = new System.Drawing.Size(70, 13);
            this.lblDayWeek.TabIndex = 16;
            this.lblDayWeek.Text = "Day of Week";
            // 
            // mibDayMonth
            // 
            this.mibDayMonth.BackColor = System.Drawing.SystemColors.Window;
            this.mibDayMonth.InputText = "";
            this.mibDayMonth.Location = new System.Drawing.Point(150, 142);
            this.mibDayMonth.MaintenanceInputProperty = null;
            this.mibDayMonth.Name = "mibDayMonth";
            this.mibDayMonth.Size = new System.Drawing.Size(200, 18);
            this.mibDayMonth.TabIndex = 6;
            this.mibDayMonth.TagText = "";
            // 
            // lblDayOfMonth
            // 
            this.lblDayOfMonth.AutoSize = true;
            this.lblDayOfMonth.Location = new System.Drawing.Point(5, 146);
            this.lblDayOfMonth.Name = "lblDayOfMonth";
            this.lblDayOfMonth.Size = new System.Drawing.Size(71, 13);
            this.lblDayOfMonth.TabIndex = 14;
            this.lblDayOfMonth.Text = "Day of Month";
            // 
            // mibSchedule
            // 
            this.mibSchedule.BackColor = System.Drawing.SystemColors.Window;
            this.mibSchedule.InputText = "";
            this.mibSchedule.Location = new System.Drawing.Point(150, 116);
            this.mibSchedule.MaintenanceInputProperty = null;
            this.mibSchedule.Name = "mibSchedule";
            this.mibSchedule.Size = new System.Drawing.Size(200, 18);
            this.mibSchedule.TabIndex = 5;
            this.mibSchedule.TagText = "";
            // 
            // lblSchedule
            // 
            this.lblSchedule.AutoSize = true;
            this.lblSchedule.Location = new System.Drawing.Point(5, 120);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(105, 13);
            this.lblSchedule.TabIndex = 12;
            this.lblSchedule.Text = "Frequency Schedule";
            // 
            // mibPrintCopy
            // 
            this.mibPrintCopy.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrintCopy.InputText = "";
            this.mibPrintCopy.Location = new System.Drawing.Point(150, 90);
            this.mibPrintCopy.MaintenanceInputProperty = null;
            this.mibPrintCopy.Name = "mibPrintCopy";
            this.mibPrintCopy.Size = new System.Drawing.Size(200, 18);
            this.mibPrintCopy.TabIndex = 4;
            this.mibPrintCopy.TagText = "";
            // 
            // lblPrintCopy
            // 
            this.lblPrintCopy.AutoSize = true;
            this.lblPrintCopy.Location = new System.Drawing.Point(5, 94);
            this.lblPrintCopy.Name = "lblPrintCopy";
            this.lblPrintCopy.Size = new System.Drawing.Size(127, 13);
            this.lblPrintCopy.TabIndex = 10;
            this.lblPrintCopy.Text = "Number of Copies to Print";
            // 
            // mibPrinter
            // 
            this.mibPrinter.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrinter.InputText = "";
            this.mibPrinter.Location = new System.Drawing.Point(150, 64);
            this.mibPrinter.MaintenanceInputProperty = null;
            this.mibPrinter.Name = "mibPrinter";
            this.mibPrinter.Size = new System.Drawing.Size(200, 18);
            this.mibPrinter.TabIndex = 9;
            this.mibPrinter.TagText = "";
            this.mibPrinter.Visible = false;
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(5, 68);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(97, 13);
            this.lblPrinter.TabIndex = 8;
            this.lblPrinter.Text = "Distribution Printers";
            // 
            // mibEmail
            // 
            this.mibEmail.BackColor = System.Drawing.SystemColors.Window;
            this.mibEmail.InputText = "";
            this.mibEmail.Location = new System.Drawing.Point(150, 38);
            this.mibEmail.MaintenanceInputProperty = null;
            this.mibEmail.Name = "mibEmail";
            this.mibEmail.Size = new System.Drawing.Size(200, 18);
            this.mibEmail.TabIndex = 2;
            this.mibEmail.TagText = "";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(5, 42);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(32, 13);
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "Email";
            // 
            // mibLastRunDate
            // 
            this.mibLastRunDate.BackColor = System.Drawing.SystemColors.Window;
            this.mibLastRunDate.Enabled = false;
            this.mibLastRunDate.InputText = "";
            this.mibLastRunDate.Location = new System.Drawing.Point(150, 246);
            this.mibLastRunDate.MaintenanceInputProperty = null;
            this.mibLastRunDate.Name = "mibLastRunDate";
            this.mibLastRunDate.Size = new System.Drawing.Size(200, 18);
            this.mibLastRunDate.TabIndex = 10;
            this.mibLastRunDate.TagText = "";
            // 
            // mibTime
            // 
            this.mibTime.BackColor = System.Drawing.SystemColors.Window;
            this.mibTime.InputText = "";
            this.mibTime.Location = new System.Drawing.Point(150, 220);
            this.mibTime.MaintenanceInputProperty = null;
            this.mibTime.Name = "mibTime";
            this.mibTime.Size = new System.Drawing.Size(200, 18);
            this.mibTime.TabIndex = 9;
            this.mibTime.TagText = "";
            // 
            // lblHospital
            // 
            this.lblHospital.AutoSize = true;
            this.lblHospital.Location = new System.Drawing.Point(5, 16);
            this.lblHospital.Name = "lblHospital";
            this.lblHospital.Size = new System.Drawing.Size(45, 13);
            this.lblHospital.TabIndex = 0;
            this.lblHospital.Text = "Hospital";
            // 
            // lblLastRunDate
            // 
            this.lblLastRunDate.AutoSize = true;
            this.lblLastRunDate.Location = new System.Drawing.Point(5, 250);
            this.lblLastRunDate.Name = "lblLastRunDate";
            this.lblLastRunDate.Size = new System.Drawing.Size(124, 13);
            this.lblLastRunDate.TabIndex = 6;
            this.lblLastRunDate.Text = "Last Schedule Run Date";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(5, 224);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(78, 13);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "Schedule Time";
            // 
            // mibHospital
            // 
            this.mibHospital.BackColor = System.Drawing.SystemColors.Window;
            this.mibHospital.InputText = "";
            this.mibHospital.Location = new System.Drawing.Point(150, 12);
            this.mibHospital.MaintenanceInputProperty = null;
            this.mibHospital.Name = "mibHospital";
            this.mibHospital.Size = new System.Drawing.Size(200, 18);
            this.mibHospital.TabIndex = 1;
            this.mibHospital.TagText = "";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.mibReportSchedule);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 273);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(480, 200);
            this.pnlGrid.TabIndex = 16;
            // 
            // mibReportSchedule
            // 
            this.mibReportSchedule.AllowRemove = true;
            this.mibReportSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mibReportSchedule.Location = new System.Drawing.Point(0, 0);
            this.mibReportSchedule.Name = "mibReportSchedule";
            this.mibReportSchedule.Size = new System.Drawing.Size(480, 200);
            this.mibReportSchedule.TabIndex = 0;
            this.mibReportSchedule.Tag = "SR";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // btnPrinter
            // 
            this.btnPrinter.AutoSize = true;
            this.btnPrinter.Location = new System.Drawing.Point(356, 69);
            this.btnPrinter.Name = "btnPrinter";
            this.btnPrinter.Size = new System.Drawing.Size(16, 13);
            this.btnPrinter.TabIndex = 20;
            this.btnPrinter.Text = "...";
            // 
            // fReportSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlFields);
            this.Name = "fReportSchedule";
            this.Size = new System.Drawing.Size(480, 473);
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

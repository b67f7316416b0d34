/*
 * Provides an editing panel for the multi-occurrence list at index 2 of the shared maintenance
 * elements: a grid shows one row per occurrence, and a single lookup input box edits the
 * "LinkValue" field of the row in hand. The grid raises occurrence-select events that are
 * dispatched to the insert, edit, keep, cancel and remove row methods. Those methods copy values
 * between the input box and the list's per-occurrence value store. OccurrenceNumber is the state
 * they share: 0 means no row is being edited, and RemoveValues restores it after each row action.
 * The host drives the control through ExecuteAction, and changes to the list's data are announced
 * through MaintenanceMultipleListChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// MaintLinkDiagnosis Class.
    /// </summary>
    public class MaintLinkDiagnosis : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private IContainer components;
        private Panel pnlFields;
        private Label lblLinkValue;
        private MaintenanceInputBox mibLinkValue;
        private Panel pnlGrid;
        private MaintenanceMultipleGrid mmgLinks;
        private WinRecsButton wbtnProfileLinks;
        #region Events
        /// <summary>
        /// Raised with no arguments after row values are written back or a row is removed, once the
        /// list's IsUpdated flag has been set.
        /// </summary>
        public event MaintenanceMultipleListChangedEvent MaintenanceMultipleListChanged;
        #endregion Events


        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="maintenanceElements"></param>
        public MaintLinkDiagnosis(IMaintenanceElements maintenanceElements) : base()
        {
            // The designer controls must exist and MaintenanceElements must be set before Build,
            // since Build configures the input box and grid from those elements and then fills
            // them.
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            Build();

            // Hook Events
            wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);
            // These handlers, like the profile button's Click above, are attached only after
            // Build, so the initial Fill inside Build runs with none of them attached.
            mibLinkValue.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLinkValue.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            // Every row action coming from the grid arrives through this single handler.
            mmgLinks.MaintenanceMultipleOccurrenceSelect += new MaintenanceMultipleOccurrenceSelectEvent(mmgLinks_MaintenanceMultipleOccurrenceSelect);
        }


        #region Properties
        /// <summary>
        /// MaintenanceElements
        /// </summary>
        IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// OccurrenceNumber
        /// </summary>
        int OccurrenceNumber { get; set; }
        #endregion Properties


        #region Build Methods
        /// <summary>
        /// Shows only the status bar, binds the input box to a LookSystem lookup on
        /// "ICD_Diagnosis10" displaying user code and description, builds the grid from list 2,
        /// then loads data through Fill.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Build
            mibLinkValue.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "ICD_Diagnosis10", ""));

            mmgLinks.AllowRemove = true;
            // The grid and every row method use list index 2; changing the index in one place only
            // would make the editor write to a different list than the grid shows.
            mmgLinks.Build(MaintenanceElements.MaintenanceMultipleList[2]);

            // Fill
            Fill();
        }
        #endregion Build Methods


        #region Grid Control Methods
        /// <summary>
        /// Starts a new row: the occurrence number comes from the grid, NewValue is called on list
        /// 2 before FillValues reads that occurrence's LinkValue, and the grid then shows the row
        /// for editing.
        /// </summary>
        private void InsertRow(int occurrenceNumber)
        {
            OccurrenceNumber = occurrenceNumber;
            MaintenanceElements.MaintenanceMultipleList[2].NewValue();

            FillValues();

            // Show editing filter
            mmgLinks.InsertRow(MaintenanceElements.MaintenanceMultipleList[2], occurrenceNumber);
            // Must follow FillValues, which ends with UnLock(false); in the other order the input
            // box and profile button would stay disabled while the row is being edited.
            UnLock(true);
        }

        /// <summary>
        /// Loads an existing occurrence into the editor; for example EditRow(3) shows the System
        /// value stored for occurrence 3, then puts that grid row into edit mode.
        /// </summary>
        private void EditRow(int occurrenceNumber)
        {
            OccurrenceNumber = occurrenceNumber;

            // Fill values
            FillValues();

            // Show editing filter
            mmgLinks.EditRow(occurrenceNumber);
            // As in InsertRow, unlocking comes last because FillValues locks the editor.
            UnLock(true);
        }

        /// <summary>
        /// KeepValues returns true in every case, so the branch always runs; the input is written
        /// back to list 2 before the grid keeps the row.
        /// </summary>
        private void KeepRow()
        {
            if (KeepValues() == true)
            {
                mmgLinks.KeepSettings();
                mmgLinks.KeepRow(MaintenanceElements.MaintenanceMultipleList[2], OccurrenceNumber);
                // RemoveValues resets OccurrenceNumber to 0, so it has to come after the grid call
                // above that still needs the kept occurrence number.
                RemoveValues();
            }
        }

        /// <summary>
        /// Leaves the stored list values untouched, lets the grid undo its row for the current
        /// occurrence, then resets the editor.
        /// </summary>
        private void CancelRow()
        {
            mmgLinks.CancelRow(MaintenanceElements.MaintenanceMultipleList[2], OccurrenceNumber);
            RemoveValues();
        }

        /// <summary>
        /// Deletes the occurrence key from the value collection of every field in list 2, not only
        /// LinkValue, so no field keeps data for the removed row. It uses the number passed by the
        /// grid rather than OccurrenceNumber.
        /// </summary>
        private void RemoveRow(int occurrenceNumber)
        {
            foreach (cMaintenanceMultipleGridField maintenanceMultipleGridField in MaintenanceElements.MaintenanceMultipleList[2])
            {
                maintenanceMultipleGridField.MaintenanceMultipleGridFieldValues.Remove(occurrenceNumber);
            }

            mmgLinks.RemoveRow(occurrenceNumber);
            RemoveValues();

            // Flagging the list and raising the event tells the host the list changed, just as
            // KeepValues does for edited rows.
            MaintenanceElements.MaintenanceMultipleList[2].IsUpdated = true;
            OnMaintenanceInterchangeChanged();
        }
        #endregion Grid Control Methods


        #region Maintenance Methods
        /// <summary>
        /// Copies the System value of the current occurrence's LinkValue into the input box and
        /// locks the editor; callers unlock it afterwards.
        /// </summary>
        private void FillValues()
        {
            // OccurrenceNumber 0 is the no-row state set by RemoveValues, so nothing is read and
            // the input keeps its text.
            if (OccurrenceNumber < 1)
            {
                return;
            }

            mibLinkValue.InputText = MaintenanceElements.MaintenanceMultipleList[2]["LinkValue"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            UnLock(false);
        }

        /// <summary>
        /// Writes the input box back to the current occurrence in two parts: System takes InputText
        /// and Display takes DisplayText. Always returns true.
        /// </summary>
        private bool KeepValues()
        {
            MaintenanceElements.MaintenanceMultipleList[2]["LinkValue"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibLinkValue.InputText;
            MaintenanceElements.MaintenanceMultipleList[2]["LinkValue"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibLinkValue.DisplayText;

            MaintenanceElements.MaintenanceMultipleList[2].IsUpdated = true;
            OnMaintenanceInterchangeChanged();

            return true;
        }

        /// <summary>
        /// Ends any row edit by clearing the occurrence, emptying the input and disabling the
        /// editor; with OccurrenceNumber 0 both FillValues and the profile button do nothing.
        /// </summary>
        private void RemoveValues()
        {
            OccurrenceNumber = 0;

            mibLinkValue.InputText = "";

            UnLock(false);
        }

        /// <summary>
        /// Enables or disables the input box and the profile button together.
        /// </summary>
        private void UnLock(bool unlock)
        {
            mibLinkValue.EnableControl(unlock);
            wbtnProfileLinks.Enabled = unlock;
        }

        /// <summary>
        /// Keeps the grid settings but reports false to the host whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// Reloads from list 2: clears the controls, refills the grid, enables them only while the
        /// record state is Edit or New, resets the editor and finally clears IsUpdated.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(base.Controls);

            mmgLinks.Fill(MaintenanceElements.MaintenanceMultipleList[2]);

            cSetXceedControlsRecordState.Execute(Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

            // Items not controlled
            RemoveValues();

            // Not changed
            IsUpdated = false;
        }

        /// <summary>
        /// Prepares for a new record: clears the controls, resets the editor, empties the grid and
        /// enables the controls regardless of the record state.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(base.Controls);

            RemoveValues();
            mmgLinks.Clear();

            cSetXceedControlsRecordState.Execute(base.Controls, true);
        }

        /// <summary>
        /// Keeps the grid's current rows, resets the editor and enables the controls.
        /// </summary>
        private void Edit()
        {
            RemoveValues();
            cSetXceedControlsRecordState.Execute(base.Controls, true);
        }

        /// <summary>
        /// Saves only the grid's settings; row data reaches list 2 through KeepValues and
        /// RemoveRow.
        /// </summary>
        private bool Keep()
        {
            mmgLinks.KeepSettings();

            return true;
        }

        /// <summary>
        /// Discards unkept input by reloading from list 2; values already written by KeepValues or
        /// RemoveRow are not undone here.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// ExecuteAction
        /// </summary>
        /// <param name="maintenanceAction"></param>
        /// <returns></returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release returns false, Keep and Verify return true; Fill, New, Edit, Cancel, Print
            // and any action not listed return false.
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
                    // Opens report selection for the current RecordID, passing the work area's
                    // "LookUpTableName" attribute together with "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }
        #endregion Maintenance Methods


        #region Overrides Methods
        /// <summary>
        /// Message 256 is the Windows key-down message; Enter moves focus to the next control as
        /// Tab would, and the message still goes on to the base handling.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // When Enter key is pressed, make it operate like Tab key.
            if ((m.Msg == 256) && ((int)m.WParam == (int)Keys.Enter))
                ProcessTabKey(true);
            return base.ProcessKeyPreview(ref m);
        }
        #endregion Overrides Methods


        #region Events Handlers Methods
        private void OnMaintenanceInterchangeChanged()
        {
            // The event is raised only when a handler is attached.
            if (MaintenanceMultipleListChanged != null)
            {
                MaintenanceMultipleListChanged();
            }
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Only marks the work area as changed; the value reaches list 2 when the row is kept.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Needs a row in hand, so with OccurrenceNumber 0 or less it does nothing. It fetches the
        /// region and hospital profile links for that occurrence and shows them, with the record
        /// state, only when both exist.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            if (OccurrenceNumber <= 0)
            {
                return;
            }

            cMaintenanceProfileLinks maintenanceRegionProfileLinks = MaintenanceElements.MaintenanceMultipleList[2].GetRegionLinks(OccurrenceNumber);
            cMaintenanceProfileLinks maintenanceHospitalProfileLinks = MaintenanceElements.MaintenanceMultipleList[2].GetHospitalLinks(OccurrenceNumber);

            if (maintenanceRegionProfileLinks == null || maintenanceHospitalProfileLinks == null)
                return;

            cShowMaintenanceProfileLinks.Execute(MaintenanceElements.RecordState, MaintenanceElements.CoreController, maintenanceRegionProfileLinks, maintenanceHospitalProfileLinks);
        }

        /// <summary>
        /// Keep and Cancel use the stored OccurrenceNumber rather than the number passed in; any
        /// other action is ignored.
        /// </summary>
        private void mmgLinks_MaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction maintenanceMultipleAction, int occurrenceNumber)
        {
            switch (maintenanceMultipleAction)
            {
                case eMaintenanceMultipleAction.Insert:
                    InsertRow(occurrenceNumber);
                    break;
                case eMaintenanceMultipleAction.Edit:
                    EditRow(occurrenceNumber);
                    break;
                case eMaintenanceMultipleAction.Keep:
                    KeepRow();
                    break;
                case eMaintenanceMultipleAction.Cancel:
                    CancelRow();
                    break;
                case eMaintenanceMultipleAction.Remove:
                    RemoveRow(occurrenceNumber);
                    break;

            }
        }
        #endregion Events Handlers Methods


        #region Initialize Components
        /// <summary>
        /// Releases the unmanaged resources used by the Control and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when managed resources are being released,
            // then always lets the base class release its own.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 45-pixel field panel docked at the top holding the label, input box and a
        /// 25-pixel profile button anchored top-right, with the grid filling the rest; the button
        /// image is read from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLinkDiagnosis));
            pnlFields = new Panel();
            wbtnProfileLinks = new WinRecsButton();
            lblLinkValue = new Label();
            mibLinkValue = new MaintenanceInputBox();
            pnlGrid = new Panel();
            mmgLinks = new MaintenanceMultipleGrid();
            pnlFields.SuspendLayout();
            pnlGrid.SuspendLayout();
            SuspendLayout();
            // 
            // pnlFields
            // 
            pnlFields.Controls.Add(wbtnProfileLinks);
            pnlFields.Controls.Add(lblLinkValue);
            pnlFields.Controls.Add(mibLinkValue);
            pnlFields.Dock = DockStyle.Top;
            pnlFields.Location = new System.Drawing.Point(0, 0);
            pnlFields.Name = "pnlFields";
            pnlFields.Size = new System.Drawing.Size(456, 45);
            pnlFields.TabIndex = 0;
            // 
            // wbtnProfileLinks
            // 
            wbtnProfileLinks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            wbtnProfileLinks.Image = (System.Drawing.Image)resources.GetObject("wbtnProfileLinks.Image");
            wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            wbtnProfileLinks.Location = new System.Drawing.Point(428, 12);
            wbtnProfileLinks.Name = "wbtnProfileLinks";
            wbtnProfileLinks.Size = new System.Drawing.Size(25, 25);
            wbtnProfileLinks.TabIndex = 3;
            wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLinkValue
            // 
            lblLinkValue.AutoSize = true;
            lblLinkValue.Location = new System.Drawing.Point(5, 16);
            lblLinkValue.Name = "lblLinkValue";
            lblLinkValue.Size = new System.Drawing.Size(81, 13);
            lblLinkValue.TabIndex = 0;
            lblLinkValue.Text = "Diagnosis Code";
            // 
            // mibLinkValue
            // 
            mibLinkValue.BackColor = System.Drawing.SystemColors.Window;
            mibLinkValue.InputText = "";
            mibLinkValue.Location = new System.Drawing.Point(91, 12);
            mibLinkValue.MaintenanceInputProperty = null;
            mibLinkValue.MaxLength = 0;
            mibLinkValue.Name = "mibLinkValue";
            mibLinkValue.Size = new System.Drawing.Size(228, 20);
            mibLinkValue.TabIndex = 1;
            mibLinkValue.TagText = "";
            // 
            // pnlGrid
            // 
            pnlGrid.Controls.Add(mmgLinks);
            pnlGrid.Dock = DockStyle.Fill;
            pnlGrid.Location = new System.Drawing.Point(0, 45);
            pnlGrid.Name = "pnlGrid";
            pnlGrid.Size = new System.Drawing.Size(456, 336);
            pnlGrid.TabIndex = 16;
            // 
            // mmgLinks
            // 
            mmgLinks.AllowRemove = true;
            mmgLinks.Dock = DockStyle.Fill;
            mmgLinks.Location = new System.Drawing.Point(0, 0);
            mmgLinks.Name = "mmgLinks";
            mmgLinks.Size = new System.Drawing.Size(456, 336);
            mmgLinks.TabIndex = 0;
            // 
            // MaintLinkDiagnosis
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlGrid);
            Controls.Add(pnlFields);
            Name = "MaintLinkDiagnosis";
            Size = new System.Drawing.Size(456, 381);
            pnlFields.ResumeLayout(false);
            pnlFields.PerformLayout();
            pnlGrid.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion Initialize Components

    }
}

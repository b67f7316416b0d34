/*
 * Edits a grid of unavailability entries, each with a type, a valid-from date and a valid-to date,
 * stored in entry 2 of the maintenance elements' multiple list. The host drives the control
 * through ExecuteAction, and the grid raises occurrence events (insert, edit, keep, cancel,
 * remove) that are routed to the row methods. OccurrenceNumber, shared by these methods, holds the
 * row being edited. FillValues copies that row into the three input boxes, KeepValues checks the
 * dates and writes them back, and RemoveValues resets the number to 0 and locks the boxes. Build
 * has to run after MaintenanceElements is set, because it reads the core controller and the list.
 */
using System;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces;
using Xceed.Grid;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class ProviderUnavailable : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		#region Fields (11) 

        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel pnlFields;
		private System.Windows.Forms.Label lblValidTo;
		private System.Windows.Forms.Label lblValidFrom;
		private MaintenanceInputBox mibValidTo;
		private MaintenanceInputBox mibValidFrom;
		private System.Windows.Forms.Panel pnlGrid;
		private MaintenanceMultipleGrid mibList;
		private MaintenanceInputBox mibType;
		private System.Windows.Forms.Label lblType;

        private WinRecsButton wbtnNewType;
 
		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// InitializeComponent creates the controls first, and MaintenanceElements is assigned
		/// before Build because Build reads it. Events are wired only after Build has configured
		/// the boxes.
		/// </summary>
		public ProviderUnavailable(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			MaintenanceElements = maintenanceElements;

			Build();

			mibType.MaintenanceInputFocus				+= MaintenanceInputFocus_EventHandler;
			mibValidFrom.MaintenanceInputFocus			+= MaintenanceInputFocus_EventHandler;
			mibValidTo.MaintenanceInputFocus			+= MaintenanceInputFocus_EventHandler;

			mibType.MaintenanceInputValueChanged		+= MaintenanceInputValueChanged_EventHandler;
			mibValidFrom.MaintenanceInputValueChanged	+= MaintenanceInputValueChanged_EventHandler;
			mibValidTo.MaintenanceInputValueChanged		+= MaintenanceInputValueChanged_EventHandler;

			mibList.MaintenanceMultipleOccurrenceSelect += mibList_MaintenanceMultipleOccurrenceSelect;

            wbtnNewType.Click += new EventHandler(wbtnNewType_Click);

		}
 
		#endregion Constructors 

		#region Properties (2) 

		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Holds the grid row being edited, counted from 1; 0 means no row is selected.
		/// </summary>
		private int OccurrenceNumber { get; set; }

		#endregion Properties 

		#region Methods (23) 

		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			// The type box is a combo filled from the "LU_Maintenance" lookup entries of category
			// "DefUnAvailableType", shown by user description.
			mibType.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "DefUnAvailableType"));
            this.mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            this.mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

			mibList.AllowRemove = true;
			// Every row method in this class reads and writes this same list entry 2, so the index
			// must stay in step across them.
			mibList.Build(MaintenanceElements.MaintenanceMultipleList[2]);
		}

		private void CancelRow()
		{
			// The grid discards the pending row edit first, and then the input boxes are cleared
			// and locked.
			mibList.CancelRow(MaintenanceElements.MaintenanceMultipleList[2], OccurrenceNumber);

			RemoveValues();
		}

		private void Cancel()
		{
			Fill();
		}

		private void Edit()
		{
			// Clears and locks the input boxes so no row is selected, while the grid is enabled so
			// a row can be picked.
			RemoveValues();

			mibList.EnableControl(true);
		}

		private void EditRow(int occurrenceNumber)
		{
			OccurrenceNumber = occurrenceNumber;

			// OccurrenceNumber must be set before FillValues reads it. FillValues ends by locking
			// the boxes, so UnLock(true) has to come last to leave them editable.
			FillValues();

			mibList.EditRow(occurrenceNumber);

			UnLock(true);
		}

		/// <summary>
		/// Only Keep and Verify return true. Release keeps the grid settings but returns false, and
		/// Fill, New, Edit, Cancel and Print fall through to false.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				case (eMaintenanceAction.Release):
					return Release();
				case (eMaintenanceAction.Fill):
					Fill();
					break;
				case (eMaintenanceAction.New):
					New();
					break;
				case (eMaintenanceAction.Edit):
					Edit();
					break;
				case (eMaintenanceAction.Keep):
					return Keep();
				case (eMaintenanceAction.Cancel):
					Cancel();
					break;
				case (eMaintenanceAction.Print):
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Provider", null);
					break;
				case (eMaintenanceAction.Verify):
					return true;
			}

			return false;
		}

		private void Fill()
		{
			cClearXceedControls.Execute(Controls);

			mibList.Fill(MaintenanceElements.MaintenanceMultipleList[2]);

            // The cleared controls are made editable only while the record state is Edit or New.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

			RemoveValues();

			// IsUpdated is reset last, so the freshly loaded state counts as unchanged.
			IsUpdated = false;
		}

		private void FillValues()
		{
            // A row number below 1 leaves the boxes untouched. For row 3, each box receives the
            // System value stored at occurrence 3 of its field.
            if (OccurrenceNumber < 1) return;
            mibType.InputText = MaintenanceElements.MaintenanceMultipleList[2]["Type"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibValidFrom.InputText = MaintenanceElements.MaintenanceMultipleList[2]["ValidFrom"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            mibValidTo.InputText = MaintenanceElements.MaintenanceMultipleList[2]["ValidTo"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
            UnLock(false);
		}

		private void InsertRow(int occurrenceNumber)
		{
			OccurrenceNumber = occurrenceNumber;

			// Each field of the list gets a new blank value before FillValues reads the row, so
			// every column has an entry to show.
			foreach (cMaintenanceMultipleGridField maintenanceMultipleGridField in MaintenanceElements.MaintenanceMultipleList[2])
				maintenanceMultipleGridField.MaintenanceMultipleGridFieldValues.New();

			FillValues();

            mibList.InsertRow(MaintenanceElements.MaintenanceMultipleList[2], occurrenceNumber);

			UnLock(true);
		}

		private bool Keep()
		{
			mibList.KeepSettings();

			return true;
		}

		private bool KeepValues()
		{
            // Both dates must pass cCommonMethods.IsDate. On a failure a message is shown and
            // false is returned, so KeepRow leaves the row open for correction.
            if (!cCommonMethods.IsDate(mibValidFrom.InputText))
            {
                MessageBox.Show("Valid From Date must be a valid date", "Invalid Date Value");
                return false;
            }
            if (!cCommonMethods.IsDate(mibValidTo.InputText))
            {
                MessageBox.Show("Valid To Date must be a valid date", "Invalid Date Value");
                return false;
            }

            // Each field stores a System and a Display value. For the type these are the combo's
            // stored text and its DisplayText; for each date the input text is stored as both.
            this.MaintenanceElements.MaintenanceMultipleList[2]["Type"].MaintenanceMultipleGridFieldValues[this.OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibType.InputText;
            this.MaintenanceElements.MaintenanceMultipleList[2]["Type"].MaintenanceMultipleGridFieldValues[this.OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibType.DisplayText;
            this.MaintenanceElements.MaintenanceMultipleList[2]["ValidFrom"].MaintenanceMultipleGridFieldValues[this.OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibValidFrom.InputText;
            this.MaintenanceElements.MaintenanceMultipleList[2]["ValidFrom"].MaintenanceMultipleGridFieldValues[this.OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibValidFrom.InputText;
            this.MaintenanceElements.MaintenanceMultipleList[2]["ValidTo"].MaintenanceMultipleGridFieldValues[this.OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibValidTo.InputText;
            this.MaintenanceElements.MaintenanceMultipleList[2]["ValidTo"].MaintenanceMultipleGridFieldValues[this.OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibValidTo.InputText;
            return true;
		}

		private void KeepRow()
		{
			// The grid settings are kept and the row is committed only when validation succeeded.
			// Afterwards the boxes are cleared and locked.
			if (KeepValues())
			{
				mibList.KeepSettings();

				mibList.KeepRow(MaintenanceElements.MaintenanceMultipleList[2], OccurrenceNumber);

				RemoveValues();
			}
		}

		private void New()
		{
			// Starts an empty record: the controls and the grid are cleared and the grid is
			// enabled for new rows.
			cClearXceedControls.Execute(Controls);

			RemoveValues();

			mibList.Clear();

			mibList.EnableControl(true);
		}

		private bool Release()
		{
			Keep();

			return false;
		}

		private void RemoveRow(int occurrenceNumber)
		{
			// The value at this occurrence is removed from every field so the columns stay
			// aligned, and then the grid drops its row.
			foreach (cMaintenanceMultipleGridField maintenanceMultipleGridField in MaintenanceElements.MaintenanceMultipleList[2])
				maintenanceMultipleGridField.MaintenanceMultipleGridFieldValues.Remove(occurrenceNumber);
			
			mibList.RemoveRow(occurrenceNumber);

			RemoveValues();
		}

		private void RemoveValues()
		{
			// Resetting to 0 makes FillValues a no-op until a row is selected again.
			OccurrenceNumber = 0;

			mibType.InputText = "";
			mibValidFrom.InputText = "";
			mibValidTo.InputText = "";

			UnLock(false);
		}

		private void UnLock(bool unlock)
		{
			mibType.EnableControl(unlock);
			mibValidFrom.EnableControl(unlock);
			mibValidTo.EnableControl(unlock);
		}

		// Protected Methods (1) 

		/// <summary>
		/// Processes the key preview
		/// </summary>
		/// <param name="m">The message object</param>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			// When the message and key codes match, focus moves forward as with Tab. The base
			// handling still runs afterwards.
			if (m.Msg == 256 && ((int)m.WParam) == 13)
			{
				ProcessTabKey(true);
			}

			return base.ProcessKeyPreview(ref m);
		}

		// Private Methods (5) 

        private void wbtnNewType_Click(object sender, EventArgs e)
        {
            // Opens the lookup maintenance dialog modally for this category. The combo is then
            // rebuilt so that new entries appear, and the current selection is restored only while
            // a row is being edited.
            new fMaintenanceLookUp(MaintenanceElements.CoreController, "DefUnAvailableType", " Provider Unavailability: ").ShowDialog();

            var inputText1 = mibType.InputText;

            mibType.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "DefUnAvailableType"));

            if (OccurrenceNumber > 0)
                mibType.InputText = inputText1;

        }

        /// <summary>
        /// The fields panel is docked at the top, 99 pixels high, and the grid panel fills the
        /// rest. The new-type button is left out of the tab order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinRecs.ProviderUnavailable));
            this.pnlFields = new System.Windows.Forms.Panel();
            this.wbtnNewType = new LORLANIX.WinRecs.WinRecsButton();
            this.mibType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblType = new System.Windows.Forms.Label();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.mibList = new LORLANIX.WinRecs.MaintenanceMultipleGrid();
            this.pnlFields.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.wbtnNewType);
            this.pnlFields.Controls.Add(this.mibType);
            this.pnlFields.Controls.Add(this.lblType);
            this.pnlFields.Controls.Add(this.mibValidTo);
            this.pnlFields.Controls.Add(this.mibValidFrom);
            this.pnlFields.Controls.Add(this.lblValidTo);
            this.pnlFields.Controls.Add(this.lblValidFrom);
            this.pnlFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFields.Location = new System.Drawing.Point(0, 0);
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new System.Drawing.Size(456, 99);
            this.pnlFields.TabIndex = 0;
            // 
            // wbtnNewType
            // 
            this.wbtnNewType.Image = ((System.Drawing.Image)(resources.GetObject("wbtnNewType.Image")));
            this.wbtnNewType.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wbtnNewType.Location = new System.Drawing.Point(276, 7);
            this.wbtnNewType.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnNewType.Name = "wbtnNewType";
            this.wbtnNewType.Size = new System.Drawing.Size(25, 25);
            this.wbtnNewType.TabIndex = 45;
            this.wbtnNewType.TabStop = false;
            this.wbtnNewType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mibType
            // 
            this.mibType.BackColor = System.Drawing.SystemColors.Window;
            this.mibType.InputText = "";
            this.mibType.Location = new System.Drawing.Point(70, 12);
            this.mibType.MaintenanceInputProperty = null;
            this.mibType.MaxLength = 0;
            this.mibType.Name = "mibType";
            this.mibType.Size = new System.Drawing.Size(200, 20);
            this.mibType.TabIndex = 1;
            this.mibType.TagText = "";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 16);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(31, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(70, 64);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.MaxLength = 0;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(200, 20);
            this.mibValidTo.TabIndex = 5;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(70, 38);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.MaxLength = 0;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(200, 20);
            this.mibValidFrom.TabIndex = 3;
            this.mibValidFrom.TagText = "";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(5, 68);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(42, 13);
            this.lblValidTo.TabIndex = 4;
            this.lblValidTo.Text = "Valid to";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(5, 42);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(59, 13);
            this.lblValidFrom.TabIndex = 2;
            this.lblValidFrom.Text = "Valid From ";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.mibList);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 99);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(456, 282);
            this.pnlGrid.TabIndex = 16;
            // 
            // mibList
            // 
            this.mibList.AllowRemove = true;
            this.mibList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mibList.Location = new System.Drawing.Point(0, 0);
            this.mibList.Name = "mibList";
            this.mibList.Size = new System.Drawing.Size(456, 282);
            this.mibList.TabIndex = 0;
            // 
            // ProviderUnavailable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlFields);
            this.Name = "ProviderUnavailable";
            this.Size = new System.Drawing.Size(456, 381);
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Passes the focused box on to the base class through OnMaintenanceFieldFocus.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			// Any change in the three input boxes marks the work area as updated; Fill clears the
			// flag.
			IsUpdated = true;
		}

		/// <summary>
		/// Routes grid row actions to the matching row methods, and any other action is ignored.
		/// Insert, Edit and Remove pass the grid's occurrence number, while Keep and Cancel use the
		/// stored OccurrenceNumber.
		/// </summary>
		private void mibList_MaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction maintenanceMultipleAction, int occurrenceNumber)
		{
			switch (maintenanceMultipleAction)
			{
				case (eMaintenanceMultipleAction.Insert):
					InsertRow(occurrenceNumber);
					break;
				case (eMaintenanceMultipleAction.Edit):
					EditRow(occurrenceNumber);
					break;
				case (eMaintenanceMultipleAction.Keep):
					KeepRow();
					break;
				case (eMaintenanceMultipleAction.Cancel):
					CancelRow();
					break;
				case (eMaintenanceMultipleAction.Remove):
					RemoveRow(occurrenceNumber);
					break;
				default: 
					break;
			}
		}
 
        #endregion Methods 

        /// <summary>
        /// The components container is disposed only on explicit disposal and only if it exists,
        /// and then the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * A WinForms control that edits the project links of one maintenance record. It pairs a lookup
 * input box with a multi-row grid, and both are bound to entry 1 of the shared
 * MaintenanceMultipleList. Grid row actions (insert, edit, keep, cancel, remove) route to row
 * methods that copy the "LinkValue" field between the list and the input box, with
 * OccurrenceNumber tracking the open row. The host drives the record lifecycle through
 * ExecuteAction, and any row change that is kept or removed raises MaintenanceMultipleListChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using LORLANIX.ClientInterfaces;

using Xceed.Grid;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class MaintLinkProjects : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlFields;
		private System.Windows.Forms.Label lblLinkValue;
		private MaintenanceInputBox mibLinkValue;
		private System.Windows.Forms.Panel pnlGrid;
		private MaintenanceMultipleGrid mmgLinks;
		private WinRecsButton wbtnProfileLinks;

		public event MaintenanceMultipleListChangedEvent MaintenanceMultipleListChanged;

		/// <summary>
		/// MaintenanceElements must be assigned before Build, which reads it. Handlers are attached
		/// after Build, so the input reset during the initial fill does not reach them.
		/// </summary>
		public MaintLinkProjects(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			this.MaintenanceElements = maintenanceElements;

			Build();

			wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);
			mibLinkValue.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLinkValue.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mmgLinks.MaintenanceMultipleOccurrenceSelect += new MaintenanceMultipleOccurrenceSelectEvent(mmgLinks_MaintenanceMultipleOccurrenceSelect);
		}

		private IMaintenanceElements MaintenanceElements { get; set; }
		/// <summary>
		/// Holds the grid occurrence being edited; 0 means no row is open, and both FillValues and
		/// the profile links button check for it.
		/// </summary>
		private int OccurrenceNumber { get; set; }

		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			// The lookup box is built as a system lookup over "LU_Projects", showing user code and
			// description.
			mibLinkValue.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Projects", ""));

			mmgLinks.AllowRemove = true;
			mmgLinks.Build(MaintenanceElements.MaintenanceMultipleList[1]);
			Fill();
		}

		/// <summary>
		/// FillValues locks the input, so UnLock(true) must come after it for the new row to be
		/// editable.
		/// </summary>
		private void InsertRow(int occurrenceNumber)
		{
			OccurrenceNumber = occurrenceNumber;

			MaintenanceElements.MaintenanceMultipleList[1].NewValue();
			FillValues();
			mmgLinks.InsertRow(MaintenanceElements.MaintenanceMultipleList[1], occurrenceNumber);
			UnLock(true);
		}

		private void EditRow(int occurrenceNumber)
		{
			OccurrenceNumber = occurrenceNumber;

			FillValues();
			mmgLinks.EditRow(occurrenceNumber);
			UnLock(true);
		}

		/// <summary>
		/// Writes the box's stored value (System) and its shown text (Display) into the open
		/// occurrence. Only then does the grid commit the row, after which the box is cleared and
		/// locked.
		/// </summary>
		private void KeepRow()
		{
			if (KeepValues())
			{
				mmgLinks.KeepSettings();
				mmgLinks.KeepRow(MaintenanceElements.MaintenanceMultipleList[1], OccurrenceNumber);
				RemoveValues();
			}
		}

		private void CancelRow()
		{
			mmgLinks.CancelRow(MaintenanceElements.MaintenanceMultipleList[1], OccurrenceNumber);
			RemoveValues();
		}

		/// <summary>
		/// Drops the occurrence key from every field's value collection before removing the grid
		/// row, then marks the list updated and notifies listeners.
		/// </summary>
		private void RemoveRow(int occurrenceNumber)
		{
			foreach (cMaintenanceMultipleGridField gridField in MaintenanceElements.MaintenanceMultipleList[1])
				gridField.MaintenanceMultipleGridFieldValues.Remove(occurrenceNumber);

			mmgLinks.RemoveRow(occurrenceNumber);
			RemoveValues();

			MaintenanceElements.MaintenanceMultipleList[1].IsUpdated = true;

			OnMaintenanceInterchangeChanged();
		}

		private void FillValues()
		{
			// Guards against reading an occurrence when no row is open, such as 0 after
			// RemoveValues.
			if (OccurrenceNumber < 1)
				return;

			mibLinkValue.InputText = MaintenanceElements.MaintenanceMultipleList[1]["LinkValue"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
			UnLock(false);
		}

		private bool KeepValues()
		{
			MaintenanceElements.MaintenanceMultipleList[1]["LinkValue"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][
				eMaintenanceMultipleGridFieldValue.System] = mibLinkValue.InputText;
			MaintenanceElements.MaintenanceMultipleList[1]["LinkValue"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][
				eMaintenanceMultipleGridFieldValue.Display] = mibLinkValue.DisplayText;

			MaintenanceElements.MaintenanceMultipleList[1].IsUpdated = true;

			OnMaintenanceInterchangeChanged();

			return true;
		}

		private void RemoveValues()
		{
			OccurrenceNumber = 0;

			mibLinkValue.InputText = "";

			UnLock(false);
		}

		/// <summary>
		/// The input box and the profile links button are enabled or disabled together; focus moves
		/// to the box only when unlocking.
		/// </summary>
		private void UnLock(bool unlock)
		{
			mibLinkValue.EnableControl(unlock);
			wbtnProfileLinks.Enabled = unlock;

			if (unlock)
				mibLinkValue.Select();
		}

		/// <summary>
		/// Commits the grid settings through Keep but always reports false to the host.
		/// </summary>
		private bool Release()
		{
			Keep();

			return false;
		}

		private void Fill()
		{
			cClearXceedControls.Execute(this.Controls);

			mmgLinks.Fill(MaintenanceElements.MaintenanceMultipleList[1]);

			// Grid controls are editable only when the record is in Edit or New state; a viewed
			// record gets read-only controls.
			cSetXceedControlsRecordState.Execute(this.Controls, 
				MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

			RemoveValues();

			// Cleared last, so the reload and the input reset above do not leave the control
			// marked as changed.
			IsUpdated = false;
		}

		private void New()
		{
			cClearXceedControls.Execute(this.Controls);

			RemoveValues();

			mmgLinks.Clear();

			cSetXceedControlsRecordState.Execute(this.Controls, true);
		}

		private void Edit()
		{
			RemoveValues();

			cSetXceedControlsRecordState.Execute(this.Controls, true);
		}

		private bool Keep()
		{
			mmgLinks.KeepSettings();

			return true;
		}

		/// <summary>
		/// Discards unkept edits by reloading everything from the list.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}

		/// <summary>
		/// Release, Keep and Verify return their own results; every other action returns false.
		/// Print passes the record ID, the "LookUpTableName" attribute and "Project" to the report
		/// selector.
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
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
						MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Project", null);
					break;

				case eMaintenanceAction.Verify:
					return true;
			}

			return false;
		}

		protected override bool ProcessKeyPreview(ref Message m)
		{
			// 0x0100 is the Win32 key-down message. Enter moves focus to the next control as Tab
			// would, and the base class still sees the key.
			if ((m.Msg == 0x0100) && (m.WParam.ToInt32() == (int)Keys.Enter))
				ProcessTabKey(true);

			return base.ProcessKeyPreview(ref m);
		}

		private void OnMaintenanceInterchangeChanged()
		{
			if (MaintenanceMultipleListChanged != null)
				MaintenanceMultipleListChanged();
		}

		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = true;
		}

		private void wbtnProfileLinks_Click(object sender, EventArgs e)
		{
			// Profile links need an open row, and both the region and hospital links for that
			// occurrence; if either is null, nothing is shown.
			if (OccurrenceNumber <= 0)
				return;

			cMaintenanceProfileLinks regionProfileLinks = MaintenanceElements.MaintenanceMultipleList[1].GetRegionLinks(OccurrenceNumber);

			cMaintenanceProfileLinks hospitalProfileLinks = MaintenanceElements.MaintenanceMultipleList[1].GetHospitalLinks(OccurrenceNumber);

			if (regionProfileLinks == null || hospitalProfileLinks ==  null)
				return;

			cShowMaintenanceProfileLinks.Execute(MaintenanceElements.RecordState, MaintenanceElements.CoreController,
				regionProfileLinks, hospitalProfileLinks);
		}

		/// <summary>
		/// Routes grid row actions; Keep and Cancel act on the stored OccurrenceNumber rather than
		/// the passed one.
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLinkProjects));
			this.pnlFields = new System.Windows.Forms.Panel();
			this.wbtnProfileLinks = new WinRecsButton();
			this.lblLinkValue = new System.Windows.Forms.Label();
			this.mibLinkValue = new MaintenanceInputBox();
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.mmgLinks = new MaintenanceMultipleGrid();
			this.pnlFields.SuspendLayout();
			this.pnlGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFields
			// 
			this.pnlFields.Controls.Add(this.wbtnProfileLinks);
			this.pnlFields.Controls.Add(this.lblLinkValue);
			this.pnlFields.Controls.Add(this.mibLinkValue);
			this.pnlFields.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFields.Location = new System.Drawing.Point(0, 0);
			this.pnlFields.Name = "pnlFields";
			this.pnlFields.Size = new System.Drawing.Size(456, 45);
			this.pnlFields.TabIndex = 0;
			// 
			// wbtnProfileLinks
			// 
			this.wbtnProfileLinks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
			this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.wbtnProfileLinks.Location = new System.Drawing.Point(428, 12);
			this.wbtnProfileLinks.Name = "wbtnProfileLinks";
			this.wbtnProfileLinks.Size = new System.Drawing.Size(25, 25);
			this.wbtnProfileLinks.TabIndex = 4;
			this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLinkValue
			// 
			this.lblLinkValue.AutoSize = true;
			this.lblLinkValue.Location = new System.Drawing.Point(5, 16);
			this.lblLinkValue.Name = "lblLinkValue";
			this.lblLinkValue.Size = new System.Drawing.Size(80, 13);
			this.lblLinkValue.TabIndex = 0;
			this.lblLinkValue.Text = "Project Number";
			// 
			// mibLinkValue
			// 
			this.mibLinkValue.BackColor = System.Drawing.SystemColors.Window;
			this.mibLinkValue.InputText = "";
			this.mibLinkValue.Location = new System.Drawing.Point(91, 12);
			this.mibLinkValue.MaintenanceInputProperty = null;
			this.mibLinkValue.MaxLength = 0;
			this.mibLinkValue.Name = "mibLinkValue";
			this.mibLinkValue.Size = new System.Drawing.Size(228, 20);
			this.mibLinkValue.TabIndex = 1;
			this.mibLinkValue.TagText = "";
			// 
			// pnlGrid
			// 
			this.pnlGrid.Controls.Add(this.mmgLinks);
			this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGrid.Location = new System.Drawing.Point(0, 45);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new System.Drawing.Size(456, 336);
			this.pnlGrid.TabIndex = 16;
			// 
			// mmgLinks
			// 
			this.mmgLinks.AllowRemove = true;
			this.mmgLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mmgLinks.Location = new System.Drawing.Point(0, 0);
			this.mmgLinks.Name = "mmgLinks";
			this.mmgLinks.Size = new System.Drawing.Size(456, 336);
			this.mmgLinks.TabIndex = 0;
			// 
			// MaintLinkProjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlGrid);
			this.Controls.Add(this.pnlFields);
			this.Name = "MaintLinkProjects";
			this.Size = new System.Drawing.Size(456, 381);
			this.pnlFields.ResumeLayout(false);
			this.pnlFields.PerformLayout();
			this.pnlGrid.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}

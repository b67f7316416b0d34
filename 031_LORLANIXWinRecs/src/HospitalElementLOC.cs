/*
 * Hosts two hospital-profile inputs, a validated combo for the pull list ID format and a check box
 * for the manual return location, and moves their values to and from the shared
 * IMaintenanceElements store. The hosting work area drives it through ExecuteAction. Fill loads
 * the FormatPullID and ManualReturnLocation entries into the controls, Keep writes them back under
 * the same keys, and Cancel reloads them. An edit in either box sets IsUpdated, which Fill clears
 * again.
 */
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Input controls for HospitalElementLOC
	/// </summary>
	public class HospitalElementLOC : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Windows WM_KEYDOWN message identifier, compared against each message that
		/// ProcessKeyPreview sees.
		/// </summary>
		private const int WmKeydown = 0x0100;

		private System.Windows.Forms.Label lblPullIDFormat;
		private MaintenanceInputBox mibManualReturnLocation;
		private System.Windows.Forms.Label lblManualReturnLoc;
		private MaintenanceInputBox mibPullListIDFormat;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// HospitalElementLOC
		/// </summary>
		/// <param name="maintenanceElements"></param>
		public HospitalElementLOC(IMaintenanceElements maintenanceElements)
		{
			// The controls must exist before Build configures them and before the event handlers
			// below are attached.
			InitializeComponent();

			MaintenanceElements = maintenanceElements;
			// An explicit cast, so a non-null validator of any other type throws
			// InvalidCastException here.
			MaintenanceValidate = (cHospitalProfileValidate) maintenanceElements.MaintenanceValidate;

			// Build reads MaintenanceElements.CoreController, so the assignment above has to come
			// first.
			Build();

			mibPullListIDFormat.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibManualReturnLocation.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

			mibPullListIDFormat.MaintenanceInputValueChanged += mibPullListIDFormat_MaintenanceInputValueChanged;
			mibManualReturnLocation.MaintenanceInputValueChanged += mibManualReturnLocation_MaintenanceInputValueChanged;
		}

		/// <summary>
		/// Hospital Maintenance data
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Hospital Profile Maintenance validation
		/// </summary>
		private cHospitalProfileValidate MaintenanceValidate { get; set; }

		/// <summary>
		/// Build
		/// </summary>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = true;
			VisibleStatusBar = true;

			// Built as a ComboValidation input showing user descriptions, while the return
			// location box below is a plain Check input.
			mibPullListIDFormat.Build(MaintenanceElements.CoreController.CoreControlDetail,
			                          new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "PullFormat"));

			mibManualReturnLocation.Build(MaintenanceElements.CoreController.CoreControlDetail,
			                              new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
		}

		/// <summary>
		/// Saves the control values into the store like Keep, but reports false to ExecuteAction
		/// where Keep reports true.
		/// </summary>
		private bool Release()
		{
			Keep();
			return false;
		}

		/// <summary>
		/// Fill contorls with default values
		/// </summary>
		private void Fill()
		{
			// Every control is cleared before the store's values are loaded.
			cClearXceedControls.Execute(Controls);

			mibPullListIDFormat.InputText = MaintenanceElements["FormatPullID"];
			mibManualReturnLocation.InputText = MaintenanceElements["ManualReturnLocation"];

			// Passes true only for the Edit or New record state and false for any other state.
			cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
			// Reset after the loads, so values written by Fill itself do not leave the form marked
			// as changed.
			IsUpdated = false;
		}

		/// <summary>
		/// Process Edit Mode
		/// </summary>
		private void Edit()
		{
			// Unlike Fill, passes true whatever the RecordState is.
			cSetXceedControlsRecordState.Execute(Controls, true);

			Validation();
		}

		/// <summary>
		/// Data changes are saved
		/// </summary>
		private bool Keep()
		{
			// Uses the same keys that Fill reads, so renaming a key means changing it in both
			// places.
			MaintenanceElements["FormatPullID"] = mibPullListIDFormat.InputText;
			MaintenanceElements["ManualReturnLocation"] = mibManualReturnLocation.InputText;

			return true;
		}

		/// <summary>
		/// Data changes are not saved
		/// </summary>
		private void Cancel()
		{
			// Reloads from the store, which only Keep and Release update, so edits made since then
			// are dropped and IsUpdated is cleared.
			Fill();
		}

		/// <summary>
		/// Process validation
		/// </summary>
		private bool Verify()
		{
			return Validation();
		}

		/// <summary>
		/// Excecuted from Maintenance Workarea
		/// </summary>
		/// <param name="maintenanceAction"></param>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			// Release, Keep and Verify return their own result. Fill, Edit, Cancel, Print and any
			// unlisted action end with false.
			switch (maintenanceAction) {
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
					// Opens report selection for the current RecordID, passing the work area
					// type's LookUpTableName attribute and "Hospital".
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, 
						MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Hospital", null);

						break;

				case eMaintenanceAction.Verify:
					return Verify();
			}

			return false;
		}

		/// <summary>
		/// Process Tab Key
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == WmKeydown) {
				// WParam carries the virtual-key code, and 13 is Enter.
				if ((int) m.WParam == 13) this.ProcessTabKey(true); // ENTER KEY = TAB KEY
			}

			// The message still goes on to the base handler after the focus move, so the key
			// stroke is not consumed here.
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// OnMaintenanceFieldFocus
		/// </summary>
		/// <param name="maintenanceInputBox"></param>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			// Both boxes share this handler and report themselves through OnMaintenanceFieldFocus.
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		/// <summary>
		/// MaintenanceInputValueChanged
		/// </summary>
		/// <param name="value"></param>
		private void mibPullListIDFormat_MaintenanceInputValueChanged(string value)
		{
			// Any change marks the form as updated. Only Fill, directly or through Cancel, resets
			// the flag.
			IsUpdated = true;
		}

		/// <summary>
		/// MaintenanceInputValueChanged
		/// </summary>
		/// <param name="value"></param>
		private void mibManualReturnLocation_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Validation
		/// </summary>
		private bool Validation()
		{
			return true;
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on explicit disposal and only when it was created.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblPullIDFormat = new System.Windows.Forms.Label();
			this.lblManualReturnLoc = new System.Windows.Forms.Label();
			this.mibManualReturnLocation = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibPullListIDFormat = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.SuspendLayout();
			// 
			// lblPullIDFormat
			// 
			this.lblPullIDFormat.AutoSize = true;
			this.lblPullIDFormat.Location = new System.Drawing.Point(9, 28);
			this.lblPullIDFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblPullIDFormat.Name = "lblPullIDFormat";
			this.lblPullIDFormat.Size = new System.Drawing.Size(139, 20);
			this.lblPullIDFormat.TabIndex = 33;
			this.lblPullIDFormat.Text = "Pull List ID Format";
			// 
			// lblManualReturnLoc
			// 
			this.lblManualReturnLoc.AutoSize = true;
			this.lblManualReturnLoc.Location = new System.Drawing.Point(9, 62);
			this.lblManualReturnLoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblManualReturnLoc.Name = "lblManualReturnLoc";
			this.lblManualReturnLoc.Size = new System.Drawing.Size(235, 20);
			this.lblManualReturnLoc.TabIndex = 35;
			this.lblManualReturnLoc.Text = "Manual Default Return Location";
			// 
			// mibManualReturnLocation
			// 
			this.mibManualReturnLocation.BackColor = System.Drawing.SystemColors.Window;
			this.mibManualReturnLocation.InputText = "";
			this.mibManualReturnLocation.Location = new System.Drawing.Point(342, 62);
			this.mibManualReturnLocation.MaintenanceInputProperty = null;
			this.mibManualReturnLocation.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.mibManualReturnLocation.MaxLength = 0;
			this.mibManualReturnLocation.Name = "mibManualReturnLocation";
			this.mibManualReturnLocation.Size = new System.Drawing.Size(22, 20);
			this.mibManualReturnLocation.TabIndex = 36;
			this.mibManualReturnLocation.TagText = "";
			// 
			// mibPullListIDFormat
			// 
			this.mibPullListIDFormat.BackColor = System.Drawing.SystemColors.Window;
			this.mibPullListIDFormat.InputText = "";
			this.mibPullListIDFormat.Location = new System.Drawing.Point(342, 22);
			this.mibPullListIDFormat.MaintenanceInputProperty = null;
			this.mibPullListIDFormat.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.mibPullListIDFormat.MaxLength = 0;
			this.mibPullListIDFormat.Name = "mibPullListIDFormat";
			this.mibPullListIDFormat.Size = new System.Drawing.Size(258, 31);
			this.mibPullListIDFormat.TabIndex = 34;
			this.mibPullListIDFormat.TagText = "";
			// 
			// HospitalElementLOC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.mibManualReturnLocation);
			this.Controls.Add(this.lblManualReturnLoc);
			this.Controls.Add(this.mibPullListIDFormat);
			this.Controls.Add(this.lblPullIDFormat);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "HospitalElementLOC";
			this.Size = new System.Drawing.Size(679, 108);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

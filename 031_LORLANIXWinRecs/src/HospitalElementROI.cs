/*
 * Edits a hospital's GST number and two tax rates held in the shared IMaintenanceElements store,
 * using one string input and two numeric inputs. The hosting maintenance work area calls
 * ExecuteAction. It routes to Fill to copy the GSTNumber, TaxRate1 and TaxRate2 entries into the
 * controls, to Keep to copy them back under the same keys, to Cancel to reload them, and to Print
 * to open report selection. A change in any of the three boxes sets IsUpdated until the next Fill.
 */
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Input controls for HospitalElementROI
	/// </summary>
	public class HospitalElementROI : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Windows WM_KEYDOWN message identifier, checked in ProcessKeyPreview to turn Enter into a
		/// forward focus move.
		/// </summary>
		private const int WmKeydown = 0x0100;

		private System.Windows.Forms.Label lblGSTNumber;
		private MaintenanceInputBox mibTaxRate2;
		private System.Windows.Forms.Label lblTaxRate2;
		private MaintenanceInputBox mibTaxRate1;
		private System.Windows.Forms.Label lblTaxRate1;
		private MaintenanceInputBox mibGSTNumber;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// HospitalElementROI
		/// </summary>
		/// <param name="maintenanceElements"></param>
		public HospitalElementROI(IMaintenanceElements maintenanceElements)
		{
			// Creates the boxes that Build and the handler hookups below rely on, so it must run
			// first.
			InitializeComponent();

			MaintenanceElements = maintenanceElements;
			// An explicit cast, so a non-null validator of another type throws
			// InvalidCastException.
			MaintenanceValidate = (cHospitalProfileValidate) maintenanceElements.MaintenanceValidate;

			// Build needs MaintenanceElements, which is set just above.
			Build();

			// All three boxes share one focus handler, but each has its own value-changed handler.
			mibGSTNumber.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibTaxRate1.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibTaxRate2.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

			mibGSTNumber.MaintenanceInputValueChanged += mibGSTNumber_MaintenanceInputValueChanged;
			mibTaxRate1.MaintenanceInputValueChanged += mibTaxRate1_MaintenanceInputValueChanged;
			mibTaxRate2.MaintenanceInputValueChanged += mibTaxRate2_MaintenanceInputValueChanged;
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

			// The GST number is a String input, unlike the two Numeric tax rate inputs below.
			mibGSTNumber.Build(MaintenanceElements.CoreController.CoreControlDetail,
			                   new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "GSTNumber", "GSTNumber"));

			// Both tax rate boxes use identical settings apart from their names.
			mibTaxRate1.Build(MaintenanceElements.CoreController.CoreControlDetail,
			                  new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric, eMaintenanceComboDisplay.UserDescription, 5, "TaxRate1", "TaxRate1"));

			mibTaxRate2.Build(MaintenanceElements.CoreController.CoreControlDetail,
			                  new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric, eMaintenanceComboDisplay.UserDescription, 5, "TaxRate2", "TaxRate2"));
		}

		/// <summary>
		/// Writes the three values into the store but returns false, whereas an explicit Keep
		/// returns true.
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
			// Existing control contents are cleared before the store values are copied in.
			cClearXceedControls.Execute(Controls);

			mibGSTNumber.InputText = MaintenanceElements["GSTNumber"];
			mibTaxRate1.InputText = MaintenanceElements["TaxRate1"];
			mibTaxRate2.InputText = MaintenanceElements["TaxRate2"];

			// Controls are passed true only when the record is in Edit or New state.
			cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
			// Cleared last, so loading the record does not itself count as an unsaved change.
			IsUpdated = false;
		}

		/// <summary>
		/// Process Edit Mode
		/// </summary>
		private void Edit()
		{
			// Passes true regardless of RecordState, unlike Fill.
			cSetXceedControlsRecordState.Execute(Controls, true);

			Validation();
		}

		/// <summary>
		/// Data changes are saved
		/// </summary>
		private bool Keep()
		{
			// These keys must match the ones Fill reads, or a saved value would not come back on
			// reload.
			MaintenanceElements["GSTNumber"] = mibGSTNumber.InputText;
			MaintenanceElements["TaxRate1"] = mibTaxRate1.InputText;
			MaintenanceElements["TaxRate2"] = mibTaxRate2.InputText;

			return true;
		}

		/// <summary>
		/// Data changes are not saved
		/// </summary>
		private void Cancel()
		{
			// Discards pending edits by reloading the stored values, which also resets IsUpdated
			// through Fill.
			Fill();
		}

		/// <summary>
		/// Process validation
		/// </summary>
		private bool Verify()
		{
			// Returns whatever Validation returns.
			return Validation();
		}

		/// <summary>
		/// Excecuted from Maintenance Workarea
		/// </summary>
		/// <param name="maintenanceAction"></param>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			// Only Release, Keep and Verify pass a result back. Every other action, including
			// unlisted ones, returns false.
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
					// Report selection uses the current RecordID and the work area type's
					// LookUpTableName attribute.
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
				// The virtual-key code arrives in WParam, and 13 is Enter.
				if ((int) m.WParam == 13) this.ProcessTabKey(true); // ENTER KEY = TAB KEY
			}

			// Passing the message on means the Enter key stroke is still processed after the focus
			// has moved.
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// OnMaintenanceFieldFocus
		/// </summary>
		/// <param name="maintenanceInputBox"></param>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			// Reports whichever box gained focus to the base class.
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		/// <summary>
		/// MaintenanceInputValueChanged
		/// </summary>
		/// <param name="value"></param>
		private void mibGSTNumber_MaintenanceInputValueChanged(string value)
		{
			// Set by each of the three value-changed handlers. It is cleared only by Fill, which
			// Cancel also calls.
			IsUpdated = true;
		}

		/// <summary>
		/// MaintenanceInputValueChanged
		/// </summary>
		/// <param name="value"></param>
		private void mibTaxRate1_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// MaintenanceInputValueChanged
		/// </summary>
		/// <param name="value"></param>
		private void mibTaxRate2_MaintenanceInputValueChanged(string value)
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
			// Disposes the container only when called from Dispose() and only if it exists, then
			// always lets the base class clean up.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the labels and boxes and lays them out. The boxes get their input behaviour
		/// afterwards from Build.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblGSTNumber = new System.Windows.Forms.Label();
			this.lblTaxRate1 = new System.Windows.Forms.Label();
			this.lblTaxRate2 = new System.Windows.Forms.Label();
			this.mibTaxRate2 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibTaxRate1 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibGSTNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.SuspendLayout();
			// 
			// lblGSTNumber
			// 
			this.lblGSTNumber.AutoSize = true;
			this.lblGSTNumber.Location = new System.Drawing.Point(24, 35);
			this.lblGSTNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblGSTNumber.Name = "lblGSTNumber";
			this.lblGSTNumber.Size = new System.Drawing.Size(102, 20);
			this.lblGSTNumber.TabIndex = 37;
			this.lblGSTNumber.Text = "GST Number";
			// 
			// lblTaxRate1
			// 
			this.lblTaxRate1.AutoSize = true;
			this.lblTaxRate1.Location = new System.Drawing.Point(24, 72);
			this.lblTaxRate1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTaxRate1.Name = "lblTaxRate1";
			this.lblTaxRate1.Size = new System.Drawing.Size(86, 20);
			this.lblTaxRate1.TabIndex = 39;
			this.lblTaxRate1.Text = "Tax Rate 1";
			// 
			// lblTaxRate2
			// 
			this.lblTaxRate2.AutoSize = true;
			this.lblTaxRate2.Location = new System.Drawing.Point(24, 109);
			this.lblTaxRate2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTaxRate2.Name = "lblTaxRate2";
			this.lblTaxRate2.Size = new System.Drawing.Size(86, 20);
			this.lblTaxRate2.TabIndex = 41;
			this.lblTaxRate2.Text = "Tax Rate 2";
			// 
			// mibTaxRate2
			// 
			this.mibTaxRate2.BackColor = System.Drawing.SystemColors.Window;
			this.mibTaxRate2.InputText = "";
			this.mibTaxRate2.Location = new System.Drawing.Point(357, 103);
			this.mibTaxRate2.MaintenanceInputProperty = null;
			this.mibTaxRate2.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.mibTaxRate2.MaxLength = 0;
			this.mibTaxRate2.Name = "mibTaxRate2";
			this.mibTaxRate2.Size = new System.Drawing.Size(258, 31);
			this.mibTaxRate2.TabIndex = 42;
			this.mibTaxRate2.TagText = "";
			// 
			// mibTaxRate1
			// 
			this.mibTaxRate1.BackColor = System.Drawing.SystemColors.Window;
			this.mibTaxRate1.InputText = "";
			this.mibTaxRate1.Location = new System.Drawing.Point(357, 66);
			this.mibTaxRate1.MaintenanceInputProperty = null;
			this.mibTaxRate1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.mibTaxRate1.MaxLength = 0;
			this.mibTaxRate1.Name = "mibTaxRate1";
			this.mibTaxRate1.Size = new System.Drawing.Size(258, 31);
			this.mibTaxRate1.TabIndex = 40;
			this.mibTaxRate1.TagText = "";
			// 
			// mibGSTNumber
			// 
			this.mibGSTNumber.BackColor = System.Drawing.SystemColors.Window;
			this.mibGSTNumber.InputText = "";
			this.mibGSTNumber.Location = new System.Drawing.Point(357, 29);
			this.mibGSTNumber.MaintenanceInputProperty = null;
			this.mibGSTNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.mibGSTNumber.MaxLength = 0;
			this.mibGSTNumber.Name = "mibGSTNumber";
			this.mibGSTNumber.Size = new System.Drawing.Size(258, 31);
			this.mibGSTNumber.TabIndex = 38;
			this.mibGSTNumber.TagText = "";
			// 
			// HospitalElementROI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.mibTaxRate2);
			this.Controls.Add(this.lblTaxRate2);
			this.Controls.Add(this.mibTaxRate1);
			this.Controls.Add(this.lblTaxRate1);
			this.Controls.Add(this.mibGSTNumber);
			this.Controls.Add(this.lblGSTNumber);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "HospitalElementROI";
			this.Size = new System.Drawing.Size(678, 165);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

/*
 * Region chart-number settings editor: five input boxes (three check boxes and two text fields)
 * map one-to-one onto keyed values in the shared maintenance elements. The host drives it through
 * ExecuteAction. Fill copies the stored values into the boxes and enables editing only for records
 * in Edit or New state. Keep writes the boxes back under the same keys, and Cancel simply refills.
 * Value-changed events from any box set IsUpdated, which Fill resets, and focus events are
 * forwarded to the base control.
 */
using System;
using System.Windows.Forms;


using LORLANIX.Common;
using LORLANIX.DataAccess;

using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

#nullable disable
#pragma warning disable CA1001

namespace LORLANIX.WinRecs
{
	public partial class RegionElementCPI : MaintenanceWorkAreaUserControl,IMaintenanceWorkAreaType
	{
		/// <summary>
		/// The elements must be assigned before Build, because Build reads the core controller from
		/// them; the event handlers are attached only after the boxes are built.
		/// </summary>
		public RegionElementCPI(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			MaintenanceElements = maintenanceElements;

			Build();

			mibChartNumbersReIssued.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUniqueChartNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibAutoGenerateChartNum.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibStartChartNum.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibFixLength.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);


			mibChartNumbersReIssued.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibUniqueChartNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibAutoGenerateChartNum.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibStartChartNum.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibFixLength.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

		}

		private IMaintenanceElements MaintenanceElements { get; set; }

		public void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			
			// Each box is built against the same core control detail: the Check type for the three
			// yes/no settings, and String for the start number and the fixed length.
			mibChartNumbersReIssued.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check)); 
			mibUniqueChartNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibAutoGenerateChartNum.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibStartChartNum.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibFixLength.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

		}

		#region IMaintenanceWorkAreaType

		/// <summary>
		/// Saves the box values into the elements through Keep, but reports false to the caller
		/// whatever Keep returns.
		/// </summary>
		bool Release()
		{
			Keep();
			return false;
		}

		void Fill()
		{
			cClearXceedControls.Execute(Controls);

			mibChartNumbersReIssued.InputText = MaintenanceElements["ReIssueChartNumber"];
			mibUniqueChartNumber.InputText = MaintenanceElements["UniqueChartNumber"];
			mibAutoGenerateChartNum.InputText = MaintenanceElements["AutoGenerateChartNum"];
			mibStartChartNum.InputText = MaintenanceElements["StartChartNum"];
			mibFixLength.InputText = MaintenanceElements["FixChartLength"];
			
			
			// The boxes are made editable only when the record is being edited or newly created;
			// any other record state passes false.
			cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit 
				|| MaintenanceElements.RecordState == eMaintRecordState.New);

			// Reset last, so value-changed events raised while loading the stored values do not
			// leave the form marked as changed.
			IsUpdated = false;

		}

		void Edit()
		{
			cSetXceedControlsRecordState.Execute(Controls, true);

		}

		/// <summary>
		/// The keys must match those read in Fill, or a saved value would not reappear on the next
		/// Fill; this method always returns true.
		/// </summary>
		bool Keep()
		{
			MaintenanceElements["ReIssueChartNumber"] = mibChartNumbersReIssued.InputText;
			MaintenanceElements["UniqueChartNumber"] = mibUniqueChartNumber.InputText;
			MaintenanceElements["AutoGenerateChartNum"] = mibAutoGenerateChartNum.InputText;
			MaintenanceElements["StartChartNum"] = mibStartChartNum.InputText;
			MaintenanceElements["FixChartLength"] = mibFixLength.InputText;

			return true;
		}

		/// <summary>
		/// Discards on-screen edits by reloading the boxes from the elements.
		/// </summary>
		void Cancel()
		{
			Fill();
		}

		
		/// <summary>
		/// Keep and Verify return true and Release returns false; every other action, including any
		/// value not listed, falls through to false.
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
					// Opens report selection for the current record, passing the lookup table name
					// from the work area's attributes and the fixed "Regional" argument.
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController,
						null,
						MaintenanceElements.RecordID,
						MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
						"Regional");
					break;
				case eMaintenanceAction.Verify:
					return true;  //keep always returns true for this workarea
			}

			return false;
		}

		#endregion

		/// <summary>
		/// When the previewed message is 0x0100 and its WParam equals the Enter key code, focus
		/// moves to the next control in tab order, so Enter behaves like Tab. The message is still
		/// handed to the base preview, whose result is returned.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 0x0100 &&
				(int)m.WParam == (int)ConsoleKey.Enter)
			{
				this.ProcessTabKey(true);
			}

			return base.ProcessKeyPreview(ref m);
		}

		#region maintenance input methods

		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		/// <summary>
		/// A change to any box marks the area as updated; the new value itself is ignored.
		/// </summary>
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			//set MaintenanceInputBoxValueUpdated event flag
			IsUpdated = true;
		}

		#endregion

	}
}

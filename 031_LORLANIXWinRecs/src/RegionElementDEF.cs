/*
 * Region deficiency settings editor that follows the same action cycle as RegionElementCPI. Two
 * numeric boxes, add days and minimum count, are loaded from and saved to the shared maintenance
 * elements under the keys "DeficiencyAddDays" and "MininumDeficiency". ExecuteAction dispatches
 * Fill, Edit, Keep, Cancel, Release, Print and Verify. Fill clears IsUpdated after loading, and
 * each box's change handler sets it again.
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
	public partial class RegionElementDEF : MaintenanceWorkAreaUserControl,IMaintenanceWorkAreaType
	{
		/// <summary>
		/// The elements are set before Build, because Build reads the core controller from them;
		/// the handlers are attached once the boxes exist.
		/// </summary>
		public RegionElementDEF(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();
			MaintenanceElements = maintenanceElements;

			Build();

			mibDeficiencyAddDays.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibMininumDeficiency.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDeficiencyAddDays.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(DeficiencyAddDays_MaintenanceInputValueChanged);
			mibMininumDeficiency.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibMininumDeficiency_MaintenanceInputValueChanged);
		}

		private IMaintenanceElements MaintenanceElements { get; set; }
		
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			// Both boxes are built as Numeric inputs with identical properties against the same
			// core control detail.
			mibDeficiencyAddDays.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric,eMaintenanceComboDisplay.UserDescription,0,"","")); 
			mibMininumDeficiency.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric,eMaintenanceComboDisplay.UserDescription,0,"",""));
		}

		#region IMaintenanceWorkAreaType

		/// <summary>
		/// Writes the box values back through Keep, and always returns false.
		/// </summary>
		private bool Release()
		{
			Keep();
			return false;
		}

		private void Fill()
		{
			cClearXceedControls.Execute(Controls);

			mibDeficiencyAddDays.InputText = MaintenanceElements["DeficiencyAddDays"];
			mibMininumDeficiency.InputText = MaintenanceElements["MininumDeficiency"];
			
			// Editing is enabled only when the record state is Edit or New.
			cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit 
				|| MaintenanceElements.RecordState == eMaintRecordState.New);

			// Cleared after loading, so value changes raised during the load do not count as user
			// edits.
			IsUpdated = false;

		}

		private void Edit()
		{
			cSetXceedControlsRecordState.Execute(Controls, true);

		}

		/// <summary>
		/// Uses the same keys Fill reads; this always returns true, so both Keep and Verify succeed
		/// for this area.
		/// </summary>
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
		/// Keep and Verify return true and Release returns false; every other action, whether
		/// handled or not, returns false.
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
		/// A 0x0100 message carrying the Enter key code advances focus like Tab before the message
		/// continues to the base preview.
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
		/// Both attached change handlers only set IsUpdated; the value argument is ignored.
		/// </summary>
		private void DeficiencyAddDays_MaintenanceInputValueChanged(string value)
		{
			//set MaintenanceInputBoxValueUpdated event flag
			IsUpdated = true;

		}

		private void mibStartDeficiencyNumber_MaintenanceInputValueChanged(string value)
		{
			//set MaintenanceInputBoxValueUpdated event flag
			IsUpdated = true;

		}

		private void mibMininumDeficiency_MaintenanceInputValueChanged(string value)
		{
			//set MaintenanceInputBoxValueUpdated event flag
			IsUpdated = true;
		}

		#endregion
	}
}

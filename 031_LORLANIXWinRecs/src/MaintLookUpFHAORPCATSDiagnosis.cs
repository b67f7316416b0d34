/*
 * Edits one look-up entry through seven input boxes and an interchange list, reading and writing
 * record values whose column names come from the work area type attributes. The constructor builds
 * the boxes, fetches the layout and wires all events. After that, the maintenance host drives the
 * control through ExecuteAction. Fill and Keep are mirror images: Fill copies column values into
 * the boxes and Keep copies the box text back to the same columns. Value-changed handlers set
 * IsUpdated, and the display code and user description handlers can also copy their text into the
 * validation code and default description boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using Xceed.Grid;
using Xceed.UI;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Maintenance work area for a diagnosis look up entry.
	/// </summary>
	public partial class MaintLookUpFHAORPCATSDiagnosis : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		public MaintLookUpFHAORPCATSDiagnosis(IMaintenanceElements maintenanceElements)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must be assigned before Build, which reads CoreController from this property, and
			// before the layout fetch below.
			MaintenanceElements = maintenanceElements ;
			Build();

			// The attributes collection passed here is the same one that Fill, Keep and Print
			// later read column and table names from.
			cFetchLookUpLayout.Execute(1021,MaintenanceElements.MaintenanceWorkAreaTypeAttributes) ;
			// All seven boxes share one focus handler, which only forwards the box to
			// OnMaintenanceFieldFocus.
			this.mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler) ;
			this.mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler) ;
			this.mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler) ;
			this.mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler) ;
			this.mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler) ;
			this.mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler) ;
			this.mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler) ;
			// Display code, validation code and user description get their own handlers because
			// they also copy or rewrite box text. The other four boxes share a handler that only
			// marks the control updated.
			this.mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (this.mibUserDisplayCode_MaintenanceInputValueChanged) ;
			this.mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (this.mibValidationCode_MaintenanceInputValueChanged) ;
			this.mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (this.mibUserDescription_MaintenanceInputValueChanged) ;
			this.mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (this.MaintenanceInputValueChanged_EventHandler) ;
			this.mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (this.MaintenanceInputValueChanged_EventHandler) ;
			this.mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (this.MaintenanceInputValueChanged_EventHandler) ;
			this.mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (this.MaintenanceInputValueChanged_EventHandler) ;

			// A change in the interchange list counts as an edit, just like a change in a field.
			this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(this.maintenanceInterchange1_MaintenanceMultipleListChanged) ;

			this.wbtnProfileLinks.Click += new System.EventHandler(this.wbtnProfileLinks_Click) ;

		}

		// Held for the life of the control.
		private IMaintenanceElements MaintenanceElements {get;set;}

		/// <summary>
		/// Build this instance
		/// Build the individual controls
		/// </summary>
		private void Build()
		{
			// Only the status bar stays visible for this work area.
			VisibleProgressBar = false ;
			VisibleMessageView = false ;
			VisibleStatusBar = true ;

			// The code boxes are capped at 50 characters, and the two descriptions and the note at
			// 255.
			this.mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)) ;
			this.mibUserDisplayCode.MaxLength = 50 ;

			this.mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)) ;
			this.mibValidationCode.MaxLength = 50 ;
			
			this.mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)) ;
			this.mibUserDescription.MaxLength = 255 ;
			
			this.mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)) ;
			this.mibDefaultDescription.MaxLength = 255 ;

			this.mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)) ;
			this.mibLookUpNote.MaxLength = 255 ;

			// The two date boxes get the Date data type and no MaxLength.
			this.mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date)) ;
			this.mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date)) ;

		}

		private void FillInterfaceValue()
		{
			// Rebuilds the interchange list from the current elements so it shows the loaded
			// record.
			maintenanceInterchange1.Build(MaintenanceElements);
		}

		/// <summary>
		/// Keep the current interface values
		/// Disable the control
		/// </summary>
		private void KeepInterfaceValue()
		{
			// The list is stored first and then locked. It stays read-only until New or Edit
			// enables it again.
			maintenanceInterchange1.Keep();
			maintenanceInterchange1.EnableControl(false);
		}

		/// <summary>
		/// Release this instance
		/// Release the control for maintenance by keeping the current values in the dataset
		/// </summary>
		private bool Release()
		{
			// Keep's result is ignored and the release always reports success.
			Keep();
			return true;
		}

		/// <summary>
		/// Fill this instance with data.
		/// </summary>
		private void Fill()
		{
			// Clear the screen
			cClearXceedControls.Execute(this.Controls);
			
			//fill only if modifying or new data
			mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			// Each box reads the column whose name is stored under its attribute key. Keep writes
			// to the same keys, so the two mappings must change together.
			mibValidationCode.InputText  = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			mibLookUpNote.InputText  = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			mibValidTo.InputText  = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];

			FillInterfaceValue();
			// Controls are editable only when the record is in the Edit or New state. Otherwise
			// the record is shown read-only.
			cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit||MaintenanceElements.RecordState == eMaintRecordState.New);

			// This runs after the state call above so that it overrides it. For example, when a
			// user without the coder flag opens an existing record in Edit, all fields are enabled
			// first and then these two are locked.
			if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}

			// Cleared after every assignment so that freshly loaded values count as unchanged.
			IsUpdated = false ;
		}

		/// <summary>
		/// New record
		/// </summary>
		private void New()
		{

			// Unlike Edit, New does not lock the validation code or default description for users
			// without the coder flag.
			cClearXceedControls.Execute(this.Controls);

			// Reset the Interface Values
			maintenanceInterchange1.Clear();			
			maintenanceInterchange1.EnableControl(true);

			cSetXceedControlsRecordState.Execute(this.Controls, true);
		}

		/// <summary>
		/// Edit record
		/// </summary>
		private void Edit()
		{
			// Enables the interchange list and its values, then all fields, and finally applies
			// the coder restriction.
			maintenanceInterchange1.EnableControl(true);
			maintenanceInterchange1.EnableValue(true);
			cSetXceedControlsRecordState.Execute(this.Controls, true);

			// コーダー権限のないユーザーは
			// Validation Code/Default Description を変更不可とする
			if (! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}
		}

		/// <summary>
		/// keeps for the data fields.
		/// </summary>
		private bool Keep()
		{
			// Writes the box text back under the same attribute keys that Fill reads from.
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] 
				= mibUserDisplayCode.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]]  
				= mibValidationCode.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] 
				= mibUserDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]]
				= mibDefaultDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]]  
				= mibLookUpNote.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] 
				= mibValidFrom.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]]  
				= mibValidTo.InputText;

			// Runs after the fields are written, so the interchange list is stored and then
			// locked.
			KeepInterfaceValue();

			// For new records only, the display code is passed to cDefaultInterfaceValue. When
			// that returns true, the list is rebuilt to show the values it produced.
			if (MaintenanceElements.RecordState == eMaintRecordState.New) 
			{
				if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText)) 
					maintenanceInterchange1.Build(MaintenanceElements);
			}

			// Always returns true, whatever the steps above did.
			return true;
		}

		/// <summary>
		/// Cancel the maintenance operation
		/// </summary>
		private void Cancel()
		{
			// Discards edits by reloading from the elements. Fill also restores which controls are
			// enabled and clears IsUpdated.
			Fill();
		}

		#region IMaintenanceWorkAreaType

		/// <summary>
		/// Release, Keep and Verify return their own results, and each of them is true here. Fill,
		/// New, Edit, Cancel, Print and any action not listed return false.
		/// </summary>
		public override bool ExecuteAction (eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release : return Release ();
				case eMaintenanceAction.Fill    : Fill();   break;
				case eMaintenanceAction.New     : New();    break;
				case eMaintenanceAction.Edit    : Edit();   break;
				case eMaintenanceAction.Keep    : return Keep();
				case eMaintenanceAction.Cancel  : Cancel(); break;
				case eMaintenanceAction.Print   :
					// The report selection gets the current record ID, the table name from the
					// LookUpTableName attribute and the literal "LookUp".
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController,null,MaintenanceElements.RecordID,MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],"LookUp",null);
					break;
				case eMaintenanceAction.Verify  : return true ;
			}

			return false;
		}

		/// <summary>
		/// This is to tab to next control when the user hits the 'Enter' key
		/// This method is called automatically.
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if(m.Msg == 0x0100 && ((int)m.WParam) == 13)  //WM_KEYDOWN and VK_RETURN
			{
				// Moves focus forward, so Enter behaves like Tab across the input boxes.
				ProcessTabKey(true);
			}
			// The key still goes on to the base handling after the focus moves.
			return base.ProcessKeyPreview(ref m);  //To allow keydown on child controls
		}

		#endregion

		/// <summary>
		/// maintenanceInterchange1 Event Handler
		/// set IsUpdated true
		/// </summary>
		private void maintenanceInterchange1_MaintenanceMultipleListChanged() 
		{
			// Shared flag with the field handlers, and cleared again by Fill.
			IsUpdated = true ;
		}
	
		/// <summary>
		/// MaintenanceInputFocus Event Handler
		/// </summary>
		/// <param name="maintenanceInputBox"></param>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			// The focus event carries the box itself, which is forwarded unchanged.
			OnMaintenanceFieldFocus(maintenanceInputBox) ;
		}

		/// <summary>
		/// MaintenanceInputValueChanged Event Handler
		/// set IsUpdated true
		/// </summary>
		/// <param name="value">value</param>
		private void MaintenanceInputValueChanged_EventHandler(string value) 
		{
			// Shared by the default description, note and both date boxes.
			IsUpdated = true ;
		}

		/// <summary>
		/// mibRegionLink_MaintenanceInputValueChanged
		/// set IsUpdated true
		/// <param name="value"></param>
		/// </summary>
		private void mibRegionLink_MaintenanceInputValueChanged(string value) 
		{
			IsUpdated = true ;
		}

		/// <summary>
		/// mibUserDisplayCode_MaintenanceInputValueChanged
		/// set IsUpdated true
		/// <param name="value"></param>
		/// </summary>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value) 
		{
			IsUpdated = true ;
			// The test reads the stored ValidateCode value, not the box. For example, with an
			// empty stored value, typing "abc" as the display code puts "abc" into the validation
			// code box.
			if (MaintenanceElements["ValidateCode"].Length==0)
				mibValidationCode.InputText = mibUserDisplayCode.InputText;
		}

		/// <summary>
		/// mibValidationCode_MaintenanceInputValueChanged
		/// set IsUpdated true
		/// <param name="value"></param>
		/// </summary>
		private void mibValidationCode_MaintenanceInputValueChanged(string value) 
		{
			IsUpdated = true ;
			// Forces the validation code to upper case, so "ab1" becomes "AB1".
			mibValidationCode.InputText = mibValidationCode.InputText.ToUpper() ;	
		}

		/// <summary>
		/// mibUserDescription_MaintenanceInputValueChanged
		/// set IsUpdated true
		/// <param name="value"></param>
		/// </summary>
		private void mibUserDescription_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			// Mirrors the user description into the default description box only while the stored
			// ValidateDescription value is empty.
			if (MaintenanceElements["ValidateDescription"].Length == 0)
				mibDefaultDescription.InputText = mibUserDescription.InputText;
		}

        /// <summary>
        /// プロファイルリンクの表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // Shows the profile links for the current maintenance elements.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
		}
	}
}

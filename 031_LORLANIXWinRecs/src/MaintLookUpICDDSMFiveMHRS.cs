/*
 * Edits one lookup record on a maintenance work area, with a panel of input boxes beside a list
 * panel. The host drives it through ExecuteAction: Fill loads the record into the controls, New
 * and Edit unlock them, Keep writes them back, and Cancel reloads. Each box is bound to a record
 * column through a name looked up in the work-area attributes. Any change in a box or in the list
 * sets IsUpdated. Users who are not LORLANIX coders cannot change the validation code or the
 * default description once a record exists.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.Editors;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// This user control is used for single table non-hierachical maintenance using the standard LORLANIX work area
	///		that allows the use of primary cihi reference data, supporting full hospital profile integration.
	/// </summary>
	public partial class MaintLookUpICDDSMFiveMHRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Maintenance User Interface.
		/// </summary>
		public MaintLookUpICDDSMFiveMHRS( IMaintenanceElements maintenanceElements )
		{
			// Must run first so that the boxes exist before Build configures them and before the
			// handlers below are attached.
			InitializeComponent();

			// Set before Build, which reads CoreController.CoreControlDetail through this
			// property; every later action also reads it.
			MaintenanceElements = maintenanceElements;

			Build();

			// The attribute collection passed here is the same one that Fill, Keep and Print later
			// index by keys such as "UserCodeColumn".
			cFetchLookUpLayout.Execute( 215, MaintenanceElements.MaintenanceWorkAreaTypeAttributes );

			// All eight boxes share one focus handler, which passes the focused box on to
			// OnMaintenanceFieldFocus.
			this.mibUserDisplayCode.MaintenanceInputFocus +=
				new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			this.mibValidationCode.MaintenanceInputFocus +=
				new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			this.mibUserDescription.MaintenanceInputFocus +=
				new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			this.mibDefaultDescription.MaintenanceInputFocus +=
				new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			this.mibLookUpNote.MaintenanceInputFocus +=
				new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			this.mibValidFrom.MaintenanceInputFocus +=
				new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			this.mibValidTo.MaintenanceInputFocus +=
				new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibInterfaceOut.MaintenanceInputFocus +=
                new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			// Three boxes have their own change handlers and the rest share the generic one; every
			// one of them sets IsUpdated, but only the user-description handler does more.
			this.mibUserDisplayCode.MaintenanceInputValueChanged +=
				new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
			this.mibValidationCode.MaintenanceInputValueChanged +=
				new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
			this.mibUserDescription.MaintenanceInputValueChanged +=
				new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
			this.mibDefaultDescription.MaintenanceInputValueChanged +=
				new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			this.mibLookUpNote.MaintenanceInputValueChanged +=
				new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			this.mibValidFrom.MaintenanceInputValueChanged +=
				new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			this.mibValidTo.MaintenanceInputValueChanged +=
				new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.mibInterfaceOut.MaintenanceInputValueChanged +=
                new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

			// Adding or removing entries in the list panel also counts as an unsaved change.
			this.maintenanceInterchange1.MaintenanceMultipleListChanged +=
				new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            this.wbtnProfileLinks.Click +=
                new EventHandler(wbtnProfileLinks_Click);
		}


		private IMaintenanceElements MaintenanceElements { get; set; }


		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			// Text boxes get a MaxLength right after Build; the two date boxes at 455 and 458 get
			// none.
			mibUserDisplayCode.Build( MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
			mibUserDisplayCode.MaxLength = 50;

			mibValidationCode.Build( MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
			// The validation code is capped at 7 characters; Fill rebuilds this box with the same
			// type and cap.
			mibValidationCode.MaxLength = 7;

			mibUserDescription.Build( MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
			mibUserDescription.MaxLength = 255;

			mibDefaultDescription.Build( MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
			mibDefaultDescription.MaxLength = 255;

			mibLookUpNote.Build( MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
			mibLookUpNote.MaxLength = 255;

			mibValidFrom.Build( MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );

			mibValidTo.Build( MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );

            mibInterfaceOut.Build( MaintenanceElements.CoreController.CoreControlDetail, 
                new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibInterfaceOut.MaxLength = 50;

		}


		private void FillInterfaceValue()
		{
			// Reloads the list panel from the current record and disables it, so it stays
			// read-only until Edit or New enables it again.
			maintenanceInterchange1.Build( MaintenanceElements );
			maintenanceInterchange1.EnableControl( false );
		}


		private void KeepInterfaceValue()
		{
			maintenanceInterchange1.Keep();
		}


		private bool Release()
		{
			// Saves pending input through Keep and reports success whatever Keep returns.
			Keep();

			return true;
		}


		private void Fill()
		{
			// Clears every control first so that values from the previous record do not remain in
			// boxes the record leaves unset.
			cClearXceedControls.Execute( Controls );

			// New may have turned this box into a combo (see 545); for a non-coder on an existing
			// record it is rebuilt as a plain 7-character string box before values load.
			if( MaintenanceElements.RecordState != eMaintRecordState.New &&
				! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder )
			{
				mibValidationCode.Build( MaintenanceElements.CoreController.CoreControlDetail,
					new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
				mibValidationCode.MaxLength = 7;
			}

			// Each box reads the record value in the column whose name the attribute key maps to;
			// Keep writes back under the same keys, so the two lists must stay in step.
			mibUserDisplayCode.InputText
				= MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserCodeColumn" ] ];
			mibValidationCode.InputText
				= MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateCodeColumn" ] ];
			mibUserDescription.InputText
				= MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserDescriptionColumn" ] ];
			mibDefaultDescription.InputText
				= MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateDescriptionColumn" ] ];
			mibLookUpNote.InputText
				= MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpNoteColumn" ] ];
			mibValidFrom.InputText
				= MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidFromColumn" ] ];
			mibValidTo.InputText
				= MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidToColumn" ] ];
            mibInterfaceOut.InputText
                = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "InterfaceOutColumn" ] ];

			FillInterfaceValue();

			// Controls are editable only when the record is in the Edit or New state, and
			// read-only otherwise.
			cSetXceedControlsRecordState.Execute( Controls, ( MaintenanceElements.RecordState == eMaintRecordState.Edit ||
					MaintenanceElements.RecordState == eMaintRecordState.New ) );

			// Comes after the record-state call, so these two fields stay disabled for non-coders
			// on existing records even when that call enables the rest.
			if( MaintenanceElements.RecordState != eMaintRecordState.New &&
				! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder )
			{
				mibValidationCode.EnableControl( false );
				mibDefaultDescription.EnableControl( false );
			}

			// Reset last, after all loading, so a freshly loaded record starts out unchanged.
			IsUpdated = false;
		}


		private void New()
		{
			cClearXceedControls.Execute( Controls );

			// The list panel is emptied and enabled separately, because the control-wide clear
			// above does not cover its list.
			maintenanceInterchange1.Clear();
			maintenanceInterchange1.EnableControl( true );

			cSetXceedControlsRecordState.Execute( Controls, true );

			// For non-coders, a new record takes its validation code from a combo validation box
			// showing the validate code instead of free text; Fill swaps it back for existing
			// records.
			if( ! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder )
			{
				mibValidationCode.Build( MaintenanceElements.CoreController.CoreControlDetail,
					new cMaintenanceInputProperty( eMaintenanceInputDataType.ComboValidation,
					eMaintenanceComboDisplay.ValidateCode, 40, "ICD_DSMFiveMHRS", "" ) );
			}
		}


		private void Edit()
		{
			// Edit does not reload values; it unlocks the list panel and its values, then all
			// controls, and then re-locks the two reference fields for non-coders.
			maintenanceInterchange1.EnableControl( true );
			maintenanceInterchange1.EnableValue( true );

			cSetXceedControlsRecordState.Execute( Controls, true );

			if( ! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder )
			{
				mibValidationCode.EnableControl( false );
				mibDefaultDescription.EnableControl( false );
			}
		}


		private bool Keep()
		{
			// Copies every box back into the record under the same attribute keys that Fill reads.
			MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserCodeColumn" ] ]
				= mibUserDisplayCode.InputText;
			MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateCodeColumn" ] ]
				= mibValidationCode.InputText;
			MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserDescriptionColumn" ] ]
				= mibUserDescription.InputText;
			MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateDescriptionColumn" ] ]
				= mibDefaultDescription.InputText;
			MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpNoteColumn" ] ]
				= mibLookUpNote.InputText;
			MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidFromColumn" ] ]
				= mibValidFrom.InputText;
			MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidToColumn" ] ]
				= mibValidTo.InputText;
			MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "InterfaceOutColumn" ] ]
                = mibInterfaceOut.InputText;

			// For a new record, when cDefaultInterfaceValue returns true for the entered user
			// display code, the list panel is rebuilt from the record before it is kept, so those
			// values appear in the panel and are saved.
			if( MaintenanceElements.RecordState == eMaintRecordState.New &&
				cDefaultInterfaceValue.Execute( MaintenanceElements, mibUserDisplayCode.InputText ) )
			{
				maintenanceInterchange1.Build( MaintenanceElements );
			}

			// Runs after the column writes on every Keep, so the list values are saved together
			// with the record fields.
			KeepInterfaceValue();

			return true;
		}


		private void Cancel()
		{
			// Discards edits by reloading the record; Keep is not called, so unsaved input is
			// lost.
			Fill();
		}


		/// <summary>
		/// Performs the action.
		/// </summary>
		public override bool ExecuteAction( eMaintenanceAction maintenanceAction )
		{
			// Release, Keep and Verify return a result of their own; Fill, New, Edit, Cancel,
			// Print and any other action reach the final return false.
			switch( maintenanceAction )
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
                    // The report selection receives the current record id and the table name held
                    // under the "LookUpTableName" attribute.
                    cLaunchReportSelect.Execute( MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpTableName" ], "LookUp", null );
                    break;

                case eMaintenanceAction.Verify:
					return true;
			}

			return false;
		}


		protected override bool ProcessKeyPreview( ref Message m )
		{
			if( m.Msg == 256 // WM_KEYDOWN
				&& ( int )m.WParam == 13 ) // Enter
			{
				// Enter moves focus forward as Tab does; the message still goes on to the base
				// handling.
				ProcessTabKey( true );
			}

			return base.ProcessKeyPreview( ref m );
		}


		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			// Marks the record changed whenever the list panel reports a change.
			IsUpdated = true;
		}


		private void MaintenanceInputFocus_EventHandler( MaintenanceInputBox maintenanceInputBox )
		{
			// Passes the box on so the work area can react to the focused field.
			OnMaintenanceFieldFocus( maintenanceInputBox );
		}


		private void MaintenanceInputValueChanged_EventHandler( string value )
		{
			IsUpdated = true;
		}


		private void mibUserDisplayCode_MaintenanceInputValueChanged( string value )
		{
			IsUpdated = true;
		}


		private void mibValidationCode_MaintenanceInputValueChanged( string value )
		{
			IsUpdated = true;
		}


		private void mibUserDescription_MaintenanceInputValueChanged( string value )
		{
			IsUpdated = true;

			// While the record's "ValidateDescription" value is empty, the default description
			// mirrors the user description: typing "Acute" here also puts "Acute" in the
			// default-description box.
			if( MaintenanceElements[ "ValidateDescription" ].Length == 0 )
			{
				mibDefaultDescription.InputText = mibUserDescription.InputText;
			}
		}


        private void wbtnProfileLinks_Click( object sender, EventArgs e )
        {
            // Opens the profile links for the record now loaded, using the same elements the other
            // actions use.
            cShowMaintenanceProfileLinks.Execute( MaintenanceElements );
        }
    }
}

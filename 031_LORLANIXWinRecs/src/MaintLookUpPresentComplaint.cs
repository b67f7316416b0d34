/*
 * Edits one record of the presenting-complaints lookup table through eight input boxes and an
 * interchange control. The constructor builds the boxes, passes the table's id and the attribute
 * collection to cFetchLookUpLayout, and wires the events. The host then drives the screen through
 * ExecuteAction. Fill and Keep copy values between the boxes and MaintenanceElements, using
 * attribute entries as column names. Users who are not LORLANIX coders get a different
 * validation-code box and cannot change the validation code or default description of existing
 * records. Any edit sets IsUpdated.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess;
using LORLANIX.DynamicLoad;
using LORLANIX.EditsRules;
using LORLANIX.Tools;
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class MaintLookUpPresentComplaint : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Order matters here: InitializeComponent creates the boxes that Build configures, and
        /// MaintenanceElements must be assigned before Build because Build reads CoreController
        /// from it.
        /// </summary>
        public MaintLookUpPresentComplaint( IMaintenanceElements maintenanceElements )
        {
            InitializeComponent();

            this.MaintenanceElements = maintenanceElements;
            this.Build();

            // Receives the same attribute collection that Fill, Keep and Print later read for
            // column and table names.
            cFetchLookUpLayout.Execute( (long)cFetchLookUpLayout.eLookUpTable.PresentingComplaints, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes );

            // All eight boxes share one focus handler, which forwards the focused box to
            // OnMaintenanceFieldFocus.
            this.mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            this.mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            this.mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            this.mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            this.mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            this.mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            this.mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            this.mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

            // Three boxes have their own handlers that copy or upper-case values; the other five
            // only mark the record as changed.
            this.mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibUserDisplayCode_MaintenanceInputValueChanged );
            this.mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibValidationCode_MaintenanceInputValueChanged );
            this.mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibUserDescription_MaintenanceInputValueChanged );
            this.mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            this.mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            this.mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            this.mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            this.mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );

            // Changes in the interchange list also mark the record as changed, the same as edits
            // to the boxes.
            this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent( maintenanceInterchange1_MaintenanceMultipleListChanged );

            this.wbtnProfileLinks.Click += new EventHandler( wbtnProfileLinks_Click );
        }

        #region IMaintenanceWorkAreaType Members

        /** @brief Passes reference from user control to aggregate objects in MaintenanceWorkUserControl **/
        private IMaintenanceElements MaintenanceElements { get; set; }

        /** @brief Sets user control properties **/
        private void Build()
        {
            // user control properties
            this.VisibleProgressBar = false;
            // Only the status bar is shown.
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            // Each box is built with the shared core control detail and a data type, and string
            // boxes then get a length limit.
            this.mibUserDisplayCode.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            this.mibUserDisplayCode.MaxLength = 50;

            this.mibValidationCode.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            // The validation code is limited to three characters; Fill rebuilds this box with the
            // same limit.
            this.mibValidationCode.MaxLength = 3;

            this.mibUserDescription.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            this.mibUserDescription.MaxLength = 255;

            this.mibDefaultDescription.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            this.mibDefaultDescription.MaxLength = 255;

            this.mibLookUpNote.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            this.mibLookUpNote.MaxLength = 255;

            // The two date boxes get no MaxLength here, so they keep the designer value of 0.
            this.mibValidFrom.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
            this.mibValidTo.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );

            this.mibInterfaceOut.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            this.mibInterfaceOut.MaxLength = 50;
        }

        //Setup interchange object values
        private void FillInterfaceValue()
        {
            // The interchange is rebuilt from the current elements and then disabled, so a loaded
            // record shows it read-only until New or Edit enables it again.
            this.maintenanceInterchange1.Build( MaintenanceElements );
            this.maintenanceInterchange1.EnableControl( false );
            this.maintenanceInterchange1.EnableValue( false );
        }

        //May need to save data when user clicks on another tree node.
        private bool Release()
        {
            // Release saves the inputs with Keep and returns true whatever Keep returns.
            Keep();

            return true;
        }

        //Fill basic information in the user controls
        private void Fill()
        {
            // The controls are cleared first so no values are left over from the previously shown
            // record.
            cClearXceedControls.Execute( this.Controls );
            //Use the regular user interface (not coder view) when modifying existing user display codes.
            //User can preview the associated lookup table before making any modifications
            if ( ( MaintenanceElements.RecordState != eMaintRecordState.New ) && !( MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder ) )
            {
                // For an existing record and a non-coder, the box is rebuilt as a plain string
                // input. This replaces the ComboValidation box that New may have built.
                this.mibValidationCode.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
                this.mibValidationCode.MaxLength = 3;
            }

            // Each column name comes from an attribute. For example, if the "UserCodeColumn"
            // attribute maps to column X, this box shows MaintenanceElements[X]. Keep writes back
            // through the same eight mappings.
            this.mibUserDisplayCode.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserCodeColumn" ] ];
            this.mibValidationCode.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateCodeColumn" ] ];
            this.mibUserDescription.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserDescriptionColumn" ] ];
            this.mibDefaultDescription.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateDescriptionColumn" ] ];
            this.mibLookUpNote.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpNoteColumn" ] ];
            this.mibValidFrom.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidFromColumn" ] ];
            this.mibValidTo.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidToColumn" ] ];
            this.mibInterfaceOut.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "InterfaceOutColumn" ] ];
            FillInterfaceValue();

            // Controls are editable only when the record is in the Edit or New state.
            cSetXceedControlsRecordState.Execute( this.Controls, ( ( MaintenanceElements.RecordState == eMaintRecordState.Edit ) || ( MaintenanceElements.RecordState == eMaintRecordState.New ) ) );

            //Use the regular user interface (not coder view) when modifying existing user display codes.
            //User can preview the associated lookup table before making any modifications
            if ( ( MaintenanceElements.RecordState != eMaintRecordState.New ) && !( MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder ) )
            {
                // These calls come after the record-state pass. For non-coders they leave the two
                // boxes disabled, whatever that pass set.
                this.mibValidationCode.EnableControl( false );
                this.mibDefaultDescription.EnableControl( false );
            }

            // This is reset last, so that value-changed handlers fired while the boxes were filled
            // do not leave the record marked as changed.
            IsUpdated = false;
        }

        //New lookup table value
        private void New()
        {
            // New clears the boxes but does not reset IsUpdated.
            cClearXceedControls.Execute( this.Controls );
            this.maintenanceInterchange1.Clear();
            this.maintenanceInterchange1.EnableControl( true );
            this.maintenanceInterchange1.EnableValue( true );
            cSetXceedControlsRecordState.Execute( this.Controls, true );
            if ( !( MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder ) )
            {
                // Non-coders pick the validation code from a ComboValidation box built on the
                // "LU_EDPresentingComplaints" lookup. Coders keep the free-text box.
                this.mibValidationCode.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.ValidateCode, 40, "LU_EDPresentingComplaints", "" ) );
            }
        }

        private void Edit()
        {
            // Edit does not clear or reload anything; it only enables the interchange and the
            // controls that already show the current values.
            this.maintenanceInterchange1.EnableControl( true );
            this.maintenanceInterchange1.EnableValue( true );
            cSetXceedControlsRecordState.Execute( this.Controls, true );
            //Use the regular user interface (not coder view) when modifying existing user display codes.
            //User can preview the associated lookup table before making any modifications
            if ( !( MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder ) )
            {
                // Non-coders may edit the other fields but not the validation code or the default
                // description.
                this.mibValidationCode.EnableControl( false );
                this.mibDefaultDescription.EnableControl( false );
            }
        }

        private bool Keep()
        {
            // Every box is copied back, including the ones that were disabled.
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserCodeColumn" ] ] = this.mibUserDisplayCode.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateCodeColumn" ] ] = this.mibValidationCode.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserDescriptionColumn" ] ] = this.mibUserDescription.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateDescriptionColumn" ] ] = this.mibDefaultDescription.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpNoteColumn" ] ] = this.mibLookUpNote.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidFromColumn" ] ] = this.mibValidFrom.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidToColumn" ] ] = this.mibValidTo.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "InterfaceOutColumn" ] ] = this.mibInterfaceOut.InputText;

            // Only for a new record, and only when cDefaultInterfaceValue.Execute returns true for
            // the user display code, is the interchange rebuilt from the updated elements.
            if ( ( MaintenanceElements.RecordState == eMaintRecordState.New ) && cDefaultInterfaceValue.Execute( MaintenanceElements, mibUserDisplayCode.InputText ) )
            {
                this.maintenanceInterchange1.Build( MaintenanceElements );
            }
            // Keep returns true on every path, so Release and the Keep action always report
            // success.
            return true;
        }

        //Empty the user control inputs, no changes will be saved
        private void Cancel()
        {
            // Cancel reloads the stored values through Fill, which drops edits that Keep has not
            // yet written back.
            Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return a result of their own. Fill, New, Edit, Cancel, Print
        /// and unknown actions break out of the switch and return false.
        /// </summary>
        public override bool ExecuteAction( eMaintenanceAction maintenanceAction )
        {
            switch ( maintenanceAction )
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
                    // Passes the record id and the "LookUpTableName" attribute, together with the
                    // "LookUp" argument, to the report selection launcher.
                    cLaunchReportSelect.Execute( this.MaintenanceElements.CoreController, null, this.MaintenanceElements.RecordID, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpTableName" ], "LookUp" );
                    break;

                case eMaintenanceAction.Verify:
                    // There are no field checks here, so Verify always succeeds.
                    return true;
                default:
                    break;
            }
            return false;
        }

        #endregion

        // Catch the ENTER key messages so the active control will tab over to the next control
        protected override bool ProcessKeyPreview( ref Message m )
        {
            if ( m.Msg == 256 && ( int )m.WParam == 13 ) //WM_KEYDOWN - the message is an ENTER key
            {
                // The focus moves forward before the base method runs.
                this.ProcessTabKey( true );
            }

            // The message still goes to the base method, so Enter is not swallowed here.
            return base.ProcessKeyPreview( ref m );
        }

        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            this.IsUpdated = true;
        }

        private void MaintenanceInputFocus_EventHandler( MaintenanceInputBox maintenanceInputBox )
        {
            this.OnMaintenanceFieldFocus( maintenanceInputBox );
        }

        private void MaintenanceInputValueChanged_EventHandler( string value )
        {
            this.IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged( string value )
        {
            this.IsUpdated = true;
        }

        private void mibUserDisplayCode_MaintenanceInputValueChanged( string value )
        {
            this.IsUpdated = true;
            // This tests the stored "ValidateCode" value through a fixed column name, not through
            // an attribute. While that stored value is empty, typing a display code such as "abc"
            // also puts "abc" in the validation code box. Once Keep stores a non-empty code, the
            // copying stops.
            if ( ( MaintenanceElements[ "ValidateCode" ].Length == 0 ) )
            {
                this.mibValidationCode.InputText = this.mibUserDisplayCode.InputText;
            }
            // In the same way, the interface-out box follows the display code only while the
            // stored "InterfaceOut" value is empty.
            if ( ( MaintenanceElements[ "InterfaceOut" ].Length == 0 ) )
            {
                this.mibInterfaceOut.InputText = this.mibUserDisplayCode.InputText;
            }
        }

        private void mibValidationCode_MaintenanceInputValueChanged( string value )
        {
            this.IsUpdated = true;
            // The text is upper-cased on every change, so "ab" becomes "AB".
            this.mibValidationCode.InputText = this.mibValidationCode.InputText.ToUpper();
        }

        private void mibUserDescription_MaintenanceInputValueChanged( string value )
        {
            this.IsUpdated = true;
            // While the stored "ValidateDescription" value is empty, the default description
            // mirrors the user description as it is typed.
            if ( ( MaintenanceElements[ "ValidateDescription" ].Length == 0 ) )
            {
                this.mibDefaultDescription.InputText = this.mibUserDescription.InputText;
            }
        }

        private void wbtnProfileLinks_Click( object sender, EventArgs e )
        {
            // Opens the profile links for the current maintenance elements. This does not change
            // IsUpdated.
            cShowMaintenanceProfileLinks.Execute( MaintenanceElements );
        }
    }
}

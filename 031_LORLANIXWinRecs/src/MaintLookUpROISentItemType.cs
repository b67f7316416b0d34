/*
 * Edits one lookup record through a form of input boxes and an interchange panel, keeping the data
 * in the IMaintenanceElements object passed to the constructor. The constructor builds the boxes
 * and attaches their focus and change handlers; after that the host drives the control through
 * ExecuteAction. Fill copies record values into the boxes, and Keep writes them back using the
 * same keys, so the two must stay in step. Every change handler sets IsUpdated, Fill clears it at
 * the end, and Keep and New leave it as it is. Keep also stores the interchange values and then
 * disables the interchange until Edit or New enables it again.
 */
#region References

using System;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;
#endregion

namespace LORLANIX.WinRecs
{
    public partial class MaintLookUpROISentItemType : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        public MaintLookUpROISentItemType( IMaintenanceElements maintenanceElements )
        {
            // Must run first, because Build and the event wiring below use the designer-created
            // boxes.
            InitializeComponent();

            // Set before Build, which reads CoreController from it.
            MaintenanceElements = maintenanceElements;

            Build();

            // Runs after Build and before any handler is attached.
            cFetchLookUpLayout.Execute( 308, MaintenanceElements.MaintenanceWorkAreaTypeAttributes );
            
            // Every box sends focus to one handler, which passes the box on to
            // OnMaintenanceFieldFocus.
            mibUserDisplayCode      .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibValidationCode       .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibUserDescription      .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibDefaultDescription   .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibLookUpNote           .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibValidFrom            .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibValidTo              .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibTaxType              .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibPrice1               .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibPrice2               .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibPrice3               .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibPrice4               .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibPrice5               .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            mibInterfaceOut         .MaintenanceInputFocus      += MaintenanceInputFocus_EventHandler;
            
            // Change handlers are attached only after Build, so the setup above does not run them.
            // Four boxes get their own handlers that also copy or transform values; the rest only
            // set IsUpdated.
            mibUserDisplayCode      .MaintenanceInputValueChanged   += mibUserDisplayCode_MaintenanceInputValueChanged;
            mibValidationCode       .MaintenanceInputValueChanged   += mibValidationCode_MaintenanceInputValueChanged;
            mibUserDescription      .MaintenanceInputValueChanged   += mibUserDescription_MaintenanceInputValueChanged;
            mibDefaultDescription   .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;
            mibLookUpNote           .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;
            mibValidFrom            .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;
            mibValidTo              .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;
            mibTaxType              .MaintenanceInputValueChanged   += mibTaxType_MaintenanceInputValueChanged;
            mibPrice1               .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;
            mibPrice2               .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;
            mibPrice3               .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;
            mibPrice4               .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;
            mibPrice5               .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;
            mibInterfaceOut         .MaintenanceInputValueChanged   += MaintenanceInputValueChanged_EventHandler;


            // Changes in the interchange list also count as edits to the record.
            maintenanceInterchange1 .MaintenanceMultipleListChanged += maintenanceInterchange1_MaintenanceMultipleListChanged;
            wbtnProfileLinks        .Click                          += wbtnProfileLinks_Click;

        }

        /// <summary>
        /// Set once in the constructor; every fill, keep and print reads this object.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        private void Build()
        {
            // Of the three panels, only the status bar is shown.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar   = true;  // Turn on Status Bar

            // Each text box gets a string input property and a MaxLength (50 for codes and
            // interface out, 255 for descriptions and note). The two date boxes below get no
            // MaxLength here.
            mibUserDisplayCode      .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibUserDisplayCode      .MaxLength = 50;
            
            mibValidationCode       .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibValidationCode       .MaxLength = 50;
            
            mibUserDescription      .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibUserDescription      .MaxLength = 255;
            
            mibDefaultDescription   .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibDefaultDescription   .MaxLength = 255;
            
            mibLookUpNote           .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibLookUpNote           .MaxLength = 255;
            
            mibValidFrom            .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );

            mibValidTo              .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
            
            mibInterfaceOut         .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibInterfaceOut         .MaxLength = 50;

            // Tax type is a system combo. The display mode, width and the two string arguments are
            // passed unchanged to the box's Build.
            mibTaxType              .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.ComboSystem,  eMaintenanceComboDisplay.UserCodeDescription,  40, "LU_LookUps", "2080909" ) );
            
            // All five price boxes are numeric, with no lookup table or code.
            mibPrice1               .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.Numeric,  eMaintenanceComboDisplay.UserDescription,  0,  "",  "" ) );
            mibPrice2               .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.Numeric,  eMaintenanceComboDisplay.UserDescription,  0,  "",  "" ) );
            mibPrice3               .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.Numeric,  eMaintenanceComboDisplay.UserDescription,  0,  "",  "" ) );
            mibPrice4               .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.Numeric,  eMaintenanceComboDisplay.UserDescription,  0,  "",  "" ) );
            mibPrice5               .Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty( eMaintenanceInputDataType.Numeric,  eMaintenanceComboDisplay.UserDescription,  0,  "",  "" ) );

        }

        /// <summary>
        /// Rebuilds the interchange from the current record; Fill calls it after the boxes are
        /// loaded.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
        }

        /// <summary>
        /// Stores the interchange values and then locks it, so after a keep it stays read-only
        /// until Edit or New enables it again.
        /// </summary>
        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl(false);
        }
        
        /// <summary>
        /// Saves through Keep but ignores Keep's result, so Release reports success every time.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }

        /// <summary>
        /// Loads the current record into the form and sets which fields can be edited for the
        /// record state and user.
        /// </summary>
        private void Fill()
        {
            // Clears the Xceed controls first, so the new record is not loaded on top of values
            // left over from the previous one.
            cClearXceedControls.Execute( this.Controls );

            // Column names are looked up indirectly: the work area attribute (for example
            // "UserCodeColumn") gives a column name, and that name indexes the record.
            mibUserDisplayCode      .InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode       .InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription      .InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription   .InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote           .InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom            .InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo              .InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut         .InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            
            // Tax type and the prices use fixed record keys instead of attribute-mapped column
            // names.
            mibTaxType              .InputText = MaintenanceElements["TaxType"];
            mibPrice1               .InputText = MaintenanceElements["ROIPrice1"];
            mibPrice2               .InputText = MaintenanceElements["ROIPrice2"];
            mibPrice3               .InputText = MaintenanceElements["ROIPrice3"];
            mibPrice4               .InputText = MaintenanceElements["ROIPrice4"];
            mibPrice5               .InputText = MaintenanceElements["ROIPrice5"];

            FillInterfaceValue();

            // Controls can be edited only when the record is in Edit or New state; in any other
            // state the form is read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // Comes after the record-state call on purpose, since that call may have just enabled
            // these two boxes.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                // in edit mode, this prevents non-coder users with appropriate security from accidentally
                // overwriting the system validate code and the system validate description.
                mibValidationCode       .EnableControl( false );
                mibDefaultDescription   .EnableControl( false );
            }

            // Cleared last, so a freshly loaded record counts as unchanged whatever the loading
            // steps above did to the flag.
            IsUpdated = false;
        }

        /// <summary>
        /// Starts a blank record: empties the boxes and interchange and makes everything editable.
        /// It neither reads the record nor touches IsUpdated.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute( this.Controls   );

            maintenanceInterchange1     .Clear();

            maintenanceInterchange1     .EnableControl( true );

            cSetXceedControlsRecordState.Execute( this.Controls, true );
        }

        /// <summary>
        /// Switches an already loaded record to editing without reloading its values.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1     .EnableControl( true );

            // The handler reads mibTaxType's own text and ignores its argument, so the empty
            // string is harmless. The call applies the tax-type rule to the price boxes and also
            // sets IsUpdated.
            mibTaxType_MaintenanceInputValueChanged( "" );

            maintenanceInterchange1     .EnableValue( true );

            // Enables the controls for editing; the coder check that follows disables two of them
            // again.
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            if ( ! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder )
            {
                // in edit mode, this prevents non-coder users with appropriate security from accidentally
                // overwriting the system validate code and the system validate description.
                mibValidationCode       .EnableControl( false );
                mibDefaultDescription   .EnableControl( false );
            }
        }

        /// <summary>
        /// Writes every box back under exactly the keys Fill reads, then stores the interchange; a
        /// key changed in one method must be changed in the other.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]]           = mibUserDisplayCode     .InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]]       = mibValidationCode      .InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]]    = mibUserDescription     .InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]]= mibDefaultDescription  .InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]]         = mibLookUpNote          .InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]]          = mibValidFrom           .InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]]            = mibValidTo             .InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]]       = mibInterfaceOut        .InputText;
            
            MaintenanceElements["TaxType"]                                                                          = mibTaxType             .InputText;
            MaintenanceElements["ROIPrice1"]                                                                        = mibPrice1              .InputText;
            MaintenanceElements["ROIPrice2"]                                                                        = mibPrice2              .InputText;
            MaintenanceElements["ROIPrice3"]                                                                        = mibPrice3              .InputText;
            MaintenanceElements["ROIPrice4"]                                                                        = mibPrice4              .InputText;
            MaintenanceElements["ROIPrice5"]                                                                        = mibPrice5              .InputText;

            // Only for a new record: if cDefaultInterfaceValue returns true for the typed user
            // display code, the interchange is rebuilt from the record before it is kept. Because
            // of the && short-circuit, that call is skipped for records that are not new.
            if (MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
            {
                maintenanceInterchange1.Build(MaintenanceElements);
            }

            // Runs in every case, so the interchange ends up stored and disabled after any keep.
            KeepInterfaceValue();

            // Keep has no failure path and returns true on every call.
            return true;
        }
        
        /// <summary>
        /// Reloads the boxes from MaintenanceElements, so edits not yet written by Keep are
        /// dropped. Values already kept are not rolled back.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return their own result. Fill, New, Edit, Cancel, Print and any
        /// action not listed fall through and return false.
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
                // Opens report selection for this record, passing its ID, the lookup table name
                // from the work area attributes and the fixed context "LookUp".
                cLaunchReportSelect.Execute( MaintenanceElements.CoreController, null,
                    MaintenanceElements.RecordID,
                    MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                    "LookUp", null );
                break;

            // No checks are made; verification succeeds every time.
            case eMaintenanceAction.Verify:

                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns Enter into a forward tab, so pressing Enter moves to the next field.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows WM_KEYDOWN message, and 0xD is the Enter key code carried in
            // its WParam.
            if (m.Msg == 0x100)
            {
                int iKeyPressed = (int)m.WParam;
                if (iKeyPressed == 0xD)
                {
                    ProcessTabKey( true );
                }
            }

            // The message is still passed to the base class, so Enter is not swallowed after the
            // focus moves.
            return base.ProcessKeyPreview (ref m);
        }

        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

        private void MaintenanceInputFocus_EventHandler( MaintenanceInputBox maintenanceInputBox )
        {
            OnMaintenanceFieldFocus( maintenanceInputBox );
        }
        
        /// <summary>
        /// Shared handler for the boxes that only mark the record as changed.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler( string value ) // This is here for close down of the Mainteancene
        {
            IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged( string value )
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Copies the user display code into the validation code and interface out boxes, but only
        /// while the record's stored "ValidateCode" and "InterfaceOut" values are empty. For
        /// example, on a record with both empty, typing "abc" puts "abc" into both boxes; once a
        /// value is stored, that box is no longer overwritten.
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged( string value )
        {
            IsUpdated = true;

            if ( MaintenanceElements[ "ValidateCode" ].Length == 0 )
            {
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }

            if ( MaintenanceElements[ "InterfaceOut" ].Length == 0 )
            {
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
            }
        }

        /// <summary>
        /// Forces the validation code to upper case on every change, so "abc" becomes "ABC".
        /// </summary>
        private void mibValidationCode_MaintenanceInputValueChanged( string value )
        {
            IsUpdated = true;

            // Upper case the whole damn thing!
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// Mirrors the user description into the default description while the record's stored
        /// "ValidateDescription" is empty, the same pattern as the display code.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged( string value )
        {
            IsUpdated = true;

            if ( MaintenanceElements[ "ValidateDescription" ].Length == 0 )
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        /// <summary>
        /// Ignores its argument and decides from mibTaxType's current text.
        /// </summary>
        private void mibTaxType_MaintenanceInputValueChanged( string value )
        {
            IsUpdated = true;

            if ( mibTaxType.InputText == "20081" ) // Non-Taxable.
            {
                // When the tax type matches, all five prices are set to "0" and locked. Any other
                // value unlocks them but does not restore earlier prices.
                mibPrice1.InputText = "0";
                mibPrice2.InputText = "0";
                mibPrice3.InputText = "0";
                mibPrice4.InputText = "0";
                mibPrice5.InputText = "0";

                mibPrice1.EnableControl( false );
                mibPrice2.EnableControl( false );
                mibPrice3.EnableControl( false );
                mibPrice4.EnableControl( false );
                mibPrice5.EnableControl( false );
            }
            else
            {
                mibPrice1.EnableControl( true );
                mibPrice2.EnableControl( true );
                mibPrice3.EnableControl( true );
                mibPrice4.EnableControl( true );
                mibPrice5.EnableControl( true );
            }
        }
        

        /// <summary>
        /// Hands the whole record to cShowMaintenanceProfileLinks; nothing on this form is changed
        /// here.
        /// </summary>
        private void wbtnProfileLinks_Click( object sender, EventArgs e )
        {
            cShowMaintenanceProfileLinks.Execute( MaintenanceElements );
        }

    }
}

/*
 * Lets the user maintain one project record. It copies named values from a shared element store
 * into input boxes, tracks edits, checks the values and writes them back. The constructor builds
 * each box with its data type and length limit, then wires focus, change and click events. The
 * host drives the control through ExecuteAction, which sends each action to a private step. Fill
 * and Keep mirror each other over the same nine keys of MaintenanceElements, and every wired
 * change handler sets IsUpdated, which Fill clears again. Each check asks
 * cProjectMaintenanceValidate for a message and shows or hides it.
 */
using System;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  public partial class ProjectInformation : MaintenanceWorkAreaUserControl,
                                        IMaintenanceWorkAreaType
  {
    public ProjectInformation( IMaintenanceElements maintenanceElements )
    {
      // InitializeComponent must run first so the input box fields exist before anything below
      // touches them.
      InitializeComponent();

      MaintenanceElements = maintenanceElements;

      // The explicit cast throws InvalidCastException if the elements supply a validator of
      // another type.
      MaintenanceValidate = (cProjectMaintenanceValidate)maintenanceElements.MaintenanceValidate;

      // Build reads MaintenanceElements.CoreController, so both properties must be set before this
      // call.
      Build();

      // All nine input boxes send focus to one handler, which passes the focused box on through
      // OnMaintenanceFieldFocus.
      mibModuleLink.MaintenanceInputFocus +=
        new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      mibUserDisplayCode.MaintenanceInputFocus +=
        new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      mibValidationCode.MaintenanceInputFocus +=
        new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      mibUserDescription.MaintenanceInputFocus +=
        new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      mibDefaultDescription.MaintenanceInputFocus +=
        new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      mibLookUpNote.MaintenanceInputFocus +=
        new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      mibValidFrom.MaintenanceInputFocus +=
        new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      mibValidTo.MaintenanceInputFocus +=
        new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      mibInterfaceOut.MaintenanceInputFocus +=
        new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      // Plain fields share a handler that only marks the record changed. The display code, user
      // description and both dates get their own handlers, some of which also run checks.
      mibModuleLink.MaintenanceInputValueChanged +=
        new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );

      mibUserDisplayCode.MaintenanceInputValueChanged +=
        new MaintenanceInputValueChangedEvent( mibUserDisplayCode_MaintenanceInputValueChange );

      mibValidationCode.MaintenanceInputValueChanged +=
        new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );

      mibUserDescription.MaintenanceInputValueChanged +=
        new MaintenanceInputValueChangedEvent( mibUserDescription_MaintenanceInputValueChange );

      mibDefaultDescription.MaintenanceInputValueChanged +=
        new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );

      mibLookUpNote.MaintenanceInputValueChanged +=
        new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );

      mibValidFrom.MaintenanceInputValueChanged +=
        new MaintenanceInputValueChangedEvent( mibValidFrom_MaintenanceInputValueChange );

      mibValidTo.MaintenanceInputValueChanged +=
        new MaintenanceInputValueChangedEvent( mibValidTo_MaintenanceInputValueChange );

      mibInterfaceOut.MaintenanceInputValueChanged +=
        new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );

      // Adding or removing items in the interchange lists counts as an edit too.
      maintenanceInterchange1.MaintenanceMultipleListChanged +=
        new MaintenanceMultipleListChangedEvent( maintenanceInterchange1_MaintenanceMultipleListChanged );

      this.wbtnProfileLinks.Click +=
        new EventHandler( wbtnProfileLinks_Click );
    }

    #region private properties
    /// <summary>
    /// The element store is indexed by field-name strings. Fill reads and Keep writes the same
    /// keys.
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; set; }

    /// <summary>
    /// The typed validator taken from the elements. Every vCheck method calls one of its methods.
    /// </summary>
    private cProjectMaintenanceValidate MaintenanceValidate { get; set; }

    #endregion

    #region public overrides
    /// <summary>
    /// Hides the progress bar and shows the message view and status bar, then builds every input
    /// box against the same core control detail.
    /// </summary>
    private void Build()
    {
      VisibleProgressBar = false;

      VisibleMessageView = true;

      VisibleStatusBar = true;

      // The module link is the only combo box. It shows user descriptions and is built from the
      // two lookup arguments exactly as written here.
      mibModuleLink.Build( MaintenanceElements.CoreController.CoreControlDetail,
                             new cMaintenanceInputProperty( eMaintenanceInputDataType.ComboValidation,
                                                            eMaintenanceComboDisplay.UserDescription,
                                                            0,
                                                            "LU_Maintenance",
                                                            "InstCareType" ) );

      mibUserDisplayCode.Build( MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
      mibUserDisplayCode.MaxLength = 50;

      mibValidationCode.Build( MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
      mibValidationCode.MaxLength = 50;

      mibUserDescription.Build( MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
      mibUserDescription.MaxLength = 255;

      mibDefaultDescription.Build( MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
      mibDefaultDescription.MaxLength = 255;

      mibLookUpNote.Build( MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
      mibLookUpNote.MaxLength = 255;

      // The date boxes get no MaxLength here, so they keep the designer's value of 0.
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
      // The interchange is rebuilt from the current elements and then disabled, so after Fill it
      // stays read-only until Edit or New enables it.
      maintenanceInterchange1.Build( MaintenanceElements );
      maintenanceInterchange1.EnableControl( false );
    }

    private void KeepInterfaceValue()
    {
      maintenanceInterchange1.Keep();
    }

    /// <summary>
    /// Saves the fields through Keep, but returns false whatever Keep returns.
    /// </summary>
    private bool Release()
    {
      Keep();
      return false;
    }

    /// <summary>
    /// The steps run in order: reset the controls, load every field, rebuild the interchange, set
    /// the editable state, run the checks. IsUpdated is cleared last, so a freshly loaded record
    /// starts out unchanged.
    /// </summary>
    private void Fill()
    {
      cClearXceedControls.Execute( Controls );

      mibModuleLink.InputText = MaintenanceElements["FilterLink"];
      mibUserDisplayCode.InputText = MaintenanceElements["UserCode"];
      mibValidationCode.InputText = MaintenanceElements["ValidateCode"];
      mibUserDescription.InputText = MaintenanceElements["UserDescription"];
      mibDefaultDescription.InputText = MaintenanceElements["ValidateDescription"];
      mibLookUpNote.InputText = MaintenanceElements["LookUpNote"];
      mibValidFrom.InputText = MaintenanceElements["ValidFrom"];
      mibValidTo.InputText = MaintenanceElements["ValidTo"];
      mibInterfaceOut.InputText = MaintenanceElements["InterfaceOut"];

      FillInterfaceValue();

      // The second argument is true only for Edit or New, so a record that is only being viewed
      // gets false.
      cSetXceedControlsRecordState.Execute(
        Controls,
        (MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                  MaintenanceElements.RecordState == eMaintRecordState.New) );

      Validation();

      IsUpdated = false;
    }

    /// <summary>
    /// Starts a blank record. Unlike Fill and Edit, it runs no checks, so empty required fields
    /// raise no messages until a value changes or Verify runs.
    /// </summary>
    private void New()
    
    {
      cClearXceedControls.Execute( Controls );

      maintenanceInterchange1.Clear();  // Clear the selected and available lists.
      maintenanceInterchange1.EnableControl( true ); // Enable the available and selected lists.

      cSetXceedControlsRecordState.Execute( Controls, true );
    }


    /// <summary>
    /// Keeps the values already on screen. It only enables the controls and the interchange and
    /// checks the current values.
    /// </summary>
    private void Edit()
    {
      maintenanceInterchange1.EnableControl( true );

      cSetXceedControlsRecordState.Execute( Controls, true );

      Validation();
    }

    private bool Keep()
    {
      // The module link is not stored as typed. It is stored as the text form of the long that
      // cCommonMethods.ParseLong returns for it.
      MaintenanceElements["FilterLink"] = cCommonMethods.ParseLong( mibModuleLink.InputText ).ToString();
      MaintenanceElements["UserCode"] = mibUserDisplayCode.InputText;
      MaintenanceElements["ValidateCode"] = mibValidationCode.InputText;
      MaintenanceElements["UserDescription"] = mibUserDescription.InputText;
      MaintenanceElements["ValidateDescription"] = mibDefaultDescription.InputText;
      MaintenanceElements["LookUpNote"] = mibLookUpNote.InputText;
      MaintenanceElements["ValidFrom"] = mibValidFrom.InputText;
      MaintenanceElements["ValidTo"] = mibValidTo.InputText;
      // Keep does not call Validation, and it returns true even when fields hold bad values.
      MaintenanceElements["InterfaceOut"] = mibInterfaceOut.InputText;

      // Show the defaults selection for the new record.  Want them to have to pick
      // the default value if one doesn't exist.
      if( MaintenanceElements.RecordState == eMaintRecordState.New && 
               cDefaultInterfaceValue.Execute( MaintenanceElements, mibUserDisplayCode.InputText ) )
      {
        // The && stops early, so cDefaultInterfaceValue.Execute runs only for New records. The
        // interchange is rebuilt only when that call returns true.
        maintenanceInterchange1.Build( MaintenanceElements ); // Rebuild the interface.
      }

      // Runs after the possible rebuild, so the interchange keeps the rebuilt lists for a new
      // record.
      KeepInterfaceValue();

      return true;
    }

    private void Cancel()
    {
      // Reloads every field from the element store, which throws away typed values that Keep has
      // not stored.
      Fill();
    }

    private bool Verify()
    {
      return Validation();
    }

    /// <summary>
    /// Release, Keep and Verify return their own result. The other listed actions break and return
    /// false, as does any action not listed.
    /// </summary>
    public override bool ExecuteAction( eMaintenanceAction maintenanceAction )
    {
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
          // Passes the record ID and the work area's LookUpTableName attribute with the fixed text
          // "Project". Both null arguments are passed as they stand.
          cLaunchReportSelect.Execute( MaintenanceElements.CoreController,
                                       null,
                                       MaintenanceElements.RecordID,
                                       MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                                       "Project",
                                       null );
          break;

        case eMaintenanceAction.Verify:
          return Verify();
            
      }

      return false;      
    }

    // ProcessKeyPreview catches the keypreview of the parent.
    // No key events will get passed to the control (keypress, keyup, etc.)
    // So we need to set return true and handle the key event with Return true.
    protected override bool ProcessKeyPreview(ref Message m)
    {
      // 0x0100 is the Windows WM_KEYDOWN message, and 13 in WParam is the Enter virtual key.
      if( m.Msg == 0x0100 ) // WM_KEYDOWN
      {
        if( (int)m.WParam == 13 ) // If Enter was pressed.
        {
          ProcessTabKey( true );  // Go to the next valid TabStop item.
        }
      }

      // The base call still runs after Enter is turned into a tab move, so other preview handling
      // goes on as usual.
      return base.ProcessKeyPreview( ref m );  // Pass the message on.
    }

    #endregion

    #region Click event handler methods
    private void maintenanceInterchange1_MaintenanceMultipleListChanged()
    {
      // Raised from the interchange, so list edits mark the record changed just like typed edits.
      IsUpdated = true;
    }

    private void WorkAreaType_Load( object sender, EventArgs e )
    {
      // Runs the full check set, which only reports anything in Edit or New state.
      Validation();
    }

    private void MaintenanceInputFocus_EventHandler( MaintenanceInputBox maintenanceInputBox )
    {
      OnMaintenanceFieldFocus( maintenanceInputBox );
    }

    private void MaintenanceInputValueChanged_EventHandler( string value )
    {
      IsUpdated = true;
    }

    private void mibRegionLink_MaintenanceInputValueChanged( string value )
    {
      IsUpdated = true;
    }

    private void mibUserDisplayCode_MaintenanceInputValueChange( string value )
    {
      IsUpdated = true;

      // Are we validating as we input values?
      vCheckUserDisplayCode();
      // This tests the stored InterfaceOut element, not the box. While nothing non-empty has been
      // kept there, the box follows each change to the code. For example, stored "" and typed "P1"
      // leaves the InterfaceOut box showing "P1".
      if( MaintenanceElements["InterfaceOut"].Length == 0 )
      {
        mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
      }

    }

    private void mibUserDescription_MaintenanceInputValueChange( string value )
    {
      IsUpdated = true;
    }

    private void mibValidFrom_MaintenanceInputValueChange( string value )
    {
      IsUpdated = true;

      // Both the single-date check and the order check run, so each one's message is updated on
      // every change.
      vCheckValidFromDate();
      vCheckBeforeValidToDate();
    }

    private void mibValidTo_MaintenanceInputValueChange( string value )
    {
      IsUpdated = true;

      // A change to Valid To re-checks the order as well, so fixing either date can clear the
      // order message.
      vCheckValidToDate();
      vCheckBeforeValidToDate();
    }

    private void wbtnProfileLinks_Click( object sender, System.EventArgs e )
    {
      cShowMaintenanceProfileLinks.Execute( MaintenanceElements );
    }

    #endregion

    #region Validation methods
    private bool Validation()
    {
      bool anyErrors = false;

      // Checks run only in Edit or New state, so Fill, Edit and Verify report success in view
      // state. The typed-value handlers still run their own checks in every state. Every check
      // runs even after one fails, so each bad field shows its own message.
      if( MaintenanceElements.RecordState == eMaintRecordState.Edit ||
          MaintenanceElements.RecordState == eMaintRecordState.New )
      {
        // Check User Display Code.
        if( !vCheckUserDisplayCode() )
        {
          anyErrors = true;
        }

        // Check Valid From Date.
        if( !vCheckValidFromDate() )
        {
          anyErrors = true;
        }

        // Check Valid To Date.
        if( !vCheckValidToDate() )
        {
          anyErrors = true;
        }

        // Check Valid From Date < Valid To Date.
        if( !vCheckBeforeValidToDate() )
        {
          anyErrors = true;
        }
      }

      // True when none of the four checks failed, and always true outside Edit or New.
      return !anyErrors;
    }

    private bool vCheckUserDisplayCode()
    {
      cMaintenanceMessage maintenanceMessage =
            MaintenanceValidate.vUserDisplayCode( mibUserDisplayCode.Name, mibUserDisplayCode.InputText );
      // When the validator flags the message it is shown and the check fails. Otherwise its number
      // is used to hide any earlier copy, so correcting the field clears its message.
      if( maintenanceMessage.ShowMessage )
      {
        OnMaintenanceMessageShow( maintenanceMessage );

        return false;
      }

      OnMaintenanceMessageHide( maintenanceMessage.MessageNumber );

      return true;
    }

    private bool vCheckValidFromDate()
    {
      cMaintenanceMessage maintenanceMessage =
            MaintenanceValidate.vCheckValidFromDate( mibValidFrom.Name, mibValidFrom.InputText );
      if( maintenanceMessage.ShowMessage )
      {
        OnMaintenanceMessageShow( maintenanceMessage );

        return false;
      }

      OnMaintenanceMessageHide( maintenanceMessage.MessageNumber );

      return true;
    }

    private bool vCheckValidToDate()
    {
      cMaintenanceMessage maintenanceMessage =
            MaintenanceValidate.vCheckValidToDate( mibValidTo.Name, mibValidTo.InputText );
      if( maintenanceMessage.ShowMessage )
      {
        OnMaintenanceMessageShow( maintenanceMessage );

        return false;
      }

      OnMaintenanceMessageHide( maintenanceMessage.MessageNumber );

      return true;
    }

    private bool vCheckBeforeValidToDate()
    {
      // The order check gets both date texts but reports under the Valid From box's name, so its
      // message is tied to that field.
      cMaintenanceMessage maintenanceMessage =
            MaintenanceValidate.vCheckBeforeValidToDate( mibValidFrom.Name, mibValidFrom.InputText, mibValidTo.InputText );
      if( maintenanceMessage.ShowMessage )
      {
        OnMaintenanceMessageShow( maintenanceMessage );

        return false;
      }

      OnMaintenanceMessageHide( maintenanceMessage.MessageNumber );

      return true;
    }
    #endregion
  }
}

/*
 * Provides a maintenance work area for the rows of one grid list: five input boxes (service, type,
 * valid from, valid to, module type) form an edit block for a single row of mibList, whose values
 * live in MaintenanceElements.MaintenanceMultipleList[ 1 ]. The host drives the whole screen
 * through ExecuteAction, while grid actions arrive through the occurrence-select handler and go to
 * InsertRow, EditRow, KeepRow, CancelRow or RemoveRow. OccurrenceNumber is the shared state
 * between them: insert and edit set it and load that occurrence into the boxes, keep writes the
 * boxes back to it, and RemoveValues resets it to 0 and clears and locks the boxes. Any change in
 * a box marks the area as updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.Common;


using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  public partial class ProviderServices : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {
    /// <summary>
    /// Checked for null and disposed by the Dispose override in the other half of this partial
    /// class.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Order matters: InitializeComponent creates the controls, MaintenanceElements must be set
    /// before Build reads the core controller and the grid list, and the events are wired only
    /// after the controls have been built.
    /// </summary>
    public ProviderServices( IMaintenanceElements maintenanceElements )
    {
      InitializeComponent();
      MaintenanceElements = maintenanceElements;
      Build();

      // All five boxes share one focus handler, which passes the focused box on to
      // OnMaintenanceFieldFocus.
      mibService.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
      mibType.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
      mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
      mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
      mibModuleType.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );

      // A change in any box sets IsUpdated and ignores the new value; Fill sets IsUpdated back to
      // false.
      mibService.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
      mibType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
      mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
      mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
      mibModuleType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );

      // Every grid action (insert, edit, keep, cancel, remove) comes in through this single event.
      mibList.MaintenanceMultipleOccurrenceSelect += new MaintenanceMultipleOccurrenceSelectEvent( mibProviderService_MaintenanceMultipleOccurrenceSelect );
    }

    #region Event Handlers

    private void MaintenanceInputFocus_EventHandler( MaintenanceInputBox maintenanceInputBox )
    {
      OnMaintenanceFieldFocus( maintenanceInputBox );
    }

    private void MaintenanceInputValueChanged_EventHandler( string value )
    {
      IsUpdated = true;
    }

    /// <summary>
    /// Actions not listed are ignored. Keep and Cancel use the stored OccurrenceNumber, not the
    /// occurrence number passed in.
    /// </summary>
    private void mibProviderService_MaintenanceMultipleOccurrenceSelect( eMaintenanceMultipleAction maintenanceMultipleAction, int occurrenceNumber )
    {
      switch ( maintenanceMultipleAction )
      {
        case eMaintenanceMultipleAction.Insert:
          InsertRow( occurrenceNumber );

          break;
        case eMaintenanceMultipleAction.Edit:
          EditRow( occurrenceNumber );

          break;
        case eMaintenanceMultipleAction.Keep:
          KeepRow();

          break;
        case eMaintenanceMultipleAction.Cancel:
          CancelRow();

          break;
        case eMaintenanceMultipleAction.Remove:
          RemoveRow( occurrenceNumber );

          break;
      }
    }

    #endregion Event Handlers

    #region Private Properties

    /// <summary>
    /// Set once in the constructor; supplies the core controller, record state, record id, work
    /// area attributes and the grid list at index 1.
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; set; }
    /// <summary>
    /// The occurrence in the edit block; 0 means none, as set by RemoveValues, and FillValues does
    /// nothing while it is below 1.
    /// </summary>
    private int OccurrenceNumber { get; set; }

    #endregion Private Properties

    #region Private Methods

    #region Build

    /// <summary>
    /// Service is a LookSystem lookup, Type and ModuleType are ComboSystem lists, and the two
    /// validity fields are dates; only the status bar is shown.
    /// </summary>
    private void Build()
    {
      VisibleProgressBar = false;
      VisibleMessageView = false;
      VisibleStatusBar = true;

      mibService.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 100, "LU_ProviderServices", "" ) );
      mibType.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 175, "LU_Maintenance", "DefaultPrvdrServ" ) );
      mibValidFrom.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
      mibValidTo.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
      mibModuleType.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 175, "LU_MaintProvServModuleType", "" ) );

      mibList.AllowRemove = true;
      mibList.Build( MaintenanceElements.MaintenanceMultipleList[ 1 ] );
      // The grid is built with removal allowed, and the value set after Build decides the result:
      // only users flagged IsLORLANIXCoder can remove rows.
      mibList.AllowRemove = MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder;
    }

    #endregion Build

    #region mibList Functions

    /// <summary>
    /// New() adds an empty value to every field's value list, so each field has an entry for the
    /// new occurrence before FillValues reads it. UnLock( true ) must come last because FillValues
    /// ends by locking the boxes.
    /// </summary>
    private void InsertRow( int occurrenceNumber )
    {
      OccurrenceNumber = occurrenceNumber;

      foreach ( cMaintenanceMultipleGridField item in MaintenanceElements.MaintenanceMultipleList[ 1 ] )
      {
        item.MaintenanceMultipleGridFieldValues.New();
      }

      FillValues();
      mibList.InsertRow( MaintenanceElements.MaintenanceMultipleList[ 1 ], occurrenceNumber );
      UnLock( true );
    }

    /// <summary>
    /// Unlike InsertRow no value is added; editing occurrence 3 loads the stored System values of
    /// occurrence 3 into the boxes, then unlocks them.
    /// </summary>
    private void EditRow( int occurrenceNumber )
    {
      OccurrenceNumber = occurrenceNumber;

      FillValues();
      mibList.EditRow( occurrenceNumber );
      UnLock( true );
    }

    /// <summary>
    /// The grid keeps the row and the edit block is cleared only when KeepValues accepts both
    /// dates; on failure the boxes stay filled and unlocked so the user can correct them.
    /// </summary>
    private void KeepRow()
    {
      if ( KeepValues() )
      {
        mibList.KeepSettings();
        mibList.KeepRow( MaintenanceElements.MaintenanceMultipleList[ 1 ], OccurrenceNumber );
        RemoveValues();
      }
    }

    /// <summary>
    /// Box contents are dropped without being written to the list, and the edit block is cleared
    /// and locked.
    /// </summary>
    private void CancelRow()
    {
      mibList.CancelRow( MaintenanceElements.MaintenanceMultipleList[ 1 ], OccurrenceNumber );
      RemoveValues();
    }

    /// <summary>
    /// The occurrence is removed from every field's value list before the grid row, so list and
    /// grid stay in step; then the edit block is cleared.
    /// </summary>
    private void RemoveRow( int occurrenceNumber )
    {
      foreach ( cMaintenanceMultipleGridField item in MaintenanceElements.MaintenanceMultipleList[ 1 ] )
      {
        item.MaintenanceMultipleGridFieldValues.Remove( occurrenceNumber );
      }

      mibList.RemoveRow( occurrenceNumber );
      RemoveValues();
    }

    #endregion mibList Functions

    #region Help Functions

    /// <summary>
    /// Reads the System value of the fields "Service", "Type", "ValidFrom", "ValidTo" and
    /// "ModuleType" for OccurrenceNumber; these names must match the fields in the grid list. The
    /// boxes end locked.
    /// </summary>
    private void FillValues()
    {
      if ( OccurrenceNumber < 1 )
      {
        return;
      }

      mibService.InputText = MaintenanceElements.MaintenanceMultipleList[ 1 ][ "Service" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ];
      mibType.InputText = MaintenanceElements.MaintenanceMultipleList[ 1 ][ "Type" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ];
      mibValidFrom.InputText = MaintenanceElements.MaintenanceMultipleList[ 1 ][ "ValidFrom" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ];
      mibValidTo.InputText = MaintenanceElements.MaintenanceMultipleList[ 1 ][ "ValidTo" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ];
      mibModuleType.InputText = MaintenanceElements.MaintenanceMultipleList[ 1 ][ "ModuleType" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ];

      UnLock( false );
    }

    /// <summary>
    /// Both dates are checked before anything is written, so a failing date leaves the stored
    /// occurrence untouched. Service is displayed as its display text, " - ", then its description,
    /// e.g. "X1" and "Clinic" give "X1 - Clinic"; Type and ModuleType show DisplayText, and both
    /// dates store the raw input as System and Display value.
    /// </summary>
    private bool KeepValues()
    {
      if ( false == cCommonMethods.IsDate( mibValidFrom.InputText ) )
      {
        System.Windows.Forms.MessageBox.Show( "Valid From Date must be a valid date", "Invalid Date Value", MessageBoxButtons.OK );
        return false; // will not allow user to leave block
      }

      if ( false == cCommonMethods.IsDate( mibValidTo.InputText ) )
      {
        System.Windows.Forms.MessageBox.Show( "Valid To Date must be a valid date", "Invalid Date Value", MessageBoxButtons.OK );
        return false; // will not allow user to leave block
      }

      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "Service" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ] = mibService.InputText;
      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "Service" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.Display ] = mibService.DisplayText + " - " + mibService.DescriptionText;
      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "Type" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ] = mibType.InputText;
      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "Type" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.Display ] = mibType.DisplayText;
      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "ValidFrom" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ] = mibValidFrom.InputText;
      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "ValidFrom" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.Display ] = mibValidFrom.InputText;
      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "ValidTo" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ] = mibValidTo.InputText;
      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "ValidTo" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.Display ] = mibValidTo.InputText;
      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "ModuleType" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.System ] = mibModuleType.InputText;
      MaintenanceElements.MaintenanceMultipleList[ 1 ][ "ModuleType" ].MaintenanceMultipleGridFieldValues[ OccurrenceNumber ][ eMaintenanceMultipleGridFieldValue.Display ] = mibModuleType.DisplayText;

      return true;
    }

    /// <summary>
    /// Resets the edit block to its idle state: no occurrence, empty boxes, locked.
    /// </summary>
    private void RemoveValues()
    {
      OccurrenceNumber = 0;

      mibService.InputText = "";
      mibType.InputText = "";
      mibValidFrom.InputText = "";
      mibValidTo.InputText = "";
      mibModuleType.InputText = "";

      UnLock( false );
    }

    #endregion Help Functions

    #region Control Functions

    /// <summary>
    /// True enables all five boxes, false disables them; the grid itself is not touched.
    /// </summary>
    private void UnLock( bool unlock )
    {
      mibService.EnableControl( unlock );
      mibType.EnableControl( unlock );
      mibValidFrom.EnableControl( unlock );
      mibValidTo.EnableControl( unlock );
      mibModuleType.EnableControl( unlock );
    }

    #endregion Control Functions

    #endregion Private Methods

    #region Public Methods

    #region Release

    /// <summary>
    /// Runs Keep to store the grid settings and returns false whatever Keep returns; ExecuteAction
    /// passes this false to the caller.
    /// </summary>
    private bool Release()
    {
      Keep();

      return false;
    }

    #endregion Release

    #region Maintenance Actions

    /// <summary>
    /// Clears the controls, reloads the grid from the list, enables controls for the record state
    /// only when it is Edit or New, clears the edit block, then marks the area as not updated.
    /// </summary>
    private void Fill()
    {
      cClearXceedControls.Execute( Controls );

      mibList.Fill( MaintenanceElements.MaintenanceMultipleList[ 1 ] );

      cSetXceedControlsRecordState.Execute( Controls, ( MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New ) );

      RemoveValues();

      IsUpdated = false;
    }

    /// <summary>
    /// Empties and enables the grid; the edit block stays locked until a row is inserted or edited.
    /// </summary>
    private void New()
    {
      cClearXceedControls.Execute( Controls );

      RemoveValues();

      mibList.Clear();
      mibList.EnableControl( true );
    }

    /// <summary>
    /// Keeps the grid contents, only clearing the edit block and enabling the grid.
    /// </summary>
    private void Edit()
    {
      RemoveValues();

      mibList.EnableControl( true );
    }

    /// <summary>
    /// Stores the grid settings and always reports success.
    /// </summary>
    private bool Keep()
    {
      mibList.KeepSettings();

      return true;
    }

    /// <summary>
    /// Reloads everything from the list through Fill, so unsaved box contents are lost.
    /// </summary>
    private void Cancel()
    {
      Fill();
    }

    /// <summary>
    /// Keep and Verify return true, Release and every other action return false. Print opens report
    /// selection for the current record id, using the "LookUpTableName" work area attribute.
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
          cLaunchReportSelect.Execute( MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpTableName" ], "Provider", null );

          break;
        case eMaintenanceAction.Verify:
          return true;
      }

      return false;
    }

    #endregion Maintenance Actions

    #endregion Public Methods

    /// <summary>
    /// When the message is 0x0100 with WParam equal to Keys.Enter, focus first moves to the next
    /// control through ProcessTabKey( true ); the message is still passed on to the base processing
    /// afterwards.
    /// </summary>
    protected override bool ProcessKeyPreview( ref Message m )// MED-12770
    {
      // Temporary resolution for MED - 13069.
      // we need to ensure smartUI grid correctly handling enterKey for insert and edit actions.
      if ( m.Msg == 0x0100 && m.WParam.ToInt32() == (int)Keys.Enter )
      {
        this.ProcessTabKey( true );
      }

      return base.ProcessKeyPreview( ref m );
    }
  }
}

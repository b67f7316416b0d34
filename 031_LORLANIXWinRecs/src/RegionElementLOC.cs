using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.UI;
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  /// <summary>
  /// Maintenance User Control for processing the RegionalProfile as a maintenance region
  /// </summary>
  public partial class RegionElementLOC : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {
    /// <summary>
    /// Constructor for the Element maintenance control
    /// </summary>
    /// <param name="maintenanceElements"></param>
    public RegionElementLOC(IMaintenanceElements maintenanceElements)
    {
      InitializeComponent();

      MaintenanceElements = maintenanceElements;
      // A direct cast, so it throws InvalidCastException unless the elements carry a
      // cRegionalProfileValidate.
      MaintenanceValidate = (cRegionalProfileValidate)maintenanceElements.MaintenanceValidate;

      // Runs after MaintenanceElements is assigned, because Build reads CoreController from it.
      Build();

      // Event Handlers
     
      mibPullListIDFormat.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibManualReturnLocation.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

      mibPullListIDFormat.MaintenanceInputValueChanged += mibPullListIDFormat_MaintenanceInputValueChanged;
      mibManualReturnLocation.MaintenanceInputValueChanged += mibManualReturnLocation_MaintenanceInputValueChanged;
    }

    /// <summary>
    /// MaintenanceElements Property - Contains all of the criteria needed to maintenance a region
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; set; }

    /// <summary>
    /// MaintenanceValidate Property - Contains all of the validation rules for this data model
    /// </summary>
    private cRegionalProfileValidate MaintenanceValidate { get; set; }

    /// <summary>
    /// Builds the maintenance area
    /// </summary>
    private void Build()
    {
      VisibleProgressBar = false;
      // The message view is shown because this section's validation reports to it.
      VisibleMessageView = true;
      VisibleStatusBar = true;

      // The pull-list format is a validated combo over the "LU_Maintenance" / "PullFormat" lookup,
      // shown by user description. The return-location flag is a check box.
      mibPullListIDFormat.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "PullFormat"));
      mibManualReturnLocation.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
    }

    /// <summary>
    /// Releases the region
    /// </summary>
    /// <returns></returns>
    private bool Release()
    {
      // Stores the on-screen values and then always reports false, whatever Keep returned.
      Keep();
      return false;
    }

    /// <summary>
    /// Fills the maintenance area
    /// </summary>
    private void Fill()
    {
      cClearXceedControls.Execute(Controls);

      mibPullListIDFormat.InputText = MaintenanceElements["FormatPullID"];
      // The check box state is loaded from text, and Keep writes InputText back under the same
      // key.
      mibManualReturnLocation.InputText = MaintenanceElements["ManualReturnLocation"];

      // Input is enabled only in Edit or New state.
      cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

      // Cleared after loading, so the loaded values are not treated as user edits.
      IsUpdated = false;
    }

    /// <summary>
    /// Sets the edit on the maintenance scope
    /// </summary>
    private void Edit()
    {
      cSetXceedControlsRecordState.Execute(Controls, true);
      // Validation runs as soon as editing starts, so messages appear before any change. Its
      // result is ignored here.
      Validation();
    }

    /// <summary>
    /// Keeps the maintenance scope
    /// </summary>
    /// <returns></returns>
    private bool Keep()
    {
      // The keys must match those read in Fill.
      MaintenanceElements["FormatPullID"] = mibPullListIDFormat.InputText;
      MaintenanceElements["ManualReturnLocation"] = mibManualReturnLocation.InputText;
      return true;
    }

    /// <summary>
    /// Cancels the maintenance scope
    /// </summary>
    private void Cancel()
    {
      // Reloads from MaintenanceElements, discarding edits made since the last Keep.
      Fill();
    }

    /// <summary>
    /// Verify the data in the maintenance scope
    /// </summary>
    private bool Verify()
    {
      return Validation();
    }

    /// <summary>
    /// Executes the maintenance action
    /// </summary>
    /// <param name="maintenanceAction"></param>
    /// <returns></returns>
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
          cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Regional");
          break;
        case eMaintenanceAction.Verify:
          // Unlike the file section, Verify's result comes from Validation.
          return Verify();
      }

      // Fill, Edit, Cancel, Print and any action not listed report false.
      return false;
    }

    /// <summary>
    /// Process Key Preview to capture ENTER key for the maintenance controls and treat as TAB key
    /// </summary>
    /// <param name="m"></param>
    /// <returns></returns>
    protected override bool ProcessKeyPreview(ref Message m)
    {
      // Enter on key-down tabs forward and is still passed to the base handler.
      if (m.Msg == 0x0100)
      {
        if ((int)m.WParam == (int)Keys.Return)
          this.ProcessTabKey(true);
      }

      return base.ProcessKeyPreview(ref m);
    }

    /// <summary>
    /// Trafiic Cop to broadcast a MaintenanceInput control has received focus
    /// </summary>
    /// <param name="maintenanceInputBox"></param>
    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
    {
      OnMaintenanceFieldFocus(maintenanceInputBox);
    }

    /// <summary>
    /// Handles the input boxes InputSelectedValue changed event for described fields
    /// </summary>
    /// <param name="value"></param>
    private void mibPullListIDFormat_MaintenanceInputValueChanged(String value)
    {
      // Either field changing marks the whole section as changed.
      IsUpdated = true;
    }

    /// <summary>
    /// Handles the input boxes InputSelectedValue changed event for described fields
    /// </summary>
    /// <param name="value"></param>
    private void mibManualReturnLocation_MaintenanceInputValueChanged(String value)
    {
      IsUpdated = true;
    }

    /// <summary>
    /// Performs the validation and reports to the message view
    /// </summary>
    private bool Validation()
    {
      bool result = true;

      return result;
    }
  }
}

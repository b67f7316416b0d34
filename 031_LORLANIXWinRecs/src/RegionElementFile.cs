using LORLANIX.ClassInterfaces;
using Xceed.Grid;
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  /// <summary>
  /// Maintenance User Control for processing the RegionalProfile as a maintenance region
  /// </summary>
  public partial class RegionElementFile : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {

    /// <summary>
    /// Constructor for the Element maintenance control
    /// </summary>
    /// <param name="maintenanceElements"></param>
    public RegionElementFile(IMaintenanceElements maintenanceElements)
    {
      InitializeComponent();

      // Must be assigned before Build, which reads CoreController from it.
      MaintenanceElements = maintenanceElements;

      Build();

      // Event Handlers
      wbtnMoreICD.Click += WbtnMoreICD_Click;
      wbtnMoreCCI.Click += WbtnMoreCCI_Click;
      wbtnReportPath.Click += WbtnReportPath_Click;
      mibFolioICD.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibFolioCCI.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibReportPath.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibFolioICD.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibFolioCCI.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibReportPath.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
    }

    /// <summary>
    /// MaintenanceElements Property - Contains all of the criteria needed to maintenance a region
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; set; }

    /// <summary>
    /// Builds the maintenance area
    /// </summary>
    private void Build()
    {
      VisibleProgressBar = false;
      VisibleMessageView = false;
      VisibleStatusBar = true;

      mibFolioICD.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      mibFolioCCI.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      mibReportPath.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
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
      // Clear all controls first so nothing from a previously loaded record remains in a field.
      cClearXceedControls.Execute(Controls);

      mibFolioICD.InputText = MaintenanceElements["FolioICD"];
      mibFolioCCI.InputText = MaintenanceElements["FolioCCI"];
      mibReportPath.InputText = MaintenanceElements["ReportPath"];

      // Input is enabled only while the record is in Edit or New state, so browsing a record shows
      // it read-only.
      cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

      // Cleared after the values are loaded, so the load itself is not counted as a user change.
      IsUpdated = false;
    }

    /// <summary>
    /// Sets the edit on the maintenance scope
    /// </summary>
    private void Edit()
    {
      cSetXceedControlsRecordState.Execute(Controls, true);
    }

    /// <summary>
    /// Keeps the maintenance scope
    /// </summary>
    /// <returns></returns>
    private bool Keep()
    {
      // These keys must match the ones Fill reads, or the values would not be read back after a
      // save.
      MaintenanceElements["FolioICD"] = mibFolioICD.InputText;
      MaintenanceElements["FolioCCI"] = mibFolioCCI.InputText;
      MaintenanceElements["ReportPath"] = mibReportPath.InputText;

      return true;
    }

    /// <summary>
    /// Cancels the maintenance scope
    /// </summary>
    private void Cancel()
    {
      // Reloads from MaintenanceElements, so edits made since the last Keep are discarded.
      Fill();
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
          // This section has no checks of its own, so Verify always passes.
          return true;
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
      // Enter on key-down moves focus forward as Tab would. The message still goes to the base
      // handler, so Enter is not swallowed.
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
    private void MaintenanceInputValueChanged_EventHandler(String value)
    {
      // Any change in any of the three fields marks the section as changed.
      IsUpdated = true;
    }

    private void WbtnMoreICD_Click(object sender, EventArgs e)
    {
      // The result from the folder dialog replaces the field text.
      mibFolioICD.InputText = cShowFolderDialog.Execute(MaintenanceElements.CoreController);
    }
    private void WbtnMoreCCI_Click(object sender, EventArgs e)
    {
      mibFolioCCI.InputText = cShowFolderDialog.Execute(MaintenanceElements.CoreController);
    }
    private void WbtnReportPath_Click(object sender, EventArgs e)
    {
      mibReportPath.InputText = cShowFolderDialog.Execute(MaintenanceElements.CoreController);
    }
  }
}

using System;
using ClassInt = LORLANIX.ClassInterfaces;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
  /// <summary>
  /// responsible for manipulating the file settings menu
  /// </summary>
  internal class cMenuFileCreateSDS : IDisposable
  {
    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="coreController"></param>
    /// <param name="module"></param>
    public cMenuFileCreateSDS(ClassInt.ICoreController coreController, ClassInt.IModule module)
    {
      CoreController = coreController;
      Module = module;
    }

    /// <summary>
    /// destructor
    /// </summary>
    ~cMenuFileCreateSDS()
    {
      // The finalizer passes false so the menu item, which may already have been finalized, is not
      // touched.
      Dispose(false);
    }

    /// <summary>
    /// core controller object
    /// </summary>
    private ClassInt.ICoreController CoreController { get; set; }
    /// <summary>
    /// module object
    /// </summary>
    private ClassInt.IModule Module { get; set; }

    /// <summary>
    /// file settings menu
    /// </summary>
    private SmartItem mnuFileSettings;

    private SmartItem mnuReSetFileCorrect;

    /// <summary>
    /// returns the file settings menu
    /// </summary>
    /// <returns></returns>
    public SmartItem GetMenu()
    {
      BuildMenu();

      return mnuFileSettings;
    }

    /// <summary>
    /// builds the file settings menu
    /// </summary>
    private void BuildMenu()
    {
      mnuFileSettings = new MainMenuItem();
      mnuReSetFileCorrect = new MenuItem();

      mnuFileSettings.Name = "mnuFileSettings";
      mnuFileSettings.Text = CoreController.CoreControlDetail.StringResource[ClassInt.eStringResourceMenus.FileSettings];
      mnuFileSettings.Items.AddRange(new SmartItem[]{mnuReSetFileCorrect});

      mnuReSetFileCorrect.Name = "mnuReSetFileCorrect";
      mnuReSetFileCorrect.Text = " Re-set File Correct Status ";
      mnuReSetFileCorrect.Click += new SmartItemClickEventHandler(mnuReSetFileCorrect_Click);
      // The item is hidden on profile records. Otherwise it shows only when the
      // SDSFileReSetFileCorrect profile element parses as true.
      mnuReSetFileCorrect.Visible = !Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, ClassInt.eProfileElement.CanResetSubmissionSDS));

      // The parent menu has only this item, so its visibility simply follows that item.
      mnuFileSettings.Visible = mnuReSetFileCorrect.Visible;
    }

    /// <summary>
    /// Re-set file correct status click handler
    /// </summary>
    private void mnuReSetFileCorrect_Click( object sender, EventArgs e )
    {
      // Unlike the auto code handlers, this one also refuses a record in the New state.
      if (Module == null || Module.ModuleElement.RecordElement.RecordState == ClassInt.eRecordState.Idle ||
                            Module.ModuleElement.RecordElement.RecordState == ClassInt.eRecordState.New )
        return;

      // 16091 = No
      if (Module.Fields["FK22605"].FieldElements[1][ClassInt.eFieldValueKey.System] == "16091")
      {
        // This check runs first so a record already set to No gets this message rather than the
        // "not pending" one below.
        cShowMessageWindow.Execute(ClassInt.eMessageType.Warning, " This correction status is already set to no ");
        return;
      }

      // 16081 = N/A
      // 16092 = Yes
      if (Module.Fields["FK22604"].FieldElements[1][ClassInt.eFieldValueKey.System] == "16081" ||
         Module.Fields["FK22605"].FieldElements[1][ClassInt.eFieldValueKey.System] != "16092")
      {
        // A reset goes ahead only when FK22605 holds Yes and FK22604 is not N/A.
        cShowMessageWindow.Execute(ClassInt.eMessageType.Warning, " The correction status can not be re-set to no if it is not pending ");
        return;
      }

      // Unsaved edits go through the save prompt first. If it returns false, nothing is reset.
      if (!cPromptSaveRecordChanges.Execute(Module))
        return;

      // prompt user
      if (cShowMessageWindow.Execute(ClassInt.eMessageType.Question, " This will re-set the file correction status to No. The changes to this record will not be sent to CIHI. Do you wish to continue? ") == eMessageResponse.NO)
        return;

      // The reset runs before the reload so that the reloaded fields show the new status.
      cReSetFileCorrectSDS.Execute(Module);
      // refresh current record
      cRecordLoad.Execute(Module, Module.ModuleDataAccess.RecordKey);
      // This message is shown once the reset and reload calls have returned, whatever they did.
      cShowMessageWindow.Execute(ClassInt.eMessageType.Information, " The file correction has been re-set to No");
    }

    #region cleanup
    /// <summary>
    /// dispose
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// local dispose flag
    /// </summary>
    private bool disposed = false;

    /// <summary>
    /// disposes the passed in disposing objects
    /// </summary>
    /// <param name="disposing"></param>
    protected virtual void Dispose(bool disposing)
    {
      // if class has been disposed, return
      if (disposed)
        return;

      // dispose of managed and unmanaged code only when disposing is true
      if (disposing)
      {
        // dispose of objects
        CoreController = null;
        Module = null;

        if (mnuFileSettings != null)
          mnuFileSettings.Dispose();
      }
      disposed = true;
    }
    #endregion
  }
}

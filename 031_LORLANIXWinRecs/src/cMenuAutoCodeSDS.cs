using System;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
  /// <summary>
  /// responsible for manipulating the auto code menu
  /// </summary>
  internal class cMenuAutoCodeSDS : IDisposable
  {
    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="coreController"></param>
    /// <param name="module"></param>
    public cMenuAutoCodeSDS(ICoreController coreController, IModule module)
    {
      CoreController = coreController;
      Module = module;
    }

    /// <summary>
    /// destructor
    /// </summary>
    ~cMenuAutoCodeSDS()
    {
      // The finalizer passes false so the menu items, which may already have been finalized, are
      // not touched.
      Dispose(false);
    }

    /// <summary>
    /// core controller object
    /// </summary>
    private ICoreController CoreController { get; set; }
    /// <summary>
    /// module object
    /// </summary>
    private IModule Module { get; set; }

    /// <summary>
    /// auto code menu
    /// </summary>
    private SmartItem mnuAutoCode;
    /// <summary>
    /// profile auto code
    /// </summary>
    private SmartItem mnuProfile;
    /// <summary>
    /// clone auto code
    /// </summary>
    private SmartItem mnuClone;

    /// <summary>
    /// returns the auto code menu
    /// </summary>
    /// <returns></returns>
    public SmartItem GetMenu()
    {
      // Each call builds a fresh set of items and overwrites the fields, and Dispose only releases
      // the set built last.
      BuildMenu();

      return mnuAutoCode;
    }

    /// <summary>
    /// builds the auto code menu
    /// </summary>
    private void BuildMenu()
    {
      mnuAutoCode = new MainMenuItem();
      mnuClone = new MenuItem();
      mnuProfile = new MenuItem();

      mnuAutoCode.Name = "mnuAutoCode";
      mnuAutoCode.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.AbstractAutoCode];
      mnuAutoCode.Items.AddRange(new SmartItem[]{mnuProfile, mnuClone});

      mnuProfile.Name = "mnuProfile";
      mnuProfile.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ProfileRecord];
      mnuProfile.Click += new SmartItemClickEventHandler(mnuProfile_Click);
      // The profile item is hidden on profile records. Otherwise it shows only when the linked
      // AutoCodeProfile profile element parses as true.
      mnuProfile.Visible = !Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.RecordProfileSDS));

      mnuClone.Name = "mnuClone";
      mnuClone.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.CloneRecord];
      mnuClone.Click += new SmartItemClickEventHandler(mnuClone_Click);
      mnuClone.Visible = !Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.RecordCloneSDS));

      // The parent menu shows only when at least one child is visible, so an empty Auto Code menu
      // never appears.
      mnuAutoCode.Visible = mnuProfile.Visible || mnuClone.Visible;
    }

    /// <summary>
    /// runs auto code on a profile record
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mnuProfile_Click(object sender, EventArgs e)
    {
      // Module is null after Dispose, and an InvalidFetch state means there is no loaded record,
      // so the click does nothing in either case.
      if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
        return;

      long userID = cCommonMethods.ParseLong(Module.GetFieldElement("FK20013", 1).SystemValue);
      long dataCollectionID = cCommonMethods.ParseLong(Module.GetFieldElement("FK20012", 1).SystemValue);
      fFindResults findRecordProfile = new fFindResults("fFindRecordProfile", CoreController, cFetchRecordProfile.Execute(CoreController, Module.ModuleElement.ModuleType, userID, dataCollectionID));
      findRecordProfile.ShowDialog();

      // A null result means the dialog closed without a selection.
      Utility.cSearchResult searchResult = findRecordProfile.SearchResult;
      if (searchResult == null)
        return;

      // The module ID and record key are copied out first because the search result is disposed
      // before they are used.
      eModuleID moduleID = searchResult.ModuleID;
      long recordKey = searchResult.RecordKey;

      searchResult.Dispose();
      searchResult = null;

      // An invalid module ID ends the click without coding anything.
      if (moduleID == eModuleID.None)
        return;

      Utility.cAutoCodeVisit autoCode = new Utility.cAutoCodeVisit(Module);
      // The wait cursor covers only the Execute call. Its result is not reported here, unlike in
      // the clone handler.
      Cursor.Current = Cursors.WaitCursor;
      autoCode.Execute(recordKey);
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// runs auto code on a clone record
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mnuClone_Click(object sender, EventArgs e)
    {
      if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
        return;

      // The clone list is fetched for the current record key and the parsed system value of the
      // first FK20020 field element.
      fFindResults findRecordClone = new fFindResults("fFindRecordClone", CoreController, cFetchRecordClone.Execute(Module.ModuleDataAccess.RecordKey, cCommonMethods.ParseLong(Module.Fields["FK20020"].FieldElements[1][eFieldValueKey.System]), Module.ModuleElement.ModuleType, 0));
      findRecordClone.ShowDialog();

      Utility.cSearchResult searchResult = findRecordClone.SearchResult;
      if (searchResult == null)
        return;

      eModuleID moduleID = searchResult.ModuleID;
      long recordKey = searchResult.RecordKey;

      searchResult.Dispose();
      searchResult = null;

      if (moduleID == eModuleID.None)
        return;

      Utility.cAutoCodeVisit autoCode = new Utility.cAutoCodeVisit(Module);
      // The success message appears only when Execute returns true. A false result is silent.
      if (autoCode.Execute(recordKey))
        cShowMessageWindow.Execute(eMessageType.Information, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.AUTOCODE_SUCCESS]);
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

        if (mnuAutoCode != null)
          mnuAutoCode.Dispose();

        if (mnuProfile != null)
        {
          // Each Click handler is detached before its item is disposed, so the disposed item keeps
          // no reference to this instance.
          mnuProfile.Click -= new SmartItemClickEventHandler(mnuProfile_Click);
          mnuProfile.Dispose();
        }

        if (mnuClone != null)
        {
          mnuClone.Click -= new SmartItemClickEventHandler(mnuClone_Click);
          mnuClone.Dispose();
        }
      }
      // The flag is also set on the finalizer path, so any later Dispose call returns at once.
      disposed = true;
    }
    #endregion
  }
}

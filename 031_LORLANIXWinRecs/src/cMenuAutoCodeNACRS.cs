using System.ComponentModel;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using Xceed.SmartUI.Controls.MenuBar;
using Cursor=System.Windows.Forms.Cursor;
using Cursors=System.Windows.Forms.Cursors;

namespace LORLANIX.WinRecs;

/// <summary>
/// This class is a wrapper class around the Smart UI Menu group.
/// </summary>
internal class cMenuAutoCodeNACRS:IDisposable
{
  #region variables

  /// <summary>
  /// Top-level Auto Code group that GetMenu returns. Its two children are the profile and clone
  /// sources.
  /// </summary>
  private Xceed.SmartUI.SmartItem mnuAutoCode;
  private Xceed.SmartUI.SmartItem mnuProfile;
  private Xceed.SmartUI.SmartItem mnuClone;
  private bool disposed=false;

  #endregion
  #region ==== constructors

  /// <summary>
  /// Class Constructor
  /// </summary>
  /// <param name="coreController">Interface</param>
  /// <param name="module">Interface</param>
  public cMenuAutoCodeNACRS(ICoreController coreController,IModule module)
  {
    this.CoreController=coreController;
    this.Module=module;
  }
  #endregion

  #region ==== destructors

  /// <summary>
  /// Finalize For This Object
  /// </summary>
  ~cMenuAutoCodeNACRS()
  {
    this.Dispose(false);                //Finalize called means object was not disposed
  }
  #endregion

  #region ==== properties

  /// <summary>
  /// Gets or sets our core controller, this interface handles more generalized tasks for us.
  /// </summary>
  private ICoreController CoreController
  {
    get;
    set;
  }

  /// <summary>
  /// Gets or sets the module interface, this menu class linked to this module.
  /// </summary>
  private IModule Module
  {
    get;
    set;
  }

  #endregion

  #region ==== methods

  /// <summary>
  /// This method retrieves and gets the menu.
  /// </summary>
  /// <returns>MenuItem</returns>
  public Xceed.SmartUI.SmartItem GetMenu()
  {
    BuildMenu();
    return this.mnuAutoCode;
  }

  /// <summary>
  /// This method builds the menu.
  /// </summary>
  private void BuildMenu()
  {
    // The children are created before AddRange, so the group holds the same instances that are
    // configured below.
    this.mnuAutoCode=new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
    this.mnuClone=new Xceed.SmartUI.Controls.MenuBar.MenuItem();
    this.mnuProfile=new Xceed.SmartUI.Controls.MenuBar.MenuItem();
    
    // mnuAutoCode
    this.mnuAutoCode.Name="mnuAutoCode";
    this.mnuAutoCode.Text=CoreController.CoreControlDetail.StringResource[eStringResourceMenus.AbstractAutoCode];
    this.mnuAutoCode.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.mnuProfile,this.mnuClone });

    //mnuProfile 
    this.mnuProfile.Name="mnuProfile";
    this.mnuProfile.Text=CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ProfileRecord];
    this.mnuProfile.Click+=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuProfile_Click);
    // Shown only for a record that is not itself a profile and whose linked profile marks it
    // Profilable. The stored string is parsed as a boolean.
    this.mnuProfile.Visible=!Module.ModuleElement.IsProfile&&
      cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.RecordProfileNACRS));

    //mnuClone
    this.mnuClone.Name="mnuClone";
    this.mnuClone.Text=CoreController.CoreControlDetail.StringResource[eStringResourceMenus.CloneRecord];
    this.mnuClone.Click+=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuClone_Click);
    // Same rule as the profile item, using the Cloneable element.
    this.mnuClone.Visible=!Module.ModuleElement.IsProfile&&
      cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.RecordCloneNACRS));
    // The group is hidden whenever both children are hidden.
    this.mnuAutoCode.Visible=this.mnuProfile.Visible||this.mnuClone.Visible;

  }

  /// <summary>
  /// This method auto-codes the current record from the selected profile record
  /// </summary>
  /// <param name="sender">Calling Object</param>
  /// <param name="e">EventArgs</param>
  private void mnuProfile_Click(Object sender,System.EventArgs e)
  {
    // Clicks are ignored when there is no module or no open record.
    if((Module== null) || (Module.ModuleElement.RecordElement.RecordState== eRecordState.Idle))
      return;

    // Candidate profiles are fetched before the dialog opens, filtered by module type and by the
    // values in FK30013 and FK30012.
    fFindResults fFindRecordProfile=
      new fFindResults("fFindRecordProfile", CoreController, 
      cFetchRecordProfile.Execute(CoreController, 
      Module.ModuleElement.ModuleType, cCommonMethods.ParseLong(Module.GetFieldElement("FK30013", 1).SystemValue), cCommonMethods.ParseLong(Module.GetFieldElement("FK30012", 1).SystemValue)));
    fFindRecordProfile.ShowDialog();

    // A null result means the dialog closed without a selection.
    cSearchResult searchResult=fFindRecordProfile.SearchResult;
    if (searchResult==null)
      return;
      
     // Module id and key are copied out before the result is disposed.
     eModuleID recordModuleID=searchResult.ModuleID;
     long recordKey=searchResult.RecordKey;
     searchResult.Dispose();
     searchResult=null;
      
     // A result carrying InitializeValueModuleMenu has no usable record, so nothing is coded.
     if(recordModuleID==eModuleID.None)
       return;
      
     //Auto-code the visit from the selected profile record
     cAutoCodeVisit autoCodeVisit=new cAutoCodeVisit(Module);
     // The wait cursor covers only the auto-code call.
     Cursor.Current=Cursors.WaitCursor;
     autoCodeVisit.Execute(recordKey);
     Cursor.Current=Cursors.Default;
  }

  /// <summary>
  /// This method auto-codes the current record from the selected clone record
  /// </summary>
  /// <param name="sender">Calling Object</param>
  /// <param name="e">EventArgs</param>
  private void mnuClone_Click(Object sender,System.EventArgs e)
  {
    if((Module== null)||(Module.ModuleElement.RecordElement.RecordState== eRecordState.Idle))
      return;
   
    // Clone candidates are fetched by the current record key, the client id, the module type and
    // the FK30405 MIS code.
    fFindResults fFindRecordClone=
      new fFindResults("fFindRecordClone", CoreController,
      cFetchRecordClone.Execute(Module.ModuleDataAccess.RecordKey, //current recordkey
      cCommonMethods.ParseLong(Module.Fields["FK30022"].FieldElements[1][eFieldValueKey.System]), //client id
      Module.ModuleElement.ModuleType, //module type
      cCommonMethods.ParseLong(Module.Fields["FK30405"].FieldElements[1][eFieldValueKey.System])));
    fFindRecordClone.ShowDialog();

    cSearchResult searchResult=fFindRecordClone.SearchResult;
    if (searchResult==null)
      return;

    eModuleID recordModuleID=searchResult.ModuleID;
    long recordKey=searchResult.RecordKey;
    searchResult.Dispose();
    searchResult=null;
      
    if(recordModuleID==eModuleID.None)
      return;
    
    cAutoCodeVisit autoCodeVisit=new cAutoCodeVisit(Module);
    // Unlike the profile path, the clone path shows a message only when codes were copied, and it
    // does not change the cursor.
    bool hasCodesCopied=autoCodeVisit.Execute(recordKey);
    if(hasCodesCopied)
      cShowMessageWindow.Execute(eMessageType.Information,CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CloneSuccess]);
  }

  #endregion

  #region ==== interface IDisposable

  /// <summary>Implements Dispose and releases all resources</summary>
  public void Dispose()
  {
    this.Dispose(true);                //Dispose called so dispose of all resources
    GC.SuppressFinalize(this);
  }

  /// <summary>Dispose all resources</summary>
  /// <param name="disposing">True means explicit call so managed and unmanaged resources can be disposed.
  ///     False means being called from destructure (finalize) so only unmanaged resources can be disposed.</param>
  /// <remarks>This method is only called once, the first time Dispose is called.  Any subsequent calls will
  ///   not result in the this method being called.</remarks>
  protected virtual void Dispose(bool disposing)
  {
    if(!this.disposed)                 //Only dispose once!
    {
      if(disposing)                    //disposing==true means explicit call so managed and unmanaged resources can be disposed.
      {                                //False means being called from destructure (finalize) so only unmanaged resources can be disposed.
        //dispose all managed resources
        this.CoreController=null;      //Don't dispose because we don't own it
        this.Module=null;              //Don't dispose because we don't own it

        if(this.mnuAutoCode!=null)
          this.mnuAutoCode.Dispose();
        
        if(this.mnuProfile!=null)
        {
          // A new delegate instance still unsubscribes, because delegates compare equal on target
          // and method.
          this.mnuProfile.Click-=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuProfile_Click);
          ((Component)(this.mnuProfile)).Dispose();
        }

        if(this.mnuClone!=null)
        {
          this.mnuClone.Click-=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuClone_Click);
          ((Component)(this.mnuClone)).Dispose();
        }
      }
      //free unmanaged resources here, if any
      disposed=true;
    }
  }
  #endregion
}

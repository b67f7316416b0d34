using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.SmartUI.Controls.MenuBar;

namespace LORLANIX.WinRecs;


/// <summary>
/// This class is a wrapper class around the Smart UI Menu group.
/// </summary>
internal class cMenuFileCreateNACRS:IDisposable
{
  #region variables 

  /// <summary>
  /// Top-level File Settings group that GetMenu returns. Each child's own visibility decides what
  /// shows.
  /// </summary>
  private Xceed.SmartUI.SmartItem mnuFileSettings;
  private Xceed.SmartUI.SmartItem mnuReSetFileCreate;
  private Xceed.SmartUI.SmartItem mnuSetFileCorrect;
  private Xceed.SmartUI.SmartItem mnuReSetFileCorrect;
  private bool disposed=false;

  #endregion

  #region ==== constructors

  /// <summary>
  /// Class Constructor
  /// </summary>
  /// <param name="coreController">Interface</param>
  /// <param name="module">Interface</param>
  public cMenuFileCreateNACRS(ICoreController coreController,IModule module)
  {
    this.CoreController=coreController;
    this.Module=module;
  }
  #endregion

  #region ==== destructors

  /// <summary>
  /// Finalize For This Object
  /// </summary>
  ~cMenuFileCreateNACRS()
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
    return this.mnuFileSettings;
  }

  /// <summary>
  /// This method builds the menu.
  /// </summary>
  private void BuildMenu()
  {
    this.mnuFileSettings=new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
    this.mnuReSetFileCreate=new Xceed.SmartUI.Controls.MenuBar.MenuItem();
    this.mnuSetFileCorrect=new Xceed.SmartUI.Controls.MenuBar.MenuItem();
    this.mnuReSetFileCorrect=new Xceed.SmartUI.Controls.MenuBar.MenuItem();

    // mnuSettings
    this.mnuFileSettings.Name="mnuFileSettings";
    this.mnuFileSettings.Text=CoreController.CoreControlDetail.StringResource[eStringResourceMenus.FileSettings];
    // All three children are always added. Hidden ones simply do not display.
    this.mnuFileSettings.Items.AddRange(new Xceed.SmartUI.SmartItem[] {this.mnuReSetFileCreate,this.mnuSetFileCorrect,this.mnuReSetFileCorrect });
        
    //mnuReSetFileCreate 
    this.mnuReSetFileCreate.Name="mnuReSetFileCreate";
    this.mnuReSetFileCreate.Text=CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ReSetFileStatus];
    this.mnuReSetFileCreate.Click+=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuReSetFileCreate_Click);
    // Re-set File Create and Re-set File Correct share one rule: the record is not a profile and
    // FileOverdueWarn parses as true.
    this.mnuReSetFileCreate.Visible=!Module.ModuleElement.IsProfile&&cCommonMethods.ParseBoolean(
      Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CanResetSubmissionNACRS));
    // FileCredit is read once and used only by the Set File Correct visibility test.
    string sysFileCredit=Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,eProfileElement.SetCorrect);

    //mnuSetFileCorrect 
    this.mnuSetFileCorrect.Name="mnuSetFileCorrect";
    this.mnuSetFileCorrect.Text=CoreController.CoreControlDetail.StringResource[eStringResourceMenus.SetCorrectionPending];
    this.mnuSetFileCorrect.Click+=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuSetFileCorrect_Click);
    // Only the exact value "M" shows the item. Any other value, including empty, hides it.
    this.mnuSetFileCorrect.Visible=!Module.ModuleElement.IsProfile&&sysFileCredit== "M";// "Manual"

    //mnuReSetFileCorrect 
    this.mnuReSetFileCorrect.Name="mnuReSetFileCorrect";
    // This text is a literal, not a string resource, so it is not looked up like its siblings.
    this.mnuReSetFileCorrect.Text=" Re-set File Correct Status ";
    this.mnuReSetFileCorrect.Click+=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuReSetFileCorrect_Click);
    this.mnuReSetFileCorrect.Visible=!Module.ModuleElement.IsProfile&&cCommonMethods.ParseBoolean(
    Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CanResetSubmissionNACRS));
    // The group is hidden when all three children are hidden.
    this.mnuFileSettings.Visible=this.mnuReSetFileCreate.Visible||this.mnuSetFileCorrect.Visible||this.mnuReSetFileCorrect.Visible;
  }

  /// <summary>
  /// This event re-sets the file creation status of the current record after confirmation
  /// </summary>
  /// <param name="sender">Calling Object</param>
  /// <param name="e">EventArgs</param>
  private void mnuReSetFileCreate_Click(Object sender,System.EventArgs e)
  {       
    // Records that are not open and records that are closed are both ignored.
    if((Module==null)||(Module.ModuleElement.RecordElement.RecordState==eRecordState.Idle)||
      (Module.ModuleElement.RecordElement.RecordState==eRecordState.Deleted))
      return;

    // This FK32304 value blocks re-setting file creation. The same value also blocks Set File
    // Correct and the later Re-set File Correct test.
    if(Module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System]== "4001")
    {
      cShowMessageWindow.Execute(eMessageType.Warning,this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CanNotReSetFileCreate]);
      return;
    }

    // Only an explicit NO cancels. Any other response goes ahead with the re-set.
    if(cShowMessageWindow.Execute(eMessageType.Question, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ReSetFileStatusConfirm])== eMessageResponse.NO)
    {       
      return;
    }
    cReSetFileCreateNACRS.Execute(Module);
  }

  /// <summary>
  /// This event sets the file correction status of the current record
  /// </summary>
  /// <param name="sender">Calling Object</param>
  /// <param name="e">EventArgs</param>
  private void mnuSetFileCorrect_Click(Object sender,System.EventArgs e)
  {       
    if((Module==null)||(Module.ModuleElement.RecordElement.RecordState==eRecordState.Idle)||
      (Module.ModuleElement.RecordElement.RecordState==eRecordState.Deleted))
      return;

    if(Module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System]== "4001")
    {
      cShowMessageWindow.Execute(eMessageType.Warning, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CanNotSetFileCorrect]);
      return;
    }

    // cCheckFileCorrect decides whether the correction can be set. A false result stops here with
    // no further message.
    if(!cCheckFileCorrect.Execute(Module))
    {
      return;
    }

    Module.SetFileCorrection();
  }

  /// <summary>
  /// This event re-sets the file correction status of the current record to No
  /// </summary>
  /// <param name="sender">Calling Object</param>
  /// <param name="e">EventArgs</param>
  private void mnuReSetFileCorrect_Click(Object sender,System.EventArgs e)
  {
    if((Module == null) || (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) || (Module.ModuleElement.RecordElement.RecordState == eRecordState.Deleted))
      return;

    // When FK32305 already holds this value, nothing is reset.
    if (Module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4011")
    {
      cShowMessageWindow.Execute(eMessageType.Warning, " This correction status is already set to no ");
      return;
    }
    // For Level 1 or 2 modules "4012" triggers the extra prompt; for any other module "4015" does.
    // A yes resets at once, with no save prompt, reload or final message, and either answer
    // returns.
    if (Module.ModuleElement.ModuleID == eModuleID.CurrentNACRS1 ||
        Module.ModuleElement.ModuleID == eModuleID.CurrentNACRS2)
    {
      if (Module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4012")
      {
        if (cShowMessageWindow.Execute(eMessageType.Question, " The correction status is set for Level 3, do you want to reset it anyway? ") == eMessageResponse.Yes)
        {
          cReSetFileCorrectNACRS.Execute(Module);
        }
        return;
      }
    }
    else
    {
      if (Module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4015")
      {
        if (cShowMessageWindow.Execute(eMessageType.Question, " The correction status is not set for Level 3, do you want to reset it anyway? ") == eMessageResponse.Yes)
        {
          cReSetFileCorrectNACRS.Execute(Module);
        }
        return;
      }
    }

    // Because of the branch above, a Level 1 or 2 record reaches this point only with "4015", and
    // any other module only with "4012". For example, a Level 3 record holding "4015" has already
    // returned.
    if((Module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System]== "4001")||
      ((Module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System]!= "4012")&&
        (Module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System]!= "4015")))
    {
      cShowMessageWindow.Execute(eMessageType.Warning," The correction status can not be re-set to no if it is not pending ");
      return;
    }
    // Pending changes are settled first, since the record is reloaded by key after the reset.
    if(!cPromptSaveRecordChanges.Execute(Module))
    {
      return;
    }
    // Only an explicit NO cancels.
    if (cShowMessageWindow.Execute(eMessageType.Question, " This will re-set the file correction status to No. The changes to this record will not be sent to CIHI. Do you wish to continue? ") == eMessageResponse.NO)
    {
      return;
    }

    cReSetFileCorrectNACRS.Execute(Module);

    //Load records
    cRecordLoad.Execute(Module, Module.ModuleDataAccess.RecordKey);
    // Shown after the reset and reload, on the main path only.
    cShowMessageWindow.Execute(eMessageType.Information, " The file correction has been re-set to No");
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

        // The null checks cover a Dispose that runs before GetMenu ever built the items.
        if(this.mnuFileSettings!=null)
          this.mnuFileSettings.Dispose();
        
        if(this.mnuReSetFileCreate!=null)
        {
          // A new delegate instance still unsubscribes, because delegates compare equal on target
          // and method.
          this.mnuReSetFileCreate.Click-=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuReSetFileCreate_Click);
          ((System.ComponentModel.Component)(this.mnuReSetFileCreate)).Dispose();
        }
        if(this.mnuSetFileCorrect!=null)
        {
          this.mnuSetFileCorrect.Click-=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuSetFileCorrect_Click);
          ((System.ComponentModel.Component) (this.mnuSetFileCorrect)).Dispose();
        }
      }
      //free unmanaged resources here, if any
      disposed=true;
    }
  }
  #endregion
}

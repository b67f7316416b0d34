using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;
using Xceed.SmartUI.Controls.MenuBar;

namespace LORLANIX.WinRecs;

/// <summary>
/// This class is a wrapper class around the Smart UI Menu group.
/// </summary>
internal class cMenuActionNACRS:IDisposable
{
  #region variables

  /// <summary>
  /// Top-level Actions group that GetMenu returns. It holds at most one of the two level-change
  /// items below.
  /// </summary>
  private Xceed.SmartUI.SmartItem mnuAction;
  private Xceed.SmartUI.SmartItem mnuChangToClinicLite;
  private Xceed.SmartUI.SmartItem mnuChangToLevel3;
  private bool disposed=false;

  #endregion
  #region ==== constructors

  /// <summary>
  /// Class Constructor
  /// </summary>
  /// <param name="coreController">Interface</param>
  /// <param name="module">Interface</param>
  public cMenuActionNACRS(ICoreController coreController,IModule module)
  {
    this.CoreController=coreController;
    this.Module=module;
  }
  #endregion

  #region ==== destructors

  /// <summary>
  /// Finalize For This Object
  /// </summary>
  ~cMenuActionNACRS()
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
    return this.mnuAction;
  }

  /// <summary>
  /// This method builds the menu.
  /// </summary>
  private void BuildMenu()
  {
    // Each call creates new items and overwrites these fields, so Dispose reaches only the items
    // from the latest build.
    this.mnuAction=new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();

    //mnuChangToClinicLite
    this.mnuChangToClinicLite=new Xceed.SmartUI.Controls.MenuBar.MenuItem();
    //mnuChangToLevel3
    this.mnuChangToLevel3=new Xceed.SmartUI.Controls.MenuBar.MenuItem();

    // mnuAction
    this.mnuAction.Name="mnuAction";
    this.mnuAction.Text="Actions";
    
    //Change to Clinic Lite
    if((int)Module.ModuleElement.ModuleID==(int)eModuleID.CurrentNACRS3)
    {
      // Reached only for a Level 3 record. The item offers the move to the other level, Clinic
      // Lite.
      this.mnuChangToClinicLite.Name="mnuChangToClinicLite";
      this.mnuChangToClinicLite.Text=Module.CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ChangeNACRSClinkcLite];
      this.mnuChangToClinicLite.Click+=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuChangToClinicLite_Click);
      this.mnuChangToClinicLite.Visible=true;

      this.mnuAction.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.mnuChangToClinicLite});
    }

    //Change to Level 3
    if((int)Module.ModuleElement.ModuleID==(int)eModuleID.CurrentNACRS0)
    {
      // Reached only for a Clinic Lite record. Both items are always created, so Dispose can
      // unsubscribe whichever one was wired.
      this.mnuChangToLevel3.Name="mnuChangToLevel3";
      this.mnuChangToLevel3.Text=Module.CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ChangeNACRSCLevel3];
      this.mnuChangToLevel3.Click+=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuChangToLevel3_Click);
      this.mnuChangToLevel3.Visible=true;

      this.mnuAction.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.mnuChangToLevel3 });
    }

    // For every other module the group stays hidden, so an empty Actions group never shows.
    if((int)Module.ModuleElement.ModuleID==(int)eModuleID.CurrentNACRS3||(int)Module.ModuleElement.ModuleID==(int)eModuleID.CurrentNACRS0)
      this.mnuAction.Visible=true;
    else
      this.mnuAction.Visible=false;
  }

  //Change to Clinic Lite
  /// <summary>
  /// The mis code submit clinic lite flag is checked here
  /// </summary>
  /// <returns></returns>
  private bool CheckMISCodeClinicLite()
  {
    //check mis code
    int misCodeId=cCommonMethods.ParseInteger(Module.Fields["FK30405"].FieldElements[ 1][eFieldValueKey.System]);
    // The record counts as Clinic Lite only when three things hold: the FK30405 id is above zero,
    // the FK30032 code is CL, DI or OT, and the looked-up row's ClinicLite flag is Yes or Default.
    // With an id of zero or less, or any other type code, the result is false without a lookup.
    string controlType=Module.Fields["FK30032"].FieldElements[1][eFieldValueKey.System];
    int clinicLiteValue=0;
    bool isClinicLite = false;

    //if MIS Code Control<>0 then
    if(misCodeId>0)
    {
      //if MIS Code Control Type='CL' or Type='DI' or Type='OT' then
      if(controlType=="CL" || controlType=="DI" || controlType=="OT")
      {
        LookUpMISCodesRow lookUpMISCodesRow=CachedLookUps.GetInstance().LookUpMISCodesTable.FindByRecordId(misCodeId);
        if(lookUpMISCodesRow!=null)
        {
          // The value is overwritten only when a row is found for the id.
          clinicLiteValue=lookUpMISCodesRow.ClinicLite;
        }
        if(clinicLiteValue==(int)eMISCodeClinicLite.Yes||clinicLiteValue==(int)eMISCodeClinicLite.Default)
        {
          isClinicLite=true;
        }
      }
    }
    return isClinicLite;
  }

  /// <summary>
  /// Change to Clinic Lite menu click
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  private void mnuChangToClinicLite_Click(object sender,EventArgs e)
  {
    // Only the code "N" lets the level change. Any other code, including an empty one, is treated
    // as submitted.
    if(Module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] != "N")
    {
      cShowMessageWindow.Execute(eMessageType.Information,"This record has been submitted, the NACRS Level can not be changed");
      return;
    }

    //Check the MIS CODES Clinic Lite flag, if not isClinicLite then  not allow 
    if(!CheckMISCodeClinicLite())
    {
      cShowMessageWindow.Execute(eMessageType.Information,"This record MIS Code's \"Submit Clinic Lite\" flag is not enabled. You cannot change to NACRS Clinic Lite.");
      return;
    }
    // The confirmation comes before the module check. A non-Level 3 module is refused only after
    // the user answers yes.
    if(cShowMessageWindow.Execute(eMessageType.Question,"Would you like to change the NACRS Clinic Lite?")!=eMessageResponse.Yes)
      return;
    else if(Module.ModuleElement.ModuleID!=eModuleID.CurrentNACRS3)
    {
      cShowMessageWindow.Execute(eMessageType.Information,"This record is not NACRS Level 3. You cannot change to NACRS Clinic Lite.");
      return;
    }

    // Captured before the close so that the same record can be loaded by key into the new module.
    long recordKey = Module.ModuleDataAccess.RecordKey;
    eModuleID moduleIDNew = eModuleID.None;
    moduleIDNew=eModuleID.CurrentNACRS0;

    // The new module id and this pair of level codes are written before the save, so the record is
    // stored under Clinic Lite. The Level 3 click writes its own pair into the same fields.
    Module.Fields["FK30003"].FieldElements[1][eFieldValueKey.System]=Convert.ToString((int)eModuleID.CurrentNACRS0);
    Module.Fields["FK30004"].FieldElements[1][eFieldValueKey.System]="7004";
    Module.Fields["FK32309"].FieldElements[1][eFieldValueKey.System]="4550";

    //Turn-off profile Data Enforcement and Auto-Categorization
    string profileElementDataEnforcement=CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DataEnforcement);
    // Both current values are kept for the restore after the new module saves. DataEnforcement is
    // read through the record's profile links; AutoCategorization is read without them.
    string profileElementAutoCategorization = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AutoCategorization);
    // Both stay off across the old module's edit and save and the new module's verify, edit and
    // save. The restore writes into the Personal profile.
    CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User ,eProfileElement.DataEnforcement, false.ToString());
    CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User ,eProfileElement.AutoCategorization, false.ToString());

    //Enforce Edits and Save Record
    cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
    // The save must come before the close so the changed level fields are stored before the record
    // is reloaded by key.
    cRecordSave.Execute(Module);

    #region close the record remove the record menu item

    // The record menu item is removed while Module still refers to the open record, before the
    // close.
    Module.RemoveRecordMenuItem();

    //Save and Close Record
    cRecordClose.Execute(Module);

    #endregion

    #region create new module and load record

    // The new module has the target type. The record is then filled into it by the key saved
    // above.
    IModule moduleNew=cModuleCreate.Execute(CoreController, moduleIDNew);

    //show the mew module's tool windows.
    cDockWindowManager.GetInstance().ShowModuleToolWindow(moduleNew);

    //Load records
    if(!cRecordFill.Execute(this.CoreController, moduleNew, recordKey))
      return;
    #endregion

    #region open and reset record

    //Verify Record
    cRecordVerify.Execute(moduleNew, eVerifyLevel.Load, eShowMessageStatus.Skip);

    //Edit Record
    cRecordEdit.Execute(moduleNew, eShowMessageStatus.Skip);

    //save Record
    cRecordSave.Execute(moduleNew);

    //Reset profile flags to their original state now that the save has finished
    CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.DataEnforcement, profileElementDataEnforcement);
    CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.AutoCategorization, profileElementAutoCategorization);

    #endregion
    //close old record
    cDockWindowManager.GetInstance().CloseModuleToolWindow(Module);

    // Shown only after the fill, verify, edit, save and restore have all run.
    cShowMessageWindow.Execute(eMessageType.Information,"The record has been changed to NACRS Clinic Lite");
  }
  
  /// <summary>
  /// Change to Level 3 menu click
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  private void mnuChangToLevel3_Click(object sender,EventArgs e)
  {
    // In this direction the submitted test reads the FK32309 code, and only "Y" blocks. The Clinic
    // Lite direction tests FK32304 against "N" instead.
    if(Module.Fields["FK32309"].FieldElements[1][eFieldValueKey.System] == "Y")
    {
      cShowMessageWindow.Execute(eMessageType.Information,"This record has been submitted, the NACRS Level can not be changed");
      return;
    }

    //Check the MIS CODES Clinic Lite flag, if isClinicLite then not allow 
    if(CheckMISCodeClinicLite())
    {
      // This is the reverse of the Clinic Lite rule: a record whose MIS code qualifies for Clinic
      // Lite may not go to Level 3.
      cShowMessageWindow.Execute(eMessageType.Information,"This record MIS Code's \"Submit Clinic Lite\" flag is enabled. You cannot change to NACRS Level 3.");
      return;
    }
    if(cShowMessageWindow.Execute(eMessageType.Question,"Would you like to change the NACRS Level 3?")!=eMessageResponse.Yes)
      return;
    else if(Module.ModuleElement.ModuleID!=eModuleID.CurrentNACRS0)
    {
      cShowMessageWindow.Execute(eMessageType.Information,"This record is not NACRS Clinic Lite. You cannot change to NACRS Level 3.");
      return;
    }

    long recordKey = Module.ModuleDataAccess.RecordKey;
    eModuleID moduleIDNew = eModuleID.None;
    moduleIDNew = eModuleID.CurrentNACRS3;
            
    // Mirrors the Clinic Lite change, with the Level 3 module id and its own pair of codes.
    Module.Fields["FK30003"].FieldElements[1][eFieldValueKey.System]=Convert.ToString((int)eModuleID.CurrentNACRS3);
    Module.Fields["FK30004"].FieldElements[1][eFieldValueKey.System]="7009";
    Module.Fields["FK32309"].FieldElements[1][eFieldValueKey.System]="4552";

    //Turn-off profile Data Enforcement and Auto-Categorization
    string profileElementDataEnforcement=CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DataEnforcement);
    string profileElementAutoCategorization = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AutoCategorization);
    CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User ,eProfileElement.DataEnforcement, false.ToString());
    CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User ,eProfileElement.AutoCategorization, false.ToString());

    //Enforce Edits and Save Record
    cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
    cRecordSave.Execute(Module);

    #region close the record remove the record menu item

    Module.RemoveRecordMenuItem();

    //Save and Close Record
    cRecordClose.Execute(Module);

    // The new module is created and its tool windows are shown in the same order as in the Clinic
    // Lite change.
    IModule moduleNew=cModuleCreate.Execute(CoreController, moduleIDNew);

    //show the mew module's tool windows.
    cDockWindowManager.GetInstance().ShowModuleToolWindow(moduleNew);
    #endregion

    #region create new module and load record

    //Load records
    if(!cRecordFill.Execute(this.CoreController, moduleNew, recordKey))
      return;
    #endregion

    #region open and reset record

    //Verify Record
    cRecordVerify.Execute(moduleNew, eVerifyLevel.Load, eShowMessageStatus.Skip);

    //Edit Record
    cRecordEdit.Execute(moduleNew, eShowMessageStatus.Skip);

    //save Record
    cRecordSave.Execute(moduleNew);

    //Reset profile flags to their original state now that the save has finished
    CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.DataEnforcement, profileElementDataEnforcement);
    CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.AutoCategorization, profileElementAutoCategorization);

    #endregion
    //close old record 
    cDockWindowManager.GetInstance().CloseModuleToolWindow(Module);

    cShowMessageWindow.Execute(eMessageType.Information,"The record has been changed to NACRS Level 3");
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
        if(this.mnuAction!=null)
          this.mnuAction.Dispose();

        if(this.mnuChangToClinicLite!=null)
        {
          // A new delegate instance still unsubscribes, because delegates compare equal on target
          // and method.
          this.mnuChangToClinicLite.Click-=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuChangToClinicLite_Click);
          ((System.ComponentModel.Component)(this.mnuChangToClinicLite)).Dispose();
        }

        if(this.mnuChangToLevel3!=null)
        {
          this.mnuChangToLevel3.Click-=new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuChangToLevel3_Click);
          ((System.ComponentModel.Component)(this.mnuChangToLevel3)).Dispose();
        }

      }
      //free unmanaged resources here, if any
      disposed=true;
    }
  }
  #endregion
}

/*
 * Edits one module's permission flags (the ChartLocator module) for a user profile through eight
 * check inputs. Each input is loaded from and written back to a string entry in
 * MaintenanceElements, keyed by the module id and an operation name. The host drives the control
 * through ExecuteAction, which dispatches to Fill, New, Edit, Keep, Cancel and Release. Fill and
 * New first set which inputs are editable in SetControlsRecordState, then let CheckReadAccess
 * clear and lock the operation boxes whenever Read is off. The value-change handlers raise
 * IsUpdated, and Fill resets it once loading is finished.
 */
using System.Linq;
using System.Data.Common;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  public partial class UserProfileLOC : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {
    /// <summary>
    /// Dispose releases this container when it is non-null; InitializeComponent never assigns it.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label lblPrint;
    private System.Windows.Forms.Label lblPurge;
    private System.Windows.Forms.Label lblDelete;
    private System.Windows.Forms.Label lblEdit;
    private System.Windows.Forms.Label lblNew;
    private System.Windows.Forms.Label lblRead;
    /// <summary>
    /// Check inputs, one per operation; Fill and Keep map each to the matching MaintenanceElements
    /// key.
    /// </summary>
    private MaintenanceInputBox mibRead;
    private MaintenanceInputBox mibNew;
    private MaintenanceInputBox mibEdit;
    private MaintenanceInputBox mibDelete;
    private MaintenanceInputBox mibPurge;
    private MaintenanceInputBox mibPrint;
    private MaintenanceInputBox mibSelectAll;
    private Label label1;
    /// <summary>
    /// Sits beside the "Abstracts Prompt" label and is stored under the "PromptLoc" key rather than
    /// a module-operation key.
    /// </summary>
    private MaintenanceInputBox mibLoc;
    private Label lblLoc;

    public UserProfileLOC(IMaintenanceElements maintenanceElements) : base()
    {
      // Must run first, because every later step uses the controls it creates.
      InitializeComponent();


      // Build reads CoreController from this, so it has to be assigned before Build is called.
      MaintenanceElements = maintenanceElements;

      this.Build();

      // All eight inputs report focus through one shared handler.
      mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
      mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
      mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
      mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
      mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
      mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
      mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
      mibLoc.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

      // Select All and Read have their own handlers because they change other boxes; the rest only
      // mark the control as updated.
      mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
      mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
      mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
      mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
      mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
      mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
      mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
      mibLoc.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
      
    }
    //===========================================================================================
    //
    //  Maintenance methods and properties
    //
    //===========================================================================================
    private IMaintenanceElements MaintenanceElements { get; set; }
    //--------------------------------------------------------------------------------------------
    private void Build()
    {
      // The progress bar and message view are hidden and the status bar is shown.
      VisibleProgressBar = false;
      VisibleMessageView = false;
      VisibleStatusBar = true;

      // CheckReadAccess only touches inputs whose data type is Check, so each box it should manage
      // must be built with that type here.
      mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      mibLoc.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
    }
    //--------------------------------------------------------------------------------------------
    private void SetControlsRecordState(bool enable)
    {
      // A positive RoleID means the permissions come from the selected role, so they are shown
      // read-only. For example, RoleID "5" parses to 5, which is greater than 0, so enable becomes
      // false even in Edit.
      long _RoleID = LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]);
      if (_RoleID > 0)
      { //  There are already entries in tbUserRolePerms that come from the Selected Role
        enable = false;
      }
      
      // Applies the enabled or disabled state to this control's child controls.
      cSetXceedControlsRecordState.Execute(this.Controls, enable);
    }
    //--------------------------------------------------------------------------------------------
    private void CheckReadAccess()
    {
      // Only the exact text "1" counts as checked; any other value takes the else branch.
      if (mibRead.InputText == "1")
      {
        // Boxes are re-enabled only while editing or creating a record, and only when no role
        // supplies the permissions. This matches the conditions under which SetControlsRecordState
        // would allow editing.
        if ((MaintenanceElements.RecordState == eMaintRecordState.Edit) ||
            (MaintenanceElements.RecordState == eMaintRecordState.New))
        {
          long _RoleID = LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]);
          if (_RoleID == 0)
          { //  This is the defining role only. The new role is user specific
            // Enables every Check input, Read and Select All included.
            foreach (Control _Control in this.Controls)
            {
              if (_Control is MaintenanceInputBox)
              {
                MaintenanceInputBox _MaintenanceInputBox = (MaintenanceInputBox)_Control;
                if (_MaintenanceInputBox.MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                {
                  _MaintenanceInputBox.EnableControl(true);
                }
              }
            }
          }
        }
      }
      else
      {
        // This branch runs whatever the record state or role. It clears every operation box,
        // mibLoc included, so no other operation can stay granted without Read.
        foreach (Control _Control in this.Controls)
        {
          if (_Control is MaintenanceInputBox)
          {
            MaintenanceInputBox _MaintenanceInputBox = (MaintenanceInputBox)_Control;
            if (_MaintenanceInputBox.MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
            {
              // The match is on the designer Name strings, so renaming either control would bring
              // it into the clearing.
              if ((_MaintenanceInputBox.Name != "mibRead") && (_MaintenanceInputBox.Name != "mibSelectAll"))
              {
                _MaintenanceInputBox.InputText = "0"; //  Set all the check boxes except 'Read' and 'Select All' to 0 (cleared)
                _MaintenanceInputBox.EnableControl(false);
              }
            }
          }
        }
      }
    }
    //--------------------------------------------------------------------------------------------
    private bool Release()
    {
      // Release always returns false, whatever Keep returns.
      bool _ReturnValue = false;

      //  Anything that needs doing here before closing the form

      Keep();

      // The caller always gets false here.
      return _ReturnValue;
    }
    //--------------------------------------------------------------------------------------------
    private void Fill()
    {
      // Every input is cleared before the stored values are loaded.
      cClearXceedControls.Execute(this.Controls);

      // The Select All key has no "ModuleOperation" prefix; for a module id N the keys are
      // "NSelectAll" and "ModuleOperationNRead". Keep writes back to these same keys.
      mibSelectAll.InputText = MaintenanceElements[((long)(eModuleID.ChartLocator)).ToString() + "SelectAll"];
      mibRead.InputText = MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Read"];
      mibNew.InputText = MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "New"];
      mibEdit.InputText = MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Edit"];
      mibDelete.InputText = MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Delete"];
      mibPurge.InputText = MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Purge"];
      mibPrint.InputText = MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Print"];
      mibLoc.InputText = MaintenanceElements["PromptLoc"];

      // Inputs are editable only while the record is in Edit or New.
      SetControlsRecordState((MaintenanceElements.RecordState == eMaintRecordState.Edit) || (MaintenanceElements.RecordState == eMaintRecordState.New));

      // Must follow SetControlsRecordState so that, when Read is off, its clearing and disabling
      // override the blanket enable.
      CheckReadAccess();

      // Reset last so the freshly loaded record starts out unmodified.
      IsUpdated = false;
    }
    //--------------------------------------------------------------------------------------------
    private void New()
    {
      // A new record starts with every box blank and editable, unless a RoleID locks them.
      cClearXceedControls.Execute(this.Controls);
      SetControlsRecordState(true);
      CheckReadAccess();
    }
    //--------------------------------------------------------------------------------------------
    private void Edit()
    {
      // Unlike New, the current values are kept; only the enabled state is recomputed.
      SetControlsRecordState(true);
      CheckReadAccess();
    }
    //--------------------------------------------------------------------------------------------
    private bool Keep()
    {
      // Writes the current box values into MaintenanceElements under the keys Fill reads from,
      // then returns true.
      MaintenanceElements[((long)(eModuleID.ChartLocator)).ToString() + "SelectAll"] = mibSelectAll.InputText;
      MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Read"] = mibRead.InputText;
      MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "New"] = mibNew.InputText;
      MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Edit"] = mibEdit.InputText;
      MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Delete"] = mibDelete.InputText;
      MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Purge"] = mibPurge.InputText;
      MaintenanceElements["ModuleOperation" + ((long)(eModuleID.ChartLocator)).ToString() + "Print"] = mibPrint.InputText;
      MaintenanceElements["PromptLoc"] = mibLoc.InputText;

      return true;
    }
    //--------------------------------------------------------------------------------------------
    private void Cancel()
    {
      // Reloads from MaintenanceElements, which discards any changes made since the last Keep.
      Fill();
    }
    //--------------------------------------------------------------------------------------------
    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
    {
      // Fill, New, Edit, Cancel, Print and unhandled actions return false; Keep returns Keep's
      // result, Release returns false and Verify always passes.
      bool _ReturnValue = false;

      switch (maintenanceAction)
      {
        case eMaintenanceAction.Release:
          _ReturnValue = this.Release();
          break;
        case eMaintenanceAction.Fill:
          this.Fill();
          break;
        case eMaintenanceAction.New:
          this.New();
          break;
        case eMaintenanceAction.Edit:
          this.Edit();
          break;
        case eMaintenanceAction.Keep:
          _ReturnValue = this.Keep();
          break;
        case eMaintenanceAction.Cancel:
          this.Cancel();
          break;
        case eMaintenanceAction.Print:
          // Opens report selection for this record, using the work area's "LookUpTableName"
          // attribute and the "User" report context.
          cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User");
          break;
        case eMaintenanceAction.Verify:
          _ReturnValue = true;
          break;
      }
      return _ReturnValue;
    }
    //--------------------------------------------------------------------------------------------
    protected override bool ProcessKeyPreview(ref Message m)
    {

      // On a key-down Enter, focus moves to the next control as Tab would. The message is still
      // passed to the base class afterwards.
      if (m.Msg == (int)Msgs.WM_KEYDOWN)
      {
        if ((int)m.WParam == (int)Keys.Enter)
        {
          this.ProcessTabKey(true);
        }
      }
      return base.ProcessKeyPreview(ref m);
    }
    //--------------------------------------------------------------------------------------------
    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
    {
      // Forwards the focused input to the base class so the work area can react to the field
      // change.
      this.OnMaintenanceFieldFocus(maintenanceInputBox);
    }
    //--------------------------------------------------------------------------------------------
    private void MaintenanceInputValueChanged_EventHandler(string value)
    {
      // Any change to the inputs wired to this handler marks the record as modified.
      IsUpdated = true;
    }
    //--------------------------------------------------------------------------------------------
    private void mibSelectAll_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
      // Checking Select All sets every other box to "1". Unchecking it leaves the other boxes as
      // they are.
      if (mibSelectAll.InputText == "1")
      {
        mibRead.InputText = "1";
        mibNew.InputText = "1";
        mibEdit.InputText = "1";
        mibDelete.InputText = "1";
        mibPurge.InputText = "1";
        mibPrint.InputText = "1";
        mibLoc.InputText = "1";
      }
    }
    //--------------------------------------------------------------------------------------------
    private void mibRead_MaintenanceInputValueChanged(string value)
	    {
	      // Re-running CheckReadAccess here means that clearing Read clears and locks the other
	      // boxes at once. Setting Read again re-enables them only in Edit or New with no RoleID.
	      IsUpdated = true;

	      CheckReadAccess();
	    }
	  }
}

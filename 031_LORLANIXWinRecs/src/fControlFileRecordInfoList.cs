/*
 * Hosts an editing screen for a control file's fields: a full field list on the left, the chosen
 * fields in the centre and a maintenance history panel on the right. The constructor only wires
 * events; Build must then supply the fields, user and module, and Fill pushes them into both lists
 * and the history panel. Moving a field out of the full list adds it to the chosen list, and
 * removing one from the chosen list reloads it into the full list. Save, cancel and reports run
 * from the toolbar or F7, F8 and F10, and closing asks whether to save pending changes and stores
 * the panel widths.
 */
using System;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
  public partial class fControlFileRecordInfoList : Form
  {
    public fControlFileRecordInfoList(ICoreController coreController)
    {
      InitializeComponent();

      CoreController = coreController;

      // With no fields loaded, the guard at the top of Check, Fill, DoSaveRecord, DoCancelRecord
      // and DoReportsRecord makes each one return at once, until Build runs.
      ControlFileFields = null;
      UserAccount = null;
      Module = null;

      // Replaces the designer caption with the localized text from the string resources.
      this.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.OptionControlFile];

      this.Load += new System.EventHandler(FormLoad_EventHandler);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(FormKeyDown_EventHandler);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormClosing_EventHandler);

      tbSave.Click += new Xceed.SmartUI.SmartItemClickEventHandler(tbSave_Click);
      tbCancel.Click += new Xceed.SmartUI.SmartItemClickEventHandler(tbCancel_Click);
      tbReports.Click += new Xceed.SmartUI.SmartItemClickEventHandler(tbReports_Click);

      controlFileRecordInfoListFull1.ControlFileRecordListMove += new ControlFileRecordListMoveEventHandler(controlFileRecordInfoListFull1_ControlFileRecordListMove);
      controlFileRecordInfoList1.ControlFileFieldRemove += new ControlFileFieldRemoveEventHandler(controlFileRecordInfoList1_ControlFileFieldRemove);
    }

    private ICoreController CoreController { get; set; }
    private cControlFileFields ControlFileFields { get; set; }
    private IUser UserAccount { get; set; }
    private IUserModuleOperations UserModuleOperationsAccount { get; set; }
    private IModule Module { get; set; }

    /// <summary>
    ///  Method which build data for displaying
    /// </summary>
    /// <param name="controlFileFields"></param>
    /// <param name="userAccount"></param>
    /// <param name="userModuleOperationsAccount"></param>
    /// <param name="module"></param>
    public void Build(cControlFileFields controlFileFields, IUser userAccount, IUserModuleOperations userModuleOperationsAccount, IModule module)
    {
      ControlFileFields = controlFileFields;
      UserAccount = userAccount;
      UserModuleOperationsAccount = userModuleOperationsAccount;
      Module = module;

      // Fill reads UserAccount and Module as well as ControlFileFields, so all four assignments
      // come first.
      Fill();

      // Without a module the label keeps its designer text "No Record Selected".
      if (Module != null)
        tbRecordLabel.Text = UserAccount.UserProfile.CoderNumber + ": " + UserAccount.UserName + " - " + Module.ModuleElement.ModuleTitle;
    }

    /// <summary>
    /// Returns whether the form may close: true when nothing is loaded, nothing changed, or the
    /// user answers Yes (after saving) or No. Only Cancel returns false, and any other response
    /// also falls through to true.
    /// </summary>
    private bool Check()
    {
      if (ControlFileFields == null) return true;

      if (ControlFileFields.IsUpdated) 
      {
        switch (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.SaveChangesConfirm]))
        {
          case eMessageResponse.Yes:
            DoSaveRecord();
            return true;
          case eMessageResponse.NO:
            return true;
          case eMessageResponse.CANCEL:
            return false;
        }
      }

      return true;
    }

    private void AuditHistory(eOperation operation)
    {
      if (ControlFileFields == null) return;

      // Writes the audit entry under the user's ID and the module ID cast to int and turned into a
      // string, then rebuilds the history panel for that same operation.
      cMaintenanceAudit.Insert(CoreController.CoreControlDetail, eMaintenanceWorkType.ControlFile, UserAccount.UserID, ((int)Module.ModuleElement.ModuleID).ToString(), 1, operation);

      maintenanceHistory1.Build(CoreController, eMaintenanceWorkType.ControlFile, operation, UserAccount.UserID, ((int)Module.ModuleElement.ModuleID).ToString());
    }

    private void Fill()
    {
      if (ControlFileFields == null) return;

      // Each list is cleared before refilling, so calling Fill again after a save adds no
      // duplicate rows.
      controlFileRecordInfoListFull1.Clear();
      controlFileRecordInfoListFull1.Fill(ControlFileFields);

      controlFileRecordInfoList1.Clear();
      controlFileRecordInfoList1.Fill(ControlFileFields);

      // The history panel is rebuilt as a read whenever the lists are refilled.
      maintenanceHistory1.Build(CoreController, eMaintenanceWorkType.ControlFile, eOperation.Read, UserAccount.UserID, ((int)Module.ModuleElement.ModuleID).ToString());
    }

    private void DoSaveRecord()
    {
      if (ControlFileFields == null) return;

      // Save, then audit, then Fill, so the history and both lists show the saved state.
      ControlFileFields.Save();
      AuditHistory(eOperation.Save);
      Fill();
    }

    private void DoCancelRecord()
    {
      if (ControlFileFields == null) return;

      if (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CancelChangesConfirm]) == eMessageResponse.Yes)
      {
        // Clearing IsUpdated before Close makes Check in FormClosing skip the save prompt, so a
        // confirmed cancel closes without a second question.
        ControlFileFields.IsUpdated = false;
        Close();
      }
    }

    private void DoReportsRecord()
    {
      if (ControlFileFields == null) return;

      AuditHistory(eOperation.Print);
    }

    private void FormLoad_EventHandler(object sender, EventArgs e)
    {
      cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, (Form)this, 100, 100);

      // The settings keys combine a prefix with the ControlFile module owner number, matching the
      // keys FormClosing writes; 150 is the fallback width.
      pnlHistory.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlRHistoryW_" + ((int)eModuleOwner.ControlFile).ToString()], 150);
      pnlGroupList.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlRGroupW_" + ((int)eModuleOwner.ControlFile).ToString()], 150);
    }

    private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
    {
      // KeyPreview is on, so the form sees these keys before the focused child control.
      if (e.KeyCode == Keys.Escape)
      {
        Close();
        return;
      }

      if (e.KeyCode == Keys.F7)
      {
        DoSaveRecord();
        return;
      }

      if (e.KeyCode == Keys.F8)
      {
        DoCancelRecord();
        return;
      }

      if (e.KeyCode == Keys.F10)
      {
        DoReportsRecord();
        return;
      }
    }

    private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
    {
      // A false result from Check, that is a Cancel answer, keeps the form open and skips storing
      // any settings.
      if (!Check())
      {
        e.Cancel = true;
        return;
      }

      maintenanceHistory1.KeepSettings();

      // The widths are stored as strings under the same keys FormLoad reads them from.
      CoreController.CoreControlDetail.User.UserSettings["ctrlRHistoryW_" + ((int)eModuleOwner.ControlFile).ToString()] = pnlHistory.Width.ToString();
      CoreController.CoreControlDetail.User.UserSettings["ctrlRGroupW_" + ((int)eModuleOwner.ControlFile).ToString()] = pnlGroupList.Width.ToString();

      cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
    }

    private void tbSave_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      DoSaveRecord();
    }

    private void tbCancel_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      DoCancelRecord();
    }

    private void tbReports_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      DoReportsRecord();
    }

    private void controlFileRecordInfoListFull1_ControlFileRecordListMove(cControlFileField field)
    {
      // A field moved out of the full list is added to the chosen list.
      controlFileRecordInfoList1.Include(field);
    }

    private void controlFileRecordInfoList1_ControlFileFieldRemove(cControlFileField field)
    {
      // A field removed from the chosen list is handed back to the full list to reload.
      controlFileRecordInfoListFull1.Reload(field);
    }
  }
}

/*
 * Edits the full visit-history field list for a control file, using two list controls side by side
 * that are filled from one shared field set. Build must be called after construction; until then
 * the field set is null and save, cancel, reports, fill and the close check do nothing. Moving a
 * field out of the left list includes it in the right list, and removing it from the right list
 * reloads it into the left list. Toolbar buttons and the F7, F8 and F10 keys drive the same save,
 * cancel and report paths. Closing asks about unsaved changes and stores the panel widths in the
 * user's settings.
 */
namespace LORLANIX.WinRecs;
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.UIStyle;

public partial class fControlFileVisitHistoryFullList : Form
{
    public fControlFileVisitHistoryFullList(ICoreController coreController)
    {
        // Must run before the handlers below are attached, because the toolbar tools and list
        // controls are created here.
        this.InitializeComponent();
        this.CoreController = coreController;

        // Both stay null until Build runs, and the null checks in the private methods depend on
        // that.
        this.UserAccount   = null;
        this.VHFieldsCtrlFile = null;

        // Replaces the designer caption with the localized one.
        this.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.OptionControlFile];

        this.Load     += this.FormLoad_EventHandler;
        this.KeyDown  += this.FormKeyDown_EventHandler;
        this.FormClosing += this.FormClosing_EventHandler;

        this.tbSave.Click   += this.tbSave_Click;
        this.tbCancel.Click += this.tbCancel_Click;
        this.tbReports.Click+= this.tbReports_Click;

        // subscribe to the control file visit history events
        this.controlFileVisitHistoryListFull1.ControlFileVisitHistoryMove += this.controlFileVisitHistoryListFull1_ControlFileVisitHistoryMove;
        // Together with the line above, this keeps the two lists in step, so a field leaves one
        // list and appears in the other.
        this.controlFileVisitHistoryList1.ControlFileVisitHistoryRemove += this.controlFileVisitHistoryList1_ControlFileFieldRemove;
    }

    private ICoreController CoreController { get; set; }
    private IUser UserAccount { get; set; }
    private IVisitHistoryFields VHFieldsCtrlFile { get; set; }
    
    #region PUBLIC METHODS

    /// <summary>
    /// The user account must have a UserProfile, since the field set is loaded by its RoleID and
    /// the label is built from its CoderNumber.
    /// </summary>
    public void Build(IUser userAccount)
    {
        this.UserAccount = userAccount;

        this.VHFieldsCtrlFile = new cVisitHistoryFields(eVisitHistoryType.Full);
        this.VHFieldsCtrlFile.FillList(this.UserAccount.UserProfile.RoleID);

        this.Fill();
        this.tbRecordLabel.Text = UserAccount.UserProfile.CoderNumber + ": " + UserAccount.UserName + " - Full Visit History List ";
    }

    #endregion

    #region PRIVATE METHODS
    
    /// <summary>
    /// Returns false only when there are unsaved changes and the user picks Cancel. Yes saves
    /// first, and any other response allows the close.
    /// </summary>
    private Boolean Check()
    {
        if (this.VHFieldsCtrlFile is null) { return true; }
        if (this.VHFieldsCtrlFile.IsUpdated)
            switch (cShowMessageWindow.Execute(eMessageType.Question, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.SaveChangesConfirm]))
            {
                case eMessageResponse.Yes: { this.DoSaveRecord(); return true; }
                case eMessageResponse.NO: { return true; }
                case eMessageResponse.CANCEL: { return false; }
            }
        return true;
    }

    

    /// <summary>
    /// Writes an audit row for the operation, then rebuilds the history panel so the new entry is
    /// shown.
    /// </summary>
    private void AuditHistory(eOperation operation)
    {
        if (this.VHFieldsCtrlFile is null) { return; }
        cMaintenanceAudit.Insert(this.CoreController.CoreControlDetail, eMaintenanceWorkType.ControlFile, this.UserAccount.UserID, "vstF_ctrl", 1, operation);
        this.maintenanceHistory1.Build(this.CoreController, eMaintenanceWorkType.ControlFile, operation, this.UserAccount.UserID, "vstF_ctrl");
    }
   

    /// <summary>
    /// Both lists are cleared and refilled from the same field set. IsUpdated is reset last, so the
    /// reloaded state does not count as a change.
    /// </summary>
    private void Fill()
    {
        if (this.VHFieldsCtrlFile is null) { return; }
        this.controlFileVisitHistoryListFull1.Clear();
        this.controlFileVisitHistoryListFull1.Fill(this.VHFieldsCtrlFile);

        this.controlFileVisitHistoryList1.Clear();
        this.controlFileVisitHistoryList1.Fill(this.VHFieldsCtrlFile);

        this.maintenanceHistory1.Build(this.CoreController, eMaintenanceWorkType.ControlFile, eOperation.Unknown, this.UserAccount.UserID, "vstF_ctrl");

        this.VHFieldsCtrlFile.IsUpdated = false;
    }


   

    /// <summary>
    /// The order is save, then audit, then refill. The refill clears IsUpdated, so closing
    /// afterwards does not prompt again.
    /// </summary>
    private void DoSaveRecord()
    {
        if (this.VHFieldsCtrlFile is null) { return; }
        cVisitHistoryFieldsSaveCommands.Execute(this.UserAccount.UserID, this.VHFieldsCtrlFile);
        this.AuditHistory(eOperation.Save);
        this.Fill();
    }


    /// <summary>
    /// IsUpdated is cleared before Close so that Check in FormClosing does not offer to save the
    /// changes being discarded.
    /// </summary>
    private void DoCancelRecord()
    {
        if (this.VHFieldsCtrlFile is null) { return; }
        if (cShowMessageWindow.Execute(eMessageType.Question, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CancelChangesConfirm]) == eMessageResponse.Yes)
        {
            this.VHFieldsCtrlFile.IsUpdated = false;
            this.Close();
        }
    }


    /// <summary>
    /// Reports only records a Print audit entry here.
    /// </summary>
    private void DoReportsRecord()
    {
        if (this.VHFieldsCtrlFile is null) { return; }
        this.AuditHistory(eOperation.Print);
    }

    #endregion

    #region EVENT HANDLERS

    private void FormLoad_EventHandler(object sender, EventArgs e)
    {
        cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 100, 100);
        // The key evaluates to "ctrlFVHHistoryW_5" and must match the key written in FormClosing.
        // The value 150 is passed to cCheckUserSizeSetting as the default width.
        this.pnlHistory.Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["ctrlFVHHistoryW_" + 5], 150);
        this.pnlGroupList.Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["ctrlFVHGroupW_" + 5], 150);
    }

    private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
    {
        // Escape goes through Close, so the unsaved-changes prompt in FormClosing still applies.
        if (e.KeyCode == System.Windows.Forms.Keys.Escape) { this.Close(); }
        else if (e.KeyCode == System.Windows.Forms.Keys.F7)   { this.DoSaveRecord(); }
        else if (e.KeyCode == System.Windows.Forms.Keys.F8)   { this.DoCancelRecord(); }
        else if (e.KeyCode == System.Windows.Forms.Keys.F10)  { this.DoReportsRecord(); }
    }

    private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
    {
        // Setting e.Cancel keeps the form open, and the settings below are stored only if the
        // close goes ahead.
        if (!this.Check()) { e.Cancel = true; return; }
        this.maintenanceHistory1.KeepSettings();
        this.CoreController.CoreControlDetail.User.UserSettings["ctrlFVHHistoryW_" + 5] = this.pnlHistory.Width.ToString();
        this.CoreController.CoreControlDetail.User.UserSettings["ctrlFVHGroupW_" + 5] = this.pnlGroupList.Width.ToString();
        cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
    }


    private void tbSave_Click(object sender, SmartItemClickEventArgs e)
    {
        this.DoSaveRecord();
    }

    private void tbCancel_Click(object sender, SmartItemClickEventArgs e)
    {
        this.DoCancelRecord();
    }

    private void tbReports_Click(object sender, SmartItemClickEventArgs e)
    {
        this.DoReportsRecord();
    }

    private void controlFileVisitHistoryListFull1_ControlFileVisitHistoryMove(IVisitHistoryField field)
    {
        this.controlFileVisitHistoryList1.Include(field);
    }

    private void controlFileVisitHistoryList1_ControlFileFieldRemove(IVisitHistoryField field)
    {
        this.controlFileVisitHistoryListFull1.Reload(field);
    }

    #endregion





}

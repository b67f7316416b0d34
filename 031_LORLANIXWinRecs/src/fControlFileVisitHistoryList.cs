/*
 * Lets a user edit a list of visit history fields and keeps that list in sync with a full list of
 * available fields and a maintenance history panel. Build loads a Basic field set for the user's
 * role and fills both list controls. Moving a field out of the full list adds it to the edited
 * list, and removing it from the edited list reloads it into the full list. Save (toolbar or F7),
 * Cancel (F8) and Reports (F10) are gated by null checks on the field set, so nothing acts until
 * Build has run. Closing asks about unsaved changes, then stores panel widths and screen settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for fControlFileVisitHistoryList.
    /// </summary>
    public class fControlFileVisitHistoryList : Form
    {
        #region Private Declarations

        private SmartMenuBar smartMenuBar1 = null!;
        public MainMenuItem mnuFile = null!;
        public Xceed.SmartUI.Controls.MenuBar.MenuItem mnuResetStatus = null!;
        private IContainer components = null!;
        private Panel pnlHistory = null!;
        private MaintenanceHistory maintenanceHistory1 = null!;
        private Splitter splitHistory = null!;
        private Panel pnlControlFile = null!;
        private Panel pnlFieldSetting = null!;
        private Splitter splitGroupList = null!;
        private Panel pnlGroupList = null!;
        private SmartToolBar smartToolBar1 = null!;
        private Tool tbSave = null!;
        private Tool tbCancel = null!;
        private Tool tbReports = null!;
        private Tool tbFullList = null!;
        private LabelTool tbRecordLabel = null!;
        private SeparatorTool separatorTool1 = null!;
        private SeparatorTool separatorTool2 = null!;
        /// <summary>
        /// Source list shown in the left panel; its move event feeds the edited list below.
        /// </summary>
        private ControlFileVisitHistoryListFull controlFileVisitHistoryListFull1 = null!;
        /// <summary>
        /// Edited list that fills the centre panel; its remove event sends fields back to the full
        /// list.
        /// </summary>
        private ControlFileVisitHistoryList controlFileVisitHistoryList1 = null!;
        #endregion Private Declarations
        #region Dispose Method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose Method
        #region Additional Declarations (Private unless specified as Protected or Public)
        /// <summary>
        /// Supplies string resources, user settings and the control detail used for auditing.
        /// </summary>
        private ICoreController CoreController { get; set; }
        private IUser UserAccount { get; set; }
        /// <summary>
        /// Field set shared by both list controls; null until Build, and every private method
        /// returns early while it is null.
        /// </summary>
        private IVisitHistoryFields VHFieldsCtrlFile { get; set; }
        #endregion Additional Declarations (Private unless specified as Protected or Public)
        #region Constructor Method

        public fControlFileVisitHistoryList(ICoreController coreController)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Init vars
            CoreController = coreController;

            // Both are reset to null so the null guards treat the form as not yet built.
            UserAccount = null!;
            VHFieldsCtrlFile = null!;

            // Set after InitializeComponent, so this caption replaces the designer's "Control File
            // Options" text.
            Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.PatientVisitHistory];

            // wireup event handlers
            Load += FormLoad_EventHandler;
            // Because InitializeComponent sets KeyPreview to true, the form sees F7, F8, F10 and
            // Escape even when a child control has focus.
            KeyDown += FormKeyDown_EventHandler;
            // The closing handler can veto the close when the user cancels the save prompt.
            FormClosing += FormClosing_EventHandler;

            tbSave.Click += tbSave_Click;
            tbCancel.Click += tbCancel_Click;
            tbReports.Click += tbReports_Click;
            tbFullList.Click += tbFullList_Click;

            // The two lists are cross-wired so a field moved one way can be returned the other
            // way.
            controlFileVisitHistoryListFull1.ControlFileVisitHistoryMove += controlFileVisitHistoryListFull1_ControlFileVisitHistoryMove;
            controlFileVisitHistoryList1.ControlFileVisitHistoryRemove += controlFileVisitHistoryList1_ControlFileFieldRemove;
        }
        #endregion Constructor Method

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fControlFileVisitHistoryList));
            pnlHistory = new Panel();
            maintenanceHistory1 = new MaintenanceHistory();
            splitHistory = new Splitter();
            pnlControlFile = new Panel();
            pnlFieldSetting = new Panel();
            controlFileVisitHistoryList1 = new ControlFileVisitHistoryList();
            splitGroupList = new Splitter();
            pnlGroupList = new Panel();
            controlFileVisitHistoryListFull1 = new ControlFileVisitHistoryListFull();
            smartToolBar1 = new SmartToolBar(components);
            tbSave = new Tool();
            tbCancel = new Tool();
            tbReports = new Tool();
            separatorTool1 = new SeparatorTool();
            tbFullList = new Tool();
            separatorTool2 = new SeparatorTool();
            tbRecordLabel = new LabelTool();
            smartMenuBar1 = new SmartMenuBar(components);
            mnuFile = new MainMenuItem();
            mnuResetStatus = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            pnlHistory.SuspendLayout();
            pnlControlFile.SuspendLayout();
            pnlFieldSetting.SuspendLayout();
            pnlGroupList.SuspendLayout();
            ((ISupportInitialize)smartToolBar1).BeginInit();
            ((ISupportInitialize)smartMenuBar1).BeginInit();
            SuspendLayout();
            //
            // pnlHistory
            //
            pnlHistory.Controls.Add(maintenanceHistory1);
            pnlHistory.Dock = DockStyle.Right;
            pnlHistory.Location = new Point(924, 0);
            pnlHistory.Name = "pnlHistory";
            pnlHistory.Size = new Size(150, 565);
            pnlHistory.TabIndex = 69;
            //
            // maintenanceHistory1
            //
            maintenanceHistory1.Dock = DockStyle.Fill;
            maintenanceHistory1.Location = new Point(0, 0);
            maintenanceHistory1.Name = "maintenanceHistory1";
            maintenanceHistory1.Size = new Size(150, 565);
            maintenanceHistory1.TabIndex = 67;
            //
            // splitHistory
            //
            splitHistory.Dock = DockStyle.Right;
            splitHistory.Location = new Point(921, 0);
            splitHistory.Name = "splitHistory";
            splitHistory.Size = new Size(3, 565);
            splitHistory.TabIndex = 70;
            splitHistory.TabStop = false;
            //
            // pnlControlFile
            //
            pnlControlFile.Controls.Add(pnlFieldSetting);
            pnlControlFile.Controls.Add(splitGroupList);
            pnlControlFile.Controls.Add(pnlGroupList);
            pnlControlFile.Controls.Add(smartToolBar1);
            pnlControlFile.Controls.Add(smartMenuBar1);
            pnlControlFile.Dock = DockStyle.Fill;
            pnlControlFile.Location = new Point(0, 0);
            pnlControlFile.Name = "pnlControlFile";
            pnlControlFile.Size = new Size(921, 565);
            pnlControlFile.TabIndex = 71;
            //
            // pnlFieldSetting
            //
            pnlFieldSetting.Controls.Add(controlFileVisitHistoryList1);
            pnlFieldSetting.Dock = DockStyle.Fill;
            pnlFieldSetting.Location = new Point(166, 42);
            pnlFieldSetting.Name = "pnlFieldSetting";
            pnlFieldSetting.Size = new Size(755, 523);
            pnlFieldSetting.TabIndex = 114;
            //
            // controlFileVisitHistoryList1
            //
            controlFileVisitHistoryList1.Dock = DockStyle.Fill;
            controlFileVisitHistoryList1.Location = new Point(0, 0);
            controlFileVisitHistoryList1.Name = "controlFileVisitHistoryList1";
            controlFileVisitHistoryList1.Size = new Size(755, 523);
            controlFileVisitHistoryList1.TabIndex = 1;
            //
            // splitGroupList
            //
            splitGroupList.Location = new Point(163, 42);
            splitGroupList.MinExtra = 10;
            splitGroupList.MinSize = 10;
            splitGroupList.Name = "splitGroupList";
            splitGroupList.Size = new Size(3, 523);
            splitGroupList.TabIndex = 113;
            splitGroupList.TabStop = false;
            //
            // pnlGroupList
            //
            pnlGroupList.Controls.Add(controlFileVisitHistoryListFull1);
            pnlGroupList.Dock = DockStyle.Left;
            pnlGroupList.Location = new Point(0, 42);
            pnlGroupList.Name = "pnlGroupList";
            pnlGroupList.Size = new Size(163, 523);
            pnlGroupList.TabIndex = 112;
            //
            // controlFileVisitHistoryListFull1
            //
            controlFileVisitHistoryListFull1.Dock = DockStyle.Fill;
            controlFileVisitHistoryListFull1.Location = new Point(0, 0);
            controlFileVisitHistoryListFull1.Name = "controlFileVisitHistoryListFull1";
            controlFileVisitHistoryListFull1.Size = new Size(163, 523);
            controlFileVisitHistoryListFull1.TabIndex = 1;
            //
            // smartToolBar1
            //
            smartToolBar1.Items.AddRange(new SmartItem[] { tbSave, tbCancel, tbReports, separatorTool1, tbFullList, separatorTool2, tbRecordLabel });
            smartToolBar1.Location = new Point(0, 0);
            smartToolBar1.Name = "smartToolBar1";
            smartToolBar1.Size = new Size(921, 42);
            smartToolBar1.TabIndex = 106;
            smartToolBar1.Text = "smartToolBar1";
            smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
            //
            // tbSave
            //
            tbSave.Image = (Image)resources.GetObject("tbSave.Image");
            tbSave.Name = "tool5";
            tbSave.Tag = null;
            tbSave.ToolTipText = "Save [F7]";
            //
            // tbCancel
            //
            tbCancel.Image = (Image)resources.GetObject("tbCancel.Image");
            tbCancel.Name = "tool6";
            tbCancel.Tag = null;
            tbCancel.ToolTipText = "Cancel [F8]";
            //
            // tbReports
            //
            tbReports.Image = (Image)resources.GetObject("tbReports.Image");
            tbReports.Name = "tool9";
            tbReports.Tag = null;
            tbReports.ToolTipText = "Reports  [F10]";
            //
            // separatorTool1
            //
            separatorTool1.Name = "separatorTool1";
            separatorTool1.Tag = null;
            //
            // tbFullList
            //
            tbFullList.Image = (Image)resources.GetObject("tbFullList.Image");
            tbFullList.Name = "tool4";
            tbFullList.Tag = null;
            tbFullList.ToolTipText = "Full Visit History Fields List";
            //
            // separatorTool2
            //
            separatorTool2.Name = "separatorTool2";
            separatorTool2.Tag = null;
            //
            // tbRecordLabel
            //
            tbRecordLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbRecordLabel.Name = "tbRecordLabel";
            tbRecordLabel.Tag = null;
            tbRecordLabel.Text = "No Record Selected";
            //
            // smartMenuBar1
            //
            smartMenuBar1.Cursor = Cursors.Default;
            smartMenuBar1.Items.AddRange(new SmartItem[] { mnuFile });
            smartMenuBar1.Location = new Point(0, 0);
            smartMenuBar1.Name = "smartMenuBar1";
            smartMenuBar1.Size = new Size(921, 26);
            smartMenuBar1.TabIndex = 104;
            smartMenuBar1.Text = "smartMenuBar1";
            smartMenuBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsXP;
            smartMenuBar1.Visible = false;
            //
            // mnuFile
            //
            mnuFile.Items.AddRange(new SmartItem[] { mnuResetStatus });
            mnuFile.Name = "mnuFile2";
            mnuFile.Tag = null;
            mnuFile.Text = "File";
            //
            // mnuResetStatus
            //
            mnuResetStatus.ImageIndex = 0;
            mnuResetStatus.Name = "mnuWinRecsMenu";
            mnuResetStatus.Tag = null;
            mnuResetStatus.Text = "Re-set File Create Status";
            //
            // fControlFileVisitHistoryList
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1074, 565);
            Controls.Add(pnlControlFile);
            Controls.Add(splitHistory);
            Controls.Add(pnlHistory);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimizeBox = false;
            Name = "fControlFileVisitHistoryList";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Control File Options";
            pnlHistory.ResumeLayout(false);
            pnlControlFile.ResumeLayout(false);
            pnlFieldSetting.ResumeLayout(false);
            pnlGroupList.ResumeLayout(false);
            ((ISupportInitialize)smartToolBar1).EndInit();
            ((ISupportInitialize)smartMenuBar1).EndInit();
            ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #region Public Methods
        /// <summary>
        /// Call before showing the form; the order is needed because FillList must load the fields
        /// before Fill copies them into the controls.
        /// </summary>
        public void Build(IUser userAccount)
        {
            UserAccount = userAccount;

            VHFieldsCtrlFile = new cVisitHistoryFields(eVisitHistoryType.Basic);

            VHFieldsCtrlFile.FillList(UserAccount.UserProfile.RoleID);

            Fill();

            // For example, coder number "C01" and user name "user1" give "C01: user1 - Visit
            // History List ".
            tbRecordLabel.Text = UserAccount.UserProfile.CoderNumber + ": " + UserAccount.UserName + " - Visit History List ";
        }

        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Returns whether the form may close: true when nothing is loaded, nothing changed, or the
        /// user answers Yes (after saving) or No; false only for Cancel. Any other response falls
        /// through to true.
        /// </summary>
        private bool Check()
        {
            // something is wrong if no Control File Record exist.
            if (VHFieldsCtrlFile == null)
                return true;

            // If user made any changes, save data before opening another control file record
            if (VHFieldsCtrlFile.IsUpdated)
            {
                switch (cShowMessageWindow.Execute(eMessageType.QuestionCancel, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.SaveChangesConfirm]))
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

        /// <summary>
        /// Writes an audit record under the fixed key "vst_ctrl" with 1, then rebuilds the history
        /// panel for that same operation.
        /// </summary>
        private void AuditHistory(eOperation operation)
        {
            if (VHFieldsCtrlFile == null)
                return;

            cMaintenanceAudit.Insert(CoreController.CoreControlDetail,
                                      eMaintenanceWorkType.ControlFile,
                                      UserAccount.UserID,
                                      "vst_ctrl",
                                      1,
                                      operation);

            maintenanceHistory1.Build(CoreController, eMaintenanceWorkType.ControlFile, operation, UserAccount.UserID, "vst_ctrl");
        }

        /// <summary>
        /// Clearing each control before filling it keeps fields from being listed twice after a
        /// save refill.
        /// </summary>
        private void Fill()
        {
            // something is wrong
            if (VHFieldsCtrlFile == null)
                return;

            controlFileVisitHistoryListFull1.Clear();
            controlFileVisitHistoryListFull1.Fill(VHFieldsCtrlFile);

            controlFileVisitHistoryList1.Clear();
            controlFileVisitHistoryList1.Fill(VHFieldsCtrlFile);

            maintenanceHistory1.Build(CoreController, eMaintenanceWorkType.ControlFile, eOperation.Read, UserAccount.UserID, "vst_ctrl");

            // Cleared last so the state just loaded is not counted as a change; otherwise Check
            // would prompt on close even with no edits.
            VHFieldsCtrlFile.IsUpdated = false;
        }

        private void DoSaveRecord()
        {
            if (VHFieldsCtrlFile == null)
                return;

            // Save happens first, then the audit, then a reload from the field set, and that
            // reload also clears IsUpdated.
            cVisitHistoryFieldsSaveCommands.Execute(UserAccount.UserID, VHFieldsCtrlFile);

            AuditHistory(eOperation.Save);

            Fill();
        }

        private void DoCancelRecord()
        {
            // something is wrong
            if (VHFieldsCtrlFile == null)
                return;

            // Only Yes closes; any other answer leaves the form and its edits in place.
            if (cShowMessageWindow.Execute(eMessageType.QuestionCancel, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CancelChangesConfirm]) == eMessageResponse.Yes)
            {
                // Reset before closing so the Check run by FormClosing does not ask to save the
                // changes just discarded.
                VHFieldsCtrlFile.IsUpdated = false;
                base.Close();
            }
        }


        private void DoReportsRecord()
        {
            // something is wrong
            if (VHFieldsCtrlFile == null)
                return;

            // Reports only records a Print audit entry and refreshes the history panel.
            AuditHistory(eOperation.Print);
        }

        #endregion Private Methods

        #region Form EventHandlers
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

            // Restores the saved panel widths with a default of 150; the keys become
            // "ctrlVHHistoryW_5" and "ctrlVHGroupW_5" and match the keys written in FormClosing.
            pnlHistory.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlVHHistoryW_" + 5.ToString()],
                                                             150);

            pnlGroupList.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlVHGroupW_" + 5.ToString()],
                                                               150);
        }

        /// <summary>
        /// Add verification before running cancel and update
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape only asks to close; FormClosing still runs Check and may prompt or veto.
                base.Close();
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
                DoReportsRecord();
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // A Cancel answer stops the close, and the settings below are not saved.
            if (!Check())
            {
                e.Cancel = true;
                return;
            }

            maintenanceHistory1.KeepSettings();

            // Widths are stored as strings under the same keys FormLoad reads, so the layout is
            // restored next time.
            CoreController.CoreControlDetail.User.UserSettings["ctrlVHHistoryW_" + 5.ToString()] = pnlHistory.Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["ctrlVHGroupW_" + 5.ToString()] = pnlGroupList.Width.ToString();

            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }
        #endregion Form Event Handlers

        #region Events Handlers (Controls: Toolbars, Menus, etc ...)
        private void tbSave_Click(object sender, SmartItemClickEventArgs e)
        {
            DoSaveRecord();
        }

        private void tbCancel_Click(object sender, SmartItemClickEventArgs e)
        {
            DoCancelRecord();
        }

        private void tbReports_Click(object sender, SmartItemClickEventArgs e)
        {
            DoReportsRecord();
        }

        private void tbFullList_Click(object sender, SmartItemClickEventArgs e)
        {
            // Guard against a click before Build has supplied a user.
            if (UserAccount == null)
                return;

            fControlFileVisitHistoryFullList frm = new fControlFileVisitHistoryFullList(CoreController);

            frm.Build(UserAccount);

            // Shown modally; this form does not refill its lists after the dialog closes.
            frm.ShowDialog();
        }

        #endregion Events Handlers (Controls: Toolbars, Menus, etc ...)


        #region Real Time Events

        /// <summary>
        /// Adds the moved field to the edited list.
        /// </summary>
        private void controlFileVisitHistoryListFull1_ControlFileVisitHistoryMove(IVisitHistoryField field)
        {
            controlFileVisitHistoryList1.Include(field);
        }

        private void controlFileVisitHistoryList1_ControlFileFieldRemove(IVisitHistoryField field)
        {
            // Puts the removed field back into the full list.
            controlFileVisitHistoryListFull1.Reload(field);
        }

        #endregion Real Time Events
    }
}

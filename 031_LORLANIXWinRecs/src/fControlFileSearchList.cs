/*
 * Lets a user pick which control file fields go into a search list, with the full field list on
 * the left, the chosen list in the centre and maintenance history on the right. Build stores the
 * field set, user, operations account and module, then Fill loads both lists from the same
 * cControlFileFields object and shows the read history. A field moved out of the full list is
 * passed to Include on the chosen list, and a field removed from the chosen list is passed to
 * Reload on the full list. Save, cancel and reports come from toolbar buttons or F7, F8 and F10,
 * and closing offers to save pending changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI;

using LORLANIX.BatchInterchange;
using LORLANIX.Tools;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for fControlFileSearchList.
    /// </summary>
    public class fControlFileSearchList : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
		// in code
		private ICoreController CoreController { get; set; }
		/// <summary>
		/// Stays null until Build runs, and every action method returns early while it is null, so
		/// the buttons and keys do nothing before then.
		/// </summary>
		private cControlFileFields ControlFileFields { get; set; }
		private IUser UserAccount { get; set; }
		private IUserModuleOperations UserModuleOperationsAccount { get; set; }
		private IModule Module { get; set; }

		// forms
		private System.Windows.Forms.Panel pnlHistory;
        private MaintenanceHistory maintenanceHistory1;
        private System.Windows.Forms.Splitter splitHistory;
        private System.Windows.Forms.Panel pnlControlFile;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbSave;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbCancel;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbReports;
        private Xceed.SmartUI.Controls.ToolBar.LabelTool tbRecordLabel;
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar smartMenuBar1;
        public Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuFile;
        public Xceed.SmartUI.Controls.MenuBar.MenuItem mnuResetStatus;
        private ControlFileSearchListFull controlFileSearchListFull1;
        private ControlFileSearchList controlFileSearchList1;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
        private System.Windows.Forms.Panel pnlFieldSetting;
        private System.Windows.Forms.Splitter splitGroupList;
        private System.Windows.Forms.Panel pnlGroupList;

		/// <summary>
		/// CoreController is used at once for the window title, so it must not be null. The
		/// handlers are wired here, but they only act after Build supplies the field set.
		/// </summary>
		public fControlFileSearchList(ICoreController coreController)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// in code
			CoreController = coreController;
			ControlFileFields = null;
			UserAccount = null;
			Module = null;

			this.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.OptionControlFile];
			//
			// attach any event handlers
			this.Load += new System.EventHandler(this.FormLoad_EventHandler);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown_EventHandler);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_EventHandler);
			tbSave.Click += new SmartItemClickEventHandler(this.tbSave_Click);
			tbCancel.Click += new SmartItemClickEventHandler(this.tbCancel_Click);
			tbReports.Click += new SmartItemClickEventHandler(this.tbReports_Click);
			controlFileSearchListFull1.ControlFileSearchListMove += controlFileSearchListFull1_ControlFileSearchListMove;
			controlFileSearchList1.ControlFileFieldRemove += controlFileSearchList1_ControlFileFieldRemove;
		}

		/// <summary>
		/// Fill runs before the label is set and reads UserAccount and Module without null checks,
		/// so a non-null controlFileFields needs a non-null user and module as well.
		/// </summary>
		public void Build(cControlFileFields controlFileFields, IUser userAccount, IUserModuleOperations userModuleOperationsAccount, IModule module)
		{
			ControlFileFields = controlFileFields;
			UserAccount = userAccount;
			UserModuleOperationsAccount = userModuleOperationsAccount;
			Module = module;

			// fill details
			Fill();

			// set top bar detials
			if (Module != null)
			{
				// Only Module is checked here, yet UserAccount is also read, so a module given
				// without a user fails on this line.
				tbRecordLabel.Text = UserAccount.UserProfile.CoderNumber + ": " + UserAccount.UserName + " - " + Module.ModuleElement.ModuleTitle;
			}
		}

		/// <summary>
		/// Returns true when closing may go on. Yes saves first, No discards and Cancel stops the
		/// close. Any other reply, or no pending update, also gives true.
		/// </summary>
		private bool Check()
		{
			if (ControlFileFields == null)
				return true;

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

		/// <summary>
		/// Writes an audit row for the module, whose ID is cast to Int32 and sent as a string, then
		/// rebuilds the history pane for the same operation.
		/// </summary>
		private void AuditHistory(eOperation operation)
		{
			if (ControlFileFields == null)
				return;
				// audit
			cMaintenanceAudit.Insert(CoreController.CoreControlDetail, eMaintenanceWorkType.ControlFile, UserAccount.UserID,
				((Int32)Module.ModuleElement.ModuleID).ToString(), (Int16)1, operation);

			//	 change display mode
			maintenanceHistory1.Build(CoreController, eMaintenanceWorkType.ControlFile, operation, UserAccount.UserID, ((Int32)Module.ModuleElement.ModuleID).ToString());
		}

		/// <summary>
		/// Each list is cleared before it is filled, so calling Fill again after a save does not
		/// duplicate entries.
		/// </summary>
		private void Fill()
		{
			if (ControlFileFields == null)
				return;

			controlFileSearchListFull1.Clear();
			controlFileSearchListFull1.Fill(ControlFileFields);

			controlFileSearchList1.Clear();
			controlFileSearchList1.Fill(ControlFileFields);

			maintenanceHistory1.Build(CoreController, eMaintenanceWorkType.ControlFile, eOperation.Read, UserAccount.UserID, ((Int32)Module.ModuleElement.ModuleID).ToString());
		}

		/// <summary>
		/// Persists first, then audits, then refills, so the lists and history show the saved
		/// state.
		/// </summary>
		private void DoSaveRecord()
		{
			if (ControlFileFields == null)
				return;
			ControlFileFields.Save();
			AuditHistory(eOperation.Save);
			Fill();
		}
		private void DoCancelRecord()
		{
			if (ControlFileFields == null)
				return;

			if (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CancelChangesConfirm]) == eMessageResponse.Yes)
			{
				// Clearing the flag before Close stops Check in FormClosing from asking to save
				// the changes the user just discarded.
				ControlFileFields.IsUpdated = false;
				this.Close();
			}
		}
		private void DoReportsRecord()
		{
			if (ControlFileFields == null)
				return;
			AuditHistory(eOperation.Print);
		}

		private void FormLoad_EventHandler(object sender, EventArgs e)
		{
			cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
			// The keys built here, such as "ctrlSHistoryW_5", match the ones written in
			// FormClosing, and 150 is the fallback width.
			pnlHistory.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlSHistoryW_" + 5.ToString()], 150);
			pnlGroupList.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlSGroupW_" + 5.ToString()], 150);
		}

		/// <summary>
		/// Reaches the form before child controls only because KeyPreview is set to true in the
		/// designer code.
		/// </summary>
		private void FormKeyDown_EventHandler(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				// Closing goes through FormClosing, so unsaved changes still bring up the save
				// prompt.
				this.Close();
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F7)
			{
				DoSaveRecord();
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F8)
			{
				DoCancelRecord();
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F10)
			{
				DoReportsRecord();
			}
		} // FormKeyDown_EventHandler

		private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
		{
			// A cancelled close returns before the panel widths and screen position are stored.
			if (!Check())
			{
				e.Cancel = true;
				return;
			}

			// Lets the history control keep its own settings before the form writes its own.
			maintenanceHistory1.KeepSettings();
			// set user screen sizes.
			CoreController.CoreControlDetail.User.UserSettings["ctrlSHistoryW_" + 5.ToString()] = pnlHistory.Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["ctrlSGroupW_" + 5.ToString()] = pnlGroupList.Width.ToString();
			// save size and position
			cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
		}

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

		/// <summary>
		/// The full list raises this when a field is moved out of it, and the field is added to the
		/// chosen list.
		/// </summary>
		private void controlFileSearchListFull1_ControlFileSearchListMove(cControlFileField field)
		{
			controlFileSearchList1.Include(field);
		}

		/// <summary>
		/// The chosen list raises this when a field is removed from it, and the full list reloads
		/// that field.
		/// </summary>
		private void controlFileSearchList1_ControlFileFieldRemove(cControlFileField field)
		{
			controlFileSearchListFull1.Reload(field);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer components are released only on an explicit dispose, not during
			// finalization.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fControlFileSearchList));
			this.pnlHistory = new System.Windows.Forms.Panel();
			this.maintenanceHistory1 = new LORLANIX.WinRecs.MaintenanceHistory();
			this.splitHistory = new System.Windows.Forms.Splitter();
			this.pnlControlFile = new System.Windows.Forms.Panel();
			this.pnlFieldSetting = new System.Windows.Forms.Panel();
			this.splitGroupList = new System.Windows.Forms.Splitter();
			this.pnlGroupList = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.tbRecordLabel = new Xceed.SmartUI.Controls.ToolBar.LabelTool("No Record Selected");
			this.smartMenuBar1 = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.mnuFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("File");
			this.mnuResetStatus = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Re-set File Create Status", 0);
			this.tbSave = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.tbCancel = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.tbReports = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.controlFileSearchListFull1 = new LORLANIX.WinRecs.ControlFileSearchListFull();
			this.controlFileSearchList1 = new LORLANIX.WinRecs.ControlFileSearchList();
			this.pnlHistory.SuspendLayout();
			this.pnlControlFile.SuspendLayout();
			this.pnlFieldSetting.SuspendLayout();
			this.pnlGroupList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smartMenuBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlHistory
			// 
			this.pnlHistory.Controls.Add(this.maintenanceHistory1);
			this.pnlHistory.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlHistory.Location = new System.Drawing.Point(924, 0);
			this.pnlHistory.Name = "pnlHistory";
			this.pnlHistory.Size = new System.Drawing.Size(150, 565);
			this.pnlHistory.TabIndex = 69;
			// 
			// maintenanceHistory1
			// 
			this.maintenanceHistory1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maintenanceHistory1.Location = new System.Drawing.Point(0, 0);
			this.maintenanceHistory1.Name = "maintenanceHistory1";
			this.maintenanceHistory1.Size = new System.Drawing.Size(150, 565);
			this.maintenanceHistory1.TabIndex = 67;
			// 
			// splitHistory
			// 
			this.splitHistory.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitHistory.Location = new System.Drawing.Point(921, 0);
			this.splitHistory.Name = "splitHistory";
			this.splitHistory.Size = new System.Drawing.Size(3, 565);
			this.splitHistory.TabIndex = 70;
			this.splitHistory.TabStop = false;
			// 
			// pnlControlFile
			// 
			this.pnlControlFile.Controls.Add(this.pnlFieldSetting);
			this.pnlControlFile.Controls.Add(this.splitGroupList);
			this.pnlControlFile.Controls.Add(this.pnlGroupList);
			this.pnlControlFile.Controls.Add(this.smartToolBar1);
			this.pnlControlFile.Controls.Add(this.smartMenuBar1);
			this.pnlControlFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlControlFile.Location = new System.Drawing.Point(0, 0);
			this.pnlControlFile.Name = "pnlControlFile";
			this.pnlControlFile.Size = new System.Drawing.Size(921, 565);
			this.pnlControlFile.TabIndex = 71;
			// 
			// pnlFieldSetting
			// 
			this.pnlFieldSetting.Controls.Add(this.controlFileSearchList1);
			this.pnlFieldSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFieldSetting.Location = new System.Drawing.Point(166, 68);
			this.pnlFieldSetting.Name = "pnlFieldSetting";
			this.pnlFieldSetting.Size = new System.Drawing.Size(755, 497);
			this.pnlFieldSetting.TabIndex = 114;
			// 
			// splitGroupList
			// 
			this.splitGroupList.Location = new System.Drawing.Point(163, 68);
			this.splitGroupList.MinExtra = 10;
			this.splitGroupList.MinSize = 10;
			this.splitGroupList.Name = "splitGroupList";
			this.splitGroupList.Size = new System.Drawing.Size(3, 497);
			this.splitGroupList.TabIndex = 113;
			this.splitGroupList.TabStop = false;
			// 
			// pnlGroupList
			// 
			this.pnlGroupList.Controls.Add(this.controlFileSearchListFull1);
			this.pnlGroupList.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlGroupList.Location = new System.Drawing.Point(0, 68);
			this.pnlGroupList.Name = "pnlGroupList";
			this.pnlGroupList.Size = new System.Drawing.Size(163, 497);
			this.pnlGroupList.TabIndex = 112;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
			this.tbSave,
			this.tbCancel,
			this.tbReports,
			this.separatorTool1,
			this.tbRecordLabel});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 26);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(921, 42);
			this.smartToolBar1.TabIndex = 106;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.VS2005;
			// 
			// separatorTool1
			// 
			this.separatorTool1.Name = "separatorTool1";
			// 
			// tbRecordLabel
			// 
			this.tbRecordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRecordLabel.Name = "tbRecordLabel";
			this.tbRecordLabel.Text = "No Record Selected";
			// 
			// smartMenuBar1
			// 
			this.smartMenuBar1.Cursor = System.Windows.Forms.Cursors.Default;
			this.smartMenuBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
			this.mnuFile});
			this.smartMenuBar1.Location = new System.Drawing.Point(0, 0);
			this.smartMenuBar1.Name = "smartMenuBar1";
			this.smartMenuBar1.Size = new System.Drawing.Size(921, 26);
			this.smartMenuBar1.TabIndex = 104;
			this.smartMenuBar1.Text = "smartMenuBar1";
			this.smartMenuBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.smartMenuBar1.Visible = false;
			// 
			// mnuFile
			// 
			this.mnuFile.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
			this.mnuResetStatus});
			this.mnuFile.Name = "mnuFile2";
			this.mnuFile.Text = "File";
			// 
			// mnuResetStatus
			// 
			this.mnuResetStatus.ImageIndex = 0;
			this.mnuResetStatus.Name = "mnuWinRecsMenu";
			this.mnuResetStatus.Text = "Re-set File Create Status";
			// 
			// tbSave
			// 
			this.tbSave.Image = ((System.Drawing.Image)(resources.GetObject("tbSave.Image")));
			this.tbSave.Name = "tool5";
			this.tbSave.ToolTipText = "Save [F7]";
			// 
			// tbCancel
			// 
			this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
			this.tbCancel.Name = "tool6";
			this.tbCancel.ToolTipText = "Cancel [F8]";
			// 
			// tbReports
			// 
			this.tbReports.Image = ((System.Drawing.Image)(resources.GetObject("tbReports.Image")));
			this.tbReports.Name = "tool9";
			this.tbReports.ToolTipText = "Reports  [F10]";
			// 
			// controlFileSearchListFull1
			// 
			this.controlFileSearchListFull1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlFileSearchListFull1.Location = new System.Drawing.Point(0, 0);
			this.controlFileSearchListFull1.Name = "controlFileSearchListFull1";
			this.controlFileSearchListFull1.Size = new System.Drawing.Size(163, 497);
			this.controlFileSearchListFull1.TabIndex = 1;
			// 
			// controlFileSearchList1
			// 
			this.controlFileSearchList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlFileSearchList1.Location = new System.Drawing.Point(0, 0);
			this.controlFileSearchList1.Name = "controlFileSearchList1";
			this.controlFileSearchList1.Size = new System.Drawing.Size(755, 497);
			this.controlFileSearchList1.TabIndex = 78;
			// 
			// fControlFileSearchList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1074, 565);
			this.Controls.Add(this.pnlControlFile);
			this.Controls.Add(this.splitHistory);
			this.Controls.Add(this.pnlHistory);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "fControlFileSearchList";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Control File Options";
			this.pnlHistory.ResumeLayout(false);
			this.pnlControlFile.ResumeLayout(false);
			this.pnlFieldSetting.ResumeLayout(false);
			this.pnlGroupList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smartMenuBar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

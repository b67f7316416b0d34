/*
 * A Windows Forms window for editing the field settings of a control file: a header list on the
 * left, a settings pane in the middle and a maintenance history panel on the right. After
 * construction, Build hands in the field collection, user, module operations account and module,
 * and Fill loads the list, clears the settings pane and shows read history. Picking a field in the
 * list keeps the pending settings and refills the pane for that field. Editing a setting reloads
 * its list entry. Save, cancel and report commands come from the toolbar or F7, F8 and F10.
 * Closing asks about unsaved changes and stores the panel widths and screen settings in the user's
 * settings.
 */
#region Using

using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.UIStyle;
#endregion

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Until Build supplies a field collection, ControlFileFields is null, so save, cancel, report
    /// and fill return at once and closing needs no confirmation.
    /// </summary>
    public class fControlFileHeader : Form
    {
        #region Class Data Members
        private System.ComponentModel.IContainer components;
        private Panel pnlHistory;
        private MaintenanceHistory maintenanceHistory1;
        private Splitter splitHistory;
        private Panel pnlControlFile;
        private Panel pnlFieldSetting;
        private ControlFileFieldSettings controlFileFieldSettings1;
        private Splitter splitGroupList;
        private Panel pnlGroupList;
        private SmartToolBar smartToolBar1;
        private Tool tbSave;
        private Tool tbCancel;
        private Tool tbReports;
        private LabelTool tbRecordLabel;
        private SmartMenuBar smartMenuBar1;
        public MainMenuItem mnuFile;
        public MenuItem mnuResetStatus;
        private SeparatorTool separatorTool1;
        private ControlFileHeaderList controlFileHeaderList1;
        #endregion

        #region Construction - Destruction
        /// <summary>
        /// The core controller must be non-null, because the caption is read from its string
        /// resources before anything else. The same controller later supplies message texts and
        /// user settings.
        /// </summary>
        public fControlFileHeader(ClassInterfaces.ICoreController coreController)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Interface Data Members Update
            //
            CoreController = coreController;

            //
            // Class Data Member Updates
            //
            ControlFileFields = null;
            // These stay null until Build. Later methods guard only on ControlFileFields yet
            // dereference UserAccount and Module, so Build is expected to supply them together.
            UserAccount = null;
            Module = null;

            //
            // Form Captions Retrieved from Core Control Reference
            //
            Text = CoreController.CoreControlDetail.StringResource[ClassInterfaces.eStringResourceCaptions.OptionControlFile];

            //
            // Events Callbacks
            //
            Load += new EventHandler(FormLoad_EventHandler);
            KeyDown += new KeyEventHandler(FormKeyDown_EventHandler);
            FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);

            //
            // - Toolbar Event Callbacks
            //
            tbSave.Click += new SmartItemClickEventHandler(tbSave_Click);
            tbCancel.Click += new SmartItemClickEventHandler(tbCancel_Click);
            tbReports.Click += new SmartItemClickEventHandler(tbReports_Click);

            // These two subscriptions keep the header list and the settings pane in step; each
            // handler updates the other control.
            controlFileHeaderList1.ControlFileFieldListSelect += new ControlFileFieldSelectEventHandler
                (controlFileHeaderList1_ControlFileFieldListSelect);
            controlFileFieldSettings1.ControlFileFieldSettingUpdate += new ControlFileFieldSettingUpdateEventHandler
                (controlFileFieldSettings1_ControlFileFieldSettingUpdate);
        }
        #endregion

        #region Define Properties
        private ClassInterfaces.ICoreController CoreController { get; set; }
        private cControlFileFields ControlFileFields { get; set; }
        private ClassInterfaces.IUser UserAccount { get; set; }
        private ClassInterfaces.IUserModuleOperations UserModuleOperationsAccount { get; set; }
        private ClassInterfaces.IModule Module { get; set; }
        private int GroupID { get; set; }
        #endregion

        #region Constructor Overloads

        /// <summary>
        /// Fill runs before the toolbar label is set, so a null field collection still lets the
        /// label change when a module is given. For example, coder number 12, user "smith" and
        /// module title "Recs" show as "12: smith - Recs".
        /// </summary>
        public void Build(cControlFileFields controlFileFields,
                          ClassInterfaces.IUser userAccount,
                          ClassInterfaces.IUserModuleOperations userModuleOperationsAccount,
                          ClassInterfaces.IModule module)
        {
            ControlFileFields = controlFileFields;
            UserAccount = userAccount;
            UserModuleOperationsAccount = userModuleOperationsAccount;
            Module = module;

            Fill();

            // Only Module is tested here, but UserAccount and its profile are also read, so both
            // must be present whenever a module is passed.
            if (Module != null)
            {
                tbRecordLabel.Text = UserAccount.UserProfile.CoderNumber + ": " +
                                     UserAccount.UserName + " - " +
                                     Module.ModuleElement.ModuleTitle;
            }
        }
        #endregion
        #region Class Methods

        /// <summary>
        /// Returns whether the form may close. Yes saves and allows it, No allows it and drops the
        /// changes, and Cancel blocks it. Any other response, or an unchanged collection, also
        /// allows closing.
        /// </summary>
        private bool Check()
        {
            if (ControlFileFields == null)
            {
                return true;
            }

            if (ControlFileFields.IsUpdated)
            {
                switch (cShowMessageWindow.Execute(ClassInterfaces.eMessageType.QuestionCancel,
                    CoreController.CoreControlDetail.StringResource[ClassInterfaces.eStringResourceMessages.SaveChangesConfirm]))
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
        /// Writes one audit row keyed by the module ID, cast to int and then to text. It then
        /// rebuilds the history panel for the same operation, so the panel shows the new entry.
        /// </summary>
        private void AuditHistory(ClassInterfaces.eOperation operation)
        {
            if (ControlFileFields == null)
            {
                return;
            }

            cMaintenanceAudit.Insert(CoreController.CoreControlDetail, eMaintenanceWorkType.ControlFile,
                UserAccount.UserID, ((int)Module.ModuleElement.ModuleID).ToString(), 1, operation);

            maintenanceHistory1.Build(CoreController, eMaintenanceWorkType.ControlFile, operation,
                UserAccount.UserID, ((int)Module.ModuleElement.ModuleID).ToString());
        }
        /// <summary>
        /// The settings pane is cleared rather than refilled, so after each fill no field is being
        /// edited until one is picked in the list again. The history panel is rebuilt as a Read
        /// operation.
        /// </summary>
        private void Fill()
        {
            if (ControlFileFields == null)
            {
                return;
            }

            controlFileHeaderList1.Clear();
            
            controlFileHeaderList1.Fill(ControlFileFields);
         
            controlFileFieldSettings1.Clear();

            maintenanceHistory1.Build(CoreController, eMaintenanceWorkType.ControlFile,
                ClassInterfaces.eOperation.Read, UserAccount.UserID, ((int)Module.ModuleElement.ModuleID).ToString());
        }
        /// <summary>
        /// Keep runs first so that edits still in the settings pane reach the field collection
        /// before Save writes it. Fill afterwards reloads the list and empties the pane.
        /// </summary>
        private void DoSaveRecord()
        {
            if (ControlFileFields == null)
            {
                return;
            }

            controlFileFieldSettings1.Keep();

            ControlFileFields.Save();

            AuditHistory(ClassInterfaces.eOperation.Save);

            Fill();
        }
        /// <summary>
        /// Any answer other than Yes leaves the form open with its changes intact.
        /// </summary>
        private void DoCancelRecord()
        {
            if (ControlFileFields == null)
            {
                return;
            }

            switch (cShowMessageWindow.Execute(ClassInterfaces.eMessageType.QuestionCancel,
                CoreController.CoreControlDetail.StringResource[ClassInterfaces.eStringResourceMessages.CancelChangesConfirm]))
            {
                case eMessageResponse.Yes:

                    // Clearing the flag before Close stops the closing handler's Check from asking
                    // about saving the changes the user just chose to discard.
                    ControlFileFields.IsUpdated = false;

                    Close();

                    break;
            }
        }
        /// <summary>
        /// Records a Print operation in the audit table and the history panel.
        /// </summary>
        private void DoReportsRecord()
        {
            if (ControlFileFields == null)
            {
                return;
            }

            AuditHistory(ClassInterfaces.eOperation.Print);
        }

        #endregion
        #region Form Event Callbacks
        /// <summary>
        /// The panel widths are read from user settings keyed by a prefix plus the numeric control
        /// file work type. These are the same keys the closing handler writes. 150 is passed along
        /// with each setting and matches the designer widths.
        /// </summary>
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

            pnlHistory.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["ctrlHHistoryW_" + ((int)eMaintenanceWorkType.ControlFile).ToString()], 150);

            pnlGroupList.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["ctrlHGroupW_" + ((int)eMaintenanceWorkType.ControlFile).ToString()], 150);
        }
        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while a child control
        /// has focus. Escape goes through Close and therefore through the closing prompt.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                DoSaveRecord();
            }
            else if (e.KeyCode == Keys.F8)
            {
                DoCancelRecord();
            }
            else if (e.KeyCode == Keys.F10)
            {
                DoReportsRecord();
            }
        }
        /// <summary>
        /// Keep comes before Check so that edits still in the settings pane are pushed into the
        /// field collection before its update flag is tested.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            controlFileFieldSettings1.Keep();


            if (!Check())
            {
                // When the close is cancelled, the method returns before any layout is stored, so
                // widths are only saved when the window really closes.
                e.Cancel = true;
                return;
            }

            maintenanceHistory1.KeepSettings();

            CoreController.CoreControlDetail.User.UserSettings
                [("ctrlHHistoryW_" + ((int)eMaintenanceWorkType.ControlFile).ToString())]
                = pnlHistory.Width.ToString();

            CoreController.CoreControlDetail.User.UserSettings
                [("ctrlHGroupW_" + ((int)eMaintenanceWorkType.ControlFile).ToString())]
                = pnlGroupList.Width.ToString();

            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        #endregion
        #region ToolBar Event Callbacks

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


        #endregion

        /// <summary>
        /// Keep stores the edits for the field currently shown before Fill replaces the pane with
        /// the newly selected field.
        /// </summary>
        private void controlFileHeaderList1_ControlFileFieldListSelect(cControlFileField field)
        {
            controlFileFieldSettings1.Keep();

            controlFileFieldSettings1.Fill(CoreController, ControlFileFields, field);
        }

        /// <summary>
        /// Reloading just the changed field lets the list show the new setting without a full
        /// refill, which would also clear the settings pane.
        /// </summary>
        private void controlFileFieldSettings1_ControlFileFieldSettingUpdate(cControlFileField field)
        {
            controlFileHeaderList1.Reload(field);
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components owns the toolbar and menu bar, which were created with it in
                // InitializeComponent, so disposing it releases them.
                if( components != null ) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fControlFileHeader));
            this.pnlHistory = new System.Windows.Forms.Panel();
            this.maintenanceHistory1 = new LORLANIX.WinRecs.MaintenanceHistory();
            this.splitHistory = new System.Windows.Forms.Splitter();
            this.pnlControlFile = new System.Windows.Forms.Panel();
            this.pnlFieldSetting = new System.Windows.Forms.Panel();
            this.controlFileFieldSettings1 = new LORLANIX.WinRecs.ControlFileFieldSettings();
            this.splitGroupList = new System.Windows.Forms.Splitter();
            this.pnlGroupList = new System.Windows.Forms.Panel();
            this.controlFileHeaderList1 = new LORLANIX.WinRecs.ControlFileHeaderList();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.tbSave = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbCancel = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbReports = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.tbRecordLabel = new Xceed.SmartUI.Controls.ToolBar.LabelTool("No Record Selected");
            this.smartMenuBar1 = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.mnuFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("File");
            this.mnuResetStatus = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Re-set File Create Status", 0);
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
            this.pnlFieldSetting.Controls.Add(this.controlFileFieldSettings1);
            this.pnlFieldSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFieldSetting.Location = new System.Drawing.Point(166, 68);
            this.pnlFieldSetting.Name = "pnlFieldSetting";
            this.pnlFieldSetting.Size = new System.Drawing.Size(755, 497);
            this.pnlFieldSetting.TabIndex = 114;
            // 
            // controlFileFieldSettings1
            // 
            this.controlFileFieldSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlFileFieldSettings1.Location = new System.Drawing.Point(0, 0);
            this.controlFileFieldSettings1.Name = "controlFileFieldSettings1";
            this.controlFileFieldSettings1.Size = new System.Drawing.Size(755, 497);
            this.controlFileFieldSettings1.TabIndex = 71;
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
            this.pnlGroupList.Controls.Add(this.controlFileHeaderList1);
            this.pnlGroupList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGroupList.Location = new System.Drawing.Point(0, 68);
            this.pnlGroupList.Name = "pnlGroupList";
            this.pnlGroupList.Size = new System.Drawing.Size(163, 497);
            this.pnlGroupList.TabIndex = 112;
            // 
            // controlFileHeaderList1
            // 
            this.controlFileHeaderList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlFileHeaderList1.Location = new System.Drawing.Point(0, 0);
            this.controlFileHeaderList1.Name = "controlFileHeaderList1";
            this.controlFileHeaderList1.Size = new System.Drawing.Size(163, 497);
            this.controlFileHeaderList1.TabIndex = 1;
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
            this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Standard;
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
            // separatorTool1
            // 
            this.separatorTool1.Name = "separatorTool1";
            // 
            // tbRecordLabel
            // 
            this.tbRecordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.smartMenuBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Standard;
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
            // fControlFileHeader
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
            this.Name = "fControlFileHeader";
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

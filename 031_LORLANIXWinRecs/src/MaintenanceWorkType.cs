using System.ComponentModel;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// One kind of maintenance work (eMaintenanceWorkType) over its elements: the toolbar on top, the
    /// elements' menu nodes on the left and the selected work area on the right. The toolbar drives
    /// the record cycle (Find, New, Edit, Save, Cancel) through the IMaintenanceElements; the tree
    /// swaps the work area, which keeps its values into the elements before it is released.
    /// The menu bar above the toolbar shows while the work area asks for an item of it (ShowMenuItem)
    /// and hands a click on the item to the work area (ExecuteMenu).
    /// fMaintenance hosts it. Written from its callers (cLoadOptionsWorkType, cLoadSystemMaintWorkType,
    /// cLoadToolsWorkType, cDockWindowManager, the work areas) on the pattern of fEditEngine_old.
    /// </summary>
    public class MaintenanceWorkType : UserControl, IMaintenanceWorkType
    {
        private IContainer components;
        private MaintenanceMenubar maintenanceMenubar1;
        private MaintenanceToolbar maintenanceToolbar1;
        private MaintenanceTreeView maintenanceTreeView1;
        private Splitter splitter1;
        private MaintenanceWorkArea maintenanceWorkArea1;

        public MaintenanceWorkType(eMaintenanceWorkType maintenanceWorkType, IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            WorkType = maintenanceWorkType;
            MaintenanceElements = maintenanceElements;
            WorkAreaType = null;
            CurrentWorkAreaType = eMaintenanceWorkAreaType.None;
            MaintenanceSettings = null;

            maintenanceMenubar1.MaintenanceMenuClick += new MaintenanceMenuClickEvent(maintenanceMenubar1_MaintenanceMenuClick);
            maintenanceToolbar1.MaintenanceActionClick += new MaintenanceActionClickEvent(maintenanceToolbar1_MaintenanceActionClick);
            maintenanceTreeView1.MaintenanceWorkAreaSelect += new MaintenanceWorkAreaSelectEvent(maintenanceTreeView1_MaintenanceWorkAreaSelect);
            maintenanceTreeView1.MaintenanceWorkAreaValuesSelect += new MaintenanceWorkAreaValuesSelectEvent(maintenanceTreeView1_MaintenanceWorkAreaValuesSelect);
        }

        public event MaintenanceTerminateEventHandler MaintenanceTerminate;

        public eMaintenanceWorkType WorkType { get; private set; }

        public string FormCaption
        {
            get { return MaintenanceElements == null ? "" : MaintenanceElements.Caption; }
        }

        private IMaintenanceElements MaintenanceElements { get; set; }
        private IMaintenanceWorkAreaType WorkAreaType { get; set; }
        private eMaintenanceWorkAreaType CurrentWorkAreaType { get; set; }
        private IMaintenanceSettings MaintenanceSettings { get; set; }

        private ICoreController CoreController
        {
            get { return MaintenanceElements.CoreController; }
        }

        #region IMaintenanceWorkType

        /// <summary>
        /// Null elements (a work type the loaders do not know) leave an empty window.
        /// </summary>
        public void Build()
        {
            if (MaintenanceElements == null)
            {
                return;
            }

            MaintenanceElements.MaintenanceWorkType = this;
            MaintenanceElements.UpdateRecordState += new UpdateMaintenanceStateEventHandler(maintenanceElements_UpdateRecordState);
            MaintenanceElements.MaintenanceTerminate += new MaintenanceTerminateEventHandler(maintenanceElements_MaintenanceTerminate);

            maintenanceMenubar1.Visible = maintenanceMenubar1.Build(WorkType);
            maintenanceToolbar1.Build(WorkType, CoreController.CoreControlDetail.User.IsLORLANIXCoder);

            if (MaintenanceElements.MaintenanceMenuNodes != null)
            {
                maintenanceTreeView1.Build(MaintenanceElements.MaintenanceMenuNodes.LoadMaintenanceMenuItems());
            }

            UpdateTools(MaintenanceElements.RecordState);
        }

        /// <summary>
        /// The settings name the work area to open (and what it shows, e.g. a batch period).
        /// </summary>
        public void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            MaintenanceSettings = maintenanceSettings;

            if (MaintenanceElements == null || maintenanceSettings == null)
            {
                return;
            }

            maintenanceTreeView1.SelectNode(maintenanceSettings.MaintenanceWorkAreaType);
            ShowWorkArea(maintenanceSettings.MaintenanceWorkAreaType, MaintenanceElements.GetWorkAreaType(maintenanceSettings.MaintenanceWorkAreaType));
        }

        public void KeepSettings()
        {
            if (WorkAreaType != null)
            {
                WorkAreaType.KeepSettings();
            }
        }

        /// <summary>
        /// Opens the first work area of the menu, unless the settings opened one already.
        /// </summary>
        public void SelectDefault()
        {
            if (WorkAreaType == null)
            {
                maintenanceTreeView1.SelectDefault();
            }
        }

        public void ShowMenuItem(eMaintenanceMenu maintenanceMenu, bool show)
        {
            maintenanceMenubar1.Visible = maintenanceMenubar1.ShowMenuItem(maintenanceMenu, show);
        }

        public void ShowToolItem(eMaintenanceAction maintenanceAction, bool show)
        {
            maintenanceToolbar1.ShowToolItem(maintenanceAction, show);
        }

        public void UnlockToolItem(eMaintenanceAction maintenanceAction, bool unlock)
        {
            maintenanceToolbar1.UnlockToolItem(maintenanceAction, unlock);
        }

        public void PerformKey(Keys keyCode)
        {
            maintenanceToolbar1.PerformKey(keyCode);
        }

        public void UpdateLabel(string label)
        {
            maintenanceToolbar1.Label = label;
        }

        /// <summary>
        /// True while a new or edited record holds changes not yet saved.
        /// </summary>
        public bool CheckUpdated()
        {
            if (MaintenanceElements == null || WorkAreaType == null)
            {
                return false;
            }

            return (MaintenanceElements.RecordState == eMaintRecordState.New || MaintenanceElements.RecordState == eMaintRecordState.Edit)
                && WorkAreaType.IsUpdated;
        }

        #endregion

        #region record cycle

        /// <summary>
        /// Returns true when the caller may go on: nothing unsaved, or the user chose Yes (saved) or No.
        /// </summary>
        private bool Check()
        {
            if (!CheckUpdated())
            {
                return true;
            }

            switch (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.SaveChangesConfirm]))
            {
                case eMessageResponse.Yes:
                    return DoSaveRecord();
                case eMessageResponse.NO:
                    return true;
                default:
                    return false;
            }
        }

        private void FillRecord(long recordID)
        {
            if (recordID > 0)
            {
                MaintenanceElements.Fill(recordID);
            }
            else
            {
                MaintenanceElements.Clear();
            }

            // The elements raise Read before they load the record's values: the label is read once they are loaded.
            UpdateTools(MaintenanceElements.RecordState);
            DoExecuteAction(eMaintenanceAction.Fill);
        }

        private long SelectRecord(IQuerySearch querySearch)
        {
            fQueryResults queryResults = new fQueryResults(CoreController.CoreControlDetail, querySearch, true, true);
            queryResults.ShowDialog();

            return cCommonMethods.ParseLong(queryResults.QueryResult.SelectValue);
        }

        private void DoFindRecord()
        {
            if (!Check())
            {
                return;
            }

            IQuerySearch querySearch = MaintenanceElements.GetQuerySearch();

            if (querySearch == null)
            {
                return;
            }

            long recordID = SelectRecord(querySearch);

            if (recordID > 0)
            {
                FillRecord(recordID);
            }
        }

        private void DoNewRecord()
        {
            if (!MaintenanceElements.CheckAccess(eAccessCheck.New) || !Check())
            {
                return;
            }

            // Screens with a "new from" list (e.g. a user copied from a role) pick the source first.
            long selectID = 0;
            IQuerySearch queryNew = MaintenanceElements.GetQueryNew();

            if (queryNew != null)
            {
                selectID = SelectRecord(queryNew);

                if (selectID <= 0)
                {
                    return;
                }
            }

            MaintenanceElements.New(selectID);

            DoExecuteAction(eMaintenanceAction.New);
        }

        private void DoEditRecord()
        {
            if (!MaintenanceElements.CheckAccess(eAccessCheck.Full) || MaintenanceElements.RecordState != eMaintRecordState.Read)
            {
                return;
            }

            MaintenanceElements.RecordState = eMaintRecordState.Edit;
            UpdateTools(eMaintRecordState.Edit);

            DoExecuteAction(eMaintenanceAction.Edit);
        }

        /// <summary>
        /// Keep copies the work area's values into the elements; the elements' rules then decide.
        /// A rule that fails is shown in the message view and nothing is saved.
        /// </summary>
        private bool DoSaveRecord()
        {
            if (MaintenanceElements.RecordState != eMaintRecordState.New && MaintenanceElements.RecordState != eMaintRecordState.Edit)
            {
                return false;
            }

            if (!MaintenanceElements.CheckAccess(eAccessCheck.Save))
            {
                return false;
            }

            if (WorkAreaType != null && !WorkAreaType.ExecuteAction(eMaintenanceAction.Keep))
            {
                return false;
            }

            if (!DoVerifyRecord())
            {
                return false;
            }

            MaintenanceElements.Save();
            FillRecord(MaintenanceElements.RecordID);

            return true;
        }

        private void DoCancelRecord()
        {
            if (MaintenanceElements.RecordState != eMaintRecordState.New && MaintenanceElements.RecordState != eMaintRecordState.Edit)
            {
                return;
            }

            // A new record has nothing stored to go back to; an edited one is read again.
            FillRecord(MaintenanceElements.RecordState == eMaintRecordState.New ? 0 : MaintenanceElements.RecordID);
        }

        /// <summary>
        /// The work area's own checks come first: a work area whose Verify fails (it shows its message)
        /// stops here. Then shows every message of the elements' rules whose ShowMessage is set, hides the others.
        /// </summary>
        private bool DoVerifyRecord()
        {
            if (!DoExecuteAction(eMaintenanceAction.Verify))
            {
                return false;
            }

            if (MaintenanceElements.MaintenanceValidate == null)
            {
                return true;
            }

            bool isValid = true;

            foreach (cMaintenanceMessage message in MaintenanceElements.MaintenanceValidate.Validation())
            {
                if (message == null)
                {
                    continue;
                }

                string messageKey = message.ControlName + message.MessageNumber;

                if (message.ShowMessage)
                {
                    isValid = false;
                    maintenanceWorkArea1.VisibleMessageView = true;
                    maintenanceWorkArea1.AddMessage(message.ControlName, messageKey, message.MessageText);
                }
                else
                {
                    maintenanceWorkArea1.HideMessage(messageKey);
                }
            }

            return isValid;
        }

        /// <summary>The work area's answer to the action; true when no work area is shown.</summary>
        private bool DoExecuteAction(eMaintenanceAction maintenanceAction)
        {
            return WorkAreaType == null || WorkAreaType.ExecuteAction(maintenanceAction);
        }

        /// <summary>
        /// Find and New need no record; Edit needs one read; Save and Cancel need one new or edited.
        /// </summary>
        private void UpdateTools(eMaintRecordState recordState)
        {
            bool hasRecord = recordState == eMaintRecordState.Read || recordState == eMaintRecordState.New || recordState == eMaintRecordState.Edit;
            bool isChanging = recordState == eMaintRecordState.New || recordState == eMaintRecordState.Edit;

            maintenanceToolbar1.UnlockToolItem(eMaintenanceAction.Find, !isChanging);
            maintenanceToolbar1.UnlockToolItem(eMaintenanceAction.New, !isChanging);
            maintenanceToolbar1.UnlockToolItem(eMaintenanceAction.Edit, recordState == eMaintRecordState.Read);
            maintenanceToolbar1.UnlockToolItem(eMaintenanceAction.Save, isChanging);
            maintenanceToolbar1.UnlockToolItem(eMaintenanceAction.Cancel, isChanging);
            maintenanceToolbar1.UnlockToolItem(eMaintenanceAction.Verify, hasRecord);
            maintenanceToolbar1.UnlockToolItem(eMaintenanceAction.Reports, hasRecord);

            // The pages of a record that spans several work areas show that record: they open once one is read or new.
            maintenanceTreeView1.Enabled = hasRecord || !MaintenanceElements.UseMultipleWorkArea;

            maintenanceToolbar1.Label = hasRecord ? MaintenanceElements.Label : CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NoRecordSelect];
        }

        /// <summary>
        /// The work area leaving keeps its values (Release); a null work area (a screen that opened
        /// a dialog instead, e.g. notes) leaves the current one in place.
        /// </summary>
        private void ShowWorkArea(eMaintenanceWorkAreaType maintenanceWorkAreaType, IMaintenanceWorkAreaType workAreaType)
        {
            if (workAreaType == null)
            {
                maintenanceTreeView1.SelectNode(CurrentWorkAreaType);
                return;
            }

            if (WorkAreaType != null && MaintenanceElements.RecordState != eMaintRecordState.Idle)
            {
                WorkAreaType.ExecuteAction(eMaintenanceAction.Release);
            }

            WorkAreaType = workAreaType;
            CurrentWorkAreaType = maintenanceWorkAreaType;

            maintenanceWorkArea1.Build(WorkAreaType);

            if (MaintenanceSettings != null && MaintenanceSettings.MaintenanceWorkAreaType == maintenanceWorkAreaType)
            {
                WorkAreaType.FillMaintenanceSettings(MaintenanceSettings);
            }

            WorkAreaType.ExecuteAction(eMaintenanceAction.Fill);
        }

        #endregion

        #region event handlers

        private void maintenanceMenubar1_MaintenanceMenuClick(eMaintenanceMenu maintenanceMenu)
        {
            if (WorkAreaType != null)
            {
                WorkAreaType.ExecuteMenu(maintenanceMenu);
            }
        }

        private void maintenanceToolbar1_MaintenanceActionClick(eMaintenanceAction maintenanceAction)
        {
            if (MaintenanceElements == null)
            {
                return;
            }

            switch (maintenanceAction)
            {
                case eMaintenanceAction.Find:    DoFindRecord();   break;
                case eMaintenanceAction.New:     DoNewRecord();    break;
                case eMaintenanceAction.Edit:    DoEditRecord();   break;
                case eMaintenanceAction.Save:    DoSaveRecord();   break;
                case eMaintenanceAction.Cancel:  DoCancelRecord(); break;
                case eMaintenanceAction.Verify:  DoVerifyRecord(); break;
                case eMaintenanceAction.Reports: DoExecuteAction(eMaintenanceAction.Print); break;
                default:                         DoExecuteAction(maintenanceAction); break;
            }
        }

        private void maintenanceTreeView1_MaintenanceWorkAreaSelect(eMaintenanceWorkAreaType currentWorkAreaType, eMaintenanceWorkAreaType selectWorkAreaType)
        {
            if (MaintenanceElements == null)
            {
                return;
            }

            // The work area made next shows the menu items it asks for; those of the one before are hidden.
            maintenanceMenubar1.Visible = maintenanceMenubar1.Build(WorkType);
            ShowWorkArea(selectWorkAreaType, MaintenanceElements.GetWorkAreaType(selectWorkAreaType));
        }

        private void maintenanceTreeView1_MaintenanceWorkAreaValuesSelect(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            if (MaintenanceElements == null)
            {
                return;
            }

            MaintenanceElements.MaintenanceWorkAreaTypeAttributes = maintenanceWorkAreaTypeAttributes;
            ShowWorkArea(CurrentWorkAreaType, MaintenanceElements.GetWorkAreaType(maintenanceWorkAreaTypeAttributes));
        }

        private void maintenanceElements_UpdateRecordState(eMaintRecordState recordState)
        {
            UpdateTools(recordState);
        }

        private void maintenanceElements_MaintenanceTerminate()
        {
            if (MaintenanceTerminate != null)
            {
                MaintenanceTerminate();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (MaintenanceElements != null)
                {
                    MaintenanceElements.Terminate();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.maintenanceMenubar1 = new MaintenanceMenubar();
            this.maintenanceToolbar1 = new MaintenanceToolbar();
            this.maintenanceTreeView1 = new MaintenanceTreeView();
            this.splitter1 = new Splitter();
            this.maintenanceWorkArea1 = new MaintenanceWorkArea();
            this.SuspendLayout();
            // 
            // maintenanceMenubar1
            // 
            this.maintenanceMenubar1.Dock = DockStyle.Top;
            this.maintenanceMenubar1.Name = "maintenanceMenubar1";
            // 
            // maintenanceToolbar1
            // 
            this.maintenanceToolbar1.Dock = DockStyle.Top;
            this.maintenanceToolbar1.Name = "maintenanceToolbar1";
            this.maintenanceToolbar1.TabIndex = 0;
            // 
            // maintenanceTreeView1
            // 
            this.maintenanceTreeView1.Dock = DockStyle.Left;
            this.maintenanceTreeView1.Name = "maintenanceTreeView1";
            this.maintenanceTreeView1.Size = new System.Drawing.Size(200, 480);
            this.maintenanceTreeView1.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Dock = DockStyle.Left;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 480);
            this.splitter1.TabStop = false;
            // 
            // maintenanceWorkArea1
            // 
            this.maintenanceWorkArea1.Dock = DockStyle.Fill;
            this.maintenanceWorkArea1.Name = "maintenanceWorkArea1";
            this.maintenanceWorkArea1.TabIndex = 2;
            // 
            // MaintenanceWorkType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.maintenanceWorkArea1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.maintenanceTreeView1);
            this.Controls.Add(this.maintenanceToolbar1);
            this.Controls.Add(this.maintenanceMenubar1);
            this.Name = "MaintenanceWorkType";
            this.Size = new System.Drawing.Size(800, 540);
            this.ResumeLayout(false);
        }
    }
}

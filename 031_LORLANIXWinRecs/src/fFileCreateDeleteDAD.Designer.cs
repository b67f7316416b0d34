namespace LORLANIX.WinRecs
{
    using LORLANIX.DataAccess;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class fFileCreateDeleteDAD : System.Windows.Forms.Form
    {
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip tsEMT;
        private System.Windows.Forms.ToolStripButton tsbBatchVerify;
        private System.Windows.Forms.ToolStripButton tsbFileCreate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbBatchReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.Panel pnlSettings;
        private FC_DAD_CIHI_Delete fc_Control;
        private FC_DAD_CIHI_DeleteData fc_Data;
        private System.Windows.Forms.ToolStripButton tsbChkLock;
        private System.Windows.Forms.ToolStripButton tsbClrLock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbReset;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.SplitContainer spcMessages;
        private BatchFileMessageList batchFileMessageList;
        private System.Windows.Forms.SplitContainer spcModule;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbSave;
        private System.Windows.Forms.ToolStripButton tbCancel;
        private System.Windows.Forms.ToolStripLabel tlStatus;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Panel pnlModule;
        private System.Windows.Forms.ToolStripButton tbVerify;
        private System.Windows.Forms.ToolStripButton tbReports;
        private System.Windows.Forms.Panel pnlTools;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton tbTools;
        private System.Windows.Forms.ToolStripMenuItem tmuMessageList;
        private System.Windows.Forms.ToolStripMenuItem tmuChartInfo;
        private System.Windows.Forms.ToolStripMenuItem tmuVisitH;
        private System.Windows.Forms.ToolStripMenuItem tmuAssessLinks;
        private System.Windows.Forms.ToolStripMenuItem tmuVolumeList;
        private System.Windows.Forms.ToolStripMenuItem tmuRequestHist;
        private System.Windows.Forms.ToolStripMenuItem tmuDefHist;
        private System.Windows.Forms.ToolStripMenuItem tmuChartDef;
        private System.Windows.Forms.ToolStripMenuItem tmuGrouper;
        private System.Windows.Forms.ToolStripMenuItem tmuZENVAFENRegister;
        private System.Windows.Forms.ToolStripMenuItem tmuChartAct;
        private System.Windows.Forms.ToolStripMenuItem tmuFieldAuditHist;
        private System.Windows.Forms.ToolStripMenuItem tmuRecordHist;
        private System.Windows.Forms.ToolStripMenuItem tmuInterfaceHist;
        private System.Windows.Forms.ToolStripMenuItem tmuFileHist;
        private System.Windows.Forms.ToolStripMenuItem tmuFieldDef;

        #region Contructor Methods

        public fFileCreateDeleteDAD(LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            InitializeComponent();

            this.CoreController = coreController;
            this.Module = null;
            this.BatchFileMessages = null;

            this.FileContentsCIHI = new System.Collections.Generic.List<string>();
            this.FileContentsMADE = new System.Collections.Generic.List<string>();
            this.ContentRecordCount = 0;
            this.IsModuleControlLoaded = false;

            IStringResource stringResource = coreController.CoreControlDetail.StringResource;

            this.Text = " WinRecs Tools - DAD File Create - Deletion ";

            this.tsbClrLock.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder || this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            this.tsbReset.Visible = false;
            this.tlStatus.Visible = false;

            this.tmuMessageList.Text = stringResource[eStringResourceMenus.ViewMessageList];
            this.tmuChartInfo.Text = stringResource[eStringResourceMenus.ViewChartList];
            this.tmuVisitH.Text = stringResource[eStringResourceMenus.ViewVisitHistory];
            this.tmuAssessLinks.Text = stringResource[eStringResourceMenus.ViewAssessLink];
            this.tmuVolumeList.Text = stringResource[eStringResourceMenus.ViewVolumeList];
            this.tmuRequestHist.Text = stringResource[eStringResourceMenus.ViewRequestHistory];
            this.tmuDefHist.Text = stringResource[eStringResourceMenus.ViewDeficiencyHistory];
            this.tmuChartDef.Text = stringResource[eStringResourceMenus.ViewChartDeficiency];
            this.tmuGrouper.Text = stringResource[eStringResourceMenus.ViewGrouper];
            this.tmuZENVAFENRegister.Text = stringResource[eStringResourceMenus.ViewCancerRegistion];
            this.tmuChartAct.Text = stringResource[eStringResourceMenus.ViewChartActivity];
            this.tmuFieldAuditHist.Text = stringResource[eStringResourceMenus.ViewFieldAudit];
            this.tmuRecordHist.Text = stringResource[eStringResourceMenus.ViewRecordHistory];
            this.tmuInterfaceHist.Text = stringResource[eStringResourceMenus.ViewInterchangeHistory];
            this.tmuFileHist.Text = stringResource[eStringResourceMenus.ViewFileCreateHistory];
            this.tmuFieldDef.Text = stringResource[eStringResourceMenus.ViewFieldDefinition];

            this.tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            if (this.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Print] == eOperationAccess.No)
            {
                this.tmuChartAct.Visible = false;
            }
            if (this.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Print] == eOperationAccess.No)
            {
                this.tmuDefHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }
            if (this.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Print] == eOperationAccess.No)
            {
                this.tmuRequestHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }

            this.tmuChartInfo.Visible = false;
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;
            this.tsbBatchVerify.Visible = false;

            this.spcMessages.Visible = false;

            this.Load += new System.EventHandler(this.FormLoad_EventHandler);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown_EventHandler);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_EventHandler);

            this.tsbBatchVerify.Click += new System.EventHandler(this.tsbBatchVerify_Click);
            this.tsbFileCreate.Click += new System.EventHandler(this.tsbFileCreate_Click);
            this.tsbBatchReport.Click += new System.EventHandler(this.tsbBatchReport_Click);
            this.tsbChkLock.Click += new System.EventHandler(this.tsbChkLock_Click);
            this.tsbClrLock.Click += new System.EventHandler(this.tsbClrLock_Click);
            this.tsbReset.Click += new System.EventHandler(this.tsbReset_Click);
            this.tbSave.Click += new System.EventHandler(this.tbSave_Click);
            this.tbCancel.Click += new System.EventHandler(this.tbCancel_Click);
            this.tbVerify.Click += new System.EventHandler(this.tbVerify_Click);
            this.tbReports.Click += new System.EventHandler(this.tbReports_Click);
            this.tmuMessageList.Click += new System.EventHandler(this.tmuMessageList_Click);
            this.tmuVisitH.Click += new System.EventHandler(this.tmuVisitH_Click);
            this.tmuGrouper.Click += new System.EventHandler(this.tmuGrouper_Click);
            this.tmuFieldAuditHist.Click += new System.EventHandler(this.tmuFieldAuditHist_Click);
            this.tmuRecordHist.Click += new System.EventHandler(this.tmuRecordHist_Click);
            this.tmuInterfaceHist.Click += new System.EventHandler(this.tmuInterfaceHist_Click);
            this.tmuFileHist.Click += new System.EventHandler(this.tmuFileHist_Click);

            this.fc_Control.FileSettingsReset += new FileSettingsResetHandler(this.fc_Control_FileSettingsReset);
            this.batchFileMessageList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(this.batchFileMessageList_BatchFileMessageRecordSelect);
        }

        #endregion Contructor Methods

        #region Properties

        private LORLANIX.ClassInterfaces.ICoreController CoreController
        {
            get;
            set;
        }

        private LORLANIX.ClassInterfaces.IModule Module
        {
            get;
            set;
        }

        private cBatchFileMessages BatchFileMessages
        {
            get;
            set;
        }

        private System.Collections.Generic.List<string> FileContentsCIHI
        {
            get;
            set;
        }

        private System.Collections.Generic.List<string> FileContentsMADE
        {
            get;
            set;
        }

        private int ContentRecordCount
        {
            get;
            set;
        }

        private bool IsModuleControlLoaded
        {
            get;
            set;
        }

        #endregion Properties

        #region File Create

        private void Build()
        {
            this.Module = this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, this.CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentDAD);
            this.fc_Control.Initialize(this.CoreController);
        }

        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.tsbFileCreate.Enabled || !this.LoadFileSettings(true))
            {
                return false;
            }

            this.tsbBatchVerify.Enabled = false;
            this.tsbFileCreate.Enabled = false;

            bool createFileMADE = false;

            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;

            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameDeleteCIHI_DAD.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.SequenceNumber));
            string filePathCIHI = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);
            string filePathMADE = "";

            if (!this.CreateFileCIHI(filePathCIHI))
            {
                this.tsbBatchVerify.Enabled = true;
                this.tsbFileCreate.Enabled = true;
                return false;
            }

            if (cCheckMADE.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                this.fc_Control.BatchFileSettings.SetFileName(1, cGetFileNameDeleteMADE_DAD.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.SequenceNumber));
                filePathMADE = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(1);

                createFileMADE = this.CreateFileMADE(filePathMADE);
            }

            ICommands SQLs = fc_Data.BatchRecordCommands(createFileMADE);

            cDataAccess.GetInstance().ExecuteStatements(SQLs);

            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();

            LORLANIX.Utility.cBatchLock.Delete(this.CoreController.CoreControlDetail.User.UserID, eModuleType.DAD, this.fc_Control.BatchFileSettings.CareType, (long)this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);

            fc_Data.DisplayCreatedFiles(fileFolderPath, filePathCIHI, filePathMADE);

            return true;
        }

        private void ExecuteFileNextBatch()
        {
            if (fc_Data.CountCompleteBatch > 999)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This file contained the maximum 999 records, there are still more records in this batch period. Would you like to create the next file now?") == eMessageResponse.Yes)
                {
                    fc_Control.Reset();
                    fc_Data.Reset();
                    tsbBatchVerify.Enabled = true;
                    tsbFileCreate.Enabled = true;
                    ExecuteFile();
                }
            }
        }

        private bool SetFileSettings(bool isCreate)
        {
            if (!this.fc_Control.SyncSettings(isCreate))
            {
                return false;
            }

            this.fc_Data.SetUpBatchKey();

            return true;
        }

        private bool LoadFileSettings(bool isCreate)
        {
            if (!this.SetFileSettings(isCreate) || !this.CheckFileSettingsWarn() || !this.CheckFileSettingsError())
            {
                return false;
            }

            eLoadFile returnValue;

            if (fc_Data.BatchLoaded)
            {
                returnValue = this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettings);
            }
            else
            {
                returnValue = this.fc_Data.LoadBatchData(Module.CoreController, this.fc_Control.BatchFileSettings);
            }

            switch (returnValue)
            {
                case eLoadFile.No:
                    return false;

                case eLoadFile.Fail:
                    return false;
            }

            this.BatchFileMessages = new cBatchFileMessages(this.fc_Control.BatchFileSettings);

            return true;
        }

        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess())
            {
                return false;
            }

            cFileCreateCommon.ValidModuleWriteAccess();

            if (!cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            if (this.fc_Control.BatchFileSettings.IsFileCreate)
            {
                if (!cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "DAD_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
                {
                    return false;
                }
            }

            if (!cFileCreateCommon.ValidHasBatchLocks(this.CoreController.CoreControlDetail.User.UserID, eModuleType.DAD, this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.DAD, this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            return true;
        }

        private bool CheckFileSettingsWarn()
        {
            if (this.fc_Data.BatchLoaded)
            {
                return true;
            }

            if (!cFileCreateCommon.ValidEditLibrary(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidIncludeSubmit(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!this.fc_Control.BatchFileSettings.IsFileCreate)
            {
                if (!cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "DAD_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
                {
                    return false;
                }
            }

            if (!cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            return true;
        }

        private bool CreateFileCIHI(string fileFolderPath)
        {
            this.FileContentsCIHI.Clear();

            System.Data.DataSet fileDataSet = this.fc_Data.GetBatchFileContent();

            if (fileDataSet != null)
            {
                using (fileDataSet)
                {
                    this.ContentRecordCount = fileDataSet.Tables[0].Rows.Count;
                    this.fc_Data.BatchRecordCount = this.ContentRecordCount;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = this.ContentRecordCount;

                    int progress = 0;

                    this.FileContentsCIHI.Add(cGetControlHeaderDeleteCIHI_DAD.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.ContentRecordCount.ToString()));

                    foreach (System.Data.DataRow content in fileDataSet.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());

                        this.CheckBatchRecordLineDAD(recordID, content);

                        this.UpdateProgressBarCreate(++progress);
                    }
                }

                cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsCIHI);
            }

            return fileDataSet != null;
        }

        private bool CreateFileMADE(string fileFolderPath)
        {
            this.FileContentsMADE.Clear();

            System.Data.DataSet fileDataSet = this.fc_Data.GetBatchFileContentMADE();

            if (fileDataSet != null)
            {
                using (fileDataSet)
                {
                    this.ContentRecordCount = fileDataSet.Tables[0].Rows.Count;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = this.ContentRecordCount;

                    int progress = 0;

                    this.FileContentsMADE.Add(cGetControlHeaderDeleteMADE_DAD.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.ContentRecordCount.ToString()));

                    foreach (System.Data.DataRow content in fileDataSet.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());

                        CheckBatchRecordLineMADE(recordID, content);

                        this.UpdateProgressBarCreate(++progress);
                    }
                }

                cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsMADE);
            }

            return true;
        }

        private void CheckBatchRecordLineDAD(long recordID, System.Data.DataRow content)
        {
            if (content == null)
            {
                return;
            }

            System.Text.StringBuilder buildData = new System.Text.StringBuilder();

            buildData.Append(content["ControlElements"].ToString());
            buildData.Append(new string(' ', 21000 - 1));

            this.FileContentsCIHI.Add(buildData.ToString());
        }

        private void CheckBatchRecordLineMADE(long recordID, System.Data.DataRow content)
        {
            if (content == null)
            {
                return;
            }

            this.FileContentsMADE.Add(content["ControlElements"].ToString());
        }

        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }

            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, 0);

            this.progressBar.Value = progress;

            System.Windows.Forms.Application.DoEvents();
        }

        #endregion File Create

        #region Form Methods

        private void FocusModule()
        {
            foreach (System.Windows.Forms.Control mdl in this.pnlModule.Controls)
            {
                if (mdl is ModuleSubToolWindow)
                {
                    mdl.Focus();

                    ModuleSubToolWindow moduleControl = (ModuleSubToolWindow)mdl;

                    moduleControl.SetInputFocus();

                    break;
                }
            }
        }

        private void LoadModule()
        {
            if (!this.IsModuleControlLoaded)
            {
                this.IsModuleControlLoaded = true;

                ModuleSubToolWindow toolWindow = new ModuleSubToolWindow();

                toolWindow.Dock = System.Windows.Forms.DockStyle.Fill;
                toolWindow.Text = this.Module.ModuleElement.ModuleTitle;

                toolWindow.Fill(this.CoreController, this.Module);

                this.pnlModule.Controls.Clear();
                this.pnlModule.Controls.Add(toolWindow);

                this.AddToolMessages();
                this.AddToolVisitHistory();
                this.AddToolGrouper();
                this.AddToolFieldAudit();
                this.AddToolRecordHistory();
                this.AddToolInterchangeHistory();
                this.AddToolFileCreateHistory();

                this.HideTools();
                this.messageToolWindow.Visible = true;
            }
        }

        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.Module.IsBatchVerify = false;

            if (cRecordLoad.Execute(this.Module, recordKey))
            {
                this.DoEditRecord();
                this.DoVerifyRecord();

                this.FocusModule();

                IField field = Module.Fields[fieldKey];

                if (field != null)
                {
                    LORLANIX.ModuleManagement.cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
                }
            }
        }

        private void DoEditRecord()
        {
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Deleted)
            {
                return;
            }

            cRecordEdit.Execute(this.Module, eShowMessageStatus.Skip);
        }

        private void DoSaveRecord()
        {
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            System.DateTime start = System.DateTime.Now;

            this.Module.Messages.Close();

            IVerifyType verifyType = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, true);

            System.DateTime end = System.DateTime.Now;
            System.TimeSpan diff = end.Subtract(start);

            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
            }
            else
            {
                start = System.DateTime.Now;

                fSplash splash = new fSplash(Module);

                splash.ShowDialog();

                end = System.DateTime.Now;
                diff = end.Subtract(start);

                this.DoEditRecord();
            }
        }

        private void DoCancelRecord()
        {
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            cRecordCancel.Execute(this.Module);
        }

        private void DoVerifyRecord()
        {
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            this.Module.Messages.Close();
            cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, true);
        }

        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(this.CoreController, this.Module, "", "");
        }

        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
            {
                return;
            }

            cLaunchReportSelect.Execute(this.CoreController, null, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.InstitutionDisplay, "File", null);
        }

        private void HideTools()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.messageToolWindow.Visible = false;
            this.visitHistoryToolWindow.Visible = false;
            this.grouperToolWindow.Visible = false;
            this.fieldAuditToolWindow.Visible = false;
            this.recordHistoryToolWindow.Visible = false;
            this.interchangeHistoryToolWindow.Visible = false;
            this.fileCreateHistoryToolWindow.Visible = false;
        }

        private void AddToolMessages()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.messageToolWindow = new MessageToolWindow("messageList", this.CoreController.CoreControlDetail.User, this.CoreController.CoreControlDetail.Profile);

            this.messageToolWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];

            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(this.messageToolWindow_MessageFieldSelected);

            this.messageToolWindow.CreateSubTool(this.Module);
            this.messageToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.messageToolWindow);
        }

        private void AddToolVisitHistory()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", this.CoreController);

            this.visitHistoryToolWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visitHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];

            this.visitHistoryToolWindow.CreateSubTool(this.Module);
            this.visitHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
        }

        private void AddToolGrouper()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.grouperToolWindow = new GrouperToolWindow("grouper", this.CoreController);

            this.grouperToolWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grouperToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];

            this.grouperToolWindow.CreateSubTool(this.Module);
            this.grouperToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.grouperToolWindow);
        }

        private void AddToolFieldAudit()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", this.CoreController);

            this.fieldAuditToolWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldAuditToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];

            this.fieldAuditToolWindow.CreateSubTool(this.Module);
            this.fieldAuditToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.fieldAuditToolWindow);
        }

        private void AddToolRecordHistory()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", this.CoreController);

            this.recordHistoryToolWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];

            this.recordHistoryToolWindow.CreateSubTool(this.Module);
            this.recordHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.recordHistoryToolWindow);
        }

        private void AddToolInterchangeHistory()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", this.CoreController);

            this.interchangeHistoryToolWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interchangeHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];

            this.interchangeHistoryToolWindow.CreateSubTool(this.Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.interchangeHistoryToolWindow);
        }

        private void AddToolFileCreateHistory()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", this.CoreController);

            this.fileCreateHistoryToolWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileCreateHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];

            this.fileCreateHistoryToolWindow.CreateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.fileCreateHistoryToolWindow);
        }

        #endregion Form Methods

        #region Form Events

        private void FormLoad_EventHandler(object sender, System.EventArgs e)
        {
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 100, 100);

            this.Build();
        }

        private void FormKeyDown_EventHandler(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                this.DoSaveRecord();
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F8)
            {
                this.DoCancelRecord();
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F10)
            {
                if (e.Shift)
                {
                    DoReportBatch();
                }
                else
                {
                    DoReportRecord();
                }
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F11)
            {
                this.DoVerifyRecord();
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F12)
            {
                if (this.ExecuteFile()) this.ExecuteFileNextBatch();
            }
        }

        private void FormClosing_EventHandler(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }

            this.fc_Data.Reset();

            if (IsModuleControlLoaded)
            {
                Module.Close();
            }

            cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
        }

        #endregion Form Events

        #region Control Events

        private void tsbBatchVerify_Click(object sender, System.EventArgs e)
        {
        }

        private void tsbFileCreate_Click(object sender, System.EventArgs e)
        {
            if (this.ExecuteFile()) this.ExecuteFileNextBatch();
        }

        private void tsbBatchReport_Click(object sender, System.EventArgs e)
        {
            this.DoReportBatch();
        }

        private void tsbChkLock_Click(object sender, System.EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
            {
                return;
            }

            cShowReportRecordLock.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, false);
        }

        private void tsbClrLock_Click(object sender, System.EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
            {
                return;
            }

            cClearRecordLockExcute.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
        }

        private void tsbReset_Click(object sender, System.EventArgs e)
        {
        }

        private void tbSave_Click(object sender, System.EventArgs e)
        {
            this.DoSaveRecord();
        }

        private void tbCancel_Click(object sender, System.EventArgs e)
        {
            this.DoCancelRecord();
        }

        private void tbVerify_Click(object sender, System.EventArgs e)
        {
            this.DoVerifyRecord();
        }

        private void tbReports_Click(object sender, System.EventArgs e)
        {
            this.DoReportRecord();
        }

        private void tmuMessageList_Click(object sender, System.EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();
            this.messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, System.EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();
            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            this.visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, System.EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();
            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, System.EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();
            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, System.EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();
            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, System.EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();
            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, System.EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();
            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }

        // batch

        private void fc_Control_FileSettingsReset()
        {
            this.tsbBatchVerify.Enabled = true;
            this.tsbFileCreate.Enabled = true;

            this.fc_Data.Reset();

            this.batchFileMessageList.Clear();

            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Value = 0;

            if (IsModuleControlLoaded)
            {
                Module.Close();
            }

            this.BatchFileMessages = null;
        }

        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            if (moduleID == eModuleID.CurrentDAD)
            {
                this.LoadModule();

                if (!IsModuleControlLoaded)
                {
                    cShowMessageWindow.Execute(eMessageType.Information, "Failed to load record, module is not set up");
                }
                else
                {
                    this.LoadRecord(recordID, fieldKey, occurrence);
                }
            }

            if (pnlModule.Controls.Count > 0)
            {
                this.pnlModule.Controls[0].Focus();
            }
        }

        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (!this.IsModuleControlLoaded || messageField == null)
            {
                return;
            }

            IField field = this.Module.Fields[messageField.FieldKey];

            if (field != null)
            {
                LORLANIX.ModuleManagement.cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }

        #endregion Control Events

        #region Clean Up

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fFileCreateDeleteDAD));
            this.tsEMT = new System.Windows.Forms.ToolStrip();
            this.tsbBatchVerify = new System.Windows.Forms.ToolStripButton();
            this.tsbFileCreate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBatchReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbChkLock = new System.Windows.Forms.ToolStripButton();
            this.tsbClrLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbReset = new System.Windows.Forms.ToolStripButton();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.spcMessages = new System.Windows.Forms.SplitContainer();
            this.spcModule = new System.Windows.Forms.SplitContainer();
            this.pnlModule = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.tbCancel = new System.Windows.Forms.ToolStripButton();
            this.tlStatus = new System.Windows.Forms.ToolStripLabel();
            this.tbVerify = new System.Windows.Forms.ToolStripButton();
            this.tbReports = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbTools = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmuMessageList = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuChartInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuVisitH = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuAssessLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuVolumeList = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuRequestHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuDefHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuChartDef = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuGrouper = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuZENVAFENRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuChartAct = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuFieldAuditHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuRecordHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuInterfaceHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuFileHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuFieldDef = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.batchFileMessageList = new LORLANIX.WinRecs.BatchFileMessageList();
            this.fc_Data = new LORLANIX.WinRecs.FC_DAD_CIHI_DeleteData();
            this.fc_Control = new LORLANIX.WinRecs.FC_DAD_CIHI_Delete();
            this.tsEMT.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMessages)).BeginInit();
            this.spcMessages.Panel1.SuspendLayout();
            this.spcMessages.Panel2.SuspendLayout();
            this.spcMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcModule)).BeginInit();
            this.spcModule.Panel1.SuspendLayout();
            this.spcModule.Panel2.SuspendLayout();
            this.spcModule.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsEMT
            // 
            this.tsEMT.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsEMT.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBatchVerify,
            this.tsbFileCreate,
            this.toolStripSeparator2,
            this.tsbBatchReport,
            this.toolStripSeparator3,
            this.tsbChkLock,
            this.tsbClrLock,
            this.toolStripSeparator1,
            this.tsbReset});
            this.tsEMT.Location = new System.Drawing.Point(0, 0);
            this.tsEMT.Name = "tsEMT";
            this.tsEMT.Size = new System.Drawing.Size(1052, 39);
            this.tsEMT.TabIndex = 2;
            // 
            // tsbBatchVerify
            // 
            this.tsbBatchVerify.ToolTipText = "Batch Verify [Shift+F11]";
            this.tsbBatchVerify.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchVerify.Image")));
            this.tsbBatchVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchVerify.Name = "tsbBatchVerify";
            this.tsbBatchVerify.Size = new System.Drawing.Size(36, 36);
            // 
            // tsbFileCreate
            // 
            this.tsbFileCreate.ToolTipText = "Create File [F12]";
            this.tsbFileCreate.Image = ((System.Drawing.Image)(resources.GetObject("tsbFileCreate.Image")));
            this.tsbFileCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFileCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileCreate.Name = "tsbFileCreate";
            this.tsbFileCreate.Size = new System.Drawing.Size(36, 36);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbBatchReport
            // 
            this.tsbBatchReport.ToolTipText = "Batch Reports [Shift+F10]";
            this.tsbBatchReport.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchReport.Image")));
            this.tsbBatchReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchReport.Name = "tsbBatchReport";
            this.tsbBatchReport.Size = new System.Drawing.Size(36, 36);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbChkLock
            // 
            this.tsbChkLock.ToolTipText = "Check Record Locks";
            this.tsbChkLock.Image = ((System.Drawing.Image)(resources.GetObject("tsbChkLock.Image")));
            this.tsbChkLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChkLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChkLock.Name = "tsbChkLock";
            this.tsbChkLock.Size = new System.Drawing.Size(36, 36);
            // 
            // tsbClrLock
            // 
            this.tsbClrLock.ToolTipText = "Clear Record Locks";
            this.tsbClrLock.Image = ((System.Drawing.Image)(resources.GetObject("tsbClrLock.Image")));
            this.tsbClrLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClrLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClrLock.Name = "tsbClrLock";
            this.tsbClrLock.Size = new System.Drawing.Size(36, 36);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbReset
            // 
            this.tsbReset.ToolTipText = "Re-set File Status";
            this.tsbReset.Image = ((System.Drawing.Image)(resources.GetObject("tsbReset.Image")));
            this.tsbReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReset.Name = "tsbReset";
            this.tsbReset.Size = new System.Drawing.Size(36, 36);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlSummary);
            this.pnlLeft.Controls.Add(this.pnlSettings);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 39);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(277, 661);
            this.pnlLeft.TabIndex = 3;
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.fc_Data);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSummary.Location = new System.Drawing.Point(0, 265);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(277, 396);
            this.pnlSummary.TabIndex = 1;
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.fc_Control);
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(277, 265);
            this.pnlSettings.TabIndex = 0;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblProgress);
            this.pnlStatus.Controls.Add(this.progressBar);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStatus.Location = new System.Drawing.Point(277, 39);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(775, 46);
            this.pnlStatus.TabIndex = 6;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new System.Drawing.Point(5, 5);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(128, 13);
            this.lblProgress.TabIndex = 4;
            this.lblProgress.Text = "No Records Selected";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(5, 23);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(765, 18);
            this.progressBar.TabIndex = 0;
            // 
            // spcMessages
            // 
            this.spcMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMessages.Location = new System.Drawing.Point(277, 85);
            this.spcMessages.Name = "spcMessages";
            // 
            // spcMessages.Panel1
            // 
            this.spcMessages.Panel1.Controls.Add(this.batchFileMessageList);
            // 
            // spcMessages.Panel2
            // 
            this.spcMessages.Panel2.Controls.Add(this.spcModule);
            this.spcMessages.Size = new System.Drawing.Size(775, 615);
            this.spcMessages.SplitterDistance = 221;
            this.spcMessages.TabIndex = 7;
            // 
            // spcModule
            // 
            this.spcModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcModule.Location = new System.Drawing.Point(0, 0);
            this.spcModule.Name = "spcModule";
            this.spcModule.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcModule.Panel1
            // 
            this.spcModule.Panel1.Controls.Add(this.pnlModule);
            this.spcModule.Panel1.Controls.Add(this.toolStrip1);
            // 
            // spcModule.Panel2
            // 
            this.spcModule.Panel2.Controls.Add(this.pnlTools);
            this.spcModule.Size = new System.Drawing.Size(550, 615);
            this.spcModule.SplitterDistance = 468;
            this.spcModule.TabIndex = 1;
            // 
            // pnlModule
            // 
            this.pnlModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModule.Location = new System.Drawing.Point(0, 39);
            this.pnlModule.Name = "pnlModule";
            this.pnlModule.Size = new System.Drawing.Size(550, 429);
            this.pnlModule.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbSave,
            this.tbCancel,
            this.tlStatus,
            this.tbVerify,
            this.tbReports,
            this.toolStripSeparator4,
            this.tbTools});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(550, 39);
            this.toolStrip1.TabIndex = 3;
            // 
            // tbSave
            // 
            this.tbSave.ToolTipText = "Save [F7]";
            this.tbSave.Image = ((System.Drawing.Image)(resources.GetObject("tbSave.Image")));
            this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(36, 36);
            // 
            // tbCancel
            // 
            this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
            this.tbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCancel.Name = "tbCancel";
            this.tbCancel.Size = new System.Drawing.Size(36, 36);
            // 
            // tlStatus
            // 
            this.tlStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlStatus.Name = "tlStatus";
            this.tlStatus.Size = new System.Drawing.Size(102, 36);
            this.tlStatus.Text = "Record State: IDLE";
            // 
            // tbVerify
            // 
            this.tbVerify.ToolTipText = "Record Verify [F11]";
            this.tbVerify.Image = ((System.Drawing.Image)(resources.GetObject("tbVerify.Image")));
            this.tbVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbVerify.Name = "tbVerify";
            this.tbVerify.Size = new System.Drawing.Size(36, 36);
            // 
            // tbReports
            // 
            this.tbReports.ToolTipText = "Report Manager [F10]";
            this.tbReports.Image = ((System.Drawing.Image)(resources.GetObject("tbReports.Image")));
            this.tbReports.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbReports.Name = "tbReports";
            this.tbReports.Size = new System.Drawing.Size(36, 36);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // tbTools
            // 
            this.tbTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmuMessageList,
            this.tmuChartInfo,
            this.tmuVisitH,
            this.tmuAssessLinks,
            this.tmuVolumeList,
            this.tmuRequestHist,
            this.tmuDefHist,
            this.tmuChartDef,
            this.tmuGrouper,
            this.tmuZENVAFENRegister,
            this.tmuChartAct,
            this.tmuFieldAuditHist,
            this.tmuRecordHist,
            this.tmuInterfaceHist,
            this.tmuFileHist,
            this.tmuFieldDef});
            this.tbTools.Image = ((System.Drawing.Image)(resources.GetObject("tbTools.Image")));
            this.tbTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbTools.Name = "tbTools";
            this.tbTools.Size = new System.Drawing.Size(45, 36);
            this.tbTools.Text = "toolStripDropDownButton1";
            this.tbTools.ToolTipText = "Tools";
            // 
            // tmuMessageList
            // 
            this.tmuMessageList.Name = "tmuMessageList";
            this.tmuMessageList.Size = new System.Drawing.Size(219, 22);
            this.tmuMessageList.Text = "Message List";
            // 
            // tmuChartInfo
            // 
            this.tmuChartInfo.Name = "tmuChartInfo";
            this.tmuChartInfo.Size = new System.Drawing.Size(219, 22);
            this.tmuChartInfo.Text = "Chart Inforrmation";
            // 
            // tmuVisitH
            // 
            this.tmuVisitH.Name = "tmuVisitH";
            this.tmuVisitH.Size = new System.Drawing.Size(219, 22);
            this.tmuVisitH.Text = "Visit History";
            // 
            // tmuAssessLinks
            // 
            this.tmuAssessLinks.Name = "tmuAssessLinks";
            this.tmuAssessLinks.Size = new System.Drawing.Size(219, 22);
            this.tmuAssessLinks.Text = "Assessment Links";
            // 
            // tmuVolumeList
            // 
            this.tmuVolumeList.Name = "tmuVolumeList";
            this.tmuVolumeList.Size = new System.Drawing.Size(219, 22);
            this.tmuVolumeList.Text = "Chart Volume List";
            // 
            // tmuRequestHist
            // 
            this.tmuRequestHist.Name = "tmuRequestHist";
            this.tmuRequestHist.Size = new System.Drawing.Size(219, 22);
            this.tmuRequestHist.Text = "Request History";
            // 
            // tmuDefHist
            // 
            this.tmuDefHist.Name = "tmuDefHist";
            this.tmuDefHist.Size = new System.Drawing.Size(219, 22);
            this.tmuDefHist.Text = "Deficiency History";
            // 
            // tmuChartDef
            // 
            this.tmuChartDef.Name = "tmuChartDef";
            this.tmuChartDef.Size = new System.Drawing.Size(219, 22);
            this.tmuChartDef.Text = "Chart Deficiency";
            // 
            // tmuGrouper
            // 
            this.tmuGrouper.Name = "tmuGrouper";
            this.tmuGrouper.Size = new System.Drawing.Size(219, 22);
            this.tmuGrouper.Text = "Grouper Calculator";
            // 
            // tmuZENVAFENRegister
            // 
            this.tmuZENVAFENRegister.Name = "tmuZENVAFENRegister";
            this.tmuZENVAFENRegister.Size = new System.Drawing.Size(219, 22);
            this.tmuZENVAFENRegister.Text = "Cancer Disease Registration";
            // 
            // tmuChartAct
            // 
            this.tmuChartAct.Name = "tmuChartAct";
            this.tmuChartAct.Size = new System.Drawing.Size(219, 22);
            this.tmuChartAct.Text = "Chart Activity";
            // 
            // tmuFieldAuditHist
            // 
            this.tmuFieldAuditHist.Name = "tmuFieldAuditHist";
            this.tmuFieldAuditHist.Size = new System.Drawing.Size(219, 22);
            this.tmuFieldAuditHist.Text = "Field Audit History";
            // 
            // tmuRecordHist
            // 
            this.tmuRecordHist.Name = "tmuRecordHist";
            this.tmuRecordHist.Size = new System.Drawing.Size(219, 22);
            this.tmuRecordHist.Text = "Record Update History";
            // 
            // tmuInterfaceHist
            // 
            this.tmuInterfaceHist.Name = "tmuInterfaceHist";
            this.tmuInterfaceHist.Size = new System.Drawing.Size(219, 22);
            this.tmuInterfaceHist.Text = "Interface Update History";
            // 
            // tmuFileHist
            // 
            this.tmuFileHist.Name = "tmuFileHist";
            this.tmuFileHist.Size = new System.Drawing.Size(219, 22);
            this.tmuFileHist.Text = "File Create History";
            // 
            // tmuFieldDef
            // 
            this.tmuFieldDef.Name = "tmuFieldDef";
            this.tmuFieldDef.Size = new System.Drawing.Size(219, 22);
            this.tmuFieldDef.Text = "Field Definition";
            // 
            // pnlTools
            // 
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(550, 143);
            this.pnlTools.TabIndex = 0;
            // 
            // batchFileMessageList
            // 
            this.batchFileMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchFileMessageList.Location = new System.Drawing.Point(0, 0);
            this.batchFileMessageList.Name = "batchFileMessageList";
            this.batchFileMessageList.Size = new System.Drawing.Size(221, 615);
            this.batchFileMessageList.TabIndex = 0;
            // 
            // fc_Data
            // 
            this.fc_Data.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fc_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fc_Data.Location = new System.Drawing.Point(0, 0);
            this.fc_Data.Name = "fc_Data";
            this.fc_Data.Size = new System.Drawing.Size(277, 396);
            this.fc_Data.TabIndex = 0;
            // 
            // fc_Control
            // 
            this.fc_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fc_Control.Location = new System.Drawing.Point(0, 0);
            this.fc_Control.Name = "fc_Control";
            this.fc_Control.Size = new System.Drawing.Size(277, 265);
            this.fc_Control.TabIndex = 0;
            // 
            // fFileCreateDeleteDAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 700);
            this.Controls.Add(this.spcMessages);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.tsEMT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "fFileCreateDeleteDAD";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Create - Submission DAD";
            this.tsEMT.ResumeLayout(false);
            this.tsEMT.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.spcMessages.Panel1.ResumeLayout(false);
            this.spcMessages.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMessages)).EndInit();
            this.spcMessages.ResumeLayout(false);
            this.spcModule.Panel1.ResumeLayout(false);
            this.spcModule.Panel1.PerformLayout();
            this.spcModule.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcModule)).EndInit();
            this.spcModule.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Clean Up
    }
}

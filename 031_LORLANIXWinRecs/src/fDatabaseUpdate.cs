/*
 * Lets a logged-in user pick a .wrp patch file, shows its ticket, description and version, and
 * runs it against the database after two confirmations. The grid lists past updates from the
 * update audit and is rebuilt after each successful run. A run goes through DoFindRecord, which
 * loads the patch into PatchUpdate and enables Execute only when SetUpFile passes, and then
 * DoExecuteFile. DoExecuteFile runs the patcher on a worker thread and reports back through
 * Progress objects whose handlers drive the progress bar and toolbar. On close, column widths and
 * the header row height go to user settings, and BuildGrid reads them back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.StatusBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.UIStyle;
using Xceed.UI;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;
using DataRow = Xceed.Grid.DataRow;
using Panel = System.Windows.Forms.Panel;

namespace LORLANIX.WinRecs
{
    public class fDatabaseUpdate : Form
    {
        /// <summary>
        /// These positions must match the order of the AddColumnH calls in SetUpColumnsH and the
        /// cell indices in AddRowH, because KeepSettings reads widths by these indices.
        /// </summary>
        private const int COL_NAME = 0;
        private const int COL_DESC = 1;
        private const int COL_VERSION = 2;
        private const int COL_DATE = 3;
        private const int COL_USER = 4;
        private const int COL_PATH = 5;

        /// <summary>
        /// True while code itself resizes rows, so gridControl_DataRow_HeightChanged ignores those
        /// events instead of calling ChangeRowHeight again.
        /// </summary>
        private bool changingRowHeight;
        private System.ComponentModel.IContainer components;
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar smbMenu;
        public Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuFile;
        public Xceed.SmartUI.Controls.MenuBar.MenuItem mnuResetStatus;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar stbTools;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbFind;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbExecute;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbReports;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
        private Xceed.SmartUI.Controls.ToolBar.LabelTool tbRecordLabel;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar ssbProgress;
        private Xceed.SmartUI.Controls.StatusBar.ProgressPanel progressPanel1;
        private Panel pnlGrid;
        private GridControl gridControl;
        private DataRow dataRow1;
        private GroupByRow groupByRow2;
        private ColumnManagerRow columnManagerRow1;
        private Panel pnlDetails;
        private Label lblInvalidFile;
        private Label lblRunOnce;
        private Label lblDescription;
        private Label lblVersion;

        /// <summary>
        /// CoreController must be assigned before BuildGrid, because SetFontSize and SetUpColumnsH
        /// read the profile and user settings through it.
        /// </summary>
        public fDatabaseUpdate(ICoreController coreController)
        {
            InitializeComponent();
            CoreController = coreController;

            // An empty FileName means no file is chosen yet; CanExecute then fails because
            // File.Exists returns false for an empty path.
            FolderName = "";
            FileName = "";
            PatchUpdate = null;

            SetUpToolbar();

            BuildGrid();
            Load += FormLoad_EventHandler;
            FormClosing += FormClosing_EventHandler;
            KeyDown += FormKeyDown_EventHandler;
            tbFind.Click += tbFind_Click;
            tbExecute.Click += tbExecute_Click;
            tbReports.Click += tbReports_Click;
        }

        private ICoreController CoreController { get; set; }
        private string FolderName { get; set; }
        private string FileName { get; set; }
        private WinRecsPatch PatchUpdate { get; set; }

        /// <summary>
        /// Values below 8 are raised to 8, so a stored size of 6 gives an 8-point font; the grid
        /// keeps its font family and turns bold when the BoldGrid profile element parses as true.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }

            var style = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.BoldGrid)))
            {
                style = FontStyle.Bold;
            }

            gridControl.Font = new Font(gridControl.Font.FontFamily, font, style);
        }

        #region Find, Execute and ReSet Record

        /// <summary>
        /// Empties the progress bar so a newly chosen file starts from zero.
        /// </summary>
        private void ReSet()
        {
            progressPanel1.Value = 0;
            progressPanel1.Maximum = 0;
        }

        /// <summary>
        /// Execute stays disabled until a chosen file passes SetUpFile.
        /// </summary>
        private void SetUpToolbar()
        {
            tbFind.Visible = true;
            tbExecute.Visible = true;
            tbReports.Visible = false;

            tbExecute.Enabled = false;
        }

        /// <summary>
        /// Returns whether Execute may be enabled. PatchUpdate is assigned before the audit check,
        /// so it holds the loaded patch even when this returns false. For a patch already run but
        /// not run-once, the question is shown, its answer is not read, and the method still
        /// returns true.
        /// </summary>
        private bool SetUpFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            if (FileName.Length > 0)
            {
                var loader = new WinRecsPatchLoader();
                PatchUpdate = loader.Load(FileName);

                lblInvalidFile.Visible = false;
                lblRunOnce.Visible = false;

                lblDescription.Text = "Ticket #: " + PatchUpdate.Ticket + " - " + PatchUpdate.Description;
                lblVersion.Text = $"Version: {PatchUpdate.MinVersion}";

                // The audit lookup is keyed by the patch Id as a string, the same patch that
                // Patcher_Finished records with cSaveDatabaseUpdateAudit.
                var executed = cCheckDatabaseUpdateAudit.Execute(PatchUpdate.Id.ToString());
                if (executed && PatchUpdate.IsRunOnce)
                {
                    cShowMessageWindow.Execute(eMessageType.Warning, "This patch cannot be executed more than once");

                    lblRunOnce.Visible = true;
                    return false;
                }

                if (executed)
                {
                    cShowMessageWindow.Execute(eMessageType.Question, "This patch has already been executed");
                }
            }

            return true;
        }

        /// <summary>
        /// Returns early when the grid has no columns, since indexing Columns by the COL_ constants
        /// needs all six. The keys written here are the ones SetUpColumnsH and BuildGrid read back.
        /// </summary>
        private void KeepSettings()
        {
            if (gridControl.Columns.Count == 0)
            {
                return;
            }

            CoreController.CoreControlDetail.User.UserSettings["databaseUpdateTool_ColName"] = gridControl.Columns[COL_NAME].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["databaseUpdateTool_ColDesc"] = gridControl.Columns[COL_DESC].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["databaseUpdateTool_ColVersion"] = gridControl.Columns[COL_VERSION].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["databaseUpdateTool_ColDate"] = gridControl.Columns[COL_DATE].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["databaseUpdateTool_ColUser"] = gridControl.Columns[COL_USER].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["databaseUpdateTool_ColPath"] = gridControl.Columns[COL_PATH].Width.ToString();

            CoreController.CoreControlDetail.User.UserSettings["databaseUpdateTool_Row"] = columnManagerRow1.Height.ToString();
        }

        /// <summary>
        /// Only acts while tbFind is enabled, so F4 is ignored while Patcher_Started has it
        /// disabled. An empty name from the dialog is treated as a cancel and leaves the current
        /// file and state unchanged.
        /// </summary>
        private void DoFindRecord()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (tbFind.Enabled)
            {
                var fName = cShowFileDialog.Execute(CoreController, "databaseUpdate_folder", "WinRecs Patch Files (*.wrp)|*.wrp", 1);
                if (fName.Length > 0)
                {
                    FolderName = cShowFileDialog.GetDirectoryName(fName);
                    FileName = fName;
                    ReSet();

                    tbRecordLabel.Text = cShowFileDialog.GetFileName(fName);

                    // Re-checking on every pick means a run-once patch already in the audit can
                    // never enable Execute.
                    tbExecute.Enabled = SetUpFile();
                }
            }
        }

        /// <summary>
        /// The Progress objects are created here, on the UI thread that raised the click or key, so
        /// their ProgressChanged handlers run on that thread even though the patcher runs inside
        /// Task.Run. Handlers are attached before the run starts so the Started report is not
        /// missed.
        /// </summary>
        private async Task DoExecuteFile()
        {
            if (!CanExecute())
            {
                return;
            }

            if (!PromptUserForPermission())
            {
                return;
            }

            var started = new Progress<WinRecsPatcherStartedEventArgs>();
            var progress = new Progress<WinRecsPatcherProgressEventArgs>();
            var finished = new Progress<WinRecsPatcherFinishedEventArgs>();
            var error = new Progress<WinRecsPatcherErrorEventArgs>();

            started.ProgressChanged += Patcher_Started;
            progress.ProgressChanged += Patcher_ProgressChanged;
            finished.ProgressChanged += Patcher_Finished;
            error.ProgressChanged += Patcher_Error;

            // Awaiting lets an exception rethrown by DoExecuteFileAsync surface in the async void
            // caller.
            await Task.Run(() => DoExecuteFileAsync(started, progress, finished, error));
        }

        /// <summary>
        /// All four conditions must hold. The F12 key path reaches this without looking at the
        /// toolbar, so the tbExecute.Enabled check is what blocks a run while another is in
        /// progress.
        /// </summary>
        private bool CanExecute()
        {
            if (!tbExecute.Enabled)
            {
                return false;
            }

            if (!File.Exists(FileName))
            {
                return false;
            }

            if (PatchUpdate == null)
            {
                return false;
            }

            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both questions must be answered Yes, in order; any other response cancels before the
        /// patcher is created.
        /// </summary>
        private bool PromptUserForPermission()
        {
            var response = cShowMessageWindow.Execute(eMessageType.Question, "This update will change your WinRecs database. Do you wish to proceed? \r\n\r\nClick 'Yes' to proceed, or 'No' to cancel.");
            if (response != eMessageResponse.Yes)
            {
                return false;
            }

            response = cShowMessageWindow.Execute(eMessageType.Question, "Has a recent backup of WinRecs database been made? \r\n\r\nClick 'Yes' to proceed, or 'No' to cancel.");
            if (response != eMessageResponse.Yes)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on a thread-pool thread. Any exception is logged and then thrown again with the
        /// value the logger returns, so it reaches DoExecuteFile through the await.
        /// </summary>
        private async Task DoExecuteFileAsync(IProgress<WinRecsPatcherStartedEventArgs> started, IProgress<WinRecsPatcherProgressEventArgs> progress, IProgress<WinRecsPatcherFinishedEventArgs> finished, IProgress<WinRecsPatcherErrorEventArgs> error)
        {
            try
            {
                var patcher = new WinRecsPatcher();
                await patcher.RunAsync(PatchUpdate, started, progress, finished, error);
            }
            catch (Exception ex)
            {
                throw Log.GetLogger().Exception(ex);
            }
        }

        /// <summary>
        /// Disables Find and Execute so no second file or run can start mid-patch. The bar's
        /// maximum becomes the task count; with 12 tasks, Patcher_ProgressChanged moves it from 0
        /// up to 12.
        /// </summary>
        private void Patcher_Started(object sender, WinRecsPatcherStartedEventArgs e)
        {
            tbFind.Enabled = false;
            tbExecute.Enabled = false;
            progressPanel1.Maximum = e.TaskCount;
        }

        private void Patcher_ProgressChanged(object sender, WinRecsPatcherProgressEventArgs e)
        {
            progressPanel1.Value = e.TaskNumber;
        }

        /// <summary>
        /// Records the run in the audit before rebuilding the grid, so the new entry appears at
        /// once. Execute is left disabled, so running again means finding the file again, which
        /// repeats the run-once check.
        /// </summary>
        private void Patcher_Finished(object sender, WinRecsPatcherFinishedEventArgs e)
        {
            tbRecordLabel.Text = @"Patch update completed: " + FileName;

            cSaveDatabaseUpdateAudit.Execute(CoreController, PatchUpdate, FileName);
            cShowMessageWindow.Execute(eMessageType.Information, "Patch update completed: " + FileName);

            BuildGrid();

            tbFind.Enabled = true;
            tbExecute.Enabled = false;
        }

        /// <summary>
        /// Find is re-enabled but Execute stays disabled, so a retry starts from DoFindRecord.
        /// </summary>
        private void Patcher_Error(object sender, WinRecsPatcherErrorEventArgs e)
        {
            Log.GetLogger().Exception(e.Exception);

            cShowMessageWindow.Execute(eMessageType.Warning, "Patch update errror: " + e.Exception.Message);

            tbFind.Enabled = true;
            tbExecute.Enabled = false;
        }
        private void DoReportsRecord()
        {
        }

        #endregion

        #region Form Events

        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
        }

        /// <summary>
        /// Saves window and grid settings while the controls still exist.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);

            KeepSettings();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even when the
        /// grid has focus. Each key is tested separately, and F12 goes through the same CanExecute
        /// checks as the toolbar button.
        /// </summary>
        private async void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            if (e.KeyCode == Keys.F4)
            {
                DoFindRecord();
            }

            if (e.KeyCode == Keys.F12)
            {
                await DoExecuteFile();
            }

            //Reports
            if (e.KeyCode == Keys.F10)
            {
                DoReportsRecord();
            }
        }

        private void ReadFile_UpdateInterchangeProgressCount(int count)
        {
        }

        private void ReadFile_UpdateInterchangeProgress(int progress)
        {
            Application.DoEvents();
        }

        private void tbFind_Click(object sender, SmartItemClickEventArgs e)
        {
            DoFindRecord();
        }

        private async void tbExecute_Click(object sender, SmartItemClickEventArgs e)
        {
            await DoExecuteFile();
        }

        private void tbReports_Click(object sender, SmartItemClickEventArgs e)
        {
            DoReportsRecord();
        }

        #endregion Form Events

        #region GridControl

        /// <summary>
        /// The flag brackets the resize so the HeightChanged events it raises are ignored rather
        /// than re-entering this method.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;

            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);

            changingRowHeight = false;
        }

        /// <summary>
        /// The audit DataSet is disposed after the grid is filled. Rows and columns are cleared
        /// first so a rebuild after a run does not duplicate them, and columns are added before
        /// rows because AddRowH fills cells by position.
        /// </summary>
        private void BuildGrid()
        {
            using (var ds = cFetchDatabaseUpdateAudit.Execute())
            {
                gridControl.DataRows.Clear();
                gridControl.Columns.Clear();

                SetFontSize(cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize)));
                // Held true for the whole build, so height events raised while rows are added are
                // ignored.
                changingRowHeight = true;

                gridControl.RowSelectorPane.Visible = true;

                columnManagerRow1.AllowSort = true;
                columnManagerRow1.AllowColumnReorder = false;
                columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
                columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

                SetUpColumnsH();

                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    // Reads the first six fields of the first table in the order set by the COL_
                    // constants; only the date field is reformatted.
                    AddRowH(row[0].ToString(), row[1].ToString(), row[2].ToString(), cCommonMethods.FormatDateTime(row[3].ToString()), row[4].ToString(), row[5].ToString());
                }

                // Restores the saved header row height, passing 20 as the fallback to
                // cCheckUserSizeSetting.
                ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["databaseUpdateTool_Row"], 20));

                gridControl.EndInit();
                changingRowHeight = false;
            }
        }

        /// <summary>
        /// Each width comes from its user setting, with 150 passed as the fallback. A maxWidth of 0
        /// leaves the column without a maximum.
        /// </summary>
        private void SetUpColumnsH()
        {
            var coreControlDetail = CoreController.CoreControlDetail;
            var stringResource = coreControlDetail.StringResource;
            var userSettings = coreControlDetail.User.UserSettings;

            AddColumnH("UpdateName", stringResource[eStringResourceLabels.DBUpdateName], 0, cCheckUserSizeSetting.Execute(userSettings["databaseUpdateTool_ColName"], 150));
            AddColumnH("UpdateDesc", stringResource[eStringResourceLabels.DBUpdateDesc], 0, cCheckUserSizeSetting.Execute(userSettings["databaseUpdateTool_ColDesc"], 150));
            AddColumnH("UpdateVersion", stringResource[eStringResourceLabels.DBUpdateVersion], 0, cCheckUserSizeSetting.Execute(userSettings["databaseUpdateTool_ColVersion"], 150));
            AddColumnH("UpdateDate", stringResource[eStringResourceLabels.UpdateDate], 0, cCheckUserSizeSetting.Execute(userSettings["databaseUpdateTool_ColDate"], 150)); 
            AddColumnH("UpdateUser", stringResource[eStringResourceLabels.DBUpdateUser], 0, cCheckUserSizeSetting.Execute(userSettings["databaseUpdateTool_ColUser"], 150)); 
            AddColumnH("UpdatePath", stringResource[eStringResourceLabels.DBUpdatePath], 0, cCheckUserSizeSetting.Execute(userSettings["databaseUpdateTool_ColPath"], 150));
        }

        /// <summary>
        /// MaxWidth is set only for a positive maxWidth, and MinWidth 20 keeps a column from being
        /// dragged out of sight. Columns are read-only and cannot be grouped or sorted.
        /// </summary>
        private void AddColumnH(string columnName, string title, int maxWidth, int colWidth)
        {
            var col = new Column(columnName);
            col.Title = title;
            col.Tag = true;
            col.Visible = true;
            col.ReadOnly = true;
            col.MinWidth = 20;
            if (maxWidth > 0)
            {
                col.MaxWidth = maxWidth;
            }

            col.Width = colWidth;
            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            col.CanBeGrouped = false;
            col.CanBeSorted = false;


            gridControl.Columns.Add(col);
        }

        /// <summary>
        /// Values go into cells 0 to 5 by position, so the argument order must match SetUpColumnsH.
        /// Each row's HeightChanged is hooked so dragging any row's height is passed on to
        /// ChangeRowHeight, and EndEdit commits the new row.
        /// </summary>
        private void AddRowH(string updateName,
                     string updateDesc,
                     string updateVersion,
                     string updateDate,
                     string updateUser,
                     string updatePath)
        {
            var row = gridControl.DataRows.AddNew();

            row.Cells[0].Value = updateName;
            row.Cells[1].Value = updateDesc;
            row.Cells[2].Value = updateVersion;
            row.Cells[3].Value = updateDate;
            row.Cells[4].Value = updateUser;
            row.Cells[5].Value = updatePath;
            row.HeightChanged += gridControl_DataRow_HeightChanged;
            row.EndEdit();
        }

        /// <summary>
        /// Ignores events raised during a programmatic resize and senders that are not grid rows.
        /// Otherwise the height the user set on that row is passed to ChangeRowHeight.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (changingRowHeight)
            {
                return;
            }

            Row row = null;
            if (sender is Row)
            {
                row = (Row)sender;
            }

            if (row == null)
            {
                return;
            }

            ChangeRowHeight(row.Height);
        }
        #endregion

        #region Windows generated code

        /// <summary>
        /// Disposes the designer's component container, which owns the menu bar, toolbar and status
        /// bar created with it.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fDatabaseUpdate));
            smbMenu = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(components);
            mnuFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("File");
            mnuResetStatus = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Re-set File Create Status", 0);
            stbTools = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(components);
            tbFind = new Xceed.SmartUI.Controls.ToolBar.Tool();
            tbExecute = new Xceed.SmartUI.Controls.ToolBar.Tool();
            tbReports = new Xceed.SmartUI.Controls.ToolBar.Tool();
            separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            tbRecordLabel = new Xceed.SmartUI.Controls.ToolBar.LabelTool("No File Selected");
            ssbProgress = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(components);
            progressPanel1 = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel();
            pnlGrid = new System.Windows.Forms.Panel();
            gridControl = new Xceed.Grid.GridControl();
            dataRow1 = new Xceed.Grid.DataRow();
            groupByRow2 = new Xceed.Grid.GroupByRow();
            columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            pnlDetails = new System.Windows.Forms.Panel();
            lblInvalidFile = new System.Windows.Forms.Label();
            lblRunOnce = new System.Windows.Forms.Label();
            lblDescription = new System.Windows.Forms.Label();
            lblVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)smbMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stbTools).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ssbProgress).BeginInit();
            pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataRow1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)columnManagerRow1).BeginInit();
            pnlDetails.SuspendLayout();
            SuspendLayout();
            // 
            // smbMenu
            // 
            smbMenu.Cursor = System.Windows.Forms.Cursors.Default;
            smbMenu.Items.AddRange(new Xceed.SmartUI.SmartItem[] { mnuFile });
            smbMenu.Location = new System.Drawing.Point(0, 0);
            smbMenu.Name = "smbMenu";
            smbMenu.Size = new System.Drawing.Size(1038, 26);
            smbMenu.TabIndex = 61;
            smbMenu.Text = "smbMenu";
            smbMenu.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            smbMenu.Visible = false;
            // 
            // mnuFile
            // 
            mnuFile.Items.AddRange(new Xceed.SmartUI.SmartItem[] { mnuResetStatus });
            mnuFile.Name = "mnuFile2";
            mnuFile.Text = "File";
            // 
            // mnuResetStatus
            // 
            mnuResetStatus.ImageIndex = 0;
            mnuResetStatus.Name = "mnuWinRecsMenu";
            mnuResetStatus.Text = "Re-set File Create Status";
            // 
            // stbTools
            // 
            stbTools.Items.AddRange(new Xceed.SmartUI.SmartItem[] { tbFind, tbExecute, tbReports, separatorTool2, tbRecordLabel });
            stbTools.Location = new System.Drawing.Point(0, 26);
            stbTools.Name = "stbTools";
            stbTools.Size = new System.Drawing.Size(1038, 42);
            stbTools.TabIndex = 63;
            stbTools.Text = "stbTools";
            stbTools.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2010;
            // 
            // tbFind
            // 
            tbFind.Image = (System.Drawing.Image)resources.GetObject("tbFind.Image");
            tbFind.Name = "tool2";
            tbFind.ToolTipText = "Find [F4]";
            // 
            // tbExecute
            // 
            tbExecute.Enabled = false;
            tbExecute.Image = (System.Drawing.Image)resources.GetObject("tbExecute.Image");
            tbExecute.Name = "tbExecute";
            tbExecute.ToolTipText = "Execute [F12]";
            // 
            // tbReports
            // 
            tbReports.Image = (System.Drawing.Image)resources.GetObject("tbReports.Image");
            tbReports.Name = "tool9";
            tbReports.ToolTipText = "Reports  [F10]";
            tbReports.Visible = false;
            // 
            // separatorTool2
            // 
            separatorTool2.Name = "separatorTool2";
            // 
            // tbRecordLabel
            // 
            tbRecordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tbRecordLabel.Name = "tbRecordLabel";
            tbRecordLabel.Text = "No File Selected";
            // 
            // ssbProgress
            // 
            ssbProgress.Dock = System.Windows.Forms.DockStyle.Top;
            ssbProgress.Items.AddRange(new Xceed.SmartUI.SmartItem[] { progressPanel1 });
            ssbProgress.Location = new System.Drawing.Point(0, 68);
            ssbProgress.Name = "ssbProgress";
            ssbProgress.Size = new System.Drawing.Size(1038, 23);
            ssbProgress.TabIndex = 69;
            // 
            // progressPanel1
            // 
            progressPanel1.Name = "progressPanel1";
            // 
            // pnlGrid
            // 
            pnlGrid.Controls.Add(gridControl);
            pnlGrid.Controls.Add(pnlDetails);
            pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlGrid.Location = new System.Drawing.Point(0, 91);
            pnlGrid.Name = "pnlGrid";
            pnlGrid.Size = new System.Drawing.Size(1038, 532);
            pnlGrid.TabIndex = 70;
            // 
            // gridControl
            // 
            gridControl.AllowCellNavigation = true;
            gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            gridControl.DataRowTemplate = dataRow1;
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.FixedHeaderRows.Add(groupByRow2);
            gridControl.FixedHeaderRows.Add(columnManagerRow1);
            gridControl.HideSelection = true;
            gridControl.Location = new System.Drawing.Point(0, 46);
            gridControl.Name = "gridControl";
            gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            gridControl.ShowFocusRectangle = false;
            gridControl.Size = new System.Drawing.Size(1038, 486);
            gridControl.TabIndex = 67;
            gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // groupByRow2
            // 
            groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            groupByRow2.Visible = false;
            // 
            // pnlDetails
            // 
            pnlDetails.Controls.Add(lblInvalidFile);
            pnlDetails.Controls.Add(lblRunOnce);
            pnlDetails.Controls.Add(lblDescription);
            pnlDetails.Controls.Add(lblVersion);
            pnlDetails.Dock = System.Windows.Forms.DockStyle.Top;
            pnlDetails.Location = new System.Drawing.Point(0, 0);
            pnlDetails.Name = "pnlDetails";
            pnlDetails.Size = new System.Drawing.Size(1038, 46);
            pnlDetails.TabIndex = 68;
            // 
            // lblInvalidFile
            // 
            lblInvalidFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblInvalidFile.ForeColor = System.Drawing.Color.Maroon;
            lblInvalidFile.Location = new System.Drawing.Point(118, 23);
            lblInvalidFile.Name = "lblInvalidFile";
            lblInvalidFile.Size = new System.Drawing.Size(339, 20);
            lblInvalidFile.TabIndex = 3;
            lblInvalidFile.Text = "The selected file is incompatible with the current version.";
            lblInvalidFile.Visible = false;
            // 
            // lblRunOnce
            // 
            lblRunOnce.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblRunOnce.ForeColor = System.Drawing.Color.Maroon;
            lblRunOnce.Location = new System.Drawing.Point(463, 23);
            lblRunOnce.Name = "lblRunOnce";
            lblRunOnce.Size = new System.Drawing.Size(67, 20);
            lblRunOnce.TabIndex = 2;
            lblRunOnce.Text = "Run-Once";
            lblRunOnce.Visible = false;
            // 
            // lblDescription
            // 
            lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblDescription.Location = new System.Drawing.Point(12, 3);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(1014, 20);
            lblDescription.TabIndex = 1;
            lblDescription.Text = "Ticket #:";
            // 
            // lblVersion
            // 
            lblVersion.Location = new System.Drawing.Point(12, 23);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(100, 20);
            lblVersion.TabIndex = 0;
            lblVersion.Text = "Version: ";
            // 
            // fDatabaseUpdate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1038, 623);
            Controls.Add(pnlGrid);
            Controls.Add(ssbProgress);
            Controls.Add(stbTools);
            Controls.Add(smbMenu);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "fDatabaseUpdate";
            Text = "Database Update History";
            ((System.ComponentModel.ISupportInitialize)smbMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)stbTools).EndInit();
            ((System.ComponentModel.ISupportInitialize)ssbProgress).EndInit();
            pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataRow1).EndInit();
            ((System.ComponentModel.ISupportInitialize)columnManagerRow1).EndInit();
            pnlDetails.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}

using System;
using System.Diagnostics;
using System.Windows.Forms;

using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Tools > Batch Interchange (cLoadToolsWorkType, hosted by fMaintenance): the user's interface
    /// layouts (cBatchInterchangeMenuNodes: Batch In, Batch Out) on the left. A Batch Out layout shows
    /// its criteria (BatchOut) and Run exports the file; a Batch In layout asks for the file and Run
    /// imports it; the messages of the run are listed (BatchIn / BatchOut.BuildMessageList).
    /// Declared nowhere: written from its caller (ctor(coreController), used as an
    /// IMaintenanceWorkType) over those parts.
    /// </summary>
    public class BatchInterchange : UserControl, IMaintenanceWorkType
    {
        private SmartTreeView stvInterfaces;
        private Panel pnlWork;
        private Panel pnlButtons;
        private Button btnRun;
        private BatchIn batchIn1;
        private BatchOut batchOut1;

        public BatchInterchange(ICoreController coreController)
        {
            CoreController = coreController;

            stvInterfaces = new SmartTreeView { Dock = DockStyle.Left, Width = 240 };
            pnlWork = new Panel { Dock = DockStyle.Fill };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            btnRun = new Button { Text = "Run", Dock = DockStyle.Right, Width = 90, Enabled = false };
            pnlButtons.Controls.Add(btnRun);
            Controls.Add(pnlWork);
            Controls.Add(stvInterfaces);
            Controls.Add(pnlButtons);

            stvInterfaces.ItemClick += new SmartItemClickEventHandler(stvInterfaces_ItemClick);
            btnRun.Click += new EventHandler(btnRun_Click);
        }

        public event MaintenanceTerminateEventHandler MaintenanceTerminate;

        public eMaintenanceWorkType WorkType
        {
            get { return eMaintenanceWorkType.BatchInterchange; }
        }

        public string FormCaption
        {
            get { return CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolBatchInterface]; }
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// The layout of the node picked last (null: none, or a header).
        /// </summary>
        private IClientInterface Selected { get; set; }

        public void Build()
        {
            cBatchInterchangeMenuNodes menuNodes = new cBatchInterchangeMenuNodes(CoreController, cDataAccess.GetInstance());
            foreach (SmartItem item in menuNodes.TypeItems())
            {
                // A header with no layouts under it comes back as null.
                if (item != null)
                {
                    stvInterfaces.Items.Add(item);
                }
            }
        }

        public void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
        }

        public void KeepSettings()
        {
        }

        public void SelectDefault()
        {
        }

        public void ShowMenuItem(eMaintenanceMenu maintenanceMenu, bool show)
        {
        }

        public void ShowToolItem(eMaintenanceAction maintenanceAction, bool show)
        {
        }

        public void UnlockToolItem(eMaintenanceAction maintenanceAction, bool unlock)
        {
        }

        public void UpdateLabel(string label)
        {
        }

        /// <summary>
        /// A run writes its file or records at once; nothing is left unsaved.
        /// </summary>
        public bool CheckUpdated()
        {
            return false;
        }

        private void stvInterfaces_ItemClick(object sender, SmartItemClickEventArgs e)
        {
            Selected = e.Item == null ? null : e.Item.Tag as IClientInterface;
            pnlWork.Controls.Clear();
            // The standard (automatic) batch in is run by the auto-batch worker, not from here.
            btnRun.Enabled = Selected != null && !Selected.IsAutoBatch;
            if (!btnRun.Enabled)
            {
                return;
            }

            if (Selected.IsBatchOut)
            {
                if (batchOut1 != null) { batchOut1.Dispose(); }
                batchOut1 = new BatchOut(CoreController) { Dock = DockStyle.Fill };
                batchOut1.BuildForm(Selected.Id);
                pnlWork.Controls.Add(batchOut1);
            }
            else
            {
                if (batchIn1 == null) { batchIn1 = new BatchIn { Dock = DockStyle.Fill }; }
                batchIn1.Clear();
                pnlWork.Controls.Add(batchIn1);
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            if (Selected == null) { return; }

            if (Selected.IsBatchOut)
            {
                if (!batchOut1.CanLoadRecordList()) { return; }
                Stopwatch watch = Stopwatch.StartNew();
                IInterchangeMessages messages = batchOut1.Execute();
                batchOut1.BuildMessageList(Duration(watch), messages);
                return;
            }

            string file;
            using (OpenFileDialog dialog = new OpenFileDialog { Title = Selected.Name })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
                file = dialog.FileName;
            }

            IDataAccess dataAccess = cDataAccess.GetInstance();
            BatchFileImporter importer = new BatchFileImporter(CoreController,
                new InterchangeService(dataAccess, CoreController.CoreControlDetail.User),
                new InterchangeLayoutFactory(dataAccess, false, CoreController.CoreControlDetail.User.UserHospitalProfileLinks));
            Stopwatch importWatch = Stopwatch.StartNew();
            IInterchangeMessages importMessages = importer.ImportFile(Selected.Id, file);
            batchIn1.Build(Duration(importWatch), importMessages);
        }

        private static string Duration(Stopwatch watch)
        {
            watch.Stop();
            return "Duration: " + watch.Elapsed.ToString(@"hh\:mm\:ss");
        }
    }
}

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Report selection window (cLaunchReportSelect, cShowReportViewWindow): lists the reports of
    /// LU_Reports; the one chosen (OK or double-click) runs through fReportManager for the record
    /// key, search string, care type and data set given. Written from its callers.
    /// </summary>
    public class fReportSelect : Form
    {
        private ListView lvReports;
        private ColumnHeader chCode;
        private ColumnHeader chDescription;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;

        public fReportSelect(ICoreController coreController, IModule module, long recordKey, string searchString, string careType, DataSet dataSet)
        {
            InitializeComponent();

            CoreController = coreController;
            Module = module;
            RecordKey = recordKey;
            SearchString = searchString;
            CareType = careType;
            ReportDataSet = dataSet;

            FillReports();
        }

        private ICoreController CoreController { get; set; }
        private IModule Module { get; set; }
        private long RecordKey { get; set; }
        private string SearchString { get; set; }
        private string CareType { get; set; }
        private DataSet ReportDataSet { get; set; }

        private void FillReports()
        {
            ICommand command = new cCommand(eCommandType.TextAdHocQuery,
                "select RecordID, UserCode, UserDescription from LU_Reports with(nolock) order by UserDescription", "");

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (dataSet == null || dataSet.Tables.Count == 0)
                {
                    return;
                }

                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    ListViewItem item = new ListViewItem(row["UserCode"].ToString());
                    item.SubItems.Add(row["UserDescription"].ToString());
                    item.Tag = cCommonMethods.ParseInteger(row["RecordID"].ToString());
                    lvReports.Items.Add(item);
                }
            }
        }

        private void RunSelectedReport()
        {
            if (lvReports.SelectedItems.Count == 0)
            {
                return;
            }

            fReportManager reportManager = new fReportManager(RecordKey.ToString(), CoreController, Module, "", "",
                (int)lvReports.SelectedItems[0].Tag, SearchString, ReportDataSet);
            reportManager.CareType = CareType;
            reportManager.ShowDialog();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RunSelectedReport();
        }

        private void lvReports_DoubleClick(object sender, EventArgs e)
        {
            RunSelectedReport();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lvReports = new ListView();
            this.chCode = new ColumnHeader();
            this.chDescription = new ColumnHeader();
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvReports
            // 
            this.chCode.Text = "Report";
            this.chCode.Width = 120;
            this.chDescription.Text = "Description";
            this.chDescription.Width = 320;
            this.lvReports.Columns.AddRange(new ColumnHeader[] { this.chCode, this.chDescription });
            this.lvReports.Dock = DockStyle.Fill;
            this.lvReports.FullRowSelect = true;
            this.lvReports.HideSelection = false;
            this.lvReports.MultiSelect = false;
            this.lvReports.Name = "lvReports";
            this.lvReports.View = View.Details;
            this.lvReports.DoubleClick += new EventHandler(this.lvReports_DoubleClick);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 36;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.Location = new Point(304, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Location = new Point(385, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // fReportSelect
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(466, 360);
            this.Controls.Add(this.lvReports);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.Name = "fReportSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reports";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

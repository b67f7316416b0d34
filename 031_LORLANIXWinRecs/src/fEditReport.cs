/*
 * Provides a dialog that adds or edits one row of dbo.LU_Reports, holding a report name and a path
 * to an .rpt file. The constructor stores the values it is given and picks the submit caption from
 * the command type. The Load handler copies the stored name and path into the text boxes, and
 * Browse can replace the path. Submitting either inserts a row under a newly fetched key or
 * deletes and re-inserts the row under the existing record id, then closes the dialog.
 */
using System;
using System.Windows.Forms;
using Xceed.Editors;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Tools;
using System.Text;

namespace LORLANIX.WinRecs
{
    public partial class fEditReport : Form
    {
        /// <summary>
        /// commandType is compared with the exact strings "New" and "Update"; any other value lets
        /// the dialog close without writing anything.
        /// </summary>
        public fEditReport(ICoreController coreController, string recordID, string reportName, string reportPath, string commandType)
            : base()
        {
            InitializeComponent();
            CoreController = coreController;
            ReportName = reportName;
            ReportPath = reportPath;
            CommandType = commandType;
            RecordId = recordID;

            if (commandType == "New")
            {
                // Overrides the designer caption, so the button text always comes from
                // StringResource.
                btnsubmit.Text = CoreController.CoreControlDetail.StringResource[eStringResourceButtons.AddReport];
            }
            else
            {
                btnsubmit.Text = CoreController.CoreControlDetail.StringResource[eStringResourceButtons.SaveChanges];
            }

            // Handlers are attached after InitializeComponent; the text boxes are filled in the
            // Load handler, not in the constructor.
            this.Load += new System.EventHandler(this.FormLoad_EventHandler);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_EventHandler);
        }

        private ICoreController CoreController { get; set; }
        private string ReportName { get; set; }
        private string ReportPath { get; set; }
        private string CommandType { get; set; }
        private string RecordId { get; set; }
        private IUser User { get; set; }
        private IModule Module { get; set; }

        private void FormLoad_EventHandler(object sender, System.EventArgs e)
        {
            // Paired with cScreenSettingsKeep in FormClosing, which is called for the same user
            // when the dialog closes.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
            wtxtReportName.TextBoxArea.Text = ReportName;
            wtxtReportPath.TextBoxArea.Text = ReportPath;
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape reaches this handler whichever control has focus, because the designer sets
            // KeyPreview to true.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        private void btnbrowse_Click(object sender, EventArgs e)
        {
            // The module type name is appended to the settings key only when Module is set.
            string baseKey = "reportManager_folder";
            if (Module != null)
            {
                baseKey += Module.ModuleElement.ModuleType.ToString();
            }
            string selectedFilePath = cShowFileDialog.Execute(Module != null ? Module.CoreController : CoreController, baseKey, "rpt files (*.rpt)|*.rpt", 2);

            // An empty returned path leaves the current text unchanged.
            if (selectedFilePath.Length > 0)
            {
                // GetFullPath turns the returned path into an absolute one before it is shown.
                wtxtReportPath.TextBoxArea.Text = System.IO.Path.GetFullPath(selectedFilePath);
            }
        }

        private void btnsubmit_Click(object sender, EventArgs e)
        {
            if (CommandType == "New")
            {
                // The new record id comes from GetNextLookUpKey and is converted to a string
                // before it is put into the insert.
                cDataAccess.GetInstance().ExecuteStatement(SaveReportSettings(cDataAccess.GetInstance().GetNextLookUpKey().ToString(), wtxtReportName.TextBoxArea.Text, wtxtReportPath.TextBoxArea.Text));
            }
            else if (CommandType == "Update")
            {
                // The delete and re-insert run as one transaction so a failed insert keeps the old row.
                cCommands commands = new cCommands();
                // The delete is included first so the re-insert under the same RecordId does not
                // sit beside the existing row.
                commands.Include(DeleteReportSettings(RecordId));
                commands.Include(SaveReportSettings(RecordId, wtxtReportName.TextBoxArea.Text, wtxtReportPath.TextBoxArea.Text));
                cDataAccess.GetInstance().ExecuteStatements(commands);
            }

            // Close runs for every command type, including those that write nothing.
            Close();
        }

        /// <summary>
        /// The report name goes into the [UserCode] column; each value passes through
        /// cCommonMethods.FormatVarchar before it is joined into the statement text.
        /// </summary>
        private ICommand SaveReportSettings(string RecordID, string ReportName, string ReportPath)
        {
            var sbSQL = new StringBuilder();

            sbSQL.Append("insert into dbo.LU_Reports ([RecordID],[UserCode],[ReportPath]) values ( ");
            sbSQL.Append(cCommonMethods.FormatVarchar(RecordID)); sbSQL.Append(",");
            sbSQL.Append(cCommonMethods.FormatVarchar(ReportName)); sbSQL.Append(",");
            sbSQL.Append(cCommonMethods.FormatVarchar(ReportPath));
            sbSQL.Append(")");


            return new cCommand(eCommandType.TextStatement, sbSQL.ToString(), "");
        }

        /// <summary>
        /// Removes every row whose RecordID matches, quoting the id with the same FormatVarchar
        /// used by the insert.
        /// </summary>
        private ICommand DeleteReportSettings(string RecordID)
        {
            var sbSQL = new StringBuilder();

            sbSQL.Append("delete dbo.LU_Reports where [RecordID] = ");
            sbSQL.Append(cCommonMethods.FormatVarchar(RecordID));


            return new cCommand(eCommandType.TextStatement, sbSQL.ToString(), "");
        }
    }
}

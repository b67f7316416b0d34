using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// The HDIU tool window, opened once from the Tools menu (cLoadToolsWorkType.ExecuteHDIU): imports a grouper result file
    /// (a header line, then one comma-separated line per record, its columns the HDIU_Mapping of the grouper and method year's
    /// HDIU_Setting) for the hospitals whose HDIU active key grants the grouper, matches its lines to the abstracts
    /// (HDIU_MatchData), shows the matched count and the unmatched lines and logs the file; Add Key enters an active key.
    /// </summary>
    public class fHDIU : Form
    {
        /// <summary>
        /// The file's header line: work table row RecordID + StartLine is the line in the file.
        /// </summary>
        private const long StartLine = 1;

        private ComboBox cboGrouper;
        private TextBox txtMethodYear;
        private TextBox txtFile;
        private Button cmdBrowse;
        private Button cmdImport;
        private Button cmdAddKey;
        private Label lblResult;
        private ListBox lstUnmatched;

        public fHDIU(ICoreController coreController)
        {
            this.CoreController = coreController;
            InitializeComponent();

            this.Permission = new cHDIUHPermission(coreController);
            this.Permission.ProcessPermission();

            cmdBrowse.Click += cmdBrowse_Click;
            cmdImport.Click += cmdImport_Click;
            cmdAddKey.Click += cmdAddKey_Click;
        }

        private ICoreController CoreController { get; set; }

        private cHDIUHPermission Permission { get; set; }

        public void RestoreWindow()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                }
            }
        }

        private void cmdAddKey_Click(object sender, EventArgs e)
        {
            using (fHDIUAddKey addKey = new fHDIUAddKey(CoreController))
            {
                addKey.ShowDialog(this);
                if (addKey.Modified)
                {
                    Permission.Clear();
                    Permission.ProcessPermission();
                }
            }
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            lblResult.Text = "";
            lstUnmatched.Items.Clear();

            FileFormats fileFormat = (FileFormats)cboGrouper.SelectedIndex;
            int methodYear = cCommonMethods.ParseInteger(txtMethodYear.Text.Trim());
            string filePath = txtFile.Text.Trim();
            if (!File.Exists(filePath))
            {
                cShowMessageWindow.Execute(eMessageType.Critical, $"The file {filePath} does not exist.");
                return;
            }
            string fileName = Path.GetFileName(filePath);

            using (DataSet imported = cHDIU_CheckImported.Execute(fileName))
            {
                if (imported != null && imported.Tables[0].Rows.Count > 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Critical, $"The file {fileName} was imported already ({imported.Tables[0].Rows[0]["ImportStartTime"]}).");
                    return;
                }
            }

            string hospitals = Permission.GetAllHospitalLink(methodYear, fileFormat);
            if (hospitals.Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, $"No hospital has an HDIU active key for {fileFormat} {methodYear}.");
                return;
            }

            using (DataSet locked = cHDIU_CheckLock.Execute())
            {
                if (locked.Tables[0].Rows.Count > 0)
                {
                    DataRow row = locked.Tables[0].Rows[0];
                    cShowMessageWindow.Execute(eMessageType.Critical, $"{row["CoderName"]} is importing an HDIU file on {row["WorkStation"]} since {row["StartFrom"]}.");
                    return;
                }
            }

            long userID = CoreController.CoreControlDetail.User.UserID;
            string startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (!cHDIU_AddLock.Execute(fileName, userID, CoreController.CoreControlDetail.User.UserName, startTime, Environment.MachineName))
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "The HDIU import could not be locked.");
                return;
            }
            try
            {
                Import(filePath, fileName, fileFormat, methodYear, hospitals, userID, startTime);
            }
            finally
            {
                cHDIU_DeleteLock.Execute(userID, startTime);
            }
        }

        private void Import(string filePath, string fileName, FileFormats fileFormat, int methodYear, string hospitals, long userID, string importStartTime)
        {
            int mappingID;
            long totalColumns;
            using (DataSet setting = cHDIU_GetSetting.Execute(methodYear, fileFormat.ToString()))
            {
                if (setting.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Critical, $"There is no HDIU setting for {fileFormat} {methodYear}.");
                    return;
                }
                mappingID = cCommonMethods.ParseInteger(setting.Tables[0].Rows[0]["MappingID"].ToString());
                totalColumns = cCommonMethods.ParseLong(setting.Tables[0].Rows[0]["TotalColumns"].ToString());
            }

            // The work table: the file's columns as the mapping names and sizes them, after the line's number and its match.
            string tableName = $"hdiu_import_{userID}";
            string columns = "";
            using (DataSet mapping = cHDIU_GetMapping.Execute(mappingID))
            {
                foreach (DataRow row in mapping.Tables[0].Rows)
                {
                    columns += (columns.Length > 0 ? ", " : "") + row["FieldName"].ToString();
                }
                string create = $"create table dbo.{tableName} (RecordID int identity(1, 1), AbstractID bigint null, ErrorMessage varchar(255) null";
                foreach (DataRow row in mapping.Tables[0].Rows)
                {
                    create += $", {row["FieldName"]} varchar({row["MaxLength"]}) null";
                }
                cHDIU_DropTable.Execute(tableName);
                cHDIU_ExecuteStatement.Execute(create + ")");
            }

            try
            {
                string insert = $"insert into dbo.{tableName}({columns})";
                string[] lines = File.ReadAllLines(filePath);
                for (int line = (int)StartLine; line < lines.Length; line++)
                {
                    if (lines[line].Trim().Length > 0 && !cHDIU_ImportData.Execute(totalColumns, insert, lines[line].Split(',')))
                    {
                        cShowMessageWindow.Execute(eMessageType.Critical, $"Line {line + 1} of {fileName} could not be read.");
                        return;
                    }
                }
                string importEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                cDataAccess.GetInstance().ExecuteStatement(MatchCommand(tableName, fileFormat, hospitals));
                string saveEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                long matched;
                using (DataSet count = cHDIU_GetMatchCount.Execute(tableName))
                {
                    matched = cCommonMethods.ParseLong(count.Tables[0].Rows[0][0].ToString());
                }
                using (DataSet unmatched = cHDIU_GetUnmatched.Execute(tableName, StartLine))
                {
                    foreach (DataRow row in unmatched.Tables[0].Rows)
                    {
                        lstUnmatched.Items.Add($"Line {row[0]}");
                    }
                }
                cHDIU_AddLog.Execute(tableName, userID, Path.GetDirectoryName(filePath), fileName, fileFormat.ToString(), methodYear,
                    importStartTime, importEndTime, importEndTime, saveEndTime);
                lblResult.Text = $"{fileName}: {matched} matched, {lstUnmatched.Items.Count} unmatched.";
            }
            finally
            {
                cHDIU_DropTable.Execute(tableName);
            }
        }

        /// <summary>
        /// HDIU_MatchData: each line of the work table gets the abstract of the grouper's module it names (institution, chart,
        /// discharge date) in the permitted hospitals, or "Duplicate match" when it names more than one.
        /// </summary>
        private static ICommand MatchCommand(string tableName, FileFormats fileFormat, string hospitals)
        {
            ICommand command = new cCommand(eCommandType.StoredProcedure, "HDIU_MatchData", "");
            command.Parameters.Include(new cParameter("@TableName", DbType.String, 128, tableName));
            command.Parameters.Include(new cParameter("@Grouper", DbType.String, 20, fileFormat.ToString()));
            command.Parameters.Include(new cParameter("@Hospitals", DbType.String, 4000, hospitals));
            return command;
        }

        private void InitializeComponent()
        {
            cboGrouper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(100, 12), Width = 120 };
            cboGrouper.Items.AddRange(new object[] { "CMG", "CACS", "HIG", "CACS ON" });
            cboGrouper.SelectedIndex = (int)FileFormats.CMG;
            txtMethodYear = new TextBox { Location = new System.Drawing.Point(100, 40), Width = 60, Text = DateTime.Today.Year.ToString() };
            txtFile = new TextBox { Location = new System.Drawing.Point(100, 68), Width = 340 };
            cmdBrowse = new Button { Location = new System.Drawing.Point(446, 66), Width = 30, Text = "..." };
            cmdImport = new Button { Location = new System.Drawing.Point(100, 98), Width = 90, Text = "Import" };
            cmdAddKey = new Button { Location = new System.Drawing.Point(200, 98), Width = 90, Text = "Add Key" };
            lblResult = new Label { Location = new System.Drawing.Point(12, 132), Width = 464 };
            lstUnmatched = new ListBox { Location = new System.Drawing.Point(12, 158), Size = new System.Drawing.Size(464, 160) };

            Controls.Add(new Label { Location = new System.Drawing.Point(12, 15), Width = 85, Text = "Grouper" });
            Controls.Add(new Label { Location = new System.Drawing.Point(12, 43), Width = 85, Text = "Method Year" });
            Controls.Add(new Label { Location = new System.Drawing.Point(12, 71), Width = 85, Text = "File" });
            Controls.AddRange(new Control[] { cboGrouper, txtMethodYear, txtFile, cmdBrowse, cmdImport, cmdAddKey, lblResult, lstUnmatched });
            ClientSize = new System.Drawing.Size(490, 330);
            Text = "HDIU";
        }
    }
}

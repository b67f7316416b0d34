/*
 * Saves an already loaded report document in a chosen format, or opens it straight away in the
 * program tied to that format. The caller sets para, CN and doc before showing the form, because
 * the load, export and closing handlers all read them. Export writes to a path picked in a save
 * dialog. Show writes a randomly named file in a per-user temp folder and starts it. The form's
 * size and position are loaded per user on Load and saved on closing, and closing also empties the
 * temp folder.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;



namespace LORLANIX.Winrecs.LaunchReport
{
    public partial class fReportExport : Form
    {
        public fReportExport()
        {
            InitializeComponent();

            // Cuts the path just after "Roaming", which is 7 characters long (hence intPos + 7),
            // so the reports folder sits under the roaming profile root and not under the product
            // and version subfolders of UserAppDataPath. Example:
            // "...\AppData\Roaming\<company>\<product>\<version>" becomes
            // "...\AppData\Roaming\LORLANIX\WinRecs3\Reports".
            int intPos = Application.UserAppDataPath.IndexOf("Roaming");
            if (intPos >= 0)
            {
                TempReportFolder = Application.UserAppDataPath.Substring(0, intPos + 7) + @"\LORLANIX\WinRecs3\Reports";
            }
            else
            {
                TempReportFolder = Application.UserAppDataPath + @"\Reports";
            }

            // Created here because btnShow_Click and the closing handler pass this folder to
            // RemoveOldFiles, which lists it without checking that it exists.
            if (!Directory.Exists(TempReportFolder)) Directory.CreateDirectory(TempReportFolder);
        }

        #region Properties
        /// <summary>
        /// Caller-supplied settings; UserID, ReportDefaultFolder and FileName are read here.
        /// </summary>
        public cParameters para { get; set; }
        /// <summary>
        /// Connection used to load and save this form's per-user size and position.
        /// </summary>
        public ConnectionInfo CN { get; set; }
        /// <summary>
        /// The report whose Export method writes every file this form produces.
        /// </summary>
        public ReportDocument doc { get; set; }
        private string TempReportFolder { get; set; }
        #endregion

        #region Private Event methods ------------------------

        /// <summary>
        /// Maps the checked button to a format code and a save-dialog filter; PDF is the fallback
        /// branch, and rbPDF is checked by default in the designer.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            string filePrefix, fileFilter;
            if (rbRPT.Checked)
            {
                filePrefix = "RPT";
                fileFilter = "Crystal report files (*.rpt)|*.rpt";
            }
            else if (rbWord.Checked)
            {
                filePrefix = "DOC";
                fileFilter = "Word files (*.doc)|*.doc";
            }
            else if (rbExcel.Checked)
            {
                filePrefix = "XLS";
                fileFilter = "Excel files (*.xls)|*.xls";
            }
            else if (rbXML.Checked)
            {
                filePrefix = "XML";
                fileFilter = "XML files (*.xml)|*.xml";
            }
            else
            {
                filePrefix = "PDF";
                fileFilter = "PDF files (*.pdf)|*.pdf";
            }

            saveFileDialog1.Filter = fileFilter;
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "Save Report";
            saveFileDialog1.InitialDirectory = para.ReportDefaultFolder;

            string folderName = "";
            // Suggests a name cut at the first dot of para.FileName, e.g. "Monthly.Summary.rpt"
            // suggests "Monthly". A name without a dot, or starting with one, suggests nothing.
            if (para.FileName.Length > 0)
            {
                int intPos = para.FileName.IndexOf('.');
                if (intPos > 0) folderName = para.FileName.Substring(0, intPos);
            }

            if (folderName.Length > 0)
                saveFileDialog1.FileName = folderName;

            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

            // out file name
            string fname = saveFileDialog1.FileName;

            // ExportReport shows its own success or error message, and its result is not checked,
            // so the form closes after any export attempt.
            if (fname.Length > 0)
            {
                ExportReport(fname, filePrefix);            
                Close();
            }

        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            StringBuilder sbFilename = new StringBuilder();

            // remove old files
            RemoveOldFiles(TempReportFolder, 10);

            // Files older than 10 minutes were just cleared from the temp folder. The name is "R",
            // then 4 to 9 random capitals, then the current minutes and seconds, e.g. "R" + "QWKZ"
            // + "0512" gives RQWKZ0512.pdf.
            string fileprefix = "R" + GetRandomFileName() + DateTime.Now.ToString("mmss");

            sbFilename.Append(TempReportFolder + @"\" + fileprefix + ".");
            string tmp = "";
            // No file is written for the .rpt format; CheckRadioButton also disables this button
            // while it is selected.
            if (rbRPT.Checked) return;
            else if (rbWord.Checked)
            {
                tmp = "DOC";
                sbFilename.Append(@"doc");
            }
            else if (rbExcel.Checked)
            {
                tmp = "XLS";
                sbFilename.Append(@"xls");
            }
            else if (rbXML.Checked)
            {
                tmp = "XML";
                sbFilename.Append(@"xml");
            }
            else
            {
                tmp = "PDF";
                sbFilename.Append(@"pdf");
            }

            // Export report
            if (ExportReport(sbFilename.ToString(), tmp, false))
            {
                // show file in app
                ProcessStartInfo prcsinfo = new ProcessStartInfo();
                prcsinfo.CreateNoWindow = false;
                // Word and Excel files are opened through the shell, which picks the program for
                // the extension; PDF and XML are started with UseShellExecute off.
                if (rbExcel.Checked || rbWord.Checked)
                    prcsinfo.UseShellExecute = true;
                else
                    prcsinfo.UseShellExecute = false;
                prcsinfo.WorkingDirectory = TempReportFolder;
                prcsinfo.FileName = sbFilename.ToString();
                prcsinfo.WindowStyle = ProcessWindowStyle.Normal;

                // RunError stays true unless Start returns, so any exception leads to a second
                // attempt with Process.Start on the file name; a failure there is only written to
                // the console.
                bool RunError = true;
                try
                {
                    // Run the external process
                    using (Process proc = new Process())
                    {
                        proc.StartInfo = prcsinfo;
                        proc.Start();
                        RunError = false;
                    }
                }
                catch
                {
                    RunError = true;
                }

                if (RunError)
                {
                    try
                    {
                        Process.Start(sbFilename.ToString());
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Fail report. Error: " + ex.Message + ".");
                    }
                }
            }
        }

        private void fReportExport_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        /// <summary>
        /// Settings are saved before the folder is emptied. Passing 0 minutes deletes every file in
        /// it, including one just opened by Show; a file still locked by another program stays,
        /// because its delete error is ignored.
        /// </summary>
        private void fReportExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            KeepSettings();

            RemoveOldFiles(TempReportFolder, 0);
        }

        /// <summary>
        /// All five format buttons call CheckRadioButton, so the Show button's state follows
        /// whichever one changes.
        /// </summary>
        private void rbPDF_CheckedChanged(object sender, EventArgs e)
        {
            CheckRadioButton();
        }

        private void rbRPT_CheckedChanged(object sender, EventArgs e)
        {
            CheckRadioButton();
        }

        private void rbWord_CheckedChanged(object sender, EventArgs e)
        {
            CheckRadioButton();
        }

        private void rbExcel_CheckedChanged(object sender, EventArgs e)
        {
            CheckRadioButton();
        }

        private void rbXML_CheckedChanged(object sender, EventArgs e)
        {
            CheckRadioButton();
        }
        #endregion

        private void LoadSettings()
        {
            // With user id 0 nothing is loaded and the form keeps its designer size and default
            // position.
            if (para.UserID == 0) return;

            try
            {
                using (DataSet ds = cGetUserSetting.Execute(CN, para.UserID))
                {
                    if (ds == null || ds.Tables[0].Rows.Count <= 0) return;

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        int intValue = 0;
                        int.TryParse(ds.Tables[0].Rows[i]["KeyValue"].ToString(), out intValue);
                        // Non-numeric values and values of 100 or less are ignored, so a stored
                        // Left of 80 is never applied and the form stays where it opened.
                        if (intValue > 100)
                        {
                            switch (ds.Tables[0].Rows[i]["KeyCode"].ToString())
                            {
                                case "ReportExport_Form_Height":
                                    Height = intValue;
                                    break;
                                case "ReportExport_Form_Width":
                                    Width = intValue;
                                    break;
                                case "ReportExport_Form_Left":
                                    Left = intValue;
                                    break;
                                case "ReportExport_Form_Top":
                                    Top = intValue;
                                    break;
                            }
                        }
                    }

                    ds.Clear();
                }

                // Runs after the stored position is applied, pulling the form back onto the
                // primary screen if its corner lies off every screen; any error while loading
                // leaves the form as it is.
                cCheckScreenVisible.Execute(this);
            }
            catch 
            {            
            }
            
        }

        /// <summary>
        /// Saves the four values under the same keys LoadSettings reads, and is skipped for user id
        /// 0 as well.
        /// </summary>
        private void KeepSettings()
        {
            if (para.UserID == 0) return;

            cSaveUserSetting.Execute(CN, para.UserID, "ReportExport_Form_Height", Height);
            cSaveUserSetting.Execute(CN, para.UserID, "ReportExport_Form_Width", Width);
            cSaveUserSetting.Execute(CN, para.UserID, "ReportExport_Form_Left", Left);
            cSaveUserSetting.Execute(CN, para.UserID, "ReportExport_Form_Top", Top);
        }
        private void CheckRadioButton()
        {
            if (rbRPT.Checked)
                btnShow.Enabled = false;
            else
                btnShow.Enabled = true;
        }

        /// <summary>
        /// With minutes 0 every file goes; otherwise only files created more than that many minutes
        /// ago, e.g. with 10 a file made 12 minutes ago is deleted and one made 8 minutes ago
        /// stays.
        /// </summary>
        private void RemoveOldFiles(string folder, int minutes)
        {
            // remove old files
            string[] fileList = Directory.GetFiles(folder);
            foreach (string fl in fileList)
            {
                DateTime createdDate = File.GetCreationTime(fl);
                if (minutes == 0 || DateTime.Now.Subtract(createdDate).TotalMinutes > minutes)
                {
                    try
                    {
                        File.Delete(fl);
                    }
                    catch 
                    { 
                        // do nothing
                    }
                }
            }
        }

        /// <summary>
        /// Next(4, 10) never returns 10, so the name has 4 to 9 letters, and Next(0, 26) + 65 spans
        /// the character codes of A to Z.
        /// </summary>
        private string GetRandomFileName()
        {
            Random RJ = new Random();
            int numletter = RJ.Next(4, 10);
            string s = "";
            for (int i = 0; i < numletter; i++)
            {
                char k = Convert.ToChar(RJ.Next(0, 26) + 65);
                s = s + k.ToString();
            }

            return s;
        }


        /// <summary>
        /// Sets format options for the code, makes sure the name ends in a matching extension, then
        /// exports doc to that disk file. Returns true only when Export completes; any exception is
        /// shown in a message box and false is returned. ShowFile only controls the success
        /// message.
        /// </summary>
        private bool ExportReport(string filename, string filetype, bool ShowFile = true)
        {
            bool returnValue = false;
            ExportOptions expOption = new ExportOptions();

            try
            {
                DiskFileDestinationOptions destinationOptions;
                switch (filetype)
                {
                    // for Export to Word
                    case "DOC":
                        expOption.ExportFormatType = ExportFormatType.WordForWindows;
                        PdfRtfWordFormatOptions rtfFormatOptions = ExportOptions.CreatePdfRtfWordFormatOptions();
                        expOption.ExportFormatOptions = rtfFormatOptions;

                        // Compares the last 3 or 4 characters without regard to case, so
                        // "report.DOCX" is kept and "report" becomes "report.doc".
                        if (filename.Substring(filename.Length - 3).ToLower() != "doc" &&
                            filename.Substring(filename.Length - 4).ToLower() != "docx")
                            filename = filename + ".doc";

                        break;

                    // for Export to Excel 97-2000
                    case "XLS":
                        expOption.ExportFormatType = ExportFormatType.Excel;
                        ExcelFormatOptions xlsFormatOptions = ExportOptions.CreateExcelFormatOptions();
                        expOption.ExportFormatOptions = xlsFormatOptions;

                        if (filename.Substring(filename.Length - 3).ToLower() != "xls" &&
                            filename.Substring(filename.Length - 4).ToLower() != "xlsx")
                            filename = filename + ".xls";

                        break;

                    // for Export to Adobe Acrobat(PDF)
                    case "PDF":
                        expOption.ExportFormatType = ExportFormatType.PortableDocFormat;
                        PdfRtfWordFormatOptions pdfFormatOptions = ExportOptions.CreatePdfRtfWordFormatOptions();
                        // With UsePageRange off, the whole report is exported rather than a range
                        // of pages.
                        pdfFormatOptions.UsePageRange = false;
                        expOption.ExportFormatOptions = pdfFormatOptions;

                        if (filename.Substring(filename.Length - 3).ToLower() != "pdf")
                            filename = filename + ".pdf";

                        break;

                    // for Export to XML
                    case "XML":
                        expOption.ExportFormatType = ExportFormatType.Xml;

                        if (filename.Substring(filename.Length - 3).ToLower() != "xml")
                            filename = filename + ".xml";

                        break;

                    // for Export to RTF
                    case "RTF":
                        expOption.ExportFormatType = ExportFormatType.RichText;
                        PdfRtfWordFormatOptions rtfOptions = ExportOptions.CreatePdfRtfWordFormatOptions();
                        expOption.ExportFormatOptions = rtfOptions;

                        if (filename.Substring(filename.Length - 3).ToLower() != "rtf")
                            filename = filename + ".rtf";

                        break;

                    case "HTML":
                        expOption.ExportFormatType = ExportFormatType.HTML40;
                        HTMLFormatOptions htmlOptions = ExportOptions.CreateHTMLFormatOptions();
                        expOption.ExportFormatOptions = htmlOptions;

                        if (filename.Substring(filename.Length - 3).ToLower() != "html")
                            filename = filename + ".html";

                        break;

                        // for Export to Crystal Rpt format
                    default:
                        // Any other code, "RPT" included, exports the .rpt format; a name that
                        // does not end in rpt gets "_report.rpt" added, e.g. "Sales" becomes
                        // "Sales_report.rpt".
                        expOption.ExportFormatType = ExportFormatType.CrystalReport;
                        if (filename.Substring(filename.Length - 3).ToLower() != "rpt")
                            filename = filename + "_report.rpt";
                        break;


                }

                // The destination is a disk file at the final, extension-corrected name, and the
                // success message shows that same name.
                expOption.ExportDestinationType = ExportDestinationType.DiskFile;

                destinationOptions = ExportOptions.CreateDiskFileDestinationOptions();
                destinationOptions.DiskFileName = filename;
                expOption.ExportDestinationOptions = destinationOptions;
                doc.Export(expOption);

                returnValue = true;

                if (ShowFile) MessageBox.Show("Export report into " + filename + ". ", "Report Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (CrystalDecisions.CrystalReports.Engine.EngineException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return returnValue;
            
        }

    }
}

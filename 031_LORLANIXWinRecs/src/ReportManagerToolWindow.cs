/*
 * Hosts a docked window that loads Crystal Reports files, fills their parameters from the current
 * record, user, hospital links and search text, and then shows, prints, or exports and emails
 * them. The report file comes from FolderName and FileName when either is non-empty, and otherwise
 * from the LU_Reports table by ReportID. Fill, PrintReport, MailReport and CreateReportDocument
 * each follow the same sequence: resolve the path, load, refresh, log on to the database, apply
 * parameters in StartReport, then act on the document. State set in the constructor (key, search
 * string, hospital IDs) and the public SMTP, CareType and IsBatchVolume properties decide the
 * parameter values and delivery. Audit entries go through SaveLog, which rebuilds an approximate
 * SQL text of the loaded report in GetSqlScript.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Linq;
using Xceed.DockingWindows;
using Xceed.SmartUI.Controls.ToolBar;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using Microsoft.Win32;
using LORLANIX.Tools;

#endregion

namespace LORLANIX.WinRecs {
    /// <summary>
    ///		Summary description for ReportManagerToolWindow.
    /// </summary>
    /// 
    public class ReportManagerToolWindow : ToolWindow {
        #region Variables and Properties

        private System.ComponentModel.IContainer components;

        #endregion

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.Windows.Forms.Splitter splitter1;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar stbWinRecsMenu;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbFind;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbPrint;
        /// <summary>
        /// Starts as "No Report Selected" and is overwritten with the full report path once a
        /// report is loaded.
        /// </summary>
        private Xceed.SmartUI.Controls.ToolBar.LabelTool tbReportLabel;
        private Panel pnlWorkArea;
        private Panel pnlFileLocation;
        /// <summary>
        /// Shows the loaded report path; clicking it opens FolderName in Windows Explorer.
        /// </summary>
        private LinkLabel lblFileLocation;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
        private Xceed.SmartUI.Controls.StatusBar.ProgressPanel progressPanel1;
        private SeparatorTool separatorTool2;

        private const int PM_REMOVE = 1;

        #region Life Cycle

        /// <summary>
        /// Stores the report source and context but loads nothing; a caller must then call Fill,
        /// PrintReport, MailReport or CreateReportDocument. searchString defaults to "" because
        /// StartReport calls Trim on it, so a null search string would throw there.
        /// </summary>
        public ReportManagerToolWindow(string key, ICoreController coreController,
            string folderName, string fileName,
            int reportID = 0, string searchString = "", DataSet dsReport = null) {

            InitializeComponent();

            Module = null;

            Key = key;
            CoreController = coreController;
            FolderName = folderName;
            FileName = fileName;
            ReportID = reportID;
            SearchString = searchString;
            DataSetReport = dsReport;

            // Without a controller the caption, label and hospital arrays stay unset, so
            // HospitalID remains null and a report with a HOSPITALIDS parameter would fail in
            // StartReport.
            if (coreController != null) {
                this.Text = CoreController.CoreControlDetail
                    .StringResource[eStringResourceCaptions.ReportManager];
                tbReportLabel.Text =
                    CoreController.CoreControlDetail.
                        StringResource[eStringResourceLabels.WinRecsReportManagerQueryName];

                // When this profile element equals "6" the viewer hides its export button, so
                // users cannot export from the on-screen report.
                if (coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PSMeditechImportStatus) == "6") {
                    crystalReportViewer1.ShowExportButton = false;
                }

                // Copies every linked hospital ID in link order; the first one becomes
                // HospitalLink, which feeds the HOSPITALID and HOSPITALNAME parameters.
                if (coreController.CoreControlDetail.User.HospitalCount > 0) {
                    var count = 0;
                    HospitalID = new long[coreController.CoreControlDetail.User.HospitalCount];

                    foreach (var link in
                        CoreController.CoreControlDetail.User.UserHospitalProfileLinks) {
                        HospitalID[count] = link.LinkID;
                        count++;
                    }

                    HospitalLink = HospitalID[0];
                } else {
                    // With no hospital links the array holds a single 0, so a HOSPITALIDS
                    // parameter still receives one value; HospitalLink stays 0 and HOSPITALID gets
                    // no value.
                    HospitalID = new long[1];
                    HospitalID[0] = 0;
                }
            }

            lblFileLocation.Text = "";
            // Print stays disabled until a report has been loaded by Fill, PrintReport or
            // DoReportFind.
            tbPrint.Enabled = false;

            lblFileLocation.LinkClicked += lblFileLocation_LinkClicked;
            StateChanged += ToolWindow_StateChanged;
            crystalReportViewer1.ReportRefresh += crystalReportViewer1_ReportRefresh;
        }
        #endregion

        #region Properties and variables

        private ICoreController CoreController { get; set; }

        private IModule Module { get; set; }

        private string FolderName { get; set; }

        private string FileName { get; set; }

        private int ReportID { get; set; }

        private string SearchString { get; set; }

        private DataSet DataSetReport { get; set; }

        /// <summary>
        /// All hospital IDs of the user, passed as a multi-value HOSPITALIDS parameter.
        /// </summary>
        private Int64[] HospitalID { get; set; }

        /// <summary>
        /// Path of the most recently resolved report; reset to "" at the start of each load method
        /// and reused by the refresh audit entry.
        /// </summary>
        private string reportPath { get; set; }

        /// <summary>
        /// SMTP settings read by EmailReportBySMTP; a port of 0 or less keeps the SmtpClient
        /// default port.
        /// </summary>
        public string SMTPServer { get; set; }

        public int SMTPServerPort { get; set; }

        public string SMTPServerUserName { get; set; }

        public string SMTPServerPassword { get; set; }

        public bool SMTPServerSSL { get; set; }

        public string MailSender { get; set; }

        /// <summary>
        /// When true, Fill assigns the profile's batch volume printer to the loaded document.
        /// </summary>
        public bool IsBatchVolume { get; set; }

        /// <summary>
        /// Set false at the start of Fill and both PrintReport overloads, and true only after the
        /// report is shown or printed, so callers can test it afterwards.
        /// </summary>
        public bool IsLoadSuccess { get; set; }

        /// <summary>
        /// Single hospital ID for HOSPITALID and HOSPITALNAME parameters; taken from the first
        /// hospital link in the constructor.
        /// </summary>
        public long HospitalLink { get; set; }

        /// <summary>
        /// The value "CTL" changes how the KEY, APPID and APPNAME parameters are filled in
        /// StartReport.
        /// </summary>
        public string CareType { get; set; }

        /// <summary>
        /// return the report document with the datas
        /// </summary>
        /// <returns></returns>
        public ReportDocument CreateReportDocument() {
            // Builds a fully parameterised document without showing it, logging it or touching the
            // window's controls, and returns null on any failure, so a caller can pass it to
            // PrintReport(name, copies, ref doc). Errors are reported by message box, except an
            // unresolved path, which returns null silently.
            reportPath = "";
            var isError = false;
            var isReportLoadError = false;
            var doc = new ReportDocument();

            try {
                // FolderName and FileName must be non-null here; an explicit folder or file wins
                // over ReportID, and a lookup by ID throws inside GetReportPath when no row
                // matches, which lands in the catch below.
                if (FolderName.Length > 0 || FileName.Length > 0) {
                    reportPath = Path.Combine(FolderName, FileName);
                } else if (ReportID > 0) {
                    reportPath = GetReportPath(ReportID.ToString());
                }

                if (!string.IsNullOrEmpty(reportPath)) {

                    if (File.Exists(reportPath)) {
                        SetReportFileName(reportPath);

                        // The flag is true only while Load runs, so the generic catch can tell a
                        // load failure apart and add the viewer compatibility hint.
                        isReportLoadError = true;
                        doc.Load(reportPath);
                        isReportLoadError = false;

                        doc.Refresh();

                        SetDBLogonForReport(doc, false);

                        // The window key is parsed as the record ID; when it parses to 0 and a
                        // module is set, the module's current record key is used instead.
                        var recordID = cCommonMethods.ParseLong(Key);

                        if (Module != null) {
                            if (recordID == 0) {
                                recordID = Module.ModuleDataAccess.RecordKey;
                            }
                        }

                        StartReport(doc, recordID, SearchString, DataSetReport);
                    } else {
                        MessageBox.Show("The file(" + reportPath + ") does not exist in the saved path or there is a problem accessing it, " +
                          "please make sure file exists in the specified path and its accessible");
                        isError = true;
                    }
                } else {
                    // No path could be resolved, so null is returned without any message.
                    isError = true;
                }

            } catch (CrystalDecisions.CrystalReports.Engine.EngineException ex) {
                MessageBox.Show(ex.Message);
                isError = true;
            } catch (Exception ex) {
                if (isReportLoadError) {
                    MessageBox.Show(ex.Message + "\n\rThe report may not compatible with CrystalReport Viewer. " +
                        "\n\rTry to open the report in low version Crytal Report and save it. Then try to open through WinRecs again.");
                } else {
                    MessageBox.Show(ex.Message);
                }
                isError = true;
            }

            if (isError) {
                doc = null;
            }

            return doc;
        }

        /// <summary>
        /// Loads the report into the on-screen viewer for the given module, applying parameters,
        /// writing a "View" audit entry and setting IsLoadSuccess on success. Requires a non-null
        /// CoreController, since SetUpModule and the caption update read string resources from it.
        /// </summary>
        public void Fill(IModule module) {
            var isReportLoadError = false;

            reportPath = "";

            SetUpModule(module);
            // Reset after SetUpModule so any early return or exception leaves IsLoadSuccess false.
            IsLoadSuccess = false;

            try {
                if (FolderName.Length > 0 || FileName.Length > 0) {
                    reportPath = Path.Combine(FolderName, FileName);

                    // check if missing common group report
                    try { 
                        // For report IDs 11 to 14 only, a missing file at the stored folder and
                        // name is replaced by the path from LU_Reports when that file exists; any
                        // lookup failure is swallowed and the combined path is kept.
                        if ((ReportID >= 11 && ReportID <= 14)) {
                            if (!System.IO.File.Exists(reportPath)) {
                                var reportPathByID = GetReportPath(ReportID.ToString());
                                if (File.Exists(reportPathByID)) {
                                    reportPath = reportPathByID;
                                }
                            }
                        }
                    } catch { }

              } else if (ReportID > 0) {
                    reportPath = GetReportPath(ReportID.ToString());
                }

                // An empty path (no folder, no file and ReportID 0) simply does nothing, with no
                // message.
                if (!string.IsNullOrEmpty(reportPath)) {

                    if (File.Exists(reportPath)) {
                        SetReportFileName(reportPath);

                        var rptParameterFields = new ParameterFields();

                        // The label, toolbar text and print button are updated before Load, so
                        // they show the path even if loading then fails.
                        this.lblFileLocation.Text = reportPath;
                        this.lblFileLocation.Enabled = true;

                        this.tbReportLabel.Text = reportPath;

                        this.tbPrint.Enabled = true;
                        var doc = new ReportDocument();

                        isReportLoadError = true;
                        doc.Load(reportPath);
                        isReportLoadError = false;

                        doc.Refresh();

                        // Log-on is applied before StartReport, inside StartReport, and again
                        // afterwards, so every data source connection holds the report account
                        // when the viewer reads data.
                        SetDBLogonForReport(doc, false);

                        var recordID = cCommonMethods.ParseLong(Key);

                        if (Module != null) {
                            if (recordID == 0) {
                                recordID = Module.ModuleDataAccess.RecordKey;
                            }
                        }

                        StartReport(doc, recordID, SearchString, DataSetReport);

                        SetDBLogonForReport(doc, false);

                        // The viewer gets the document only after parameters are set, so the
                        // parameter panel shows the values chosen by StartReport.
                        crystalReportViewer1.ReportSource = doc;
                        crystalReportViewer1.ShowParameterPanelButton = true;

                        crystalReportViewer1.Refresh();

                        try {
                            // The caption becomes the resource text followed by the report title;
                            // if SummaryInfo cannot be read the caption set by SetUpModule stays.
                            this.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.ReportManager] +
                                doc.SummaryInfo.ReportTitle;
                        } catch { }
                        SaveLog(reportPath, doc, "View", "Screen");

                        // Only a non-blank, trimmed profile value is assigned as the document's
                        // printer name.
                        if (IsBatchVolume) {
                            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.BatchVolumePrinter).Trim().Length > 0) {
                                doc.PrintOptions.PrinterName = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.BatchVolumePrinter).Trim(); ;
                            }
                        }
                        IsLoadSuccess = true;
                    } else {
                        MessageBox.Show("The file(" + reportPath + ") does not exist in the saved path or there is a problem accessing it, " +
                            "please make sure file exists in the specified path and its accessible");
                    }
                }
            } catch (CrystalDecisions.CrystalReports.Engine.EngineException ex) {
                MessageBox.Show(ex.Message);
            } catch (Exception ex) {
                if (isReportLoadError) {
                    MessageBox.Show(ex.Message + "\n\rThe report may not compatible with CrystalReport Viewer. " +
                        "\n\rTry to open the report in low version Crytal Report and save it. Then try to open through WinRecs again.");
                } else {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Exports the report to a file in the user's application data folder, mails it as an
        /// attachment to a semicolon-separated list, and optionally prints it. FileType picks the
        /// export format; Printer blank means no printing. Returns false when sending or any step
        /// throws.
        /// </summary>
        public bool MailReport(string MailList, string MailSubject, string FileType, int PrintCopy, string Printer) {
            reportPath = "";

            var isError = false;
            var isReportLoadError = false;
            var doc = new ReportDocument();

            var isEmailSent = true;

            // Upper-casing makes the format match case-insensitive, so "pdf" and "PDF" both export
            // as PDF.
            FileType = FileType.ToUpper();

            try {
                if (FolderName.Length > 0 || FileName.Length > 0) {
                    reportPath = Path.Combine(FolderName, FileName);
                } else if (ReportID > 0) {
                    reportPath = GetReportPath(ReportID.ToString());
                    // When the report comes from the database by ID, FileName is set to the bare
                    // file name so the export file name below can be derived from it.
                    if (reportPath.Length > 0) {
                        //Get the filename only and exclude its folder name
                        var tmpPath = "";
                        var tmpName = "";
                        ParsingFileName(reportPath, ref tmpPath, ref tmpName);
                        FileName = tmpName;
                    }
                }

                if (!string.IsNullOrEmpty(reportPath)) {

                    if (File.Exists(reportPath)) {
                        SetReportFileName(reportPath);

                        var rptParameterFields = new ParameterFields();

                        isReportLoadError = true;
                        doc.Load(reportPath);
                        isReportLoadError = false;

                        doc.Refresh();

                        var recordID = cCommonMethods.ParseLong(Key);

                        if (Module != null) {
                            if (recordID == 0) {
                                recordID = Module.ModuleDataAccess.RecordKey;
                            }
                        }

                        StartReport(doc, recordID, SearchString, DataSetReport);

                        var options = new ExportOptions();
                        // Drops the last four characters, assuming a ".rpt" extension: FileName
                        // "Daily.rpt" with FileType "PDF" gives "<UserAppDataPath>\Daily.pdf". A
                        // FileName shorter than four characters makes Substring throw, which is
                        // caught below and returns false.
                        var destName = Application.UserAppDataPath + "\\" + FileName.Substring(0, FileName.Length - 4); ;
                        // Unrecognised types fall to the default and export as a Crystal Reports
                        // file named "<name>_report.rpt".
                        switch (FileType) {
                            case "DOC":
                                options.ExportFormatType = ExportFormatType.WordForWindows;
                                var doc_options = ExportOptions.CreatePdfRtfWordFormatOptions();
                                options.ExportFormatOptions = doc_options;
                                destName += ".doc";
                                break;
                            case "XLS":
                                options.ExportFormatType = ExportFormatType.Excel;
                                var xls_options = ExportOptions.CreateExcelFormatOptions();
                                options.ExportFormatOptions = xls_options;
                                destName += ".xls";
                                break;
                            case "PDF":
                                options.ExportFormatType = ExportFormatType.PortableDocFormat;
                                var pdf_options = ExportOptions.CreatePdfRtfWordFormatOptions();
                                pdf_options.UsePageRange = false;
                                options.ExportFormatOptions = pdf_options;
                                destName += ".pdf";
                                break;
                            case "XML":
                                options.ExportFormatType = ExportFormatType.Xml;
                                destName += ".xml";
                                break;
                            case "RTF":
                                options.ExportFormatType = ExportFormatType.RichText;
                                var rtf_options = ExportOptions.CreatePdfRtfWordFormatOptions();
                                options.ExportFormatOptions = rtf_options;
                                destName += ".rtf";
                                break;
                            case "HTML":
                                options.ExportFormatType = ExportFormatType.HTML40;
                                var html_options = ExportOptions.CreateHTMLFormatOptions();
                                options.ExportFormatOptions = html_options;
                                destName += ".html";
                                break;
                            default:
                                options.ExportFormatType = ExportFormatType.CrystalReport;
                                destName += "_report.rpt";
                                break;
                        }

                        options.ExportDestinationType = ExportDestinationType.DiskFile;
                        var diskfile_options = ExportOptions.CreateDiskFileDestinationOptions();
                        diskfile_options.DiskFileName = destName;
                        options.ExportDestinationOptions = diskfile_options;

                        doc.Export(options);

                        // The audit entry is written only when the mail was sent, with the
                        // recipient list as the location.
                        isEmailSent = EmailReportBySMTP(MailList, MailSubject, destName);
                        if (isEmailSent) {
                            SaveLog(reportPath, doc, "Mail", MailList);
                        }

                        // Printing does not depend on the mail result; a failed send still prints
                        // when a printer is given.
                        if (Printer.Trim().Length > 0) {
                            doc.PrintOptions.PrinterName = Printer;
                            doc.PrintToPrinter(PrintCopy, false, 0, 0);
                        }

                        doc.Close();
                        doc = null;
                    } else {
                        MessageBox.Show("The file(" + reportPath + ") does not exist in the saved path or there is a problem accessing it, " +
                          "please make sure file exists in the specified path and its accessible");
                    }
                }
            } catch (CrystalDecisions.CrystalReports.Engine.EngineException ex) {
                MessageBox.Show(ex.Message);
                isEmailSent = false;
            } catch (Exception ex) {
                isEmailSent = false;
                if (isReportLoadError) {
                    MessageBox.Show(ex.Message + "\n\rThe report may not compatible with CrystalReport Viewer. " +
                        "\n\rTry to open the report in low version Crytal Report and save it. Then try to open through WinRecs again.");
                } else {
                    MessageBox.Show(ex.Message);
                }
            }
            // If no path resolves or the file is missing, nothing is exported or sent, yet the
            // method returns true because isEmailSent starts as true.
            return isEmailSent;
        }

        /// <summary>
        /// Sends one message with the exported file attached through SMTPServer and the SMTP
        /// properties. Returns false on any exception without showing a message, so MailReport then
        /// skips its audit entry and returns false.
        /// </summary>
        private bool EmailReportBySMTP(string mailList, string mailSubject, string fileName) {
            var retVal = true;

            try {
                // An empty sender is replaced by a fixed default address, and that default is
                // stored back into MailSender for later calls.
                if (string.IsNullOrEmpty(MailSender)) {
                    MailSender = "reportgenerate@reports.example";
                }

                var message = new MailMessage();

                message.From = new MailAddress(MailSender);

                var mails = mailList.Split(';');
                for (var i = 0; i < mails.Length; i++) {
                    if (!string.IsNullOrEmpty(mails[i])) {
                        message.To.Add(mails[i]);
                    }
                }

                message.Subject = mailSubject;

                var attachment = new System.Net.Mail.Attachment(fileName);

                message.Attachments.Add(attachment);

                var smtp = new SmtpClient(this.SMTPServer);
                if (SMTPServerPort > 0) {
                    smtp.Port = SMTPServerPort;
                }

                // A user name selects explicit credentials; otherwise the current Windows user's
                // default network credentials are used.
                if (!string.IsNullOrEmpty(this.SMTPServerUserName)) {
                    smtp.Credentials = new System.Net.NetworkCredential(SMTPServerUserName, SMTPServerPassword);
                } else {
                    smtp.Credentials = CredentialCache.DefaultNetworkCredentials;
                }

                if (this.SMTPServerSSL) {
                    smtp.EnableSsl = true;
                }

                smtp.Send(message);
                // Disposing the attachments releases the exported file handle after sending; the
                // exported file itself stays on disk.
                message.Attachments.Dispose();
            } catch {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Prints an already prepared document, such as one from CreateReportDocument, without
        /// reloading it. A null document falls back to the overload that loads the report from its
        /// path.
        /// </summary>
        public void PrintReport(string PrinterName, int iCopy, ref ReportDocument doc) {
            IsLoadSuccess = false;

            if (doc == null) {
                PrintReport(PrinterName, iCopy);
                return;
            }

            try {
                doc.PrintOptions.PrinterName = PrinterName;
                // Copies iCopy, uncollated; start and end page 0 and 0 print the whole report. No
                // audit entry is written on this path.
                doc.PrintToPrinter(iCopy, false, 0, 0);

                IsLoadSuccess = true;
            } catch (CrystalDecisions.CrystalReports.Engine.EngineException ex) {
                MessageBox.Show(ex.Message);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the report from its path, applies parameters, prints it to the named printer,
        /// writes a "Print" audit entry and disposes the document.
        /// </summary>
        public void PrintReport(string PrinterName, int iCopy) {
            var isReportLoadError = false;
            IsLoadSuccess = false;

            reportPath = "";

            // The check only informs the user; execution continues and PrintToPrinter is still
            // called with the same name, where a failure is caught below.
            if (PrinterName.Trim().Length == 0 || CheckInstalledPrinters(PrinterName) == false) {
                cShowMessageWindow.Execute(eMessageType.Information, "Can not find the selected printer[" + PrinterName + "].");
            }

            try {
                if (FolderName.Length > 0 || FileName.Length > 0) {
                    reportPath = Path.Combine(FolderName, FileName);
                } else if (ReportID > 0) {
                    reportPath = GetReportPath(ReportID.ToString());
                }

                if (!string.IsNullOrEmpty(reportPath)) {

                    if (File.Exists(reportPath)) {
                        SetReportFileName(reportPath);

                        var rptParameterFields = new ParameterFields();

                        this.lblFileLocation.Text = reportPath;
                        this.lblFileLocation.Enabled = true;

                        this.tbReportLabel.Text = reportPath;

                        this.tbPrint.Enabled = true;
                        var doc = new ReportDocument();

                        isReportLoadError = true;
                        doc.Load(reportPath);
                        isReportLoadError = false;

                        doc.Refresh();

                        var recordID = cCommonMethods.ParseLong(Key);

                        if (Module != null) {
                            if (recordID == 0) {
                                recordID = Module.ModuleDataAccess.RecordKey;
                            }
                        }

                        StartReport(doc, recordID, SearchString, DataSetReport);

                        doc.PrintOptions.PrinterName = PrinterName;
                        doc.PrintToPrinter(iCopy, false, 0, 0);
                        IsLoadSuccess = true;

                        // The audit location records printer and copy count, for example "Office
                        // Laser; Copy: 2".
                        SaveLog(reportPath, doc, "Print", doc.PrintOptions.PrinterName + "; Copy: " + iCopy.ToString());

                        doc.Dispose();
                        doc = null;

                    } else {
                        MessageBox.Show("The file(" + reportPath + ") does not exist in the saved path or there is a problem accessing it, " +
                          "please make sure file exists in the specified path and its accessible");
                    }
                }
            } catch (CrystalDecisions.CrystalReports.Engine.EngineException ex) {
                MessageBox.Show(ex.Message);
            } catch (Exception ex) {
                if (isReportLoadError) {
                    MessageBox.Show(ex.Message + "\n\rThe report may not compatible with CrystalReport Viewer. " +
                        "\n\rTry to open the report in low version Crytal Report and save it. Then try to open through WinRecs again.");
                } else {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Splits on backslashes: "C:\Reports\Daily.rpt" gives ReportFileName "Daily.rpt" and
        /// FolderName "C:\Reports\" with its trailing backslash. A path without a backslash gives
        /// the whole string as the file name and "" as folder; null or blank input leaves both
        /// outputs unchanged.
        /// </summary>
        private void ParsingFileName(string FileName, ref string FolderName, ref string ReportFileName) {
            if ((FileName != null) && (FileName.Trim().Length > 0)) {
                var array = FileName.Split('\\');
                if (array.Length > 0) {
                    ReportFileName = array[array.Length - 1];
                    FolderName = FileName.Substring(0, FileName.Length - ReportFileName.Length);
                }
            }
        }

        /// <summary>
        /// Fills FileName from the resolved path only when it is empty, so a name given by the
        /// caller is kept. StartReport's KEY check and MailReport's export name depend on FileName
        /// being set.
        /// </summary>
        private void SetReportFileName(string reportPath) {
            if (string.IsNullOrEmpty(FileName)) {
                var tmpPath = "";
                var tmpName = "";
                ParsingFileName(reportPath, ref tmpPath, ref tmpName);
                FileName = tmpName;
            }
        }

        public void SetFontSize(int font) {
        }

        /// <summary>
        /// Returns true only for an exact, case-sensitive match with an installed printer name.
        /// </summary>
        private bool CheckInstalledPrinters(string PrinterName) {

            var bFlag = false;

            for (var i = 0; i < PrinterSettings.InstalledPrinters.Count; i++) {
                if (PrinterName == PrinterSettings.InstalledPrinters[i]) {
                    bFlag = true;
                    break;
                }
            }
            return bFlag;
        }

        /// <summary>
        /// Stores the module and sets the caption to the resource text, appending the module title
        /// only when a module is given and its type is not None.
        /// </summary>
        private void SetUpModule(IModule module) {

            Module = module;

            this.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.ReportManager];

            if (Module == null) return;

            if (Module.ModuleElement.ModuleType == eModuleType.None) return;

            this.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.ReportManager] + module.ModuleElement.ModuleTitle;
        }

        /// <summary>
        /// Set database login info for report
        /// </summary>
        /// <param name="doc">rpt file</param>
        /// <param name="bLog">session login using LORLANIX username and password</param>
        private void SetDBLogonForReport(ReportDocument doc, bool bLog) {

            // Every data source connection of the document gets the server and database of the
            // shared data access instance, a fixed report account, and integrated security turned
            // off. Subreports are handled separately by StartReport.
            var dataAccess = cDataAccess.GetInstance();

            var connectionInfo = new ConnectionInfo();

            connectionInfo.ServerName = dataAccess.ServerName;
            connectionInfo.DatabaseName = dataAccess.DatabaseName;
            connectionInfo.UserID = "REPORT_DB_USER";
            connectionInfo.Password = "REPORT_DB_PASSWORD";

            for (var i = 0; i < doc.DataSourceConnections.Count; i++) {
                doc.DataSourceConnections[i].SetConnection(connectionInfo.ServerName, connectionInfo.DatabaseName, connectionInfo.UserID, connectionInfo.Password);
                doc.DataSourceConnections[i].IntegratedSecurity = false;
            }
        }

        /// <summary>
        /// Start report to apply parameters
        /// </summary>
        private ParameterFields StartReport(ReportDocument doc,
                                            long recordID,
                                            string searchString,
                                            DataSet dsReport) {

            // Logs on first so the connections are in place before parameter values are added.
            SetDBLogonForReport(doc, true);

            var parameterFields = new ParameterFields();

            // A report without parameters returns an empty collection; subreport log-on below is
            // then skipped.
            if (doc.ParameterFields.Count == 0) {
                return parameterFields;
            }

            foreach (ParameterField param in doc.ParameterFields) {
                // Clears any values saved in the report file so that only values set below remain,
                // and parameters with no match are left without a value.
                param.CurrentValues.Clear();

                var discreteVal = new ParameterDiscreteValue();
                // Matching on the upper-cased name makes it case-insensitive, and most cases
                // accept the name both with and without a leading "@".
                switch (param.Name.ToUpper()) {
                    case "@HOSPID":
                    case "@RECORDID":
                    case "RECORDID":
                    case "PROVIDERID":
                    case "@PATIENTID":
                    case "PATIENTID":
                    case "@UNIVERSALID":
                    case "UNIVERSALID":
                    case "@ABSTRACTID":
                    case "ABSTRACTID":
                    case "@VISIT":
                    case "VISIT":
                    case "@VOLID":
                    case "VOLID":
                    case "@VOLUMEID":
                    case "VOLUMEID":
                    case "@ROIID":
                    case "SLIPID":
                    case "@FKEY":
                        // Record-style IDs receive the record ID as a string, only when it is
                        // positive; a 0 record ID leaves them empty.
                        if (recordID > 0) {
                            discreteVal.Value = recordID.ToString();
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                    case "@INSTITUTIONCODE":
                    case "INSTITUTIONCODE":
                    case "@LEVEL":
                    case "@LUTABLE":
                    case "BATCHKEY":
                    case "@BATCHKEY":
                        // Text-style keys receive the search string unchanged, only when it is
                        // non-blank.
                        if (searchString.Trim().Length > 0) {
                            discreteVal.Value = searchString;
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                    case "@INSTITUTIONNUMBER":
                    case "INSTITUTIONNUMBER":
                        //value will be passed when single report is running - recordID
                        //value will be passed when report is clicked in case history only - searchString
                        if (recordID > 0 && searchString.Trim().Length == 0 || searchString.Trim().Length > 0) {
                            discreteVal.Value = searchString.Trim().Length > 0 ? searchString : recordID.ToString();
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                    case "@SEARCHSTRING":
                    case "SEARCHSTRING":
                        if (searchString.Trim().Length > 0) {

                            // A numeric parameter receives the search string converted by
                            // ParseLong; other kinds receive the raw string.
                            if (param.ParameterValueType == ParameterValueKind.NumberParameter) {
                                discreteVal.Value = cCommonMethods.ParseLong(searchString);
                                param.CurrentValues.Add(discreteVal);
                            } else {
                                discreteVal.Value = searchString;
                                param.CurrentValues.Add(discreteVal);
                            }
                        }
                        break;
                    case "@HOSPITALID":
                    case "HOSPITALID":
                        if (HospitalLink > 0) {
                            discreteVal.Value = HospitalLink.ToString();
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                    case "@HOSPITALIDS":
                    case "HOSPITALIDS":
                        // One discrete value per hospital ID, each a fresh object because a value
                        // added to CurrentValues must not be reused.
                        for (int i = 0; i < HospitalID.Length; i++) {
                            discreteVal = new ParameterDiscreteValue();

                            discreteVal.Value = HospitalID[i];
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                    case "@HOSPITALNAME":
                    case "HOSPITALNAME":
                        // Looks up the name for HospitalLink and uses the first column of the
                        // first row; a null result or no rows leaves the parameter empty.
                        using (var dtHospital = cGetHospitalName.Execute(CoreController, HospitalLink)) {
                            if (dtHospital != null) {
                                if (dtHospital.Tables[0].Rows.Count > 0) {
                                    discreteVal.Value = dtHospital.Tables[0].Rows[0][0].ToString();
                                    param.CurrentValues.Add(discreteVal);
                                }
                            }
                        }
                        break;
                    case "@USERID":
                    case "USERID":
                    case "USER_ID":
                        // User ID, role and user description are always filled, whatever the
                        // record or search input.
                        discreteVal.Value = CoreController.CoreControlDetail.User.UserID; /*short*/
                        param.CurrentValues.Add(discreteVal);
                        break;
                    case "@ROLEID":
                    case "ROLEID":
                        discreteVal.Value = CoreController.CoreControlDetail.User.UserProfile.RoleID;
                        param.CurrentValues.Add(discreteVal);
                        break;
                    case "@USERNAME":
                    case "USERNAME":
                        discreteVal.Value = CoreController.CoreControlDetail.User.UserProfile.UserDescription.ToString();
                        param.CurrentValues.Add(discreteVal);
                        break;
                    case "@CODERNO":
                    case "CODERNO":
                    case "CODERNUMBER":
                        // Coder number parameters receive the same user description text as
                        // USERNAME.
                        discreteVal.Value = CoreController.CoreControlDetail.User.UserProfile.UserDescription.ToString();
                        param.CurrentValues.Add(discreteVal);
                        break;
                    case "DEFIDS":
                    case "VOLIDS":
                        // Each row of the first table of dsReport becomes one string value from
                        // its first column, so dsReport must be non-null when a report uses DEFIDS
                        // or VOLIDS.
                        for (int i = 0; i < dsReport.Tables[0].Rows.Count; i++) {
                            discreteVal = new ParameterDiscreteValue();

                            discreteVal.Value = dsReport.Tables[0].Rows[i][0].ToString();
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                    case "@SUBMISSIONDATE":
                    case "SUBMISSIONDATE":
                        // The current local time is supplied only when a record ID or search
                        // string is present.
                        if (recordID > 0 || searchString.Trim().Length > 0) {
                            discreteVal.Value = DateTime.Now;
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                    case "@KEY":
                    case "KEY":
                        // KEY receives the search string when CareType is "CTL" or when the report
                        // file is LockedRecords.rpt, compared case-insensitively.
                        if (CareType == "CTL") {
                            discreteVal.Value = searchString;
                            param.CurrentValues.Add(discreteVal);
                        } else if (FileName.Equals("LockedRecords.rpt", StringComparison.OrdinalIgnoreCase)) {
                            discreteVal.Value = searchString;
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                    case "@APPID":
                    case "APPID":
                        // With CareType "CTL" APPID takes the record ID; otherwise it takes the
                        // module ID as an int, and with no module it stays empty.
                        if (CareType == "CTL") {
                            discreteVal.Value = recordID.ToString();
                            param.CurrentValues.Add(discreteVal);
                        } else if (Module != null) {
                            discreteVal.Value = (int)Module.ModuleElement.ModuleID;
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                    case "@APPNAME":
                    case "APPNAME":
                        if (CareType == "CTL") {
                            discreteVal.Value = "";
                            param.CurrentValues.Add(discreteVal);
                        }
                        break;
                }

                // Only parameters that ended with a value are collected; the callers in this class
                // do not use the returned collection.
                if (param.HasCurrentValue) {
                    parameterFields.Add(param);
                }
            }

            // Subreports have their own data source connections, so each gets the same log-on.
            foreach (ReportDocument subReport in doc.Subreports) {
                SetDBLogonForReport(subReport, true);
            }

            return parameterFields;
        }

        /// <summary>
        /// Writes an audit entry unless the EnableReportAudit profile element is "None" or empty.
        /// Each entry carries the report path, the user ID, an SQL text rebuilt from the document,
        /// the action (View, Print, Mail or Refresh) and where it went.
        /// </summary>
        private void SaveLog(string ReportName, ReportDocument doc, string ActionType, string ActionLocation) {
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.EnableReportAudit) == "None" ||
                CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.EnableReportAudit) == "") {
                return;
            }

            cAuditLog_Report.Execute(ReportName,
                                    CoreController.CoreControlDetail.User.UserID,
                                    GetSqlScript(doc),
                                    ActionType,
                                    ActionLocation);
        }

        /// <summary>
        /// Rebuilds a readable SQL-like text from the report definition for the audit log; it is
        /// not executed. It lists result fields, then tables or joins, then the record selection
        /// formula with parameter values substituted.
        /// </summary>
        private string GetSqlScript(ReportDocument doc) {

            var sb = new StringBuilder("select ");

            for (var i = 0; i < doc.ReportClientDocument.DataDefinition.ResultFields.Count; i++) {
                if (i > 0) {
                    sb.AppendLine(",");
                }

                ISCRField field = doc.ReportClientDocument.DataDefinition.ResultFields[i];

                // Database fields, whose long names contain a dot after the first character, are
                // written as is; other fields are written as "[name] = (formula text)", for
                // example "[@Age] = (...)".
                if (field.get_LongName(CeLocale.ceLocaleUserDefault) != null) {
                    if (field.get_LongName(CeLocale.ceLocaleUserDefault).IndexOf('.') > 0) {
                        sb.Append(field.get_LongName(CeLocale.ceLocaleUserDefault) ?? "");
                    } else {
                        sb.Append("[" + field.get_LongName(CeLocale.ceLocaleUserDefault) + "] = (" + GetFormulaFieldText(doc, field.get_LongName(CeLocale.ceLocaleUserDefault)) + ")");
                    }
                }
            }
            sb.AppendLine("");

            sb.Append("from ");

            // Only the first link's source alias is written, followed by a join keyword and target
            // alias per link; no join conditions are included.
            var tableLinks = doc.ReportClientDocument.DatabaseController.Database.TableLinks;

            if (tableLinks.Count > 0) {
                for (var i = 0; i < tableLinks.Count; i++) {

                    if (i == 0) {
                        if (tableLinks[i].SourceTableAlias != null) {
                            sb.AppendLine(tableLinks[i].SourceTableAlias);
                        }
                    }

                    switch (tableLinks[i].JoinType) {
                        case CrTableJoinTypeEnum.crTableJoinTypeLeftOuterJoin:
                            sb.Append(" left join ");
                            break;
                        case CrTableJoinTypeEnum.crTableJoinTypeRightOuterJoin:
                            sb.Append(" right join ");
                            break;
                        default:
                            sb.Append(" join ");
                            break;
                    }

                    sb.AppendLine(tableLinks[i].TargetTableAlias);
                }
            } else {
                // Without table links, each table name is written on its own line.
                foreach (ISCRTable table in doc.ReportClientDocument.DatabaseController.Database.Tables) {

                    // A command table discards everything built so far and stops listing tables,
                    // so the result holds at most the where part.
                    if (table.ClassName == "CrystalReports.CommandTable") {
                        sb = new StringBuilder();
                        break;
                    }

                    sb.AppendLine(table.Name ?? "");
                }
            }

            if (!string.IsNullOrEmpty(doc.RecordSelectionFormula)) {
                var where = doc.RecordSelectionFormula;

                try {
                    sb.AppendLine(" where ");

                    foreach (ParameterField param in doc.ParameterFields) {

                        if (param.HasCurrentValue) {
                            // Each "?Name" token is replaced by the parameter's non-empty values
                            // in single quotes: "{Abstract.ID} = {?RecordID}" with value 42
                            // becomes "{Abstract.ID} = {'42'}", and stripping braces below gives
                            // "Abstract.ID = '42'".
                            if (where.IndexOf(param.Name) >= 0) {

                                var value = new StringBuilder();

                                for (int i = 0; i < param.CurrentValues.Count; i++) {
                                    var discreteValue = (ParameterDiscreteValue)param.CurrentValues[i];
                                    if (discreteValue.Value.ToString().Length == 0) continue;

                                    if (i > 0) {
                                        value.AppendLine(", ");
                                    }

                                    value.Append("'" + discreteValue.Value + "'");
                                }

                                where = where.Replace("?" + param.Name, value.ToString());
                            }
                        }
                    }
                } catch { }
                sb.AppendLine(where.Replace("{", "").Replace("}", ""));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the text of the formula whose "@" plus name equals formulaName, or else the
        /// first non-empty value of a parameter named the same way, quoted. Returns "" when neither
        /// matches or an exception occurs.
        /// </summary>
        private string GetFormulaFieldText(ReportDocument doc, string formulaName) {
            var retVal = "";

            try {
                if (doc.ReportClientDocument.DataDefinition.FormulaFields.Count > 0) {
                    // Formula fields are read through dynamic, so Name and Text are resolved at
                    // run time.
                    foreach (dynamic field in doc.ReportClientDocument.DataDefinition.FormulaFields) {
                        var formulaNameTxt = "@{0}";
                        if (string.Format(formulaNameTxt, field.Name) == formulaName) {
                            retVal = field.Text;
                            break;
                        }
                    }
                }

                if (retVal.Length == 0) {
                    foreach (ParameterField param in doc.ParameterFields) {
                        if (param.HasCurrentValue) {
                            if ("@" + param.Name == formulaName) {
                                for (int i = 0; i < param.CurrentValues.Count; i++) {
                                    var discreteValue = (ParameterDiscreteValue)param.CurrentValues[i];
                                    if (discreteValue.Value.ToString().Length == 0) continue;

                                    retVal = "'" + discreteValue.Value + "'";
                                    break;
                                }
                            }
                        }
                    }
                }
            } catch { }

            // Converts Crystal syntax toward SQL: braces removed, double quotes become single, "&"
            // becomes "+", line breaks become spaces. For example {A.First} & " " & {A.Last}
            // becomes A.First + ' ' + A.Last.
            return retVal.Replace("{", "").Replace("}", "").Replace("\"", "'").Replace("&", "+").Replace("\r\n", " ");
        }

        /// <summary>
        /// Lets the user pick an .rpt file and shows it with all parameter values cleared, so no
        /// automatic parameters from StartReport are applied and no audit entry is written. Does
        /// nothing when the user is not logged in or cancels the dialog.
        /// </summary>
        private void DoReportFind() {
            // Verify the user is logged in
            if (!cCheckLogInStatus.GetInstance().Execute()) {
                return;
            }

            var parameterFields = new ParameterFields();

            // The dialog key gets the module type appended, so each module type can keep its own
            // folder for the dialog.
            var keyName = "reportManager_folder";

            if (Module != null) {
                keyName = keyName + Module.ModuleElement.ModuleType.ToString();
            }

            string filePath;

            filePath = cShowFileDialog.Execute(CoreController,
                                               keyName,
                                               "rpt files (*.rpt)|*.rpt",
                                               2);

            if (filePath.Length > 0) {

                FolderName = cShowFileDialog.GetDirectoryName(filePath);
                // FileName holds the full path; a later Path.Combine(FolderName, FileName) yields
                // that same rooted path.
                FileName = filePath;

                this.lblFileLocation.Text = filePath;

                lblFileLocation.Enabled = true;

                this.tbReportLabel.Text = cShowFileDialog.GetFileName(filePath);
                this.tbPrint.Enabled = true;
                var doc = new ReportDocument();
                doc.Load(filePath);
                doc.Refresh();

                SetDBLogonForReport(doc, false);

                var param1 = new ParameterValues();
                var discreteVal = new ParameterDiscreteValue();

                // Clears and re-applies each parameter's current values.
                foreach (ParameterFieldDefinition param in doc.DataDefinition.ParameterFields) {
                    param1 = param.CurrentValues;
                    param1.Clear();
                    param.ApplyCurrentValues(param1);
                }

                crystalReportViewer1.ReportSource = doc;

                crystalReportViewer1.Refresh();

                this.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.ReportManager] +
                    doc.SummaryInfo.ReportTitle;
            }
        }

        /// <summary>
        /// Returns the ReportPath column of the LU_Reports row with the given record ID, or "" when
        /// the query returns null. A result with no rows throws at Rows[0]; each caller's catch
        /// handles it.
        /// </summary>
        private string GetReportPath(string recordid) {
            var folderName = "";

            var command = new cCommand(eCommandType.TextStatement, "select RecordID, UserCode, ReportPath " +
                                      "from dbo.LU_Reports with(nolock) where RecordID = @recordID order by UserCode ");

            command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordid));

            var reportTable = cDataAccess.GetInstance().RetrieveStatement(command);

            if (reportTable != null) {
                using (reportTable) {
                    // Takes the third column (ReportPath) of the first row.
                    folderName = reportTable.Tables[0].Rows[0][2].ToString();
                }
                reportTable.Dispose();
            }

            reportTable = null;

            return folderName;
        }

        private DataSet CheckReportRecord(string ModuleID) {
            var command = new cCommand(eCommandType.TextStatement, "select RecordID, RegionID, UserCode, ReportPath " +
                                           "from dbo.LU_Reports with(nolock) order by UserCode ");

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }
        #endregion

        #region Toolbar Methods

        /// <summary>
        ///  Method which allows the view to print the report
        /// </summary>
        private void DoReportPrint() {
            // Print works only after a report has been loaded, since tbPrint is disabled in the
            // constructor and enabled by the load paths.
            if (tbPrint.Enabled) {
                crystalReportViewer1.PrintReport();
            }
        }
        #endregion
        #region General Events

        private void crystalReportViewer1_ReportRefresh(object sender, ViewerEventArgs e) {
            // Logs a refresh against the path of the last load through Fill or PrintReport and the
            // document now in the viewer.
            SaveLog(reportPath, (ReportDocument)crystalReportViewer1.ReportSource, "Refresh", "Screen");
        }

        private void tbFind_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            DoReportFind();
        }

        private void tbPrint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            DoReportPrint();
        }

        private void lblFileLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // FolderName must be non-null here; an empty folder does nothing.
            if (this.FolderName.Length > 0) {
                cShowWindowsExplorer.Execute(this.FolderName);
            }
        }

        /// <summary>
        /// This event allows us to ensure the toolwindow remains on the screen, and is never floated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolWindow_StateChanged(object sender, EventArgs e) {
            // Docks the window back to the left of the dock host whenever it becomes floating.
            if (this.State == ToolWindowState.Floating) {
                this.DockTo(DockTargetHost.DockHost, DockPosition.Left);
            }
        }

        /// <summary>
        /// This event allow us to manage what item on our toolbar have the focus. This is to ensure that the keyboard is manages our events.
        /// </summary>
        /// <param name="m"></param>

        private bool removePendingChars;

        /// <summary>
        /// Previews keyboard messages so F4 and F10 trigger Find and Print wherever focus is. Key
        /// messages are wrapped in KeyEventArgs with the current modifiers and, on key down, passed
        /// to TrappedKeyDown; character messages go straight to the base class unless they were
        /// flagged for removal.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m) {
            bool isChar = m.Msg == (int)Msgs.WM_CHAR || m.Msg == (int)Msgs.WM_SYSCHAR || m.Msg == (int)Msgs.WM_IME_CHAR;
            // A character message arriving while removePendingChars is set is consumed once and
            // the flag cleared; any non-character message also clears it, so only the character
            // that follows a suppressed key is dropped.
            if (isChar && removePendingChars) { removePendingChars = false; return true; }
            if (!isChar) { removePendingChars = false; }
            KeyEventArgs ke = null;
            if (m.Msg != (int)Msgs.WM_CHAR && m.Msg != (int)Msgs.WM_SYSCHAR &&
                            m.Msg != (int)Msgs.WM_IME_CHAR) {
                // Built for every non-character message, including key up, but only key down and
                // system key down reach TrappedKeyDown.
                ke = new KeyEventArgs(((Keys)(int)m.WParam) | ModifierKeys);
                if (m.Msg == (int)Msgs.WM_KEYDOWN || m.Msg == (int)Msgs.WM_SYSKEYDOWN) {

                    TrappedKeyDown(ke);
                }

                // TrappedKeyDown leaves SuppressKeyPress and Handled unset, so after F4 or F10 the
                // message still reaches base.ProcessKeyPreview.
                if (ke.SuppressKeyPress) {
                    RemovePendingMessages((int)Msgs.WM_CHAR, (int)Msgs.WM_CHAR);
                    RemovePendingMessages((int)Msgs.WM_SYSCHAR, (int)Msgs.WM_SYSCHAR);
                    RemovePendingMessages((int)Msgs.WM_IME_CHAR, (int)Msgs.WM_IME_CHAR);
                }

                if (ke.Handled) {
                    return ke.Handled;
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Both arguments are ignored; one flag covers all three character message kinds.
        /// </summary>
        private void RemovePendingMessages(int msgMin, int msgMax) {
            // user32 PeekMessage does not exist under Mono: the character message already queued for this
            // key is dropped by ProcessKeyPreview when it arrives (removePendingChars).
            removePendingChars = true;
        }

        /// <summary>
        /// F4 opens the report file dialog and F10 prints the viewer's report, matching the toolbar
        /// tooltips.
        /// </summary>
        private void TrappedKeyDown(KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.F4:
                    DoReportFind();
                    break;
                case Keys.F10:
                    DoReportPrint();
                    break;
            }
        }

        #endregion

        #region Component Designer Generated Code

        [StructLayout(LayoutKind.Sequential)]
        private struct MSG {
            public IntPtr hwnd;
            public int message;
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            public int pt_x;
            public int pt_y;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes designer components, then detaches the handlers and drops the controller
            // and module references before the base class disposes the controls.
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            if (disposing) {
                this.tbFind.Click -= tbFind_Click;
                this.tbPrint.Click -= tbPrint_Click;
                this.lblFileLocation.LinkClicked -= lblFileLocation_LinkClicked; 
                this.StateChanged -= ToolWindow_StateChanged;
                CoreController = null;
                Module = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support -- do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportManagerToolWindow));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.stbWinRecsMenu = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.tbFind = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbPrint = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.tbReportLabel = new Xceed.SmartUI.Controls.ToolBar.LabelTool("No Report Selected");
            this.pnlWorkArea = new System.Windows.Forms.Panel();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnlFileLocation = new System.Windows.Forms.Panel();
            this.smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
            this.progressPanel1 = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel();
            this.lblFileLocation = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).BeginInit();
            this.pnlWorkArea.SuspendLayout();
            this.pnlFileLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 608);
            this.splitter1.TabIndex = 57;
            this.splitter1.TabStop = false;
            // 
            // stbWinRecsMenu
            // 
            this.stbWinRecsMenu.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.tbFind,
            this.tbPrint,
            this.separatorTool2,
            this.tbReportLabel});
            this.stbWinRecsMenu.Location = new System.Drawing.Point(3, 0);
            this.stbWinRecsMenu.Name = "stbWinRecsMenu";
            this.stbWinRecsMenu.Size = new System.Drawing.Size(895, 42);
            this.stbWinRecsMenu.TabIndex = 59;
            this.stbWinRecsMenu.Text = "stbWinRecsMenu";
            this.stbWinRecsMenu.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.stbWinRecsMenu.Visible = false;
            // 
            // tbFind
            // 
            this.tbFind.Image = ((System.Drawing.Image)(resources.GetObject("tbFind.Image")));
            this.tbFind.Name = "tool8";
            this.tbFind.ToolTipText = "Find File [F4]";
            // 
            // tbPrint
            // 
            this.tbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tbPrint.Image")));
            this.tbPrint.Name = "tool9";
            this.tbPrint.ToolTipText = "Print Report  [F10]";
            // 
            // separatorTool2
            // 
            this.separatorTool2.Name = "separatorTool2";
            // 
            // tbReportLabel
            // 
            this.tbReportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbReportLabel.Name = "tbRecordLabel";
            this.tbReportLabel.Text = "No Report Selected";
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.Controls.Add(this.crystalReportViewer1);
            this.pnlWorkArea.Controls.Add(this.pnlFileLocation);
            this.pnlWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkArea.Location = new System.Drawing.Point(3, 42);
            this.pnlWorkArea.Name = "pnlWorkArea";
            this.pnlWorkArea.Size = new System.Drawing.Size(895, 566);
            this.pnlWorkArea.TabIndex = 60;
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 23);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.Size = new System.Drawing.Size(895, 543);
            this.crystalReportViewer1.TabIndex = 1;
            // 
            // pnlFileLocation
            // 
            this.pnlFileLocation.Controls.Add(this.smartStatusBar1);
            this.pnlFileLocation.Controls.Add(this.lblFileLocation);
            this.pnlFileLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFileLocation.Location = new System.Drawing.Point(0, 0);
            this.pnlFileLocation.Name = "pnlFileLocation";
            this.pnlFileLocation.Size = new System.Drawing.Size(895, 23);
            this.pnlFileLocation.TabIndex = 0;
            // 
            // smartStatusBar1
            // 
            this.smartStatusBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartStatusBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.progressPanel1});
            this.smartStatusBar1.Location = new System.Drawing.Point(0, 0);
            this.smartStatusBar1.Name = "smartStatusBar1";
            this.smartStatusBar1.Size = new System.Drawing.Size(895, 23);
            this.smartStatusBar1.TabIndex = 2;
            this.smartStatusBar1.Text = "smartStatusBar1";
            this.smartStatusBar1.Visible = false;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Name = "progressPanel1";
            // 
            // lblFileLocation
            // 
            this.lblFileLocation.AutoSize = true;
            this.lblFileLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileLocation.Location = new System.Drawing.Point(6, 3);
            this.lblFileLocation.Name = "lblFileLocation";
            this.lblFileLocation.Size = new System.Drawing.Size(84, 16);
            this.lblFileLocation.TabIndex = 1;
            this.lblFileLocation.TabStop = true;
            this.lblFileLocation.Text = "File Location";
            // 
            // ReportManagerToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWorkArea);
            this.Controls.Add(this.stbWinRecsMenu);
            this.Controls.Add(this.splitter1);
            this.Name = "ReportManagerToolWindow";
            this.Size = new System.Drawing.Size(898, 608);
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).EndInit();
            this.pnlWorkArea.ResumeLayout(false);
            this.pnlFileLocation.ResumeLayout(false);
            this.pnlFileLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

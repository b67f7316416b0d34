/*
 * Loads a Crystal Reports file, points its tables at the database given by cDataAccess, fills its
 * parameters, and then either exports it to a file in the user's application-data folder and mails
 * it (MailReport) or prints it (PrintRepot). Both public methods resolve the report path the same
 * way: folder plus file name when either is set, otherwise a lookup of ReportID in LU_Reports.
 * StartReport assigns parameter values by name and recurses into subreports. Crystal engine
 * errors, and mail or print errors, are shown in message boxes instead of being thrown.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Net.Mail;

namespace LORLANIX.WinRecs.ReportSchedule
{
    public class cReports
    {
        /// <summary>
        /// ReportID only selects the report path when folder and file name are both empty;
        /// SearchString and DataSetReport are what StartReport feeds into parameters.
        /// </summary>
        public cReports(string key, string folderName, string fileName, int reportID = 0, string searchString = "", DataSet dsReport = null)
        {
            Key = key;
            FolderName = folderName;
            FileName = fileName;
            ReportID = reportID;
            SearchString = searchString;
            DataSetReport = dsReport;
        }

        private string FolderName { get; set; }
        private string FileName { get; set; }
        private int ReportID { get; set; }
        private string SearchString { get; set; }
        private DataSet DataSetReport { get; set; }
        private string Key { get; set; }

        /// <summary>
        /// Read only by MailReport, so they must be set before it runs; SMTPServerPort 0 keeps
        /// SmtpClient's default port, and an empty SMTPServerUserName falls back to the default
        /// network credentials.
        /// </summary>
        public string SMTPServer { get; set; }
        public int SMTPServerPort { get; set; }
        public string SMTPServerUserName { get; set; }
        public string SMTPServerPassword { get; set; }
        public bool SMTPServerSSL { get; set; }
        public string MailSender { get; set; }

        public void MailReport(String MailList, String MailSubject, String FileType, int PrintCopy, String Printer)
        {
            String filePath = "";
            // Upper-casing makes "pdf" and "PDF" equivalent; any type not listed below falls
            // through to a Crystal .rpt export.
            FileType = FileType.ToUpper();
            try
            {
                // Folder or file name take precedence; the database lookup runs only when both are
                // empty and ReportID is positive.
                if (FolderName.Length > 0 || FileName.Length > 0)
                    filePath = Path.Combine(FolderName, FileName);
                else if (ReportID > 0)
                    filePath = GetReportPath(ReportID.ToString());
                // An empty path, including the empty string GetReportPath returns on any lookup
                // error, ends the call without a message.
                if(!String.IsNullOrEmpty(filePath))
                {
                    if (File.Exists(filePath))//загружать книгу только если указанный файл существует
                    {
                        ParameterFields pfields = new ParameterFields();
                        ReportDocument doc = new ReportDocument();
                        doc.Load(filePath);
                        doc.Refresh();
                        long recordID = 0;

                        // Applies the database logon and parameter values to the report and its
                        // subreports; it must run before Export, which uses them.
                        ParameterFields param = StartReport(doc, recordID, SearchString, DataSetReport);

                        ExportOptions exportOpts = new ExportOptions();
                        // The last four characters of FileName, normally ".rpt", are dropped, e.g.
                        // "Sales.rpt" gives "<UserAppDataPath>\Sales", which becomes
                        // "...\Sales.pdf" for PDF or "...\Sales_report.rpt" for an unknown type.
                        String fileName = Path.Combine(System.Windows.Forms.Application.UserAppDataPath, FileName.Substring(0, FileName.Length - 4));
                        MailMessage email;
                        SmtpClient smtpClient;
                        // Each case sets the export format, its format options where the format
                        // has them, and the extension appended to fileName; XML sets no options.
                        switch (FileType)
                        {
                            case "DOC":
                                exportOpts.ExportFormatType = ExportFormatType.WordForWindows;
                                PdfRtfWordFormatOptions rtfWordOpts = ExportOptions.CreatePdfRtfWordFormatOptions();
                                exportOpts.ExportFormatOptions = rtfWordOpts;
                                fileName += ".doc";
                                break;
                            case "XLS":
                                exportOpts.ExportFormatType = ExportFormatType.Excel;
                                ExcelFormatOptions xlsOpts = ExportOptions.CreateExcelFormatOptions();
                                exportOpts.ExportFormatOptions = xlsOpts;
                                fileName += ".xls";
                                break;
                            case "PDF":
                                exportOpts.ExportFormatType = ExportFormatType.PortableDocFormat;
                                PdfRtfWordFormatOptions pdfOpts = ExportOptions.CreatePdfRtfWordFormatOptions();
                                pdfOpts.UsePageRange = false;
                                exportOpts.ExportFormatOptions = pdfOpts;
                                fileName += ".pdf";
                                break;
                            case "XML":
                                exportOpts.ExportFormatType = ExportFormatType.Xml;
                                fileName += ".xml";
                                break;
                            case "RTF":
                                exportOpts.ExportFormatType = ExportFormatType.RichText;
                                PdfRtfWordFormatOptions rtfOpts = ExportOptions.CreatePdfRtfWordFormatOptions();
                                exportOpts.ExportFormatOptions = rtfOpts;
                                fileName += ".rtf";
                                break;
                            case "HTML":
                                exportOpts.ExportFormatType = ExportFormatType.HTML32;
                                HTMLFormatOptions htmlOpts = ExportOptions.CreateHTMLFormatOptions();
                                exportOpts.ExportFormatOptions = htmlOpts;
                                fileName += ".html";
                                break;
                            default:
                                exportOpts.ExportFormatType = ExportFormatType.CrystalReport;
                                fileName += "_report.rpt";
                                break;
                        }
                        exportOpts.ExportDestinationType = ExportDestinationType.DiskFile;
                        DiskFileDestinationOptions oDiskDest = ExportOptions.CreateDiskFileDestinationOptions();
                        oDiskDest.DiskFileName = fileName;
   
                        exportOpts.ExportDestinationOptions = oDiskDest;
       
                        // The exported file is what gets attached below, so the export must
                        // complete before the mail is built.
                        doc.Export(exportOpts);
                        //вывод в EMAIL, и при необходимости на принтер
                        try
                        {
                            // Assigning the property means later calls on this instance reuse the
                            // fallback sender.
                            if (String.IsNullOrEmpty(MailSender))
                                MailSender = "schedulereport@reports.example";
                            email = new MailMessage();
                            email.From = new MailAddress(MailSender);
                            // Recipients are separated by ';'; empty entries, such as after a
                            // trailing ';', are skipped.
                            String[] sMailList = MailList.Split(';');

                            for(int i = 0; i < sMailList.Length; i++)
                            {
                                if (!String.IsNullOrEmpty(sMailList[i]))
                                    email.To.Add(sMailList[i]);
                            }
                            email.Subject = MailSubject;
                            email.Body = ""; // Mono's SmtpClient refuses attachments beside a null body

                            System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(fileName);
                            email.Attachments.Add(attachment);
                            smtpClient = new SmtpClient(SMTPServer);
                            if (SMTPServerPort > 0)
                                smtpClient.Port = SMTPServerPort;
                            if (!String.IsNullOrEmpty(SMTPServerUserName))
                            {
                                smtpClient.Credentials = new System.Net.NetworkCredential(SMTPServerUserName, SMTPServerPassword);
                            }
                            else
                            {
                                smtpClient.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                            }
                            if (SMTPServerSSL)
                                smtpClient.EnableSsl = true;

                            smtpClient.Send(email);
                            // Disposing the attachments releases the exported file, which the
                            // Attachment opened by path.
                            email.Attachments.Dispose();

                            // Printing runs only after a successful send, because a send failure
                            // jumps to the catch; a blank Printer skips printing.
                            if (Printer.Trim().Length > 0)
                            {
                                doc.PrintOptions.PrinterName = Printer;
                                doc.PrintToPrinter(PrintCopy, false, 0, 0);
                            }
                        }
                        catch (Exception err)
                        {
                            // Mail and print failures of any type land here, and the document is
                            // still closed afterwards; export failures are outside this try.
                            MessageBox.Show(err.Message.ToString());
                        }
                        email = null;
                        smtpClient = null;

                        doc.Close();
                        doc = null;
                    }
                    else
                    {
                        ShowFileNotFindError(filePath);
                    }
                }
               
            }
            catch (CrystalDecisions.CrystalReports.Engine.EngineException e)
            {
                // Only Crystal engine exceptions are caught; other exceptions reach the caller.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Loads and prints the report, handing the loaded document back through doc without
        /// closing it, so the caller owns it.
        /// </summary>
        public void PrintRepot(String PrinterName, int iCopy, ref ReportDocument doc)
        {
            String filePath = "";
            // The name must exactly match an installed printer (see CheckInstalledPrinters);
            // otherwise an error box is shown.
            if (PrinterName.Trim().Length == 0 || !CheckInstalledPrinters(PrinterName))
            {
                MessageBox.Show("Can not find the selected printer["+ PrinterName + "].", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            try
            {
                if (FolderName.Length > 0 || FileName.Length > 0)
                    filePath = Path.Combine(FolderName, FileName);
                else if (ReportID > 0)
                    filePath = GetReportPath(ReportID.ToString());
                if (!String.IsNullOrEmpty(filePath))
                {
                    if (File.Exists(filePath))//загружать книгу только если указанный файл существует
                    {
                        ParameterFields pfields = new ParameterFields();
                        // doc is replaced by a new instance; a document the caller passed in is
                        // not closed here.
                        doc = new ReportDocument();
                        doc.Load(filePath);
                        doc.Refresh();
                        long recordID = 0;

                        ParameterFields param = StartReport(doc, recordID, SearchString, DataSetReport);

                        doc.PrintOptions.PrinterName = PrinterName;
                        // Prints iCopy uncollated copies; start and end page 0 select all pages.
                        doc.PrintToPrinter(iCopy, false, 0, 0);
                    }
                    else
                    {
                        ShowFileNotFindError(filePath);
                    }
                }
            }
            catch (CrystalDecisions.CrystalReports.Engine.EngineException e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison against each installed printer name, stopping at the
        /// first match.
        /// </summary>
        private bool CheckInstalledPrinters(String PrinterName)
        {
            bool bRet = false;
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                if (PrinterName == PrinterSettings.InstalledPrinters[i])
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Applies one ConnectionInfo (server and database from the cDataAccess singleton, plus a
        /// fixed report login) to each table of this document only; subreport tables are reached
        /// because StartReport calls this again for every subreport it recurses into.
        /// </summary>
        private void SetDBLogonForReport(ReportDocument doc)
        {
            IDataAccess da = cDataAccess.GetInstance();
            ConnectionInfo crConnectionInfo = new ConnectionInfo();
            ReportDocument cryRpt = new ReportDocument();
            TableLogOnInfos crTableLogoninfos = new TableLogOnInfos();
            TableLogOnInfo crTableLogoninfo = new TableLogOnInfo();
            CrystalDecisions.CrystalReports.Engine.Tables CrTables;

            crConnectionInfo.ServerName = da.ServerName;
            crConnectionInfo.DatabaseName = da.DatabaseName;
            crConnectionInfo.UserID = "ReportReader";
            crConnectionInfo.Password = "<password>";

            CrTables = doc.Database.Tables;

            foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
            {
                crTableLogoninfo = CrTable.LogOnInfo;
                crTableLogoninfo.ConnectionInfo = crConnectionInfo;
                CrTable.ApplyLogOnInfo(crTableLogoninfo);
            }
        }

        private ParameterFields StartReport(ReportDocument doc, long recordID, String searchString, DataSet dsReport)
        {
            this.SetDBLogonForReport(doc);

            ParameterFields param = new ParameterFields();

            foreach (ParameterField field in doc.ParameterFields)
            {
                field.CurrentValues.Clear();

                ParameterDiscreteValue discreteValue = new ParameterDiscreteValue();
                switch (field.Name.ToUpper())
                {
                        // @HOSPID always receives recordID as text, even 0, unlike the ID cases
                        // below, which require a positive value.
                        case "@HOSPID":
                        discreteValue.Value = recordID.ToString();
                        field.CurrentValues.Add(discreteValue);
                        break;
                    case "@RECORDID":
                    case "@PATIENTID":
                    case "PATIENTID":
                    case "RECORDID":
                    case "PROVIDERID":
                    case "ABSTRACTID":
                    case "@ABSTRACTID":
                    case "@UNIVERSALID":
                    case "UNIVERSALID":
                        // With recordID 0 these ID parameters are left without a value.
                        if (recordID > 0) { 
                            discreteValue.Value = recordID.ToString();
                            field.CurrentValues.Add(discreteValue);
                        }
                        break;
                    case "@VISIT":
                    case "@VOLID":
                    case "VOLID":
                    case "@VOLUMEID":
                    case "VOLUMEID":
                    case "@ROIID":
                    case "SLIPID":
                    case "VISIT":
                    case "@FKEY":
                        if (recordID > 0)
                        {
                            discreteValue.Value = recordID.ToString();
                            field.CurrentValues.Add(discreteValue);
                        }
                        break;
                    case "@INSTITUTIONCODE":
                    case "INSTITUTIONCODE":
                    case "@LEVEL":
                    case "@LUTABLE":
                        // These always take searchString, even when it is empty.
                        discreteValue.Value = searchString;
                        field.CurrentValues.Add(discreteValue);
                        break;
                    case "@INSTITUTIONNUMBER":
                    case "INSTITUTIONNUMBER":
                        // This reduces to: set when searchString has non-blank text or recordID is
                        // positive; e.g. recordID 0 with "  " leaves it empty, while recordID 5
                        // with "" sets it to "".
                        if((recordID > 0 && searchString.Trim().Length == 0) || searchString.Trim().Length > 0)
                        {
                            discreteValue.Value = searchString;
                            field.CurrentValues.Add(discreteValue);
                        }
                        break;
                    case "SEARCHSTRING":
                    case "@SEARCHSTRING":
                        // Number-typed parameters get searchString converted by
                        // cCommonMethods.ParseLong; all others take the raw string.
                        if (field.ParameterValueType == ParameterValueKind.NumberParameter)
                        {
                        discreteValue.Value = cCommonMethods.ParseLong(searchString);
                        field.CurrentValues.Add(discreteValue);
                    }
                        else
                        {
                            discreteValue.Value = searchString;
                            field.CurrentValues.Add(discreteValue);
                        }
                        break;
                    case "DEFIDS":
                        if (dsReport != null)
                        {
                            // One value per row of the first table, from its first column as text;
                            // a new ParameterDiscreteValue per row makes each a separate value,
                            // and zero rows leave DEFIDS empty.
                            for (int i = 0; i < dsReport.Tables[0].Rows.Count; i++)
                            {
                                discreteValue = new ParameterDiscreteValue();
                                discreteValue.Value = dsReport.Tables[0].Rows[i][0].ToString();
                                field.CurrentValues.Add(discreteValue);
                            }
                        }
                        break;
                    case "@SUBMISSIONDATE":
                    case "SUBMISSIONDATE":
                        if (recordID > 0 || searchString.Trim().Length > 0)
                        {
                            // The current local time is used, and only when recordID or
                            // searchString is supplied.
                            discreteValue.Value = DateTime.Now;
                            field.CurrentValues.Add(discreteValue);
                        }
                        break;
                    case "@KEY":
                    case "KEY":
                        // KEY is filled only for LockedRecords.rpt, compared ignoring case.
                        if(this.FileName.Equals("LockedRecords.rpt", StringComparison.OrdinalIgnoreCase))
                        {
                            discreteValue.Value = searchString;
                            field.CurrentValues.Add(discreteValue);
                        }
                        break;
                }

                // Fields no case matched keep no value after the Clear, so they are left out of
                // the result.
                if (field.HasCurrentValue)
                {
                    param.Add(field);
                }
            }
            foreach (ReportDocument subRep in doc.Subreports)
                this.StartReport(subRep, recordID, searchString, dsReport);

            return param;
        }

        private string GetReportPath(string recordid)
        {
            // Reads the third column, ReportPath, of the first row for this RecordID; rows are
            // ordered by UserCode, so with duplicates the lowest UserCode wins.
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery,
                 "select RecordID, UserCode, ReportPath from dbo.LU_Reports with(nolock) where RecordID = @recordID order by UserCode "
                 , "");
            cmd.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordid));
            try
            {
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    return ds.Tables[0].Rows[0][2].ToString();
                }
            }
            catch
            {
                // Any failure, including no matching row making Rows[0] throw, yields an empty
                // string.
                return "";
            }
        }

        private void ShowFileNotFindError(String FileName)
        {
            MessageBox.Show("The file(" + FileName + ") does not exist in the saved path or there is a problem accessing it, " +
                "please make sure file exists in the specified path and its accessible");
        }
    }
}

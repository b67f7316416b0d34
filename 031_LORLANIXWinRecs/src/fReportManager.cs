/*
 * Writes a parameter file that describes one report, then starts a separate launcher executable to
 * show, print or email it. The launcher is taken from a folder chosen by which report runtime
 * version is installed. Show, Print and Email each call CreatePrarmeterFile first and stop if it
 * fails, then pass a command-line string to LaunchReport. The parameter file carries the
 * instance's state: constructor arguments, printer data, position, and the printer name and copy
 * count that Print stores. When no file name is given but a report ID is, the report path is first
 * looked up in the database.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Tools;
using System;
using System.Data;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Not a Form: the visible window belongs to the launched process, and nothing here waits for
    /// it, so every public method returns as soon as the launcher has been started.
    /// </summary>
    public class fReportManager
    {
        /// <summary>
        /// Action starts as "S", so Show displays on screen unless a caller sets Action to "P".
        /// folderName and fileName must not be null, because CreatePrarmeterFile reads their Length
        /// directly. A reportID of 0 means the path is never looked up.
        /// </summary>
        public fReportManager(string key, ICoreController coreController, IModule module, string folderName, string fileName, int reportID = 0, string searchString = "", DataSet dataSet = null)
        {
            Key = key;
            CoreController = coreController;
            Module = module;
            FolderName = folderName;
            FileName = fileName;
            ReportID = reportID;
            SearchString = searchString;
            dsReport = dataSet;
            Action = "S";
        }
        /// <summary>
        /// When true, Print asks the user after launching whether the barcode printed, and the flag
        /// is also copied into the parameter file.
        /// </summary>
        public bool IsBatchVolume { get; set; }
        /// <summary>
        /// Set only from the user's yes/no answer, in ShowVolumeQueue and in batch-volume Print.
        /// Otherwise it keeps its previous value.
        /// </summary>
        public bool IsLoadSuccess { get; set; }
        public long HospitalLink { get; set; }   
        public string? CareType { get; set; }
        public DataSet? DSPrinter { get; set; }
        /// <summary>
        /// Only "P" switches Show to print mode; any other value, including null, shows the report
        /// on screen.
        /// </summary>
        public string? Action { get; set; }
        /// <summary>
        /// Top and Left reach the parameter file only when the profile element
        /// ReportPositionSizeEnabled is exactly "1".
        /// </summary>
        public int Top { get; set; }
        public int Left { get; set; }

        /// <summary>
        /// Private properties
        /// </summary>
        private string? Key { get; set; }
        private ICoreController? CoreController { get; set; }
        private IModule? Module { get; set; }
        private string? FolderName { get; set; }
        private string? FileName { get; set; }
        private int ReportID { get; set; }
        private string? SearchString { get; set; }
        private DataSet? dsReport { get; set; }
        /// <summary>
        /// Set only by Print, so Show and Email pass whatever an earlier Print left: null and 0 on
        /// a fresh instance.
        /// </summary>
        private string? PrinterName { get; set; }
        private int PrintCopy { get; set; }

        /// <summary>
        /// Public Methods
        /// </summary>
        public DialogResult ShowDialog()
        {
            // Returns OK whether or not the parameter file was written or the launcher started,
            // since Show reports nothing back.
            Show();
            return DialogResult.OK;
        }

        /// <summary>
        /// Public Methods
        /// </summary>
        public DialogResult ShowVolumeQueue()
        {
            Show();
            // The question is asked even when Show stopped early on a blank name or a missing
            // runtime.
            if (cShowMessageWindow.Execute(eMessageType.Question, "Is Volume barcode printed?") == eMessageResponse.Yes)
            {
                IsLoadSuccess = true;
            }
            else
            {
                IsLoadSuccess = false;
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// Public method to show the report on the screen
        /// </summary>
        public void Show()
        {
            if (!CreatePrarmeterFile())
            {
                return;
            }

            // The /F flag selects the mode handed to the launcher: S for screen, P for print, and
            // E in Email.
            string args = "/F S";
            if (Action == "P")
                args = "/F P";
            LaunchReport(args);
        }

        /// <summary>
        /// Public method to print the report to default printer
        /// </summary>
        public void Print(string VolumePrinterName, int Copies)
        {
            PrinterName = VolumePrinterName;
            PrintCopy = Copies;
            if (!CreatePrarmeterFile())
            {
                return;
            }

            // Always prints, whatever Action holds. The printer name and copy count travel in the
            // parameter file, not in these arguments.
            LaunchReport("/F P");

            if (IsBatchVolume)
            {
                // Asked once the launcher has started. Because nothing waits for it to finish, the
                // answer rests on what the user sees.
                if (cShowMessageWindow.Execute(eMessageType.Question, "Is Volume barcode printed?") == eMessageResponse.Yes)
                {
                    IsLoadSuccess = true;
                }
                else
                {
                    IsLoadSuccess = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Public method to email the report
        /// </summary>
        public void Email()
        {
            if (!CreatePrarmeterFile())
            {
                return;
            }

            // Arguments are appended as flag, value and a single space. /T is the server and /O
            // the parsed port. /N and /W are added only when non-empty, and /L true only when the
            // SSL element parses to 1.
            StringBuilder command = new StringBuilder();
            command.Append($"/T {CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SMTPServer)} ");
            command.Append($"/O {cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SMTPServerPort))} ");
            string ousername = CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SMTPServerUserName);
            if (!string.IsNullOrEmpty(ousername))
                command.Append($"/N {ousername} ");
            string opassword = CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SMTPServerPassword);
            if (!string.IsNullOrEmpty(opassword))
                command.Append($"/W {opassword} ");
            if (cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SMTPServerSSL)) == 1)
                command.Append("/L true ");

            command.Append("/F E ");
            // The sender comes from the ScheduleEMail profile element. When that is empty, the
            // current Windows user's directory email address is used instead.
            string omailFrom = CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ScheduleEMail);
            if (string.IsNullOrEmpty(omailFrom))
                omailFrom = CurrentUserEmailAddress();
            command.Append($"/M {omailFrom} ");

            LaunchReport(command.ToString());
        }

        // In a method of its own so that a runtime without System.DirectoryServices.AccountManagement (Mono) fails only when it is called.
        private static string CurrentUserEmailAddress() => UserPrincipal.Current.EmailAddress;

        /// <summary>
        /// Public method to close the report on the screen
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Private methods
        /// </summary>
        private bool CreatePrarmeterFile()
        {
            // Looks up the path only when no file name was supplied and ReportID is positive. For
            // "Reports\Sales.rpt", FileName becomes "Sales.rpt" and FolderName "Reports\", keeping
            // the trailing backslash. A path with no backslash changes nothing, so the blank check
            // below rejects it.
            if (FileName.Length == 0 && ReportID > 0)
            {
                string fName = GetReportPath(ReportID.ToString());
                if (fName.Length > 0)
                {
                    string[] fNmaeSplitStr = fName.Split('\\');
                    if (fNmaeSplitStr.Length > 1)
                    {
                        FileName = fNmaeSplitStr[fNmaeSplitStr.Length - 1];
                        FolderName = fName.Substring(0, fName.Length - FileName.Length);
                    }
                }
            }

            // Covers names passed in directly as well as names from the lookup. Any blank one
            // stops all three actions before anything is launched.
            if (FolderName.Length == 0 || FileName.Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Report folder name or report name is blank.");
                return false;
            }

            cReportParameters parameter = new cReportParameters(CoreController, Module);
            parameter.Key = Key;
            parameter.FolderName = FolderName;
            parameter.FileName = FileName;
            parameter.ReportID = ReportID;
            parameter.SearchString = SearchString;
            parameter.DataSetReport = dsReport;
            parameter.IsBatchVolume = IsBatchVolume;
            parameter.DataSetPrinters = DSPrinter;
            parameter.PrinterName = PrinterName;
            parameter.PrintCopies = PrintCopy;
            // Auditing is on for any non-empty value other than "NONE", compared
            // case-insensitively.
            string auditReportElement = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.EnableReportAudit);
            if (string.IsNullOrEmpty(auditReportElement) == true || auditReportElement.ToUpper() == "NONE")
            {
                parameter.AuditEnabled = false;
            }
            else
            {
                parameter.AuditEnabled = true;
            }
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ReportPositionSizeEnabled) == "1")
            {
                parameter.Top = Top;
                parameter.Left = Left;
            }
            else
            {
                parameter.Top = -999999;
                parameter.Left = -999999;
            }

            // A failed Execute shows a warning and returns false, so the calling Show, Print or
            // Email returns without launching.
            if (!parameter.Execute())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "Fail to create report parameter file.");
                return false;
            }

            return true;
        }   //  private bool CreatePrarmeterFile()

        /// <summary>
        /// Private methods
        /// </summary>
        private string GetReportPath(string recordid)
        {
            string retVal = "";

            // The ID is passed as a parameter. When several rows match, ordering by UserCode
            // decides which row's ReportPath (column index 2) is taken.
            ICommand command = new cCommand(eCommandType.TextStatement, "select RecordID, UserCode, ReportPath from dbo.LU_Reports with(nolock) where RecordID = @recordID order by UserCode ", "");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordid));
            DataSet data = cDataAccess.GetInstance().RetrieveStatement(command);
            if (data != null)
            {
                using (data)
                {
                    if (data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0)
                        retVal = data.Tables[0].Rows[0][2].ToString();
                }
                data.Dispose();
            }
            data = null;
            return retVal;
        }   //  private string GetReportPath(string recordid)

        /// <summary>
        /// Private methods
        /// </summary>
        private void LaunchReport(string args)
        {
            string ExecutableName = "LORLANIX.Winrecs.LaunchReport.exe";
            // The V20 folder is only a starting value; the switch replaces it. Unknown returns
            // without launching, because the user has already been told in
            // CheckCrystalReportVersion.
            string FolderPath = System.IO.Path.Combine("ReportBridge", "V20");

            switch (CheckCrystalReportVersion())
            {
                case ReportBridge.V20:
                    FolderPath = System.IO.Path.Combine("ReportBridge", "V20");
                    break;
                case ReportBridge.V31:
                    FolderPath = System.IO.Path.Combine("ReportBridge", "V31");
                    break;
                case ReportBridge.V33:
                    FolderPath = System.IO.Path.Combine("ReportBridge", "V33");
                    break;
                case ReportBridge.V37:
                    FolderPath = System.IO.Path.Combine("ReportBridge", "V37");
                    break;
                case ReportBridge.Unknown:
                    return;
            }

            // Paths are resolved from the running executable's directory, giving for example
            // <install>\ReportBridge\V33\LORLANIX.Winrecs.LaunchReport.exe, with the working
            // directory set to that folder.
            string installPath = GetWorkingDirectory();
            ProcessStartInfo ps = new ProcessStartInfo();
            ps.CreateNoWindow = false;
            ps.UseShellExecute = false;

            ps.WorkingDirectory = Path.Combine(installPath, FolderPath);
            ps.FileName = Path.Combine(installPath, FolderPath, ExecutableName);
            ps.WindowStyle = ProcessWindowStyle.Normal;
            ps.Arguments = args;

            // This true overrides the false set above, so the process is started through the
            // shell.
            ps.UseShellExecute = true;
            try
            {
                // Disposing the Process releases only the local handle. The launcher keeps
                // running, and nothing waits for it to exit.
                using (Process p = new Process())
                {
                    p.StartInfo = ps;
                    p.Start();
                }
            }
            catch (Exception exp)
            {
                // Start failures, such as a missing executable, are caught and shown with the full
                // executable path.
                MessageBox.Show(ps.FileName + " fail to open report. " + exp.Message, "Fail to open the report", MessageBoxButtons.OK);
            }
        }   // private void LaunchReport(string args)

        /// <summary>
        /// Private methods
        /// </summary>
        private static ReportBridge CheckCrystalReportVersion()
        {
            // Checks run in order. First, the 13.0.2000.0 assembly in the older GAC means V20.
            // Otherwise the newer GAC path is tried, then the install folder, and the file version
            // found there must match one of three exact strings. Any exception is swallowed and
            // treated as not found.
            ReportBridge retVal = ReportBridge.Unknown;
            bool blFound = false;
            bool blFileExists = false;

            string GACPath1 = @"C:\Windows\assembly\GAC_MSIL\CrystalDecisions.CrystalReports.Engine\13.0.2000.0__692fbea5521e1304\CrystalDecisions.CrystalReports.Engine.dll";
            try
            {
                if (File.Exists(GACPath1))
                {
                    retVal = ReportBridge.V20;
                    blFound = true;
                }
            }
            catch
            { }

            if (!blFound)
            {
                string GACPath2 = @"C:\Windows\Microsoft.NET\assembly\GAC_MSIL\CrystalDecisions.CrystalReports.Engine\v4.0_13.0.4000.0__692fbea5521e1304\CrystalDecisions.CrystalReports.Engine.dll";
                try
                {
                    blFileExists = false;
                    if (File.Exists(GACPath2))
                    {
                        blFileExists = true;
                    }
                    else
                    {
                        // Checked only when the newer GAC copy is missing.
                        GACPath2 = @"C:\Program Files (x86)\SAP BusinessObjects\Crystal Reports for .NET Framework 4.0\Common\SAP BusinessObjects Enterprise XI 4.0\win64_x64\dotnet\CrystalDecisions.CrystalReports.Engine.dll";
                        if (File.Exists(GACPath2))
                        {
                            blFileExists = true;
                        }
                    }
                    if (blFileExists)
                    {
                        // Exact string comparison: a file version of "13.0.33.4485" yields V33,
                        // while any other version, even a close one, leaves Unknown.
                        if (FileVersionInfo.GetVersionInfo(GACPath2).FileVersion == "13.0.31.4010")
                        {
                            retVal = ReportBridge.V31;
                            blFound = true;
                        }
                        else if (FileVersionInfo.GetVersionInfo(GACPath2).FileVersion == "13.0.33.4485")
                        {
                            retVal = ReportBridge.V33;
                            blFound = true;
                        }
                        else if (FileVersionInfo.GetVersionInfo(GACPath2).FileVersion == "13.0.37.5230")
                        {
                            retVal = ReportBridge.V37;
                            blFound = true;
                        }
                    }
                }
                catch
                { }
            }

            // Shown whenever no check matched, and LaunchReport then returns without starting
            // anything.
            if (!blFound)
            {
                MessageBox.Show("Unable to locate any compatible versions of the Crystal Report runtime. Please contact Lorlanix Support for assistance.", "Crystal Report Runtime", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;
        }   //  private static ReportBridge CheckCrystalReportVersion()

        /// <summary>
        /// Private methods
        /// </summary>
        private static string GetWorkingDirectory()
        {
            // The parent directory of the executable's full path, which is where the ReportBridge
            // folders are expected.
            return Directory.GetParent(Application.ExecutablePath).FullName;
        }   //  private static string GetWorkingDirectory()

        /// <summary>
        /// Private methods
        /// </summary>
        private static string GetLocalWinRecsPath()
        {
            // Combines local application data with the version, for example version 3.5.12 gives
            // ...\LORLANIX\WinRecs3\3.5.12.
            var databaseVersion = GetDatabaseVersion();
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), $@"LORLANIX\WinRecs3\{databaseVersion}");
        }   // private static string GetLocalWinRecsPath()

        /// <summary>
        /// Private methods
        /// </summary>
        private static Version GetDatabaseVersion()
        {
            var version = cVersion.GetInstance();
            // Joins DisplayVersion and DisplayBuild, for example "3.5" and "12" become 3.5.12. The
            // Version constructor throws unless the result has two to four numeric parts.
            return new Version(version.DisplayVersion + "." + version.DisplayBuild);
        }   //  private static Version GetDatabaseVersion()
    }   //  class fReportManager
}   //  namespace LORLANIX.WinRecs

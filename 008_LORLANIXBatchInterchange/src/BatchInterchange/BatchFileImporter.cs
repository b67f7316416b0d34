/*
 * Imports a line-based batch file. ImportFile reads every line, chooses a handler by layout ID,
 * and returns the message collection that all handlers write into. The generic path turns each
 * non-blank line into a transaction through the layout factory and passes it to one
 * incoming-interface processor, one line at a time. The two custom-screen paths first parse all
 * lines into a collection, then save each collected item in a second pass, while the other special
 * layouts hand the whole line array to a dedicated interface object. Progress goes out through
 * ProgressChanged as a total followed by current positions, and ImportFile must run before any
 * handler because it sets layoutId and interchangeMessages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.CustomGALNEVIK;
using LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers;
using LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen;
using LORLANIX.ClientInterfaces.CustomDalronix;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess;
using LORLANIX.Maintenance;
using LORLANIX.ModuleManagement;
using LORLANIX.Utils.Logging;
using System;
using System.Linq;
using System.Windows.Forms;

namespace LORLANIX.BatchInterchange
{
    /// <summary>
    /// Keeps per-import state in fields (layoutId, interchangeMessages, progressCount), and each
    /// ImportFile call overwrites it, so every handler reads the values set by the most recent
    /// call.
    /// </summary>
    public class BatchFileImporter
    {
        private readonly InterchangeService interchangeService;
        private readonly ICoreController coreController;
        private readonly InterchangeLayoutFactory interchangeLayoutFactory;
        /// <summary>
        /// Replaced at the start of every ImportFile and shared by every handler; the caller gets
        /// back this same object.
        /// </summary>
        private IInterchangeMessages interchangeMessages;
        /// <summary>
        /// Zero means no layout was chosen, and ExecuteBatch then asks the factory to find a layout
        /// from each line's text.
        /// </summary>
        private int layoutId = 0;
        /// <summary>
        /// The coreController constructor never sets this, so it stays false and errors there are
        /// only logged.
        /// </summary>
        private readonly bool shownToUser; // built by the client (user constructor): errors are also shown in a message box
        private static readonly ILogger log = Log.GetLogger();

        /// <summary>
        /// Each event carries a total and a current position; a new total is always announced with
        /// position 0 before later positions arrive.
        /// </summary>
        public event EventHandler<InterchangeProgressChangedEventArgs> ProgressChanged;

        public IUser WinrecsUser { get; }

        /// <summary>
        /// Builds and initializes its own core controller for batch login against SQL Server, and
        /// keeps the given user for the API objects created later.
        /// </summary>
        public BatchFileImporter(InterchangeService interchangeService,
            InterchangeLayoutFactory interchangeLayoutFactory, IUser user)       
        {
            this.interchangeService = interchangeService;
            this.interchangeLayoutFactory = interchangeLayoutFactory;

            this.coreController = new cCoreController();
            this.coreController.Initialize(false, eLogInType.Batch, false, eDataSource.MSSQL, "", "", "7");

            WinrecsUser = user;
            shownToUser = true;
        }

        /// <summary>
        /// Reuses a controller the caller has already initialized and takes the user from its
        /// detail.
        /// </summary>
        public BatchFileImporter(ICoreController coreController, InterchangeService interchangeService,
            InterchangeLayoutFactory interchangeLayoutFactory)
        {
            this.interchangeService = interchangeService;
            this.interchangeLayoutFactory = interchangeLayoutFactory;
            this.coreController = coreController;
            WinrecsUser = coreController.CoreControlDetail.User;
        }

        /// <summary>
        /// Always returns the messages, even when reading or dispatching fails; such a failure is
        /// logged, shown in a box only for the user constructor, and not rethrown. Example: a
        /// missing file makes ReadAllLines throw, so no handler runs and the returned messages hold
        /// only what CreateMessages set up.
        /// </summary>
        public IInterchangeMessages ImportFile(int layoutId, string file)
        {
            this.layoutId = layoutId;
            // Created before the try block, so a read failure still leaves a messages object to
            // return.
            interchangeMessages = interchangeService.CreateMessages(file);
            DateTime timerStart = DateTime.Now;

            log.Message("Starting batch at " + timerStart.ToString("u") + " for '" + file + "'");

            try
            {
                // The whole file is read into memory, and its line count becomes the first
                // progress total.
                var lines = System.IO.File.ReadAllLines(file);
                OnInterchangeProgressStarted(lines.Length);

                // do just what is needed for 'GALNEVIK Surgical Custom Screen' and 'GALNEVIK Admitting Services and Ward Transfers' 
                if (layoutId == 10051 || layoutId == 12321)
                {
                    ExecuteCustomGALNEVIK_Surgical(lines);
                }
                else if (layoutId == 10052 || layoutId == 12322)

                {
                    ExecuteCustomGALNEVIK_WardTransfer(lines);
                }
                // do just what is needed for 'Dalronix Chart Request Import (CR708/CR110)'
                else if (layoutId == 11406)
                {
                    ExecuteDalronixCjrr(lines);
                }
                // Chart Merging
                else if (layoutId == 14029)
                {
                    ExecuteTrillium_ChartMerge(lines);
                }
                // Purge Patient
                else if (layoutId == 14030)
                {
                    ExecuteTrillium_Purge(lines);

                }
                //cr674 Pull List Import
                else if (layoutId == 16022)
                {
                    ExecuteObvoVik_Pulllist(lines);
                }
                else
                {
                    // Any layout ID not matched above, including 0, goes through the generic
                    // per-line path.
                    ExecuteBatch(lines);
                }
            }
            catch (Exception ex)
            {
                var message = $"runtime error: {ex.Message} for '{file}'";
                log.Message(message);
                if (shownToUser)
                    MessageBox.Show(message, "Batch Interchange Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            DateTime timerEnd = DateTime.Now;
            TimeSpan ts = timerEnd.Subtract(timerStart);

            // The "c" format prints a constant TimeSpan form, e.g. 00:01:05.2500000 for 65.25
            // seconds.
            var finished = $"Batch interface finished: {ts:c}";
            log.Message(finished);
            return interchangeMessages;
        }

        /// <summary>
        /// One API and one processor serve the whole file, so the processor sees every line in
        /// order. Blank or whitespace-only lines are skipped but still counted, so line numbers
        /// match the file: lines "A", "", "B" become transmissions 1 and 3, and progress jumps from
        /// 1 to 3.
        /// </summary>
        private void ExecuteBatch(string[] lines)
        {
            int lineCount = 0;
            IWinRecsApi api = new WinRecsApi(coreController);
            api.WinRecsUser = WinrecsUser;

            IncomingInterfaceProcessor processInterchange = interchangeService.CreateIncomingInterface(api, interchangeMessages);
            foreach (var line in lines)
            {
                lineCount++;

                if (line.Trim().Length > 0)
                {
                    var transmission = new TextBasedRawInputData(line, lineCount);
                    ExecuteBatch(processInterchange, transmission);
                }
            }
        }

        /// <summary>
        /// Handles one line. Any exception is logged with that line and swallowed so later lines
        /// still run, and the finally block reports the line number as progress either way.
        /// </summary>
        private void ExecuteBatch(IncomingInterfaceProcessor processInterchange, TextBasedRawInputData transmission)
        {
            try
            {
                // With a chosen layout the factory is told which one to use; with 0 it must detect
                // the layout from the line itself.
                var interchangeTransaction = layoutId > 0
                                                 ? interchangeLayoutFactory.CreateTransaction(transmission, layoutId)
                                                 : interchangeLayoutFactory.CreateTransaction(transmission);

                // A line with no usable layout is still passed to Execute below; the only
                // difference is a warning, and only when the provider maintenance service cannot
                // handle the text either.
                if (Equals(interchangeTransaction.Layout, Layout.Empty)
                    || interchangeTransaction.Layout is LayoutSetNotApplicable
                    || interchangeTransaction.Layout.IsLayoutNotFound)
                {
                    if (!ProviderMaintenanceService.CanProcess(transmission.Text))
                    {
                        log.Warning(LogHelper.Messages.CouldNotFindAssociatedLayout(
                                        interchangeTransaction.Transmission != Transmission.Empty ? transmission : new TextBasedRawInputData(string.Empty, -1)));
                    }
                }

                var providerInFileContent = "";
                // Provider content is passed only when the profile key grants FULL
                // provider-interface permission and the service accepts the text; in every other
                // case Execute gets an empty string.
                if (coreController.CoreControlDetail.Profile.ProfileCDKey.ProviderInterface == eCDKeyPermission.FULL)
                {
                    providerInFileContent = ProviderMaintenanceService.CanProcess(transmission.Text) ? transmission.Text : "";
                }

                processInterchange.Execute(HL7EventRecodeType.None, interchangeTransaction, providerInFileContent);
            }
            catch (Exception ex)
            {
                log.Exception(ex);
                log.Error(LogHelper.Messages.ExceptionWasThrownWhileProcessing(transmission));
            }
            finally
            {
                OnInterchangeProgressChanged(transmission.LineNumber);
            }
        }

        /// <summary>
        /// Runs in two passes: the first parses every line through the interface, and the second
        /// saves each visit left in the collection. Progress restarts between the passes, so a
        /// 100-line file that yields 40 visits reports 1..100 of 100, then 0 of 100, then 0..40 of
        /// 40.
        /// </summary>
        private void ExecuteCustomGALNEVIK_Surgical(string[] lines)
        {
            log.Header(@"=================================================================
Processing Auto Batch Item: GALNEVIK Surgical Custom Screen
=================================================================
");
            int lineCount = 0;

            GALNEVIKSurgicalVisitCollection visits = interchangeService.CreateGALNEVIKSurgicalVisitCollection();

            GALNEVIKCustomInterface processGALNEVIKCustomInterface = interchangeService.CreateGALNEVIKSurgicalInterface(interchangeMessages, visits);
            foreach (var line in lines)
            {
                // Blank lines are not skipped here; every line goes to the factory with the fixed
                // layoutId, and a parse failure on one line does not stop the others.
                var transmission = new TextBasedRawInputData(line, ++lineCount);

                try
                {
                    var interchangeTransaction = interchangeLayoutFactory.CreateTransaction(transmission, layoutId);
                    var layout = interchangeTransaction.Layout;

                    // The second pass below saves only what this interface has put in visits,
                    // since both were created together.
                    processGALNEVIKCustomInterface.Execute(layout, interchangeTransaction.Transmission);
                }
                catch (Exception ex)
                {
                    log.Exception(ex);
                    log.Error(LogHelper.Messages.ExceptionWasThrownWhileProcessing(transmission));
                }
                finally
                {
                    OnInterchangeProgressChanged(lineCount);
                }
            }

            int counter = 0;
            OnInterchangeProgressChanged(0);
            OnInterchangeProgressStarted(visits.Count());

            log.Header($"Number of GALNEVIK Surigical Visits to process: {visits.Count()}");
            // GALNEVIK Processing Now
            foreach (GALNEVIKSurgicalVisit GALNEVIKVisit in visits)
            {
                counter++;

                try
                {
                    // The save runs under the service's user, not WinrecsUser.
                    GALNEVIKVisit.Save(interchangeService.User);
                    // counter is the visit's 1-based position in the collection; the failure entry
                    // and the "number (n)" error log use the same value, so they can be matched.
                    interchangeMessages.LogSuccess("Processed [GALNEVIK Surgical Custom Screen]", 0, "", counter, GALNEVIKVisit.ModuleID, GALNEVIKVisit.RecordID, 0, 0);
                    // VisitCount grows only after a save succeeds.
                    interchangeMessages.VisitCount += 1;
                }
                catch (Exception ex)
                {
                    log.Exception(ex);
                    log.Error($"Error GALNEVIK Surgical Visit number ({counter})");

                    // Collects the visit's identifying fields into one multi-line error entry, so
                    // the failed record can be traced without the source line.
                    var msg = "Following GALNEVIK Surgical Visit failed:\r\n";
                    msg += $"RecordID: {GALNEVIKVisit.RecordID}\r\n";
                    msg += "InstitutionNumber: " + GALNEVIKVisit.InstitutionNumber + "\r\n";
                    msg += "ChartNumber: " + GALNEVIKVisit.ChartNumber + "\r\n";
                    msg += "EncounterNumber: " + GALNEVIKVisit.EncounterNumber + "\r\n";
                    msg += "AdmitDate: " + GALNEVIKVisit.AdmitDate + "\r\n";
                    msg += "AdmitTime: " + GALNEVIKVisit.AdmitTime + "\r\n";
                    log.Error(msg);

                    interchangeMessages.LogFail("Not Processed [GALNEVIK Surgical Custom Screen]", 0, "", counter, GALNEVIKVisit.ModuleID, GALNEVIKVisit.RecordID, 0, 0);
                }
                finally
                {
                    OnInterchangeProgressChanged(counter);
                }
            }
        }

        /// <summary>
        /// Follows the same two-pass shape as the surgical path, but over ward transfers. Its
        /// success and failure entries pass RecordID as the second argument, where the surgical
        /// path passes 0.
        /// </summary>
        private void ExecuteCustomGALNEVIK_WardTransfer(string[] lines)
        {
            log.Header(@"=================================================================
Processing Auto Batch Item: GALNEVIK Admitting Services and Ward Transfers
=================================================================
");
            int lineCount = 0;
            GALNEVIKWardTransferCollection visitTransfers = interchangeService.CreateGALNEVIKWardTransferCollection();

            GALNEVIKCustomInterface processGALNEVIKCustomInterface = interchangeService.CreateGALNEVIKWardTransferInterface(interchangeMessages, visitTransfers);
            foreach (var line in lines)
            {
                var transmission = new TextBasedRawInputData(line, ++lineCount);

                try
                {
                    var interchangeTransaction = interchangeLayoutFactory.CreateTransaction(transmission, layoutId);
                    var layout = interchangeTransaction.Layout;

                    processGALNEVIKCustomInterface.Execute(layout, interchangeTransaction.Transmission);
                }
                catch (Exception ex)
                {
                    log.Exception(ex);
                    log.Error(LogHelper.Messages.ExceptionWasThrownWhileProcessing(transmission));
                }
                finally
                {
                    OnInterchangeProgressChanged(lineCount);
                }
            }

            int counter = 0;
            OnInterchangeProgressChanged(0);
            OnInterchangeProgressStarted(visitTransfers.Count());

            log.Header($"Number of GALNEVIK Transfers to process: {visitTransfers.Count()}");
            // GALNEVIK Processing Now
            foreach (cVisitTransferGALNEVIK GALNEVIKVisitTransfer in visitTransfers)
            {

                counter++;

                try
                {
                    GALNEVIKVisitTransfer.Save(interchangeService.User);
                    interchangeMessages.LogSuccess("Processed [GALNEVIK Admitting Services and Ward Transfers]", GALNEVIKVisitTransfer.RecordID, "", counter, GALNEVIKVisitTransfer.ModuleID, GALNEVIKVisitTransfer.RecordID, 0, 0);
                    interchangeMessages.VisitCount += 1; ;
                }
                catch (Exception ex)
                {
                    log.Exception(ex);
                    log.Error($"Error GALNEVIK Transfer number ({counter})");

                    var msg = "Following GALNEVIK Transfer failed:\r\n";
                    msg += $"RecordID: {GALNEVIKVisitTransfer.RecordID}\r\n";
                    msg += "InstitutionNumber: " + GALNEVIKVisitTransfer.InstitutionNumber + "\r\n";
                    msg += "ChartNumber: " + GALNEVIKVisitTransfer.ChartNumber + "\r\n";
                    msg += "DischargeDate: " + GALNEVIKVisitTransfer.DischargeDate + "\r\n";
                    msg += "DischargeTime: " + GALNEVIKVisitTransfer.DischargeTime + "\r\n";
                    log.Error(msg);

                    interchangeMessages.LogFail("Not Processed [GALNEVIK Admitting Services and Ward Transfers]", GALNEVIKVisitTransfer.RecordID, "", counter, GALNEVIKVisitTransfer.ModuleID, GALNEVIKVisitTransfer.RecordID, 0, 0);
                }
                finally
                {
                    OnInterchangeProgressChanged(counter);
                }
            }
        }

        /// <summary>
        /// This method and the three below each give the whole line array to a dedicated interface.
        /// The interface is built on a fresh API carrying this importer's user, its Progress events
        /// are forwarded as positions, and its Import writes into interchangeMessages. The total is
        /// set here to the same line count that ImportFile already announced.
        /// </summary>
        private void ExecuteDalronixCjrr(string[] lines)
        {
            OnInterchangeProgressStarted(lines.Length);
            var iface = new DalronixCustomInterface(new WinRecsApi(coreController) { WinRecsUser = WinrecsUser }, lines,
                                                      interchangeLayoutFactory, interchangeMessages);
            iface.Progress += (sender, args) => OnInterchangeProgressChanged(args.Progress);
            iface.Import();
        }

        private void ExecuteTrillium_ChartMerge(string[] lines)
        {
            OnInterchangeProgressStarted(lines.Length);
            var iface = new TrilliumCustomInterface_ChartMerge(new WinRecsApi(coreController) { WinRecsUser = WinrecsUser }, lines,
                                                      interchangeLayoutFactory, interchangeMessages);
            iface.Progress += (sender, args) => OnInterchangeProgressChanged(args.Progress);
            iface.Import();
        }

        private void ExecuteTrillium_Purge(string[] lines)
        {
            OnInterchangeProgressStarted(lines.Length);
            var iface = new TrilliumCustomInterface_Purge(new WinRecsApi(coreController) { WinRecsUser = WinrecsUser }, lines,
                                                      interchangeLayoutFactory, interchangeMessages);
            iface.Progress += (sender, args) => OnInterchangeProgressChanged(args.Progress);
            iface.Import();
        }

        private void ExecuteObvoVik_Pulllist(string[] lines)
        {
            OnInterchangeProgressStarted(lines.Length);
            var iface = new WC_CustomInterface_Pulllist(new WinRecsApi(coreController) { WinRecsUser = WinrecsUser }, lines,
                                                      interchangeLayoutFactory, interchangeMessages);
            iface.Progress += (sender, args) => OnInterchangeProgressChanged(args.Progress);
            iface.Import();
        }

        /// <summary>
        /// Holds the latest total; every progress event reports against it until the next
        /// OnInterchangeProgressStarted call.
        /// </summary>
        private int progressCount;

        /// <summary>
        /// Sets the total and raises an event at position 0; with no subscribers the
        /// null-conditional invoke does nothing.
        /// </summary>
        private void OnInterchangeProgressStarted(int count)
        {
            progressCount = count;
            ProgressChanged?.Invoke(this, new InterchangeProgressChangedEventArgs(progressCount, 0));
        }

        private void OnInterchangeProgressChanged(int progress)
        {
            ProgressChanged?.Invoke(this, new InterchangeProgressChangedEventArgs(progressCount, progress));
        }
    }
}

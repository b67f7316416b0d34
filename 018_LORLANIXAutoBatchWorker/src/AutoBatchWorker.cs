/*
 * Runs one pass over the configured auto-batch items. Each item whose schedule triggers is run as
 * a batch job, imported from its batch folder, or exported into it, and its process date is then
 * saved. The item list is loaded at construction and reloaded after each pass, so configuration
 * changes take effect on the next pass. Exceptions are caught and logged per item, so one failing
 * item does not stop the rest; during imports, each file's failure is caught on its own. Every job
 * is wrapped by LogProcessingTime for start, finish and duration messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LORLANIX.AutoBatchWorker.DataLayer;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.AutoBatchWorker
{
    public class AutoBatchWorker : IAutoBatchWorker
    {
        private static readonly ILogger Log = Utils.Logging.Log.GetLogger();

        private readonly ICoreController coreController;
        private readonly AutoBatchWorkerContext context;
        private readonly InterchangeLayoutFactory interchangeLayoutFactory;
        private readonly InterchangeService interchangeService;

        public AutoBatchWorker(ICoreController coreController, AutoBatchWorkerContext context, InterchangeLayoutFactory interchangeLayoutFactory, InterchangeService interchangeService)
        {
            this.coreController = coreController;
            this.context = context;
            this.interchangeLayoutFactory = interchangeLayoutFactory;
            this.interchangeService = interchangeService;

            // If loading fails here, the exception reaches the runner, which logs it and tries to
            // build a new worker on the next tick.
            this.AutoBatchItems = context.GetAutoBatchItems();
            // MinValue lets the first invalid-folder error be logged at once.
            this.LastBatchIncorrectFolderThrownTime = DateTime.MinValue;
        }

        private IEnumerable<IAutoBatchItem> AutoBatchItems { get; set; }
        private DateTime LastBatchIncorrectFolderThrownTime { get; set; }

        public bool CheckConnect() => this.context.CheckConnectionIsValid();

        public void Execute()
        {
            this.ProcessAutoBatchItems();
            // On a failed reload, the previous list is kept for the next pass.
            this.RefreshAutoBatchItems();
        }

        private void ProcessAutoBatchItems()
        {
            foreach (var batchItem in this.AutoBatchItems)
            {
                this.ExecuteBatchItem(batchItem);
            }
        }

        private void RefreshAutoBatchItems()
        {
            try
            {
                this.AutoBatchItems = this.context.GetAutoBatchItems();
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        private void ExecuteBatchItem(IAutoBatchItem item)
        {
            try
            {
                if (item.CanProcess())
                    this.ProcessBatchItem(item);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        private void ProcessBatchItem(IAutoBatchItem item)
        {
            this.coreController.RefreshAllCache();

            if (item.LayoutType.IsBatchJob())
            {
                this.RunBatchJob(item);
            }
            else
            {
                if (!Directory.Exists(item.BatchFolder))
                {
                    // TimeSpan.Days counts whole days, so this error is logged at most once per 24
                    // hours. The timestamp is shared across all items: if one item logs at 09:00,
                    // no item logs again before 09:00 the next day.
                    if ((DateTime.Now - this.LastBatchIncorrectFolderThrownTime).Days >= 1)
                    {
                        this.LastBatchIncorrectFolderThrownTime = DateTime.Now;
                        Log.Error($"The path configured as the batch folder is not valid ({item.BatchFolder})");
                    }
                    // Returning here skips SaveAutoBatchProcessDate, so the item stays due and is
                    // retried on every pass.
                    return;
                }

                var batchFolder = new DirectoryInfo(item.BatchFolder);

                // A layout that is neither batch-in nor batch-out does nothing, but its process
                // date is still saved.
                if (item.LayoutType.IsBatchIn())
                {
                    this.ImportFiles(item, batchFolder);
                }
                else if (item.LayoutType.IsBatchOut())
                {
                    this.ExportFile(item, batchFolder);
                }
            }

            // Reached even when RunBatchJob, ImportFile or ExportFile caught and logged an error,
            // so a failed run is still recorded as processed.
            this.context.SaveAutoBatchProcessDate(item.RecordID);
        }

        private void ImportFiles(IAutoBatchItem item, DirectoryInfo batchFolder)
        {
            var filesInFolder = batchFolder.GetFiles();

            // An empty folder ends here, and the caller still saves the process date.
            if (filesInFolder.Length == 0)
            {
                Log.Trace("No files to process.");
                return;
            }

            var completedFolder = batchFolder.GetCompleteFolder();

            item.LogAutoBatchItemDetails();

            Log.Message($"The following files were found to be processed: \r\n\t {string.Join("\r\n\t", filesInFolder.Select(f => f.FullName))}");

            LogProcessingTime($"{item.UserDescription} ({item.LayoutID})", () =>
            {
                foreach (var file in filesInFolder)
                {
                    // A null staged file is skipped and left in the batch folder, so it is picked
                    // up again on a later pass.
                    var stagedFile = item.StageFile(file);

                    if (stagedFile == null)
                        continue;

                    this.ImportFile(item, stagedFile.FullName);

                    // The file is completed even when ImportFile logged a failure, because
                    // ImportFile catches its own exceptions.
                    file.CompleteFile(completedFolder, copyFileOnly: false);
                }

                completedFolder.CopyLogToCompleteFolder();
            });
        }

        private void ImportFile(IAutoBatchItem item, string pathToFile)
        {
            try
            {
                LogProcessingTime(Path.GetFileName(pathToFile), () =>
                {
                    Log.Message($"Importing batch file \"{pathToFile}\"...");

                    this.coreController.RefreshProfileCache();

                    // A new importer is created for each file, after the profile cache refresh.
                    var batchInterchange = new BatchInterchange.BatchFileImporter(this.coreController, this.interchangeService, this.interchangeLayoutFactory);
                    var messages = batchInterchange.ImportFile(item.LayoutID, pathToFile);

                    this.context.SaveInterchangeMessages(messages);
                });
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        private void ExportFile(IAutoBatchItem item, DirectoryInfo batchFolder)
        {
            item.LogAutoBatchItemDetails();

            // The timestamp contains colons, so the whole name goes through
            // CleanStringForFileName. Two exports of one item within the same second would get the
            // same name.
            var fileName = $"{item.UserDescription} {DateTime.Now:yyyy-MM-dd HH:mm:ss}.txt";
            fileName = AutoBatchHelperMethods.CleanStringForFileName(fileName);

            var file = Path.Combine(batchFolder.FullName, fileName);

            try
            {
                LogProcessingTime($"{item.UserDescription} ({item.LayoutID})", () =>
                {
                    this.coreController.RefreshProfileCache();

                    var userController = this.coreController.CoreControlDetail.User;

                    var batchExport = new BatchInterchange.BatchFileExporter(this.coreController, interchangeLayoutFactory, this.context.BatchInterchangeContext);

                    // When LoadRecords returns false, no file is written and no messages are
                    // saved.
                    if (batchExport.LoadRecords(item.LayoutID))
                    {
                        Log.Message($"Exporting {batchExport.RecordCount!} records to batch file \"{fileName}\"...");

                        var messages = batchExport.ExportFile(file, item.LayoutID);

                        this.context.SaveInterchangeMessages(messages);
                    }
                    else
                    {
                        Log.Message("No records found to be exported.");
                    }
                });

                // Reached only when the export job did not throw.
                batchFolder.CopyLogToCompleteFolder();
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        internal void RunBatchJob(IAutoBatchItem item)
        {
            item.LogAutoBatchItemDetails();

            try
            {
                // set up job
                LogProcessingTime($"{item.UserDescription} ({item.LayoutID})", () =>
                {
                    var userController = this.coreController.CoreControlDetail.User;

                    var batchJob = new BatchInterchange.BatchJobRunner(this.coreController, context.BatchInterchangeContext);

                    Log.Message($"Running batch job \"Generic\"...");

                    this.coreController.RefreshProfileCache();

                    var messages = batchJob.RunJob(item.LayoutID);

                    this.context.SaveInterchangeMessages(messages);
                });
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// If job throws, the exception propagates without the completion or duration messages;
        /// every caller catches it.
        /// </summary>
        internal static void LogProcessingTime(string name, Action job)
        {
            Log.Message("Job started: " + name);

            var watch = Stopwatch.StartNew();

            job.Invoke();

            watch.Stop();

            Log.Message("Job completed: " + name);
            Log.Message($"Processing duration - {watch.Elapsed}");
        }
    }
}

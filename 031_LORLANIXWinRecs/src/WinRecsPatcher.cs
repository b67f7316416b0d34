/*
 * Runs a patch's scripts in order against the shared data-access instance and reports each stage
 * through four IProgress callbacks: started, per-script progress, finished and error. RunAsync
 * drives the loop. ExecuteNonQuery wraps each script's text in a text-statement command. The small
 * On* helpers build the event-argument types declared at the end of the file.
 */
using System;
using System.Threading.Tasks;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.WinRecs
{
    public class WinRecsPatcher
    {
        /// <summary>
        /// Reports started first, then one progress per script, then finished. An exception from
        /// any step stops the remaining scripts, is logged and is reported as error. In that case
        /// finished is not reported.
        /// </summary>
        public async Task RunAsync(WinRecsPatch patch,
            IProgress<WinRecsPatcherStartedEventArgs> started,
            IProgress<WinRecsPatcherProgressEventArgs> progress,
            IProgress<WinRecsPatcherFinishedEventArgs> finished,
            IProgress<WinRecsPatcherErrorEventArgs> error)
        {
            try
            {
                // Both the started count and the progress denominator come from this collection,
                // so they always agree.
                Scripts scripts = patch.Scripts;

                this.OnStarted(started, scripts.Count);

                IDataAccess database = cDataAccess.GetInstance();

                int taskCount = scripts.Count;
                int taskNumber = 0;
                foreach (Script script in scripts)
                {
                    // A script that is not valid is skipped without raising an error and without
                    // touching the database.
                    if (script.IsValid)
                    {
                        await this.ExecuteNonQuery(database, script.Text);
                    }

                    // Progress is reported for every script, valid or not, so the last report
                    // always equals the count. For example, with three scripts where the second is
                    // invalid, only the first and third run, yet the reports are 1/3, 2/3 and 3/3.
                    this.OnProgressChanged(progress, ++taskNumber, taskCount);
                }

                this.OnFinished(finished);
            }
            catch (Exception exception)
            {
                Log.GetLogger().Exception(exception);
                this.OnError(error, exception);
            }
        }

        private async Task ExecuteNonQuery(IDataAccess database, string commandText)
        {
            // The using block disposes the command only after the awaited execution completes, so
            // it stays alive for the whole asynchronous call.
            using (cCommand command = new cCommand(eCommandType.TextStatement, commandText, ""))
            {
                await database.ExecuteNonQueryAsync(command);
            }
        }

        private void OnStarted(IProgress<WinRecsPatcherStartedEventArgs> started, int taskCount)
        {
            started.Report(new WinRecsPatcherStartedEventArgs(taskCount));
        }

        private void OnProgressChanged(IProgress<WinRecsPatcherProgressEventArgs> progress, int taskNumber, int taskCount)
        {
            progress.Report(new WinRecsPatcherProgressEventArgs(taskNumber, taskCount));
        }

        private void OnFinished(IProgress<WinRecsPatcherFinishedEventArgs> finished)
        {
            finished.Report(new WinRecsPatcherFinishedEventArgs());
        }

        private void OnError(IProgress<WinRecsPatcherErrorEventArgs> error, Exception exception)
        {
            error.Report(new WinRecsPatcherErrorEventArgs(exception));
        }
    }

    /// <summary>
    /// Sent once before any script runs. It tells the listener how many progress reports to expect.
    /// </summary>
    public class WinRecsPatcherStartedEventArgs : EventArgs
    {
        public WinRecsPatcherStartedEventArgs(int taskCount)
        {
            this.TaskCount = taskCount;
        }

        public int TaskCount { get; }
    }

    public class WinRecsPatcherProgressEventArgs : EventArgs
    {
        /// <summary>
        /// TaskNumber is one-based and equals TaskCount on the final script.
        /// </summary>
        public WinRecsPatcherProgressEventArgs(int taskNumber, int taskCount)
        {
            this.TaskNumber = taskNumber;
            this.TaskCount = taskCount;
        }

        public int TaskNumber { get; }

        public int TaskCount { get; }
    }

    /// <summary>
    /// Carries no data. Its arrival alone signals that the loop ended without an exception.
    /// </summary>
    public class WinRecsPatcherFinishedEventArgs : EventArgs
    {
        public WinRecsPatcherFinishedEventArgs()
        {
        }
    }

    /// <summary>
    /// Carries the exception that stopped the run, after it has already been logged.
    /// </summary>
    public class WinRecsPatcherErrorEventArgs : EventArgs
    {
        public WinRecsPatcherErrorEventArgs(Exception exception)
        {
            this.Exception = exception;
        }

        public Exception Exception { get; }
    }
}

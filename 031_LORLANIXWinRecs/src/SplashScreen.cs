/*
 * Shows a splash form on a thread-pool thread that runs its own message loop, and closes it again
 * through a shared cancellation token. Show puts the token source and the launcher task in static
 * fields. Close cancels that token and waits for the launcher from another task, so Close relies
 * on Show having run first.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LORLANIX.Utils.Logging;
using LORLANIX.LogIn;

namespace LORLANIX.WinRecs
{
    internal static class SplashScreen
    {
        private static readonly ILogger log = Log.GetLogger();
        /// <summary>
        /// Show creates a new one on each call, and its token is the only link Close has to the
        /// running form.
        /// </summary>
        private static CancellationTokenSource tokenSource;
        private static Task splashLauncherTask;
        private static SplashForm splashForm;
        public static void Show()
        {
            log.Message("Displaying the loading splash screen.");
            tokenSource = new CancellationTokenSource();
            CancellationToken cancellation = tokenSource.Token;
            try {
                // Application.Run blocks this pool thread until the form closes, so the launcher
                // task lives as long as the form. Because the token is also passed to Task.Run, a
                // cancel that comes before the task starts skips the delegate entirely.
                splashLauncherTask = Task.Run(() =>
                {
                    try
                    {
                        splashForm = new SplashForm(cancellation);
                        splashForm.StartPosition = FormStartPosition.CenterScreen;
                        Application.Run(splashForm);
                    }
                    catch (Exception e)
                    {
                        log.Exception(e);
                    }
                }, tokenSource.Token);
            }
            catch (AggregateException aggregateException)
            {
                log.Exception(aggregateException);
            }

            Thread.Sleep(100); // give time for the spash form to initialize.
        }

        public static void Close()
        {
            try
            {
                log.Message("Closing the loading splash screen.");
                // The cancel and the wait run inside a separate task, so Close returns to its
                // caller without blocking while the splash loop ends.
                Task.Run(() => {
                    tokenSource.Cancel();
                    splashLauncherTask.Wait();
                });
            }
            catch (AggregateException aggregateException)
            {
                log.Exception(aggregateException);
            }
        }
    }
}

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LORLANIX.Utils.Logging;

namespace LORLANIX.LogIn
{
    internal static class SplashScreen
    {
        private static CancellationTokenSource tokenSource;
        private static Task splashLauncherTask;
        private static SplashForm splashForm;

        private static readonly ILogger log = Log.GetLogger();

        public static void Show()
        {
            log.Message("Displaying the updates splash screen.");
            tokenSource = new CancellationTokenSource();
            CancellationToken cancellation = tokenSource.Token;
            try
            {
                splashLauncherTask = Task.Run(() =>

                {
                    try
                    {
                        splashForm = new SplashForm(cancellation)
                        {
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        Application.Run(splashForm);
                    }
                    catch (Exception e)

                    {
                        log.Exception(e);
                    }
                }, tokenSource.Token);
            }
            catch (AggregateException e)
            {
                log.Exception(e);
            }
            // Wait for the window to launch before returning.
            Thread.Sleep(100);
        }

        public static void Close()
        {
            try
            {
                log.Message("Closing the updates splash screen.");
                Task.Run(() =>
                {
                    // wait a second more before closing the splash screen so the user has time to read the stuff.
                    Thread.Sleep(1000);
                    tokenSource.Cancel();
                    splashLauncherTask.Wait();
                });
            }
            catch (AggregateException e)
            {
                log.Exception(e);
            }
        }

    }
}

/*
 * Runs a Windows service whose work is a background task that a MultipleEnvironmentLauncher
 * performs with the injected parameters. OnStart creates a cancellation source and queues that
 * task. OnStop cancels the task, waits for it and disposes both objects, so each OnStop needs a
 * preceding OnStart. TestStartupAndStop runs the same start and stop pair from a console loop that
 * reads commands until "X". Unhandled exceptions in the app domain and the ends of user sessions
 * are written to the shared logger.
 */
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Zipper;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;


namespace LORLANIX.Services.Common
{
    public class UpdatableService : ServiceBase
    {
        private static readonly ILogger logger = Log.GetLogger();

        private readonly IServiceParameters parameters;

        private System.ComponentModel.IContainer components;

        public UpdatableService(IServiceParameters parameters)
        {
            // InitializeComponent sets ServiceName to "Service1", so SetServiceName has to run
            // after it to replace that name.
            InitializeComponent();
            this.parameters = parameters;
            SetServiceName(parameters.ServiceName);
            CanPauseAndContinue = false;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            SystemEvents.SessionEnded += SystemEvents_SessionEnded;
        }

        private void SystemEvents_SessionEnded(object sender, SessionEndedEventArgs e)
        {
            // Only logoff and system shutdown are logged; any other session end reason passes
            // without output.
            if (e.Reason == SessionEndReasons.Logoff)
            {
                logger.Message("LOGOFF: Session ending due to user log off");
            }
            else if (e.Reason == SessionEndReasons.SystemShutdown)
            {
                logger.Message("SHUTDOWN: Session ending due to system shutdown.");
            }
        }

        private void SetServiceName(string name)
        {
            logger.Details($"ServiceName set to {name}");
            ServiceName = name;
        }

        System.Threading.Tasks.Task serviceLauncherTask;

        CancellationTokenSource tokenSource;

        protected override void OnStart(string[] args)
        {
            // Each start gets a new source, because OnStop disposes the previous one.
            tokenSource = new CancellationTokenSource();
            CancellationToken cancellation = tokenSource.Token;
            try
            {
                logger.Header($"{ServiceName} starting.");

                // Task.Run returns as soon as the work is queued, so OnStart comes back at once
                // while the launcher runs on the thread pool. The token given here only stops the
                // task if it is cancelled before the task begins; after that the launcher sees
                // cancellation through Run.
                serviceLauncherTask = Task.Run(async () =>
                {

                    MultipleEnvironmentLauncher environment = new MultipleEnvironmentLauncher(this.parameters, logger);
                    await environment.Run(cancellation);

                    logger.Trace("ServiceLauncher has completed it's tasks.");

                }, tokenSource.Token);
            }
            catch (AggregateException ex)
            {
                logger.Exception(ex, $"Error starting {ServiceName} service.");
                throw;
            }
        }
       
        protected override void OnShutdown()
        {
            base.OnShutdown();
       
        }


        protected override void OnStop()
        {
            try
            {
                logger.Header($"{ServiceName} stopping.");

                // Cancel comes first so that Wait can return once Run observes the token. Wait
                // wraps a failure or cancellation of the launcher in an AggregateException, which
                // is logged here and not rethrown.
                tokenSource.Cancel();
                serviceLauncherTask.Wait();

            }
            catch (AggregateException ex)
            {
                logger.Exception(ex, $"Error stopping {ServiceName} service.");
            }
            finally
            {
                // These run even when Wait threw, so the service always releases both objects on
                // stop.
                tokenSource.Dispose();
                serviceLauncherTask.Dispose();
            }
        }

        /// <summary>
        /// In order to use this you must have set the service properties to application or it will through an exception.
        /// 
        /// </summary>
        /// <param name="args"></param>
        public void TestStartupAndStop(string[] args)
        {
            // UserInteractive is false when the process runs as a Windows service, so this console
            // loop cannot work there. Mono always reports false, so the command-line switch passes too.
            if (Environment.UserInteractive == false && !DebugMode.IsCommandLineMode)
            {
                throw new NotSupportedException($"To use {nameof(TestStartupAndStop)} you must change the main service from Windows Application to Console Application.");
            }

            this.OnStart(args);


            Console.WriteLine("Service(s) running...");
            Console.WriteLine("Enter 'L' to open logs folder.");
            Console.WriteLine("Enter 'A' to open assemblies folder. ");
            Console.WriteLine("Enter 'X' to stop the service. ");

            while (true)
            {
                Console.Write("> ");
                var task = GetUserInputAsync();
                task.ConfigureAwait(false);
                // Polls once a second until a line arrives, so a command can take up to a second
                // to act.
                while (!task.IsCompleted)
                {
                    Thread.Sleep(1000);
                }
                var command = task.Result;

                // The match is exact and case-sensitive, so "x" reaches the unknown-command
                // branch.
                if (command == "X")
                {
                    break;
                }
                else if (command == "L")
                {
                    // With shell execute on, a folder path opens in the shell's default folder
                    // viewer.
                    Process.Start(new ProcessStartInfo(ServiceLogFactory.GetServiceLogFolder(this.parameters)) { UseShellExecute = true });
                }
                else if (command == "A")
                {
                    Process.Start(new ProcessStartInfo(this.parameters.ProductBaseFolder) { UseShellExecute = true });
                }
                else
                {
                    Console.WriteLine($"Unknown command '{command}'.");
                }
            }

            Console.WriteLine("Stopping service...");

            this.OnStop();

        }


        // Asynchronous method.
        static async System.Threading.Tasks.Task<string> GetUserInputAsync()
        {
            return await Task.Run<string>(() =>
            {
                string line = null;

                // ReadLine returns null when the input stream has ended; the loop retries every
                // 100 ms instead of returning null.
                while ((line = Console.ReadLine()) == null)
                {
                    Thread.Sleep(100);
                }
                return line;
            });
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case its string form is logged as
            // an error.
            Exception ex = e.ExceptionObject as Exception;
            if (ex is object)
            {
                logger.Exception(ex);
            }
            else
            {
                logger.Error($"{e.ExceptionObject}");
            }
        }
      
       
        //the number 1641 is a reboot restart code that is supplied to Windows by our code to restart the service
        private const int ERROR_SUCCESS_REBOOT_INITIATED = 1641;

        private void RestartService()
        {
            // Stop leads to OnStop, which cancels the launcher; the exit code set here is the one
            // the service reports once it has stopped.
            ExitCode = ERROR_SUCCESS_REBOOT_INITIATED;
            Stop();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose and not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose later releases, and sets a default name
        /// that the constructor then overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = "Service1";
        }
    }
}

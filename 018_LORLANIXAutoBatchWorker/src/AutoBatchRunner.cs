/*
 * Runs the auto-batch worker on a one-shot timer that re-arms itself after each pass, so passes
 * never overlap. Each tick runs one batch pass and then restarts the timer unless the runner has
 * been stopped. The worker is built lazily from the initializer's services. A pass executes only
 * when the worker's connection check succeeds; otherwise the next tick tries again. After every
 * pass, whether it succeeded or failed, ProcessingFinished is raised, and a subscriber can set
 * StopWorker to halt further ticks.
 */
using System;
using LORLANIX.AutoBatchWorker.DataLayer;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.DynamicLoad;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;

namespace LORLANIX.AutoBatchWorker
{
    public class AutoBatchRunner : IWorkerRunner
    {
        public event EventHandler<ProcessingFinsihedEventArgs> ProcessingFinished;

        private readonly ICoreController coreController;
        private readonly AutoBatchWorkerContext context;
        private readonly InterchangeLayoutFactory interchangeLayoutFactory;
        private readonly InterchangeService interchangeService;

        public AutoBatchRunner(AutoBatchInitializer initializer)
        {
            this.coreController = initializer.CoreController;
            this.context = initializer.AutoBatchWorkerContext;
            this.interchangeLayoutFactory = initializer.InterchangeLayoutFactory;
            this.interchangeService = initializer.InterchangeService;
            this.Timer = new System.Timers.Timer();
            // With AutoReset false the timer fires once per Start, and Timer_Elapsed restarts it
            // after the batch ends. The interval is therefore the pause between passes, not a
            // fixed period.
            this.Timer.AutoReset = false;
            this.Timer.Interval = this.GetTimerInterval();
            this.Timer.Elapsed += this.Timer_Elapsed;
        }

        private System.Timers.Timer Timer { get; }

        private IAutoBatchWorker AutoBatchWorker { get; set; }

        public bool IsStopped { get; private set; }

        private readonly object isProcessingLock = new();
        private bool _isProcessing;
        public bool IsProcessing
        {
            get => this._isProcessing;
            private set
            {
                if (this._isProcessing == value)
                    return;

                // The value is checked again inside the lock, so two threads setting it at the
                // same time write it only once.
                lock (this.isProcessingLock)
                {
                    if (this._isProcessing != value)
                        this._isProcessing = value;
                }
            }

        }

        public void Start()
        {
            this.IsStopped = false;
            this.Timer.Start();
        }

        public void Stop()
        {
            this.Timer.Stop();
            this.IsStopped = true;
        }

        /// <summary>
        /// Ten seconds in debug mode, otherwise one minute (60000 ms).
        /// </summary>
        private double GetTimerInterval()
        {
            if (DebugMode.IsEnabled)
                return TimeSpan.FromSeconds(10).TotalMilliseconds;

            return TimeSpan.FromMinutes(1).TotalMilliseconds;
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                this.ExecuteBatch();
            }
            finally
            {
                // If Stop was called during the pass, including from a ProcessingFinished handler,
                // IsStopped is set and the timer is not re-armed.
                if (!this.IsStopped)
                    this.Start();
            }
        }

        private void ExecuteBatch()
        {
            try
            {
                this.IsProcessing = true;
                //Check Initialization
                if (this.CheckInitialization())
                {
                    this.AutoBatchWorker.Execute(); //Process the Auto Batch Items
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().Exception(ex);
            }
            finally
            {
                // This runs even after a logged exception, so subscribers hear about every pass
                // and can stop the worker.
                this.IsProcessing = false;
                var arg = new ProcessingFinsihedEventArgs();
                this.OnProcessingFinished(arg);

                if (arg.StopWorker)
                    this.Stop();
            }
        }

        private void OnProcessingFinished(ProcessingFinsihedEventArgs e)
        {
            EventHandler<ProcessingFinsihedEventArgs> handler = this.ProcessingFinished;
            handler?.Invoke(this, e);
        }

        private bool CheckInitialization()
        {
            // A missing worker, or one whose connection check fails, is rebuilt, which also
            // reloads its item list. If the check still fails, this pass is skipped.
            if (!this.IsInitialized())
                this.Initialize();

            if (!this.IsInitialized())
                return false;

            return true;
        }

        /// <summary>
        /// False while no worker has been built, including after a worker constructor threw.
        /// </summary>
        private bool IsInitialized() => this.AutoBatchWorker?.CheckConnect() ?? false;

        private void Initialize()
        {
            this.AutoBatchWorker = new AutoBatchWorker(this.coreController, this.context, this.interchangeLayoutFactory, this.interchangeService);
        }
    }
}

/*
 * Runs a service's workers. Start asks the factory for an initializer, initializes it, builds a
 * runner from it and starts the runner; Stop stops the runner and unhooks its event. The status
 * properties read through to the runner and report stopped and not processing while no runner
 * exists.
 */
namespace LORLANIX.Services.Common
{
    using System;
    using LORLANIX.DynamicLoad.Interfaces;
    using LORLANIX.Utils.Logging;

    public sealed class ServiceImplementor : IServiceImplementor
    {
        private readonly IServiceImplementorFactory factory;
        private IWorkerInitializer? workerInitializer;
        private IWorkerRunner? workerRunner;
        private ILogger? logger;
        private bool isStarted;

        public event EventHandler RestartServiceRequest;

        public ServiceImplementor(string serviceName, IServiceImplementorFactory factory, ILogger logger)
        {
            this.Name = serviceName;
            this.factory = factory;
            this.logger = logger;
        }

        public string Name { get; }
        
        public bool IsStopped => this.workerRunner?.IsStopped ?? true;

        public bool IsProcessing => this.workerRunner?.IsProcessing ?? false;

        public void Start()
        {
            this.logger.Details("ServiceImplementor.Start()");

            // Repeated Start calls do nothing while started. isStarted is set only after the
            // runner has started, so a failure part-way through leaves the object able to start
            // again.
            if (this.isStarted)
            {
                return;
            }

            this.workerInitializer = this.factory.CreateInitializer(logger);
            this.workerInitializer.Initialize();

            this.workerRunner = this.factory.CreateRunner(this.workerInitializer);
            this.workerRunner.ProcessingFinished += this.Runner_ProcessingFinished;

            this.logger.Details("Starting all Workers.");
            this.workerRunner.Start();

            this.isStarted = true;
        }

        public void Stop()
        {
            this.logger.LogMethodName();
            // Cleared first, so the next Start builds a fresh initializer and runner, even though
            // workerRunner still holds the stopped instance.
            this.isStarted = false;

            if (this.workerRunner != null)
            {
                this.logger.Details($"{this.logger.GetMethodName()}: Stopping Worker Runner");
                this.workerRunner.Stop();
                // Unhooked after Stop, so a finished notification raised while stopping still
                // reaches the handler.
                this.workerRunner.ProcessingFinished -= this.Runner_ProcessingFinished;
            }
            else
            {
                this.logger.Details($"{this.logger.GetMethodName()}: Worker Runner is null");
            }
        }

        private void Runner_ProcessingFinished(object sender, ProcessingFinsihedEventArgs e)
        {
        }

        private void OnRestartServiceRequest()
        {
            this.RestartServiceRequest(this, EventArgs.Empty);
        }
    }
}

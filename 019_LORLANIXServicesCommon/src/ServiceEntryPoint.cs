/*
 * Base for a service's loadable entry point. Initialize opens the instance log, logs the
 * parameters and wraps an implementor factory supplied by a subclass in a ServiceImplementor;
 * Start and Stop delegate to that implementor. Restart requests from the implementor are re-raised
 * as this object's own event. Initialize must run first, because the logger and implementor fields
 * are null until then.
 */
namespace LORLANIX.Services.Common
{
    using System;
    using LORLANIX.DynamicLoad;
    using LORLANIX.DynamicLoad.Interfaces;
    using LORLANIX.Utils.Logging;

    [Serializable]
    public abstract class ServiceEntryPoint : MarshalByRefObject, IDynamicServiceEntryPoint
    {
        private IServiceImplementor implementor;
        private ILogger logger;
        private ServiceLogFactory logFactory;

        protected IServiceParameters Parameters { get; private set; }
        
        public event EventHandler RestartServiceRequest;

        public void Initialize(IServiceParameters parameters)
        {
            this.Parameters = parameters;
            // The log is set up before anything else, because every later step, including the
            // catch below, writes through the logger field assigned here.
            this.InitializeLogFile();
            this.LogParameters();

            try
            {
                logger.Trace("Creating implementor factory...");
                IServiceImplementorFactory factory = this.CreateImplementorFactory();

                implementor = new ServiceImplementor(this.Parameters.ServiceName, factory, logger);
                implementor.RestartServiceRequest += Implementor_RestartServiceRequest;
            }
            catch(Exception e)
            {
                // logger.Exception returns an exception object, and that object is what gets
                // thrown; a failure inside the factory leaves implementor null.
                throw logger.Exception(e);
            }
        }

        public string Name => this.Parameters.ServiceName;

        public void Start()
        {
            logger.Details("ServiceEntryPoint.Start.");

            try
            {
                logger.Trace("Starting implmentor...");
                implementor.Start();
            }
            catch (Exception e)
            {
                throw logger.Exception(e, $"Error starting {implementor.Name} entry point");
            }
        }

        public void Stop()
        {
            logger.Details("ServiceEntryPoint.Stop.");

            try
            {
                logger.Trace("Stopping implmentor...");
                implementor.Stop();
            }
            catch (Exception e)
            {
                throw logger.Exception(e, $"Error stopping {implementor.Name} entry point");
            }
            finally
            {
                // The log factory is disposed even when the implementor's Stop throws; whether
                // that closes the global log is decided by ServiceLogFactory.Dispose.
                this.logFactory?.Dispose();
            }
        }

        /// <summary>
        /// Each concrete entry point supplies the factory that builds its worker initializer and
        /// runner.
        /// </summary>
        protected abstract IServiceImplementorFactory CreateImplementorFactory();

        private void InitializeLogFile()
        {
            this.logFactory = new InstanceServiceLogFactory(this.Parameters);
            this.logger = this.logFactory.InitializeLogFile();
            this.logger.Details("ServiceEntryPoint.InitializeLogFile.");
        }

        private void LogParameters()
        {
            logger.LogParameters(this.Parameters);
        }

        private void Implementor_RestartServiceRequest(object sender, EventArgs e)
        {
            logger.Details("ServiceEntryPoint.Implementor_RestartServiceRequest()");

            this.RestartServiceRequest?.Invoke(this, e);
        }
    }
}

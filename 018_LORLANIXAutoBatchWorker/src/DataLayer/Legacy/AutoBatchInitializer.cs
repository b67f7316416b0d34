/*
 * Sets up the worker's shared services in one step and then hands them out through properties.
 * Initialize reads the current cDataAccess instance, if there is one, and compares its server and
 * database with the ones given to the constructor. It then runs InitializeWinRecs and takes the
 * data access instance that is current afterwards. From these it builds the
 * AutoBatchWorkerContext, the layout factory and the interchange service, using the user from the
 * core controller. Initialize must run before any property other than Logger is read.
 */
using LORLANIX.AutoBatchWorker.Domain;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;
using System;

namespace LORLANIX.AutoBatchWorker.DataLayer.Legacy
{
    public class AutoBatchInitializer : IWorkerInitializer
    {
        private readonly eDataSource dataSource;
        private readonly string serverName;
        private readonly string databaseName;
        private ICoreController coreController;
        /// <summary>
        /// Set only by Initialize. It stays null until then, so the AutoBatchWorkerContext property
        /// throws.
        /// </summary>
        private AutoBatchWorkerContext _context = null;
        private InterchangeLayoutFactory interchangeLayoutFactory;
        private InterchangeService interchangeService;

        public AutoBatchInitializer(eDataSource dataSource, string serverName, string databaseName, ILogger log)
        {
            Logger = log;
            this.dataSource = dataSource;
            this.serverName = serverName;
            this.databaseName = databaseName;
        }

        public ILogger Logger { get; }
        /// <summary>
        /// Each accessor throws a plain Exception, not AutoBatchUninitializedException, while its
        /// backing field is null. Only Initialize assigns these fields.
        /// </summary>
        public ICoreController CoreController { get { return coreController ?? throw new Exception("CoreController is not initialized."); } }
        public AutoBatchWorkerContext AutoBatchWorkerContext { get { return _context ?? throw new Exception("AutoBatchWorkerContext is not initialized."); } }
        public InterchangeLayoutFactory InterchangeLayoutFactory { get { return interchangeLayoutFactory ?? throw new Exception("InterchangeLayoutFactory is not initialized."); } }
        public InterchangeService InterchangeService { get { return interchangeService ?? throw new Exception("InterchangeService is not initialized."); } }

        public void Initialize()
        {
            bool force = false;
            IDataAccess dataAccess = null;
            if (cDataAccess.IsInitialized)
            {
                dataAccess = cDataAccess.GetInstance();
            }
            if (dataAccess != null)
            {
                // Force is true only when an instance already exists and points somewhere else.
                // For example, the same server with a different database gives true, and no
                // instance at all gives false.
                force = dataAccess.ServerName != serverName || dataAccess.DatabaseName != databaseName;
            }

            Logger.Message($"Autobatch worker initialize (Force: {force}; Data source: {dataSource}; Server: {serverName ?? "BLANK"}; Database: {databaseName ?? "BLANK"}).");
            // The returned controller is kept and later supplies the user for the factory and the
            // service.
            coreController = InitializeWinRecs.Execute(force, dataSource, serverName, databaseName);


            //Create an instance of the AutoBatchWorkerContext to pass around for other methods to use. 
            if (dataAccess == null || force) {
                // No current instance existed before, so it is fetched only after InitializeWinRecs has
                // run.
                dataAccess = cDataAccess.GetInstance();
            }
            // The context, the factory and the service all share the dataAccess chosen above.
            _context = AutoBatchWorkerContext.Create(Logger, dataAccess);

            // Reading User and its profile links will throw if InitializeWinRecs returned a
            // controller without a user.
            IUser user = coreController.CoreControlDetail.User;
            IUserProfileLinks profileLinks = user.UserHospitalProfileLinks;

            interchangeLayoutFactory = new InterchangeLayoutFactory(dataAccess, setApplicationConditionValues: false, profileLinks);
            interchangeService = new InterchangeService(dataAccess, user);
        }
    }
}

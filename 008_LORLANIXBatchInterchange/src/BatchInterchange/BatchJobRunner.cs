/*
 * Runs one batch job chosen by a layout's stored type. RunJob loads the layout through the layout
 * factory, maps the type to a job through a new factory and context, and returns that job's
 * messages. Both constructors prepare a batch-mode core controller, an API bound to it, and a
 * layout factory scoped to the controller user's hospital profile links. Each RunJob call builds a
 * fresh context and factory from these.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.ModuleManagement;

namespace LORLANIX.BatchInterchange
{
    public class BatchJobRunner
    {
        private readonly IUser loggedInUser;

        private readonly ICoreController coreController;
        private readonly BatchInterchange.DataLayer.BatchInterchangeContext batchInterchangeContext;
        private static readonly ILogger logger = Log.GetLogger();
        private readonly IWinRecsApi api;
        private readonly InterchangeLayoutFactory interchangeLayoutFactory;
        private int layoutId;

        /// <summary>
        /// Creates the data-layer context itself and passes it to the constructor below.
        /// </summary>
        public BatchJobRunner(IUser loggedInUser) : this(loggedInUser, BatchInterchange.DataLayer
            .BatchInterchangeContext.Create()) { }

        /// <summary>
        /// The job context receives loggedInUser, while the layout factory is scoped to the
        /// hospital profile links of the controller's own user.
        /// </summary>
        public BatchJobRunner(IUser loggedInUser, BatchInterchange.DataLayer.BatchInterchangeContext batchInterchangeContext)
        {
            this.loggedInUser = loggedInUser;
            this.batchInterchangeContext = batchInterchangeContext;

            this.coreController = new cCoreController();
            this.coreController.Initialize(false, eLogInType.Batch, false, eDataSource.MSSQL, "", "", "7");

            api = new WinRecsApi(this.coreController);
            var userHospitalProfileLinks = coreController.CoreControlDetail.User.UserHospitalProfileLinks;
            interchangeLayoutFactory = new InterchangeLayoutFactory(cDataAccess.GetInstance(), false, userHospitalProfileLinks);
        }

        /// <summary>
        /// Takes the user from the supplied controller, so the job context and the layout factory
        /// share one user.
        /// </summary>
        public BatchJobRunner(ICoreController coreController, BatchInterchange.DataLayer.BatchInterchangeContext batchInterchangeContext)
        {
            this.coreController = coreController;
            this.batchInterchangeContext = batchInterchangeContext;
            loggedInUser = coreController.CoreControlDetail.User;

            api = new WinRecsApi(coreController);
            var userHospitalProfileLinks = coreController.CoreControlDetail.User.UserHospitalProfileLinks;
            interchangeLayoutFactory = new InterchangeLayoutFactory(cDataAccess.GetInstance(), false, userHospitalProfileLinks);
        }

        /// <summary>
        /// LoadLayout returns null when the layout is missing or its type is undefined; that layout
        /// counts as NotFound, whose job returns the error in the messages.
        /// </summary>
        public IInterchangeMessages RunJob(int layoutId)
        {
            this.layoutId = layoutId;

            var layout = LoadLayout(layoutId);

            // A missing or rejected layout becomes NotFound, which the factory turns into the
            // error-only job, so a bad ID yields messages with an error entry instead of an
            // exception.
            return CreateJobFactory()
                .Create(layout?.LayoutType ?? LayoutType.NotFound)
                .Run();
        }

        private ILayoutSet LoadLayout(int layoutId)
        {
            // A null result here means the ID matched no layout; it is logged and reported to
            // RunJob as null.
            var layout = interchangeLayoutFactory.GetLayout(layoutId);

            if (layout == null)
            {
                logger.Error($"Batch job layout not found for layout ID {layoutId}");
                return null;
            }

            // Any type less than or equal to NotFound is rejected, which covers both unset
            // values and negative values.
            if (layout.LayoutType <= LayoutType.NotFound)
            {
                logger.Error($"Batch job layout type has an invalid value of '{layout.LayoutType}'");
                return null;
            }

            logger.Message("Loaded Batch Job Layout: " + layout?.LayoutName);

            return layout;
        }

        private BatchJobFactory CreateJobFactory()
        {
            return new BatchJobFactory(CreateJobContext());
        }

        /// <summary>
        /// Each call gets the data access from cDataAccess.GetInstance() and shares the runner's
        /// API and logger.
        /// </summary>
        private BatchJobContext CreateJobContext()
        {
            var db = cDataAccess.GetInstance();

            return new BatchJobContext(api, db, loggedInUser, logger);
        }
    }
}

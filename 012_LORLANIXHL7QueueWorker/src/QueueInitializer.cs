/*
 * Builds, once, the shared objects the queue runner needs: a core controller with its API wrapper,
 * the mapping field list, and factories for interchange layouts, mappings and process-event
 * lookups. Initialize creates them against one server and database, and reuses the process-wide
 * data access unless it points somewhere else. Each getter throws QueueUninitializedException
 * until Initialize has run, so a runner must only be built from an initialized instance.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.HL7.BIConvertor.DataLayer;
using LORLANIX.ModuleManagement;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.QueueWorker
{
   public class QueueInitializer : IWorkerInitializer
   {
      /// <summary>
      /// User ID passed to the core controller; QueueWorker uses the same number, 6, as its
      /// interchange account.
      /// </summary>
      private const string QUEUEWORKER_USERID = "6";
      
      private readonly eDataSource _dataSource;
      private readonly string _serverName;
      private readonly string _databaseName;

      private IWinRecsApi? _api;
      private MapFields? _mapFieldList;
      private InterchangeLayoutFactory? _interchangeLayoutFactory;
      private MappingListFactory? _mappingListFactory;
      private ProcessEventAndRecodeGetter? _processEventAndRecodeGetter;

      /// <summary>
      /// Public field that Initialize fills from the controller's profile; until then it holds the
      /// enum's default value, and QueueRunner reads it.
      /// </summary>
      public eClientProfile ClientProfile;

      public QueueInitializer(eDataSource dataSource, string serverName, string databaseName, ILogger log)
      {
         Logger = log;

         _dataSource = dataSource;
         _serverName = serverName;
         _databaseName = databaseName;
      }

      #region Implementation of IWorkerInitializer

      public ILogger Logger { get; }

      public IWinRecsApi Api
      {
         get
         {
            // Null only before Initialize; the other getters use the same guard.
            if (_api == null)
            {
               throw new QueueUninitializedException();
            }

            return _api;
         }
      }

      public MapFields MapFieldList
      {
         get
         {
            if (_mapFieldList == null)
            {
               throw new QueueUninitializedException();
            }

            return _mapFieldList;
         }
      }

      public InterchangeLayoutFactory InterchangeLayoutFactory
      {
         get
         {
            if (_interchangeLayoutFactory == null)
            {
               throw new QueueUninitializedException();
            }

            return _interchangeLayoutFactory;
         }
      }

      public MappingListFactory MappingListFactory
      {
         get
         {
            if (_mappingListFactory == null)
            {
               throw new QueueUninitializedException();
            }

            return _mappingListFactory;
         }
      }

      public ProcessEventAndRecodeGetter ProcessEventAndRecodeGetter
      {
         get
         {
            if (_processEventAndRecodeGetter == null)
            {
               throw new QueueUninitializedException();
            }

            return _processEventAndRecodeGetter;
         }
      }

      public void Initialize()
      {
         // Once _api is set, later calls return at once and keep the first controller and
         // factories.
         if (IsInitialized)
         {
            return;
         }

         IDataAccess? da = null;
         if (cDataAccess.IsInitialized)
         {
            da = cDataAccess.GetInstance();
         }

         bool forceCreateNew = false;
         if (da != null)
         {
            // If a data access already exists but points at another server or database, the
            // controller is forced to be created anew; for example, a cached server A with server
            // B configured gives true, and no existing instance leaves it false.
            forceCreateNew = da.ServerName != _serverName || da.DatabaseName != _databaseName;
         }

         Logger.Message($"Autobatch worker initialize (Force: {forceCreateNew}; Data source: {_dataSource}; Server: {_serverName ?? "BLANK"}; Database: {_databaseName ?? "BLANK"}).");
         
         ICoreController coreController = cCoreController.Create(forceCreateNew, _dataSource, _serverName, _databaseName, QUEUEWORKER_USERID);
         ClientProfile = coreController.CoreControlDetail.Profile.ClientProfile;

         _api = new WinRecsApi(coreController);

         // Data access is fetched after the core controller is created because the controller may
         // be the step that initializes or, when forced, replaces it.
         if (da == null || forceCreateNew)
         {
            da = cDataAccess.GetInstance();
         }

         // Profile links from the controller's user scope the converter context, the layout
         // factory and the mapping factory.
         IUserProfileLinks userProfileLinks = coreController.CoreControlDetail.User.UserHospitalProfileLinks;
         // The context, layout factory and recode getter below all share this one data access
         // instance.
         var context = new BIConverterContext(Logger, da, userProfileLinks);

         _mapFieldList = context.GetMapFieldList();
         _interchangeLayoutFactory = new InterchangeLayoutFactory(da, true, userProfileLinks);
         _mappingListFactory = new MappingListFactory(Logger, userProfileLinks);
         _processEventAndRecodeGetter = new ProcessEventAndRecodeGetter(da);
      }

      #endregion

      private bool IsInitialized => _api != null;
   }
}

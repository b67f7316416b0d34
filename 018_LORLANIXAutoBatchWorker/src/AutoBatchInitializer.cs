/*
 * Builds the worker's shared services from the configured data source, server and database.
 * Initialize starts the core controller, then reuses or picks up the shared data access instance,
 * and from it creates the worker context, the interchange layout factory and the interchange
 * service. Each accessor throws AutoBatchUninitializedException until Initialize has set its
 * field, so Initialize must run before any of them is read.
 */
using LORLANIX.AutoBatchWorker.DataLayer;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;
using System;

namespace LORLANIX.AutoBatchWorker
{
  public class AutoBatchInitializer : IWorkerInitializer
  {
    /// <summary>
    /// These connection settings are fixed at construction and compared in Initialize with any data
    /// access instance that already exists.
    /// </summary>
    private readonly eDataSource dataSource;
    private readonly string      serverName;
    private readonly string      databaseName;

    private ICoreController                 coreController;
    private AutoBatchWorkerContext          _context;
    private InterchangeLayoutFactory        interchangeLayoutFactory;
    private InterchangeService              interchangeService;

    public AutoBatchInitializer(eDataSource dataSource, string serverName, string databaseName, ILogger log)
    {
      Logger = log;
      this.dataSource = dataSource;
      this.serverName = serverName;
      this.databaseName = databaseName;
    }

    public ILogger Logger { get; }

    /// <summary>
    /// Throws until Initialize has stored a controller.
    /// </summary>
    public ICoreController CoreController
    {
      get
      {
        if (coreController == null)
        {
          throw new AutoBatchUninitializedException();
        }

        return coreController;
      }
    }

    public AutoBatchWorkerContext AutoBatchWorkerContext
    {
      get
      {
        if (_context == null)
        {
          throw new AutoBatchUninitializedException();
        }
        return _context;
      }
    }

    public InterchangeLayoutFactory InterchangeLayoutFactory
    {
      get
      {
        if (interchangeLayoutFactory == null)
        {
          throw new AutoBatchUninitializedException();
        }
        return interchangeLayoutFactory;
      }
    }

    public InterchangeService InterchangeService
    {
      get
      {
        if (interchangeService == null)
        {
          throw new AutoBatchUninitializedException();
        }
        return interchangeService;
      }
    }

    public void Initialize()
    {
      bool force = false;
      IDataAccess dataAccess = null;
      // An existing shared instance is only used when cDataAccess reports that it is initialized.
      if (cDataAccess.IsInitialized)
      {
        dataAccess = cDataAccess.GetInstance();
      }
      if (dataAccess != null)
      {
        // Forces a fresh core start when the existing instance points somewhere else, for example
        // server "A" already connected while "B" is configured; a null setting also counts as a
        // difference.
        force = dataAccess.ServerName != serverName || 
                dataAccess.DatabaseName != databaseName;
      }
      Logger.Message($"Autobatch worker initialize (Force: {force}; " +
                         $"Data source: {dataSource}; " +
                         $"Server: {serverName ?? "BLANK"}; " +
                         $"Database: {databaseName ?? "BLANK"}).");

      // The force flag decides whether the core start may replace the shared data access instance.
      coreController = InitializeWinRecs.Execute(force, dataSource, serverName, databaseName);

      // When no instance existed before, or a forced one replaced it, the one created during core
      // initialisation is picked up here.
      if (dataAccess == null || force)
      {
        dataAccess = cDataAccess.GetInstance();
      }

      // The context, the factory and the service below all share this one data access instance.
      _context = AutoBatchWorkerContext.Create(Logger, dataAccess);

      //---Create User and Profile Information
      var user = coreController.CoreControlDetail.User;
      // The user's profile links limit the layouts that the factory builds.
      var profileLinks = user.UserHospitalProfileLinks;

      //---Setup Interchange Service
      interchangeLayoutFactory = new InterchangeLayoutFactory(dataAccess, false, profileLinks);
      interchangeService = new InterchangeService(dataAccess, user);


    }
  }

  /// <summary>
  /// Thrown with no message, so the stack trace shows which accessor was read too early.
  /// </summary>
  public class AutoBatchUninitializedException : Exception
  {
    public AutoBatchUninitializedException()
    { }
  }
}

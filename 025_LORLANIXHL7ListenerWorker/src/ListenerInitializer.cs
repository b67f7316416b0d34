/*
 * Sets up the database access the listener needs and wraps it in a ListenerContext. Initialize
 * connects through cDataAccessFactory, re-creating the connection when an existing instance points
 * at another server or database. DataAccess and ListenerContext stay null until the first
 * Initialize call. ListenerWorker calls Initialize again when CheckConnect reports the database
 * offline.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.HL7.ListenerWorker.DataLayer;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.ListenerWorker {

  public class ListenerInitializer : IWorkerInitializer {

    private readonly eDataSource dataSource;
    private readonly string serverName;
    private readonly string databaseName;

    private IDataAccess dataAccess;
    private ListenerContext _listenerContext;

    public ListenerInitializer( eDataSource dataSource, string serverName, string databaseName, ILogger logger ) {
      Logger = logger;
      this.dataSource = dataSource;
      this.serverName = serverName;
      this.databaseName = databaseName;
    }

    public ILogger Logger { get; }

    public IDataAccess DataAccess {
      get {
        return dataAccess;
      }
    }

    public ListenerContext ListenerContext {
      get => _listenerContext;
    }

    public void Initialize() {

      // The existing instance, if one exists, is picked up only to compare its settings; the
      // connection itself is made further down.
      if ( cDataAccess.IsInitialized ) {
        this.dataAccess = cDataAccess.GetInstance();
      }

      bool force = false;

      if ( this.dataAccess != null ) {
        // If this data access object is not using my server settings,
        // then specify the Force option to re-create the class (see below).
        force = (this.dataAccess.ServerName != this.serverName ||
                 this.dataAccess.DatabaseName != this.databaseName);
      }

      // Log the items.
      this.Logger.Message( $"HL7 Listener initialize (Force: {force}; Data source: {this.dataSource}; Server: {this.serverName ?? "BLANK"}; Database: {this.databaseName ?? "BLANK"})." );

      ConnectDatabase( force, this.dataSource, this.serverName, this.databaseName );

      // Taken again after Create so the context wraps the instance the factory just set up, not
      // the one compared above.
      this.dataAccess = cDataAccess.GetInstance();
      _listenerContext = new ListenerContext( Logger, dataAccess );
    }

    /// <summary>
    /// Returns false before the first Initialize, when no data access object exists yet.
    /// </summary>
    public bool CheckConnect() => dataAccess?.CheckConnect() ?? false;

    private void ConnectDatabase( bool force, eDataSource dataSource, string serverName, string databaseName ) {
      try {
        cDataAccessFactory.Create( force, dataSource, serverName, databaseName );
      }
      catch ( Exception e ) {
        // The error is logged here and then rethrown, so Initialize fails and no new context is
        // built.
        Logger.Exception( e, "Unable to establish connection to the database." );
        throw e;
      }
    }

  }

}

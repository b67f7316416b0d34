/*
 * Writes one received HL7 message text into the HL7_Queue table and reports success as a bool
 * instead of throwing. ListenerContext creates it lazily, and ListenerWorker relies on a false
 * result to keep the message queued for a later retry.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.ListenerWorker.DataLayer {

  internal class HL7QueueSaver {

    private readonly ILogger _logger;

    private readonly IDataAccess _db;

    public HL7QueueSaver( ILogger logger, IDataAccess db ) {
      this._logger = logger;
      this._db = db;
    }

    public bool Save( string messageText ) {

      // Null, empty or whitespace-only text is reported as saved without touching the database, so
      // the caller dequeues it.
      if ( messageText == null || messageText.Trim().Length == 0 ) {
        return true;
      }

      return Insert( messageText );

    } // Save()

    private bool Insert( string messageText ) {
      try {
        this._db.ExecuteStatement( Command( messageText ) );
        return true;
      }
      catch ( Exception e ) {
        _logger.Exception( e, "Error inserting HL7_Queue record." );
        return false;
      }
    }

    private static ICommand Command( string messageText ) {
      var command = new cCommand( eCommandType.TextStatement,
                                  "insert into HL7_Queue(ListenDate, MessageText) values(getdate(), @MessageText)" );
      command.Parameters.Include( new cParameter( "@MessageText", System.Data.DbType.String, -1, messageText ) );
      return command;
    }

  }

}

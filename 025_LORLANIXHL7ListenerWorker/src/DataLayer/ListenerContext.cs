/*
 * Gives workers one entry point for storing HL7 messages and builds the HL7QueueSaver through
 * Lazy, so nothing is created until the first message arrives.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.ListenerWorker.DataLayer {

  public class ListenerContext {

    private readonly ILogger _logger;
    private readonly IDataAccess _db;

    private Lazy<HL7QueueSaver> _saver;

    public ListenerContext( ILogger logger, IDataAccess db ) {
      this._logger = logger;
      this._db = db;
      this._saver = new Lazy<HL7QueueSaver>( () => new HL7QueueSaver( _logger, _db ) );
    }

    private HL7QueueSaver Saver {
      get {
        return _saver.Value;
      }
    }

    /// <summary>
    /// The saver's result is returned unchanged.
    /// </summary>
    public bool EnqueueHl7Message( string messageData ) {
      return Saver.Save( messageData );
    }

  }

}

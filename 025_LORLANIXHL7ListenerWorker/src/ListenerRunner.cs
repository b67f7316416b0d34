/*
 * Runs one ListenerWorker per configured TCP port and starts or stops them together. All workers
 * are built from the same initializer, so they share its ListenerContext.
 */
using System;
using System.Collections.Generic;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.ListenerWorker {

  /// <summary>
  /// This is the main processing class for the HL7 Listener Worker.
  /// </summary>
  public class ListenerRunner : IWorkerRunner {

    private readonly ILogger logger;

    public event EventHandler<ProcessingFinsihedEventArgs> ProcessingFinished;

    private readonly List<IListenerWorker> workers = new List<IListenerWorker>();

    public ListenerRunner( ListenerInitializer initializer, int[] tcpPorts ) {
      this.logger = initializer.Logger;
      // An empty port array gives no workers, so Start and Stop only change IsStopped.
      foreach ( int tcpPort in tcpPorts ) {
        var w = new ListenerWorker( initializer, tcpPort );
        this.workers.Add( w );
      }
    }

    public bool IsStopped { get; private set; }

    public bool IsProcessing { get { return false; } }

    public void Start() {
      this.IsStopped = false;
      this.workers.ForEach( w => w.Start() );
    }

    public void Stop() {
      // IsStopped becomes true only after every worker's Stop has returned, including each
      // worker's final queue flush.
      this.workers.ForEach( w => w.Stop() );
      this.IsStopped = true;
    }

    private void OnProcessingFinished( ProcessingFinsihedEventArgs e ) {
      ProcessingFinished?.Invoke( this, e );
    }

  }

}

/*
 * Listens on one TCP port, stores each HL7 message a client sends in the database, and answers
 * each complete message with an acknowledgement. Every accept callback first re-arms the accept
 * and then reads its client until it closes, so several clients can be served at once. The
 * MessageBuffer and pending-message queue belong to the worker and are shared by every client on
 * the port. Messages the database cannot take stay queued and are retried with the next message
 * and on Stop.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using LORLANIX.HL7.ListenerWorker.DataLayer;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.ListenerWorker {

  public class ListenerWorker : IListenerWorker {

    private static readonly ILogger log = Log.GetLogger();

    private readonly ListenerInitializer initializer;
    private readonly ListenerContext _listenerContext;
    private readonly MessageBuffer messageBuffer;
    private readonly Queue<string> messageQueue;
    private readonly int tcpPort;

    private TcpListener listener;

    public ListenerWorker(ListenerInitializer initializer, int tcpPort) {

      this.initializer = initializer;
      this.tcpPort = tcpPort;
      // The context is read once here, so the initializer's Initialize must have run before the
      // worker is built; otherwise it is null.
      this._listenerContext = initializer.ListenerContext;
      this.listener = null;
      this.messageQueue = new Queue<string>();
      this.messageBuffer = new MessageBuffer( log );
    }

    private void StartAccept() {
      try {
        log.Trace( "Begin accept TCP client", 1, 1 );
        listener.BeginAcceptTcpClient( HandleAsyncConnection, listener );
      }
      catch ( SocketException e ) {
        log.Exception( e, $"Error accepting TCP connection: {e.Message}" );
      }
      catch ( ObjectDisposedException ) {
        // This case and the InvalidOperationException case below cover re-arming the accept after
        // Stop has closed the listener.
        log.Warning( "Listener has been stopped. Unable to recieve further messages." );
      }
      catch ( InvalidOperationException ) {
        log.Warning( "Listener has been stopped. Unable to recieve further messages." );
      }
      catch ( Exception e ) {
        log.Exception( e, "Error with listener.BeginAcceptTcpClient" );
      }
    } // StartAccept();

    private void HandleAsyncConnection( IAsyncResult res ) {

      log.Trace( "Calling StartAccept() : listen for new connections again.", 1, 1 );
      // Re-armed before this client is read, so other clients are not kept waiting while this one
      // stays connected.
      this.StartAccept(); // Listen for other connections again.
      log.Trace( "Returned from StartAccept() : listen for new connections again.", 1, 1 );
      try {
        using ( TcpClient client = listener.EndAcceptTcpClient( res ) ) {
          using ( NetworkStream clientStream = client.GetStream() ) {

            int count;
            Byte[] buffer = new Byte[ 10000 ];
            string inputQueue = null;

            // Read returns zero when the client closes its side, which ends the loop; each chunk
            // of up to 10000 bytes is decoded as ASCII and passed to the buffer.
            while ( (count = clientStream.Read( buffer, 0, buffer.Length )) != 0 ) {

              inputQueue = System.Text.Encoding.ASCII.GetString( buffer, 0, count );

              log.Trace( "TCP Connection: Data Arrival=\r\n" + inputQueue, 1, 1 );

              if ( messageBuffer.Input( inputQueue ) ) {

                ProcessMessage();

                // Send acknowledgement.
                var ack = Encoding.ASCII.GetBytes( messageBuffer.Acknowledge() );
                clientStream.Write( ack, 0, ack.Length );

              }
            }
          }

          try {
            client.Close();
          }
          catch ( Exception e ) {
            log.Exception( e, "Error closing TcpClient" );
          }
        }

      }
      catch ( ObjectDisposedException ) {
        // EndAcceptTcpClient throws this for the accept still pending when Stop closes the
        // listener.
        log.Warning( "Listener has been stopped. Unable to recieve further messages." );
      }
      catch ( Exception e ) {
        log.Exception( e, $"Error in HandleAsyncConnection: {e.Message}" );
      }
    } // HandleAsyncConnection();

    private bool IsDatabaseOnline() {

      // Check the current status of the connection.
      // If database is offline, then try to reconnect.

      // This function is NOT THREAD SAFE.

      bool connected = initializer.CheckConnect();

      // A failed check triggers a full Initialize; its exceptions are logged and swallowed, and
      // the second check decides the result.
      if ( !connected ) {
        try {
          initializer.Initialize();
        }
        catch ( Exception e ) {
          log.Exception( e, "There's an issue (e.g. SQL Server hasn't started yet)" );
        }
        connected = initializer.CheckConnect();
      }

      log.Trace( "Database Connection Status: " + (connected ? "ONLINE" : "OFFLINE"), 1, 1 );

      return connected;
    } // IsDatabaseOnline()

    private void ProcessMessage() {

      log.Trace( "START process message...", 1, 1 );

      // This function is NOT THREAD SAFE.

      if ( false == messageBuffer.ContainsMessage ) {
        return;
      }

      // The message is queued first so that it survives a failed or skipped insert and is retried
      // on later calls.
      messageQueue.Enqueue( messageBuffer.Message );

      ProcessMessageQueue();

      log.Trace( "END process message.", 1, 1 );

    } // ProcessMessage();

    private void ProcessMessageQueue() {

      // This function is NOT THREAD SAFE.

      int attempts = 0;
      log.Trace( string.Format( "Processing queued messages ({0})...", messageQueue.Count ), 1, 1 );

      // While the database stays offline the queue is left as is, to be tried again with the next
      // message or on Stop.
      if ( !IsDatabaseOnline() ) {
        log.Trace( "Cannot process messages until database connection comes online.", 1, 1 );
        return;
      }

      const int MaxAttempts = 3;
      // At most three inserts run per call, and the first failure ends the loop with that message
      // still at the head. Each insert after the first waits 500 ms times the count so far. With
      // four queued messages, the second waits 500 ms, the third 1000 ms, and the fourth stays
      // queued.
      while ( attempts < MaxAttempts && messageQueue.Count > 0 ) {

        if ( attempts > 0 ) {
          Thread.Sleep( 500 * attempts );
        }

        attempts++;

        string messageText = messageQueue.Peek();

        if ( _listenerContext.EnqueueHl7Message( messageText ) ) {
          log.Trace( "ENQUEUE MESSAGE - SUCCESS:\r\n" + messageText, 1, 1 );
          messageQueue.Dequeue(); // Success - remove from queue.
        }
        else {
          log.Error( $"ENQUEUE MESSAGE - FAIL (Attempt {attempts} of {MaxAttempts}):\r\n{messageText}" );
          break; // Abort.
        }

      }

    } // ProcessMessageQueue();

    public bool IsRunning { get; private set; }

    public void Start() {
      IsRunning = true;
      listener = new TcpListener( IPAddress.Any, tcpPort );
      log.Message( $"HL7 Listener has started listening on port {tcpPort}" );
      listener.Start();
      StartAccept();
    }

    public void Stop() {

      if ( listener != null ) {

        // The flush runs while the listener is still open, and a failure here still lets the
        // listener be closed below.
        try {
          // Final attempt to enqueue any remaining messages.
          ProcessMessageQueue();
        }
        catch ( Exception e ) {
          log.Exception( e, "Error closing TcpListener" );
        }

        try {
          listener.Stop();
          listener.Server.Close();
        }
        catch ( Exception e ) {
          log.Exception( e, "Error closing TcpListener" );
        }

        log.Message( $"HL7 Listener has stopped listening on port {tcpPort}" );

      }

      IsRunning = false;

    }

  }

  public class cLog {

    public cLog() { }

    public void Add( string value ) {
      // Date/Time.
      string date = DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss " );
    }

  } // cLog

}

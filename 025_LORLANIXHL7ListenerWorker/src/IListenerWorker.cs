namespace LORLANIX.HL7.ListenerWorker {

  public interface IListenerWorker {

    /// <summary>
    /// Returns true if the thread is running, false otherwise.
    /// </summary>
    bool IsRunning { get; }

    /// <summary>
    /// Starts the listener thread.
    /// </summary>
    void Start();

    /// <summary>
    /// Stop the listener thread.
    /// </summary>
    void Stop();

  } // IListenerWorker

}

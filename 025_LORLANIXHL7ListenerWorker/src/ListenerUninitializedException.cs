/*
 * Declares an exception type that adds nothing to the base Exception.
 */
using System;

namespace LORLANIX.HL7.ListenerWorker {

  [Serializable]
  public class ListenerUninitializedException : Exception {

  }

}

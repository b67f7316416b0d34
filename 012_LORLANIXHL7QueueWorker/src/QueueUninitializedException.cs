/*
 * Thrown by QueueInitializer's getters when one is read before Initialize has set the requested
 * object.
 */
using System;
using System.Runtime.Serialization;

namespace LORLANIX.HL7.QueueWorker
{
   [Serializable]
   public class QueueUninitializedException : Exception
   {
      public QueueUninitializedException()
      {
      }

      protected QueueUninitializedException(SerializationInfo serializationInfo, StreamingContext streamingContext)
      {
      }
   }
}

/*
 * Holds one message definition read from the message master table: key, module type, message type,
 * number and text. The internal constructor sets them once, and the private setters keep them
 * fixed afterwards. Dispose follows the standard pattern but only marks the instance as disposed
 * and suppresses finalization.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility
{
   public class cMessageMaster : IMessageMaster, IDisposable
   {  
      private bool disposed = false;

      internal cMessageMaster(string messageKey, eModuleType modlueType, eMessageType messageType, string messageNumber, string messageText)
      {
         MessageKey = messageKey;
         ModuleType = modlueType;
         MessageType = messageType;
         MessageNumber = messageNumber;
         MessageText = messageText;
      }

      ~cMessageMaster()
      {
         Dispose(false);
      }

      public string MessageKey { get; private set; }

      public eModuleType ModuleType { get; private set; }

      public eMessageType MessageType { get; private set; }

      public string MessageNumber { get; private set; }

      public string MessageText { get; private set; }

      public void Dispose()
      {
         Dispose(true);

         GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing)
      {
         // Later calls return early, so disposing more than once does nothing further.
         if (disposed) { return; }

         disposed = true;
      }
   }
}

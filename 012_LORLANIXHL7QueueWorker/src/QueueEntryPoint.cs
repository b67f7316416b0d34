/*
 * Plugs the HL7 queue worker into the shared service host by handing it a factory built from the
 * host's service parameters.
 */
using System;

using LORLANIX.Services.Common;

namespace LORLANIX.HL7.QueueWorker
{
   [Serializable]
   public sealed class QueueEntryPoint : ServiceEntryPoint
   {
      public QueueEntryPoint()
      {
      }

      protected override IServiceImplementorFactory CreateImplementorFactory()
      {
         return QueueServiceImplementorFactory.Create(Parameters);
      }
   }
}

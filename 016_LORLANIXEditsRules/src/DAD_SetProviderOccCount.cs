/*
 * Passes FK11005, FK11002 and FK11008 to cSetOccurrenceHeaderCount.Execute for this module. The
 * occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetProviderOccCount : cFunction
   {
      public DAD_SetProviderOccCount( IModule module): base(module, "DAD_SetProviderOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK11005", "FK11002", "FK11008");
      }
   }
}

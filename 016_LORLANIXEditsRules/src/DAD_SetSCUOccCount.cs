/*
 * Passes FK11403, FK11402 and FK11411 to cSetOccurrenceHeaderCount.Execute for this module. The
 * occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetSCUOccCount : cFunction
   {
      public DAD_SetSCUOccCount( IModule module): base(module, "DAD_SetSCUOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK11403", "FK11402", "FK11411");
      }
   }
}

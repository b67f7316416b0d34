/*
 * Passes FK12404, FK12402 and FK12405 to cSetOccurrenceHeaderCount.Execute for this module on
 * every call. The occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetMADE_NonALCOccCount : cFunction
   {
      public DAD_SetMADE_NonALCOccCount( IModule module): base(module, "DAD_SetMADE_NonALCOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK12404", "FK12402", "FK12405");
      }
   }
}

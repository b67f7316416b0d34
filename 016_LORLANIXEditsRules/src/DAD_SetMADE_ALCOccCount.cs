/*
 * Passes FK12305, FK12302 and FK12307 to cSetOccurrenceHeaderCount.Execute for this module. The
 * occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetMADE_ALCOccCount : cFunction
   {
      public DAD_SetMADE_ALCOccCount( IModule module): base(module, "DAD_SetMADE_ALCOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK12305", "FK12302", "FK12307");
      }
   }
}

/*
 * Passes FK11309, FK11302 and FK11327 to cSetOccurrenceHeaderCount.Execute for this module. The
 * occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetIntervOccCount : cFunction
   {
      public DAD_SetIntervOccCount( IModule module): base(module, "DAD_SetIntervOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK11309", "FK11302", "FK11327");
      }
   }
}

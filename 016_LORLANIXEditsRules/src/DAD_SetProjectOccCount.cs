/*
 * Passes FK11703, FK11702 and FK11721 to cSetOccurrenceHeaderCount.Execute for this module. The
 * occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetProjectOccCount : cFunction
   {
      public DAD_SetProjectOccCount( IModule module): base(module, "DAD_SetProjectOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK11703", "FK11702", "FK11721");
      }
   }
}

/*
 * Passes FK10803, FK10802 and FK10813 to cSetOccurrenceHeaderCount.Execute for this module on
 * every call. The occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetTransferWorksheetOccCount : cFunction
   {
      public DAD_SetTransferWorksheetOccCount( IModule module): base(module, "DAD_SetTransferWorksheetOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK10803", "FK10802", "FK10813");
      }
   }
}

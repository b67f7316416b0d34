/*
 * Passes FK10903, FK10902 and FK10912 to cSetOccurrenceHeaderCount.Execute for this module on
 * every call. The occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetPatientServiceOccCount : cFunction
   {
      public DAD_SetPatientServiceOccCount( IModule module) : base( module, "DAD_SetPatientServiceOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK10903", "FK10902", "FK10912");
      }
   }
}

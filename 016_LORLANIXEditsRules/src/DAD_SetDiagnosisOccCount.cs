/*
 * Passes FK11104, FK11102 and FK11107 to cSetOccurrenceHeaderCount.Execute for this module. The
 * occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetDiagnosisOccCount : cFunction
   {
      public DAD_SetDiagnosisOccCount( IModule module): base(module, "DAD_SetDiagnosisOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK11104", "FK11102", "FK11107");
      }
   }
}

/*
 * For occurrence 1 or below, including 0, copies the System-keyed value of the first FK11104
 * element into FK19999. This uses System rather than Validate. Higher occurrences leave FK19999
 * untouched.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_SetVisitDiagnosisCode : cFunction
   {
      public DAD_SetVisitDiagnosisCode( IModule module): base(module, "DAD_SetVisitDiagnosis")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if 
         ( 
            occurrenceNumber <= 1
         )
         {
            Module.Fields["FK19999"].FieldElements[1][eFieldValueKey.System] 
               = Module.Fields["FK11104"].FieldElements[1][eFieldValueKey.System];
         }
      }
   }
}

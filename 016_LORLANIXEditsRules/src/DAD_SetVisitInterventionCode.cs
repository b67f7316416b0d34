/*
 * Only at occurrence 0, copies the first FK11309 Validate value into FK19998.
 * DAD_SetVisitDiagnosisCode differs: it also runs at occurrence 1 and copies the System value.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_SetVisitInterventionCode : cFunction
   {
      public DAD_SetVisitInterventionCode( IModule module): base(module, "DAD_SetVisitInterventionCode")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if 
         ( 
            occurrenceNumber == 0
         )
         {
            Module.Fields["FK19998"].FieldElements[1][eFieldValueKey.Validate] 
               = Module.Fields["FK11309"].FieldElements[1][eFieldValueKey.Validate];
         }
      }
   }
}

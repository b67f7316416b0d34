/*
 * For a positive occurrence, recomputes FK11329 with cGetFlaggedInterventionCategory. Its inputs
 * are the record's fiscal year, the look-up ID of FK11329 itself, and the FK11309, FK11311,
 * FK11312 and FK11313 values at that occurrence. DAD_ClearIntervAttributes sets three of those
 * inputs to "0", so calling it first feeds zeros here.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_SetFlaggedInterventionCategory : cFunction
   {
      public DAD_SetFlaggedInterventionCategory( IModule module) : base( module, "DAD_SetFlaggedInterventionCategory")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if 
         ( 
            occurrenceNumber > 0
         )
         {
            Module.Fields["FK11329"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = cGetFlaggedInterventionCategory.Execute(
               Module.ModuleElement.RecordElement.FiscalYear, 
               Module.Fields["FK11329"].FieldDetail.LookUpID,
               Module.Fields["FK11309"].FieldElements[occurrenceNumber][eFieldValueKey.Validate],
               Module.Fields["FK11311"].FieldElements[occurrenceNumber][eFieldValueKey.Validate],
               Module.Fields["FK11312"].FieldElements[occurrenceNumber][eFieldValueKey.Validate],
               Module.Fields["FK11313"].FieldElements[occurrenceNumber][eFieldValueKey.Validate]).ToString();
         }
      }
   }
}

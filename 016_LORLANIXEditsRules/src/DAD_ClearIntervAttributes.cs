/*
 * Resets FK11312, FK11313 and FK11311 to "0" at the given occurrence. An occurrence number of 0 or
 * less changes nothing. DAD_SetFlaggedInterventionCategory reads these same three fields.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_ClearIntervAttributes : cFunction
   {
      public DAD_ClearIntervAttributes( IModule module): base(module, "DAD_ClearIntervAttributes")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if 
         ( 
            occurrenceNumber > 0
         )
         {
            Module.Fields["FK11312"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = "0";
            Module.Fields["FK11313"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = "0";
            Module.Fields["FK11311"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = "0";
         }
      }
   }
}

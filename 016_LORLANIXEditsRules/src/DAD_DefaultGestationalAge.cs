/*
 * Copies the first FK12116 value into the first FK11907 element. This happens only when the module
 * ID is "MB", the occurrence is positive and FK11907 is enabled. It mirrors
 * DAD_DefaultGestationMADE, which copies in the opposite direction.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultGestationalAge : cFunction
   {
      public DAD_DefaultGestationalAge( IModule module): base(module, "DAD_DefaultGestationalAge")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if
         (
            Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleID] == "MB"
         && occurrenceNumber > 0 
         && Module.Fields["FK11907"].FieldElements[1].FieldEnabled == eFieldEnabled.Enable
         )
         {
            Module.Fields["FK11907"].FieldElements[1][eFieldValueKey.Validate] 
            =  Module.Fields["FK12116"].FieldElements[1][eFieldValueKey.Validate];
         }
      }
   }
}

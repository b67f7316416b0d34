/*
 * Copies the first FK11907 value into the first FK12116 element. This happens only when the module
 * ID is "MB", the occurrence is positive and FK12116 is enabled. DAD_DefaultGestationalAge
 * performs the reverse copy, and it checks whether FK11907 is enabled.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultGestationMADE : cFunction
   {
      public DAD_DefaultGestationMADE( IModule module) : base( module, "DAD_DefaultGestationMADE")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if 
         ( 
            Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleID] == "MB"
            && occurrenceNumber > 0
            && Module.Fields["FK12116"].FieldElements[1].FieldEnabled == eFieldEnabled.Enable
         )
         {
            Module.Fields["FK12116"].FieldElements[1][eFieldValueKey.Validate]
            = Module.Fields["FK11907"].FieldElements[1][eFieldValueKey.Validate];
         }
      }
   }
}

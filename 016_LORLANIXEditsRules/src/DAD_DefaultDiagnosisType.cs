/*
 * For a positive occurrence, passes that occurrence's FK11105 element and its FK11104 value to
 * cDefaultDiagnosisType.Execute. An occurrence number of 0 or less is ignored.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultDiagnosisType : cFunction
   {
      public DAD_DefaultDiagnosisType( IModule module): base(module, "DAD_DiagCode_DefaultType")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if 
         (
            occurrenceNumber > 0
         )
         {
            cDefaultDiagnosisType.Execute( Module.Fields["FK11105"].FieldElements[occurrenceNumber], 
               Module.Fields["FK11104"].FieldElements[occurrenceNumber][eFieldValueKey.Validate]);
         }
      }
   }
}

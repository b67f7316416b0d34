/*
 * For a positive occurrence with a positive SNOMED ID in FK11108, looks up a diagnosis record ID
 * through cGetDiagnosisCodeBySNOMED, using the record's search date. That ID is written to FK11104
 * at the same occurrence when it differs from the stored value parsed as long.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetDiagnosisCodeBySNOMED : cFunction
   {
      public DAD_SetDiagnosisCodeBySNOMED( IModule module): base(module, "DAD_DiagnosisCodeBySNOMED")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if 
         ( 
            occurrenceNumber > 0
         )
         {
            long snomedID = cCommonMethods.ParseLong(Module.Fields["FK11108"].FieldElements[occurrenceNumber][eFieldValueKey.Validate]);
            if (snomedID > 0)
            {
               long lookUpID = cGetDiagnosisCodeBySNOMED.Execute(snomedID, 
                  Module.ModuleElement.RecordElement.SearchDate, false);
               // A returned 0 is still written whenever the stored value parses to something else.
               if 
               (
                  lookUpID != cCommonMethods.ParseLong(Module.Fields["FK11104"].FieldElements[occurrenceNumber][eFieldValueKey.Validate])
               )
               {
                  Module.Fields["FK11104"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = lookUpID.ToString();
               }
            }
         }
      }
   }
}

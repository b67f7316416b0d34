/*
 * Checks the field keyed "FK10107" by including the DAD_HCNProvince result from the rule set for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_HCNProvince : cState
   {
      //CONSTRUCTOR    
      public DAD_HCNProvince(IModule module, bool externalOccurrence) : base(module, "FK10107", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // DAD_HCNVersion reads this same field as its input; this rule itself takes no arguments.
         stateResults.Include(stateMethodsBase?.DAD_HCNProvince());
      }
   }
}

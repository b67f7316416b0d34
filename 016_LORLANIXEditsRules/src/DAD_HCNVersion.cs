/*
 * Checks the field keyed "FK10103" by running DAD_HCNVersion from the rule set chosen by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_HCNVersion : cState
   {
      //CONSTRUCTOR    
      public DAD_HCNVersion(IModule module, bool externalOccurrence) : base(module, "FK10103", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule is given field "FK10107", the key DAD_HCNProvince checks, read with
         // FieldEdit(1); a null rule set skips the read.
         stateResults.Include(stateMethodsBase?.DAD_HCNVersion(this.Module.Fields["FK10107"].FieldEdit(1)));
      }
   }
}

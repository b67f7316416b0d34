/*
 * Checks the field keyed "FK10304" by running DAD_InstitutionFrom from the fiscal-year rule set
 * with two other fields of the module as input.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_InstitutionFrom : cState
   {
      //CONSTRUCTOR    
      public DAD_InstitutionFrom(IModule module, bool externalOccurrence) : base(module, "FK10304", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Inputs are FieldEdit(1) of "FK10306", the key DAD_EntryCode checks, and of "FK10903";
         // neither is read when the rule set is null.
         stateResults.Include(stateMethodsBase?.DAD_InstitutionFrom(this.Module.Fields["FK10306"].FieldEdit(1), this.Module.Fields["FK10903"].FieldEdit(1)));
      }
   }
}

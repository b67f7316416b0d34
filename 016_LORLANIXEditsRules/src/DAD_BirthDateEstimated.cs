/*
 * Checks the field keyed "FK10113" by running DAD_BirthDateEstimated from the rule set chosen by
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_BirthDateEstimated : cState
   {
      //CONSTRUCTOR    
      public DAD_BirthDateEstimated(IModule module, bool externalOccurrence) : base(module, "FK10113", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The value passed is field "FK10109", the key DAD_BirthDate checks, read with
         // FieldEdit(1); it is only read when a rule set was returned.
         stateResults.Include(stateMethodsBase?.DAD_BirthDateEstimated(this.Module.Fields["FK10109"].FieldEdit(1)));
      }
   }
}

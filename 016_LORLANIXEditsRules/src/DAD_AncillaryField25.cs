/*
 * Checks the field keyed "FK10225" by running DAD_AncillaryField25 from the rule set picked for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AncillaryField25 : cState
   {
      //CONSTRUCTOR    
      public DAD_AncillaryField25(IModule module, bool externalOccurrence) : base(module, "FK10225", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Field "FK10014", read with FieldEdit(1), is the rule's only input; ?. leaves it unread
         // when no rule set was returned.
         stateResults.Include(stateMethodsBase?.DAD_AncillaryField25(this.Module.Fields["FK10014"].FieldEdit(1)));
      }
   }
}

/*
 * Checks the field keyed "FK10227" by running DAD_AncillaryField27 from the rule set picked for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AncillaryField27 : cState
   {
      //CONSTRUCTOR    
      public DAD_AncillaryField27(IModule module, bool externalOccurrence) : base(module, "FK10227", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Field "FK10014" is read with FieldEdit(1) and passed in; because ?. short-circuits, the
         // lookup only happens when a rule set exists.
         stateResults.Include(stateMethodsBase?.DAD_AncillaryField27(this.Module.Fields["FK10014"].FieldEdit(1)));
      }
   }
}

/*
 * Checks the field keyed "FK10404" by running DAD_InstitutionTo from the rule set chosen by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_InstitutionTo : cState
   {
      //CONSTRUCTOR    
      public DAD_InstitutionTo(IModule module, bool externalOccurrence) : base(module, "FK10404", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule gets field "FK10405", the key DAD_DischargeDisposition checks, read with
         // FieldEdit(1); a null rule set skips that read.
         stateResults.Include(stateMethodsBase?.DAD_InstitutionTo(this.Module.Fields["FK10405"].FieldEdit(1)));
      }
   }
}

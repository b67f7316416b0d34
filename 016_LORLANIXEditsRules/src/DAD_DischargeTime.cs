/*
 * Checks the field keyed "FK10403" by running DAD_DischargeTime from the rule set that matches the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_DischargeTime : cState
   {
      //CONSTRUCTOR    
      public DAD_DischargeTime(IModule module, bool externalOccurrence) : base(module, "FK10403", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule receives the module element's IsProfile flag and ModuleID; with a null rule
         // set neither is read and Include gets null.
         stateResults.Include(stateMethodsBase?.DAD_DischargeTime(this.Module.ModuleElement.IsProfile, this.Module.ModuleElement.ModuleID));
      }
   }
}

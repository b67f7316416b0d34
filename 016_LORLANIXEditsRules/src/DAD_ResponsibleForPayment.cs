/*
 * Checks the field keyed "FK10108" by running DAD_ResponsibleForPayment from the rule set chosen
 * by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_ResponsibleForPayment : cState
   {
      //CONSTRUCTOR    
      public DAD_ResponsibleForPayment(IModule module, bool externalOccurrence) : base(module, "FK10108", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule gets field "FK10305", the key DAD_AdmitCategory checks, read with
         // FieldEdit(1); a null rule set skips the read.
         stateResults.Include(stateMethodsBase?.DAD_ResponsibleForPayment(this.Module.Fields["FK10305"].FieldEdit(1)));
      }
   }
}

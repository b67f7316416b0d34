/*
 * Checks the field keyed "FK10502" by running DAD_Weight from the fiscal-year rule set, passing
 * the record's jurisdiction as an integer and three other fields.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_Weight : cState
   {
      //CONSTRUCTOR    
      public DAD_Weight(IModule module, bool externalOccurrence) : base(module, "FK10502", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The eJurisdiction setting is converted with cCommonMethods.ParseInteger before the
         // call; the other inputs are FieldEdit(1) of "FK10014", "FK10306" (entry code) and
         // "FK10109" (birth date), none read when the rule set is null.
         stateResults.Include(stateMethodsBase?.DAD_Weight(cCommonMethods.ParseInteger(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eJurisdiction]), this.Module.Fields["FK10014"].FieldEdit(1), this.Module.Fields["FK10306"].FieldEdit(1), this.Module.Fields["FK10109"].FieldEdit(1)));
      }
   }
}

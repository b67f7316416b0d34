/*
 * Checks the field keyed "FK10105" by running DAD_ResidenceCode from the rule set picked by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_ResidenceCode : cState
   {
      //CONSTRUCTOR    
      public DAD_ResidenceCode(IModule module, bool externalOccurrence) : base(module, "FK10105", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Takes the same four inputs as DAD_RegisterNumber: eIndex, eContext, then FieldEdit(1)
         // of "FK10306" and "FK10305"; a null rule set skips all of them.
         stateResults.Include(stateMethodsBase?.DAD_ResidenceCode(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eIndex], this.Module.ModuleElement.RecordElement[eRecordSettingKey.eContext], this.Module.Fields["FK10306"].FieldEdit(1), this.Module.Fields["FK10305"].FieldEdit(1)));
      }
   }
}

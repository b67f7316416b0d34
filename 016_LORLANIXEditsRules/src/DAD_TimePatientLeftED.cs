/*
 * Checks the field keyed "FK10310" by running DAD_TimePatientLeftED from the fiscal-year rule set
 * together with its paired date field.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_TimePatientLeftED : cState
   {
      //CONSTRUCTOR    
      public DAD_TimePatientLeftED(IModule module, bool externalOccurrence) : base(module, "FK10310", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Inputs: the record's eContext setting, FieldEdit(1) of "FK10309" (the key
         // DAD_DatePatientLeftED checks, which in turn reads this field) and of "FK10306".
         stateResults.Include(stateMethodsBase?.DAD_TimePatientLeftED(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eContext], this.Module.Fields["FK10309"].FieldEdit(1), this.Module.Fields["FK10306"].FieldEdit(1)));
      }
   }
}

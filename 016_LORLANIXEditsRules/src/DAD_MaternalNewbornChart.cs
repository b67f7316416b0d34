/*
 * Checks the field keyed "FK10024" by running DAD_MaternalNewbornChart from the fiscal-year rule
 * set, passing record context and four other fields of the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_MaternalNewbornChart : cState
   {
      //CONSTRUCTOR    
      public DAD_MaternalNewbornChart(IModule module, bool externalOccurrence) : base(module, "FK10024", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
		  DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
          // Inputs: the record's eContext setting, FieldEdit(1) of "FK10306" and "FK10305", and
          // FieldEdits() of "FK11104" and "FK11105", which are read without an argument, unlike
          // the others.
          stateResults.Include(stateMethodsBase?.DAD_MaternalNewbornChart(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eContext], this.Module.Fields["FK10306"].FieldEdit(1), this.Module.Fields["FK10305"].FieldEdit(1), this.Module.Fields["FK11104"].FieldEdits(), this.Module.Fields["FK11105"].FieldEdits()));
      }
   }
}

/*
 * Checks the field keyed "FK10409" by running DAD_NewbornDischargeDate from the fiscal-year rule
 * set with the same inputs DAD_MaternalNewbornChart uses.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_NewbornDischargeDate : cState
	{
		//CONSTRUCTOR    
		public DAD_NewbornDischargeDate(IModule module, bool externalOccurrence) : base(module, "FK10409", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			// The record's eContext, FieldEdit(1) of "FK10306" and "FK10305", and FieldEdits() of
			// "FK11104" and "FK11105" are passed in that order; a null rule set skips them all.
			stateResults.Include(stateMethodsBase?.DAD_NewbornDischargeDate(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eContext], this.Module.Fields["FK10306"].FieldEdit(1), this.Module.Fields["FK10305"].FieldEdit(1), this.Module.Fields["FK11104"].FieldEdits(), this.Module.Fields["FK11105"].FieldEdits()));
		}
	}
}

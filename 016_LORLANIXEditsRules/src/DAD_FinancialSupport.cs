/*
 * Uses the same two record settings as DAD_EmploymentStatus, EMSTAssessmentDate then
 * PrimaryPaymentSource. It asks the fiscal-year method set for DAD_FinancialSupport instead and
 * hands the returned value to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_FinancialSupport : cState
{
	public DAD_FinancialSupport(IModule module, bool externalOccurrence) : base(module, "FK11613", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_FinancialSupport(
			Module.ModuleElement.RecordElement[eRecordSettingKey.EMSTAssessmentDate], 
			Module.ModuleElement.RecordElement[eRecordSettingKey.PrimaryPaymentSource]));
	}
}

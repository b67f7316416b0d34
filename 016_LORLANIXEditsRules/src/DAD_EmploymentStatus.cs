/*
 * Checks the employment status rule. The record's fiscal year picks a method set from
 * DAD_StateMethodFactory, and its DAD_EmploymentStatus result for the EMSTAssessmentDate and
 * PrimaryPaymentSource settings is passed to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_EmploymentStatus : cState
{
	public DAD_EmploymentStatus(IModule module, bool externalOccurrence) : base(module, "FK11612", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_EmploymentStatus(
			Module.ModuleElement.RecordElement[eRecordSettingKey.EMSTAssessmentDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.PrimaryPaymentSource]));
	}
}

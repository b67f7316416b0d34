/*
 * Runs project data field 13 with the caller's occurrence number as given. It passes stateResults
 * and every edit of FK11703, FK11716, FK11714 and FK11715 to the fiscal-year
 * DAD_ProjectDataField13 method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question13 : cState
{
	public DAD_Question13(IModule module, bool externalOccurrence) : base(module, "FK11716", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField13(stateResults, occurrenceNumber,
			Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11716"].FieldEdits(),
			Module.Fields["FK11714"].FieldEdits(), Module.Fields["FK11715"].FieldEdits());
	}
}

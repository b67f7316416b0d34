/*
 * Runs project data field 10 through the fiscal-year method set. It passes stateResults, the
 * caller's occurrence number unchanged, and every edit of FK11703, FK11713 and FK11710, in that
 * order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question10 : cState
{
	public DAD_Question10(IModule module, bool externalOccurrence) : base(module, "FK11713", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField10(stateResults, occurrenceNumber,
			Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11713"].FieldEdits(), Module.Fields["FK11710"].FieldEdits());
	}
}

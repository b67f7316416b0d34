/*
 * Runs project data field 11 with stateResults and the caller's occurrence number unchanged. The
 * other inputs are all edits of FK11703, FK11714 and FK11710. A null factory result skips the
 * call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question11 : cState
{
	public DAD_Question11(IModule module, bool externalOccurrence) : base(module, "FK11714", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField11(stateResults, occurrenceNumber,
			Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11714"].FieldEdits(), Module.Fields["FK11710"].FieldEdits());
	}
}

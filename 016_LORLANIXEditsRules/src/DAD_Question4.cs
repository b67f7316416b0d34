/*
 * Runs project data field 4 with stateResults, the caller's occurrence number unchanged, and all
 * edits of FK11703 and FK11707.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question4 : cState
{
	public DAD_Question4(IModule module, bool externalOccurrence) : base(module, "FK11707", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField4(stateResults, occurrenceNumber, Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11707"].FieldEdits());
	}
}

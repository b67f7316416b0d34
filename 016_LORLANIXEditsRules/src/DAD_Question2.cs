/*
 * Runs project data field 2 with stateResults and the caller's occurrence number unchanged. The
 * only field inputs are all edits of FK11703 and FK11705.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question2 : cState
{
	public DAD_Question2(IModule module, bool externalOccurrence) : base(module, "FK11705", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField2(stateResults, occurrenceNumber, Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11705"].FieldEdits());
	}
}

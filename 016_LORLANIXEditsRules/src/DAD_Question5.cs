/*
 * Runs project data field 5 with stateResults, the caller's occurrence number unchanged, and all
 * edits of FK11703 and FK11708.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question5 : cState
{
	public DAD_Question5(IModule module, bool externalOccurrence) : base(module, "FK11708", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField5(stateResults, occurrenceNumber, Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11708"].FieldEdits());
	}
}

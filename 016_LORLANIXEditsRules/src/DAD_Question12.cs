/*
 * Runs project data field 12 with the caller's occurrence number unchanged. It passes stateResults
 * and all edits of FK11703, FK11715 and FK11714, in that order, to DAD_ProjectDataField12.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question12 : cState
{
	public DAD_Question12(IModule module, bool externalOccurrence) : base(module, "FK11715", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField12(stateResults, occurrenceNumber,
			Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11715"].FieldEdits(), Module.Fields["FK11714"].FieldEdits());
	}
}

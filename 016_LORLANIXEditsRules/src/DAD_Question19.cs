/*
 * Validates project data field 19 with the same shape as DAD_Question18, swapping FK11724 in for
 * FK11723. External occurrences are reported as occurrence 0.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question19 : cState
{
	public DAD_Question19(IModule module, bool externalOccurrence) : base(module, "FK11724", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		if (ExternalOccurrence) occurrenceNumber = 0;
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField19(stateResults, occurrenceNumber,
			Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11719"].FieldEdits(), 
			Module.Fields["FK11724"].FieldEdits(), Module.Fields["FK11720"].FieldEdits());
	}
}

/*
 * Validates project data field 1. Unlike the transfusion rules, this one hands stateResults itself
 * to DAD_ProjectDataField1 and ignores any return value. It passes the assessment date, one
 * FK10014 edit, and all edits of FK11703 and FK11704.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question1 : cState
{
	public DAD_Question1(IModule module, bool externalOccurrence) : base(module, "FK11704", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		// For an external occurrence the method always sees occurrence 0. If Create returns null,
		// the ?. skips the call and nothing is recorded.
		if (ExternalOccurrence) occurrenceNumber = 0;
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField1(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.DateOfAssessment],
			Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11704"].FieldEdits());
	}
}

/*
 * Validates project data field 22 with the argument list shared by DAD_Question21 through
 * DAD_Question24. That list is the assessment date first, one FK10014 edit, and all edits of
 * FK11703, FK11717–FK11720 and FK11726–FK11729.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question22 : cState
{
	public DAD_Question22(IModule module, bool externalOccurrence) : base(module, "FK11727", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		// Occurrence 0 replaces the caller's number for external occurrences. If Create yields
		// null, the ?. skips the call.
		if (ExternalOccurrence) occurrenceNumber = 0;
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField22(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.DateOfAssessment],
			Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11717"].FieldEdits(), Module.Fields["FK11718"].FieldEdits(),
			Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11720"].FieldEdits(), Module.Fields["FK11726"].FieldEdits(), Module.Fields["FK11727"].FieldEdits(),
			Module.Fields["FK11728"].FieldEdits(), Module.Fields["FK11729"].FieldEdits());
    }
}

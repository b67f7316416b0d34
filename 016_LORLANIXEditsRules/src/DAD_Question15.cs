/*
 * Validates project data field 15 with exactly the same arguments as DAD_Question14. These are
 * stateResults, the occurrence number, the assessment date, one FK10014 edit, and all edits of
 * FK11703, FK11714, FK11717–FK11720, FK11726–FK11729 and FK11715.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question15 : cState
{
	public DAD_Question15(IModule module, bool externalOccurrence) : base(module, "FK11718", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		// External occurrences pass occurrence 0, so results land on occurrence 0 whatever number
		// the caller gave. A null method set means the call is skipped.
		if (ExternalOccurrence) occurrenceNumber = 0;
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField15(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.DateOfAssessment],
			Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11714"].FieldEdits(), Module.Fields["FK11717"].FieldEdits(), 
			Module.Fields["FK11718"].FieldEdits(), Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11720"].FieldEdits(), Module.Fields["FK11726"].FieldEdits(),
			Module.Fields["FK11727"].FieldEdits(), Module.Fields["FK11728"].FieldEdits(), Module.Fields["FK11729"].FieldEdits(), Module.Fields["FK11715"].FieldEdits());
    }
}

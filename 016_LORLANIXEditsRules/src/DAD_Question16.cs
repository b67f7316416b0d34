/*
 * Validates project data field 16. It keeps the caller's occurrence number even for an external
 * occurrence, and FK10014's single edit comes before the assessment date, the reverse of
 * DAD_Question14. The other inputs are all edits of FK11703, FK11717–FK11720, FK11726–FK11729 and
 * FK11715.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question16 : cState
{
	public DAD_Question16(IModule module, bool externalOccurrence) : base(module, "FK11719", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField16(stateResults, occurrenceNumber,
			Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.DateOfAssessment], Module.Fields["FK11703"].FieldEdits(), 
			Module.Fields["FK11717"].FieldEdits(), Module.Fields["FK11718"].FieldEdits(), Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11720"].FieldEdits(),
			Module.Fields["FK11726"].FieldEdits(), Module.Fields["FK11727"].FieldEdits(), Module.Fields["FK11728"].FieldEdits(), Module.Fields["FK11729"].FieldEdits(),
			Module.Fields["FK11715"].FieldEdits());
	}
}

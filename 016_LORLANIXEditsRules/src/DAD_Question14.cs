/*
 * Validates project data field 14 by passing stateResults, the occurrence number, the assessment
 * date and one FK10014 edit. It also passes all edits of eleven fields, from FK11703 through
 * FK11729 and ending with FK11715. DAD_Question15 sends the identical argument list to its own
 * method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question14 : cState
{
	public DAD_Question14(IModule module, bool externalOccurrence) : base(module, "FK11717", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		// An external occurrence is reported against occurrence 0 rather than the caller's number.
		// When Create returns null for the fiscal year, the ?. prevents the call and stateResults
		// is left untouched.
		if (ExternalOccurrence) occurrenceNumber = 0;
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField14(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.DateOfAssessment],
			Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11714"].FieldEdits(), Module.Fields["FK11717"].FieldEdits(), 
			Module.Fields["FK11718"].FieldEdits(), Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11720"].FieldEdits(), Module.Fields["FK11726"].FieldEdits(),
			Module.Fields["FK11727"].FieldEdits(), Module.Fields["FK11728"].FieldEdits(), Module.Fields["FK11729"].FieldEdits(), Module.Fields["FK11715"].FieldEdits());
    }
}

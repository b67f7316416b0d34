/*
 * Validates project data field 7. It passes the assessment date, one FK10014 edit, and all edits
 * of FK11703, FK11710 and FK11704 to the fiscal-year method, which writes into stateResults
 * directly.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question7 : cState
{
	public DAD_Question7(IModule module, bool externalOccurrence) : base(module, "FK11710", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		// External occurrences are checked as occurrence 0. If Create returns null, the call is
		// skipped.
		if (ExternalOccurrence) occurrenceNumber = 0;
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField7(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.DateOfAssessment],
			Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11710"].FieldEdits(), Module.Fields["FK11704"].FieldEdits());
	}
}

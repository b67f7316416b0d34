/*
 * Validates project data field 8 with the assessment date, one FK10014 edit, and all edits of
 * FK11703, FK11711 and FK11710. FK11710 is the key DAD_Question7 is built with.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Question8 : cState
{
	public DAD_Question8(IModule module, bool externalOccurrence) : base(module, "FK11711", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		// External occurrences become occurrence 0 before the call. A null method set means no
		// call.
		if (ExternalOccurrence) occurrenceNumber = 0;
		DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DAD_ProjectDataField8(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.DateOfAssessment],
			Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11711"].FieldEdits(), Module.Fields["FK11710"].FieldEdits());
	}
}

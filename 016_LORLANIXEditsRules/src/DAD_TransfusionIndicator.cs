/*
 * Validates the transfusion indicator from three inputs: the assessment date and the FieldEdit(1)
 * values of FK10014 and FK10305. These are the first three arguments the blood product rules also
 * pass, and the DAD_TransfusionIndicator result is handed to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_TransfusionIndicator : cState
{
	public DAD_TransfusionIndicator(IModule module, bool externalOccurrence) : base(module, "FK11802", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_TransfusionIndicator(
			Module.ModuleElement.RecordElement[eRecordSettingKey.DateOfAssessment], 
			Module.Fields["FK10014"].FieldEdit(1),
			Module.Fields["FK10305"].FieldEdit(1)));
	}
}

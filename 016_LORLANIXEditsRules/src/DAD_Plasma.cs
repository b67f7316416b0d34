/*
 * Validates the plasma entry. The fiscal-year method set receives the assessment date and the
 * FieldEdit(1) value of seventeen fields, and the value DAD_Plasma returns is passed to
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Plasma : cState
{
	public DAD_Plasma(IModule module, bool externalOccurrence) : base(module, "FK11811", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		// Arguments are positional, so this order must match the DAD_Plasma parameters. FK11836
		// comes after FK11848, not in numeric order. DAD_Platelets and DAD_RedBloodCell pass the
		// identical list.
		stateResults.Include(dadStateMethods?.DAD_Plasma(
			Module.ModuleElement.RecordElement[eRecordSettingKey.DateOfAssessment], 
			Module.Fields["FK10014"].FieldEdit(1),
			Module.Fields["FK10305"].FieldEdit(1),
			Module.Fields["FK11802"].FieldEdit(1),
			Module.Fields["FK11803"].FieldEdit(1),
			Module.Fields["FK11807"].FieldEdit(1), 
			Module.Fields["FK11811"].FieldEdit(1),
			Module.Fields["FK11815"].FieldEdit(1),
			Module.Fields["FK11819"].FieldEdit(1),
			Module.Fields["FK11824"].FieldEdit(1),
			Module.Fields["FK11828"].FieldEdit(1),
			Module.Fields["FK11832"].FieldEdit(1),
			Module.Fields["FK11840"].FieldEdit(1),
			Module.Fields["FK11844"].FieldEdit(1),
			Module.Fields["FK11848"].FieldEdit(1),
			Module.Fields["FK11836"].FieldEdit(1),
			Module.Fields["FK11852"].FieldEdit(1),
			Module.Fields["FK11856"].FieldEdit(1)));
	}
}

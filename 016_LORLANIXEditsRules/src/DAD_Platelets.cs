/*
 * Validates the platelets entry. The fiscal-year method set receives the assessment date and the
 * FieldEdit(1) value of seventeen fields, and the DAD_Platelets result is passed to
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_Platelets : cState
{
	public DAD_Platelets(IModule module, bool externalOccurrence) : base(module, "FK11807", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		// The list, including this rule's own key FK11807, is positional and must follow the
		// DAD_Platelets parameter order. FK11836 sits after FK11848, and DAD_Plasma and
		// DAD_RedBloodCell pass the same sequence.
		stateResults.Include(dadStateMethods?.DAD_Platelets(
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

/*
 * Checks the platelet units entry, again reading only the FieldEdit(1) value of FK11807. That
 * value is passed to the fiscal-year DAD_PlateletsUnits method, and its result goes to
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_PlateletsUnits : cState
{
	public DAD_PlateletsUnits(IModule module, bool externalOccurrence) : base(module, "FK11809", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_PlateletsUnits(Module.Fields["FK11807"].FieldEdit(1)));
	}
}

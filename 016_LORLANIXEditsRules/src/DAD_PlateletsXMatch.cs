/*
 * Checks the platelet cross-match entry from the FieldEdit(1) value of FK11807 alone. The field is
 * shared with DAD_PlateletsTyped and DAD_PlateletsUnits, and the DAD_PlateletsXMatch result goes
 * to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_PlateletsXMatch : cState
{
	public DAD_PlateletsXMatch(IModule module, bool externalOccurrence) : base(module, "FK11810", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_PlateletsXMatch(Module.Fields["FK11807"].FieldEdit(1)));
	}
}

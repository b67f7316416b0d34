/*
 * Checks the typed platelets entry from one input: the FieldEdit(1) value of FK11807, the key
 * DAD_Platelets uses. The fiscal-year DAD_PlateletsTyped result goes to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_PlateletsTyped : cState
{
	public DAD_PlateletsTyped(IModule module, bool externalOccurrence) : base(module, "FK11808", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_PlateletsTyped(Module.Fields["FK11807"].FieldEdit(1)));
	}
}

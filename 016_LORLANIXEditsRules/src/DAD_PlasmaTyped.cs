/*
 * Checks the typed plasma entry from a single input: the FieldEdit(1) value of FK11811, the key
 * DAD_Plasma is built with. The DAD_PlasmaTyped result is handed to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_PlasmaTyped : cState
{
	public DAD_PlasmaTyped(IModule module, bool externalOccurrence) : base(module, "FK11812", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_PlasmaTyped(Module.Fields["FK11811"].FieldEdit(1)));
	}
}

/*
 * Checks the typed red cell entry from a single input: the FieldEdit(1) value of FK11803, the key
 * DAD_RedBloodCell uses. The DAD_RedCellTyped result goes to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_RedCellTyped : cState
{
	public DAD_RedCellTyped(IModule module, bool externalOccurrence) : base(module, "FK11804", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_RedCellTyped(Module.Fields["FK11803"].FieldEdit(1)));
	}
}

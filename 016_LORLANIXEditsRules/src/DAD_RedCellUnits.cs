/*
 * Checks the red cell units entry using only the FieldEdit(1) value of FK11803. That value is
 * handed to the fiscal-year DAD_RedCellUnits method, whose result goes to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_RedCellUnits : cState
{
	public DAD_RedCellUnits(IModule module, bool externalOccurrence) : base(module, "FK11805", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_RedCellUnits(Module.Fields["FK11803"].FieldEdit(1)));
	}
}

/*
 * Checks the red cell cross-match entry from the FieldEdit(1) value of FK11803, the field shared
 * with DAD_RedCellTyped and DAD_RedCellUnits. The DAD_RedCellXMatch result goes to
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_RedCellXMatch : cState
{
	public DAD_RedCellXMatch(IModule module, bool externalOccurrence) : base(module, "FK11806", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, IStateResults stateResults)
	{
		var dadStateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(dadStateMethods?.DAD_RedCellXMatch(Module.Fields["FK11803"].FieldEdit(1)));
	}
}

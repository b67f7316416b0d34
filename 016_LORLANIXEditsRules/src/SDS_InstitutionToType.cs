// LORLANIX.EditsRules/SDS_InstitutionToType.cs
// 2014-03-17: Created for GL16-243 (new element InstitutionToType)
// 2016-12-09: Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Rule keyed on FK20412. It has no arguments, so the rule set supplies all of its inputs.
/// </summary>
public class SDS_InstitutionToType : cState
{
	public SDS_InstitutionToType(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
		: base(module, "FK20412", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
	{
		// A fiscal year without a rule set gives null, and the call is skipped.
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_InstitutionToType());
	}
}

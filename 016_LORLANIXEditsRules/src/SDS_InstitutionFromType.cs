// LORLANIX.EditsRules/SDS_InstitutionFromType.cs
// 2014-03-17: Created for GL16-243 (new element InstitutionFromType)
// 2016-12-09: Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Rule keyed on FK20317. The rule set reads its inputs itself, since no fields are passed.
/// </summary>
public class SDS_InstitutionFromType : cState
{
	public SDS_InstitutionFromType(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
		: base(module, "FK20317", externalOccurrence)
	{
	}

	public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
	{
		// A fiscal year without a rule set gives null, and the call is skipped.
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_InstitutionFromType());
	}
}

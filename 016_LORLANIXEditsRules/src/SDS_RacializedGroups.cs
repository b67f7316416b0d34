// LORLANIX.EditsRules/SDS_RacializedGroups.cs
// 2021-08-02: AB21-260

namespace LORLANIX.EditsRules;
/// <summary>
/// State keyed to FK20122, registered alongside SDS_IndigenousIdentity by both date-based state
/// sets.
/// </summary>
public class SDS_RacializedGroups : cState
{
	public SDS_RacializedGroups ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK20122", externalOccurrence )
	{
	}

	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		// The full Module goes to the rule, so which fields it checks is decided inside the state
		// method. A null rule set yields null for Include.
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_RacializedGroups(Module));
	}
}

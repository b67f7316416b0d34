// LORLANIX.EditsRules/SDS_IndigenousIdentity.cs
// 2021-08-02: AB21-260

namespace LORLANIX.EditsRules;
/// <summary>
/// State keyed to FK20121. It is registered by both the admission-date set and the discharge-date
/// set.
/// </summary>
public class SDS_IndigenousIdentity : cState
{
	public SDS_IndigenousIdentity ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK20121", externalOccurrence )
	{
	}

	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		// The whole Module is handed to the state method, so which fields the rule reads is
		// decided there rather than here.
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_IndigenousIdentity(Module ));
	}
}

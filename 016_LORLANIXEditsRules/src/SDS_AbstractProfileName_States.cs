// LORLANIX.EditsRules/SDS_AbstractProfileName_States.cs
// 2012/02/23 - Created
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group that re-runs only the abstract profile name rule.
/// </summary>
public class SDS_AbstractProfileName_States : cStates
{
	public SDS_AbstractProfileName_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_AbstractProfileName ( module, false ) );
	}
}

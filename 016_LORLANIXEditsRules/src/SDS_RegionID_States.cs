// LORLANIX.EditsRules/SDS_RegionID_States.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group holding only the region ID rule.
/// </summary>
public class SDS_RegionID_States : cStates
{
	public SDS_RegionID_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_RegionID ( module, false ) );
	}
}

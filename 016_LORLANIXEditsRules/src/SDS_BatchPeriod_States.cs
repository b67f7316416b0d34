// LORLANIX.EditsRules/SDS_BatchPeriod_States.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group holding only the batch period rule.
/// </summary>
public class SDS_BatchPeriod_States : cStates
{
	public SDS_BatchPeriod_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_BatchPeriod ( module, false ) );
	}
}

// LORLANIX.EditsRules/SDS_BatchNumber_States.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group holding only the batch number rule.
/// </summary>
public class SDS_BatchNumber_States : cStates
{
	public SDS_BatchNumber_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_BatchNumber ( module, false ) );
	}
}

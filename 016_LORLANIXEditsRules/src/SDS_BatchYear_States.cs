// LORLANIX.EditsRules/SDS_BatchYear_States.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group holding only the batch year rule.
/// </summary>
public class SDS_BatchYear_States : cStates
{
	public SDS_BatchYear_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_BatchYear ( module, false ) );
	}
}

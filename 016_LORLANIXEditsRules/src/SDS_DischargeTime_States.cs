// LORLANIX.EditsRules/SDS_DischargeTime_States.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group holding only the discharge time rule.
/// </summary>
public class SDS_DischargeTime_States : cStates
{
	public SDS_DischargeTime_States(LORLANIX.ClassInterfaces.IModule module)
	{
		Include(new SDS_DischargeTime(module, false));
	}
}

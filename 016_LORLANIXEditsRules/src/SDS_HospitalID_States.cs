// LORLANIX.EditsRules/SDS_HospitalID_States.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group holding only the hospital ID rule.
/// </summary>
public class SDS_HospitalID_States : cStates
{
	public SDS_HospitalID_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_HospitalID ( module, false ) );
	}
}

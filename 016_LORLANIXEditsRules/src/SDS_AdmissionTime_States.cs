// LORLANIX.EditsRules/SDS_AdmissionTime_States.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group holding only the admission time rule.
/// </summary>
public class SDS_AdmissionTime_States : cStates
{
	public SDS_AdmissionTime_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_AdmissionTime ( module, false ) );
	}
}

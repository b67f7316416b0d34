// LORLANIX.EditsRules/SDS_DatePatientLeftED_States.cs
// 2010/10/01 - state: dedundant states - state elements SDS_XXXXX as external occurance
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// A date change re-runs only the paired time rule. The date rule itself is not included.
/// </summary>
public class SDS_DatePatientLeftED_States : cStates
{
	public SDS_DatePatientLeftED_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_TimePatientLeftED ( module, false ) );
	}
}

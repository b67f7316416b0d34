// LORLANIX.EditsRules/SDS_TimePatientLeftED_States.cs
// 2010/10/01 - state: dedundant states - state elements SDS_XXXXX as external occurance
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// A time change re-runs only the paired date rule. The time rule itself is not included.
/// </summary>
public class SDS_TimePatientLeftED_States : cStates
{
	public SDS_TimePatientLeftED_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_DatePatientLeftED ( module, false ) );
	}
}

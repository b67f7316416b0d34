// LORLANIX.EditsRules/SDS_SecondChartRegisterNumber_States.cs
// 2010/10/01 - state: dedundant states - state elements SDS_XXXXX as external occurance
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group that re-runs only the second chart register number rule, created with externalOccurrence
/// false.
/// </summary>
public class SDS_SecondChartRegisterNumber_States : cStates
{
	public SDS_SecondChartRegisterNumber_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_SecondChartRegisterNumber ( module, false ) );
	}
}

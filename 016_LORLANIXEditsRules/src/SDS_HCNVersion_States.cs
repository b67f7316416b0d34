// LORLANIX.EditsRules/SDS_HCNVersion_States.cs
// 2010/10/01 - state: dedundant states - state elements SDS_XXXXX as external occurance
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group that re-runs only the HCN version rule, created with externalOccurrence false.
/// </summary>
public class SDS_HCNVersion_States : cStates
{
	public SDS_HCNVersion_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_HCNVersion ( module, false ) );
	}
}

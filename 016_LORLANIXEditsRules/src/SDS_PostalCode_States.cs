// LORLANIX.EditsRules/SDS_PostalCode_States.cs
// 2010/10/01 - state: dedundant states - state elements SDS_XXXXX as external occurance
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group that re-runs only the postal code rule, created with externalOccurrence false.
/// </summary>
public class SDS_PostalCode_States : cStates
{
	public SDS_PostalCode_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_PostalCode ( module, false ) );
	}
}

// LORLANIX.EditsRules/SDS_AdmitAmbulance_States.cs
// 2010/10/01 - state: dedundant states - state elements SDS_XXXXX as external occurance
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group that re-runs only the admit ambulance rule, created with externalOccurrence false.
/// </summary>
public class SDS_AdmitAmbulance_States : cStates
{
	public SDS_AdmitAmbulance_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_AdmitAmbulance ( module, false ) );
	}
}

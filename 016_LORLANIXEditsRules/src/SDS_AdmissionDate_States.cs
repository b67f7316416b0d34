// LORLANIX.EditsRules/SDS_AdmissionDate_States.cs
// 2010/10/01 - state: dedundant states - state elements SDS_XXXXX as external occurance
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group re-run when the admission date changes. It includes the weight, coma scale, height and
/// identity rules.
/// </summary>
public class SDS_AdmissionDate_States : cStates
{
	public SDS_AdmissionDate_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_Weight ( module, false ) );
		Include( new SDS_AdmissionDate ( module, false ) );
		Include( new SDS_GlasgowComaScale ( module, false ) );
		Include( new SDS_WeightKg ( module, false ) );
		Include( new SDS_Height ( module, false ) );
        // The identity rules are also re-run from the discharge date group.
        Include(new SDS_IndigenousIdentity(module, false));
		Include(new SDS_RacializedGroups(module, false));
    }
}

// LORLANIX.EditsRules/SDS_BirthDate_States.cs
// 2010/10/01 - state: dedundant states - state elements SDS_XXXXX as external occurance
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Group re-run when the birth date changes, because weight, coma scale and estimated-date rules
/// read the birth date.
/// </summary>
public class SDS_BirthDate_States : cStates
{
	public SDS_BirthDate_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_BirthDate ( module, false ) );
		Include( new SDS_BirthDateEstimated ( module, false ) );
		Include( new SDS_Weight ( module, false ) );
		Include( new SDS_GlasgowComaScale ( module, false ) );
		Include( new SDS_WeightKg ( module, false ) );
	}
}

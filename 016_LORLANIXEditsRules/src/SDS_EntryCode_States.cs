// LORLANIX.EditsRules/SDS_EntryCode_States.cs
// 2010/10/01 - state: dedundant states - state elements SDS_XXXXX as external occurance
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Collects fourteen states for the module, all built with externalOccurrence false and registered
/// through Include in the listed order.
/// </summary>
public class SDS_EntryCode_States : cStates
{
	public SDS_EntryCode_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		// Several of these states also appear in SDS_AdmitCategory_States and
		// SDS_InstitutionNumber_States, for example RegisterNumber, ResidenceCode and
		// MaternalNewbornChart.
		Include( new SDS_RegisterNumber ( module, false ) );
		Include( new SDS_ResidenceCode ( module, false ) );
		Include( new SDS_Weight ( module, false ) );
		Include( new SDS_InstitutionFrom ( module, false ) );
		Include( new SDS_EntryCode ( module, false ) );
		Include( new SDS_ReAdmitCode ( module, false ) );
		Include( new SDS_DatePatientLeftED ( module, false ) );
		Include( new SDS_TimePatientLeftED ( module, false ) );
		Include( new SDS_MaternalNewbornChart ( module, false ) );
		Include( new SDS_NewbornDischargeDate ( module, false ) );
		Include( new SDS_AutopsyPerformed ( module, false ) );
		Include( new SDS_CoronerCase ( module, false ) );
		Include( new SDS_WeightKg ( module, false ) );
		// This set registers MHLegalStatusUponArrivalToED, but not MHLegalStatusAtAdmission.
		Include(new SDS_MHLegalStatusUponArrivalToED(module, false));
	}
}

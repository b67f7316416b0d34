// LORLANIX.EditsRules/SDS_DischargeDate_States.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

public class SDS_DischargeDate_States : cStates
{
	/// <summary>
	/// Registers three states, each with externalOccurrence false. IndigenousIdentity and
	/// RacializedGroups are also registered by SDS_AdmissionDate_States, with separate instances
	/// there.
	/// </summary>
	public SDS_DischargeDate_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_DischargeDate ( module, false ) );
        Include(new SDS_IndigenousIdentity(module, false));
		Include(new SDS_RacializedGroups(module, false));
    }
}

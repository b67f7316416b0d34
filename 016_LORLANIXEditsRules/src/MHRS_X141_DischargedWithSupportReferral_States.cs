/*
 * Uses the same four leading rules as X131_States (X90, VisitDate, DischargeDate and X130), then
 * adds the discharged-with-support-referral rule, each built on the given module.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;

public class MHRS_X141_DischargedWithSupportReferral_States : cStates
{
    public MHRS_X141_DischargedWithSupportReferral_States(IModule module)
    {
        Include(new MHRS_X90(module));
        Include(new MHRS_VisitDate(module));
        Include(new MHRS_DischargeDate(module));
        Include(new MHRS_X130(module));
        Include(new MHRS_X141_DischargedWithSupportReferral(module));
    }
}

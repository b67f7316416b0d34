/*
 * Groups the six IAR rules, created on the given module. Consent and information entry are each
 * covered by a date rule followed by a time rule.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;

public class MHRS_IAR_States : cStates
{
    public MHRS_IAR_States(IModule module)
    {
        Include(new MHRS_IAR_DateEffected(module));
        Include(new MHRS_IAR_DateConsentGiven(module));
        Include(new MHRS_IAR_TimeConsentGiven(module));
        Include(new MHRS_IAR_WhoObtainedConsent(module));
        Include(new MHRS_IAR_DateInformationEnter(module));
        Include(new MHRS_IAR_TimeInformationEnter(module));
    }
}

/*
 * Collects the three ZENVAFEN smoking states for key FK32662, each built for the same module with
 * the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_SmokingCessation_States : cStates
    {
        public NACRS_ZENVAFEN_SmokingCessation_States(IModule module)
        {
            Include(new NACRS_ZENVAFEN_SomkeAdvisedState(module, false));
            Include(new NACRS_ZENVAFEN_SomkeReferralState(module, false));
            Include(new NACRS_ZENVAFEN_SomkeAskDateState(module, false));
        }
    }
}

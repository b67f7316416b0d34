/*
 * Registers referral date edits 10402 to 10405. 10404 is also part of the registration date group,
 * which builds its own instance.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_ReferralDate_Edits : cEdits
    {
        public NACRS_ReferralDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_ReferralDate_10402(module, false));
            Include(new NACRS_ReferralDate_10403(module, false));
            Include(new NACRS_ReferralDate_10404(module, false));
            Include(new NACRS_ReferralDate_10405(module, false));
        }
    }
}

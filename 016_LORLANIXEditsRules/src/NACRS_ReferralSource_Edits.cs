/*
 * Registers two referral-source edits, 3102 and 3104. 3104 also appears in the visit MIS group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ReferralSource_Edits : cEdits
    {
        public NACRS_ReferralSource_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_ReferralSourcePriortoAmbulatoryCareVisit_3102(module, false));
            Include(new NACRS_ReferralSourcePriortoAmbulatoryCareVisit_3104(module, false));
        }
    }
}

/*
 * Builds a cStates set by first passing itself to the discharge-tracking helper to add its states,
 * then including the IRRS_LTC_PostalCode rule.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_PostalCode_States : cStates
    {
        public IRRS_LTC_PostalCode_States(IModule module)
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);

            Include(new IRRS_LTC_PostalCode(module, false));
        }
    }
}

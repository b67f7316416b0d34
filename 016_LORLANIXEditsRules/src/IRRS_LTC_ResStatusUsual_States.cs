/*
 * Builds a cStates set by first passing itself to the discharge-tracking helper to add its states,
 * then including the IRRS_LTC_ResStatusUsual rule.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_ResStatusUsual_States : cStates
    {
        public IRRS_LTC_ResStatusUsual_States(IModule module)
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_ResStatusUsual(module, false));
        }
    }
}

/*
 * Builds a cStates set by first passing itself to the discharge-tracking helper to add its states,
 * then including the AdmittedFromFacilityNum and ResStatusAdmittedFrom rules, each made with the
 * module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_ResStatusAdmittedFrom_States : cStates
    {
        public IRRS_LTC_ResStatusAdmittedFrom_States(IModule module)
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);

            Include(new IRRS_LTC_AdmittedFromFacilityNum(module, false));
            Include(new IRRS_LTC_ResStatusAdmittedFrom(module, false));
        }
    }
}

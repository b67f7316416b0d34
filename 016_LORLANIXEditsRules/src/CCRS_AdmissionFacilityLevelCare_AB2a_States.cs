/*
 * Includes the AB2a AdmissionFacilityLevelCare rule, then the AB2b InstitutionFrom rule, both
 * built from the caller's module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_AdmissionFacilityLevelCare_AB2a_States : cStates
    {
        public CCRS_AdmissionFacilityLevelCare_AB2a_States(IModule module)
        {
            Include(new CCRS_AdmissionFacilityLevelCare_AB2a(module, false));
            Include(new CCRS_InstitutionFrom_AB2b(module, false));
        }
    }
}

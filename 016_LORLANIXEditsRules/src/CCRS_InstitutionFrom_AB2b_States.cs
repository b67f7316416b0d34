/*
 * Includes the AB2b InstitutionFrom rule first and the AB2a AdmissionFacilityLevelCare rule
 * second, the reverse of the AB2a set's order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_InstitutionFrom_AB2b_States : cStates
    {
        public CCRS_InstitutionFrom_AB2b_States(IModule module)
        {
            Include(new CCRS_InstitutionFrom_AB2b(module, false));
            Include(new CCRS_AdmissionFacilityLevelCare_AB2a(module, false));
        }
    }
}

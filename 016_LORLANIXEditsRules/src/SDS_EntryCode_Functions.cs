/*
 * Builds SDS_SetReproductiveCareFlag, SDS_DefaultEntryCodeNewborn, SDS_DefaultEntryCodeStillbirth
 * and SDS_CalculateAdmissionAge on the given module and passes each to Include in that order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_EntryCode_Functions : cFunctions
    {
        public SDS_EntryCode_Functions(IModule module)
        {
            Include(new SDS_SetReproductiveCareFlag(module));
            Include(new SDS_DefaultEntryCodeNewborn(module));
            Include(new SDS_DefaultEntryCodeStillbirth(module));
            Include(new SDS_CalculateAdmissionAge(module));
        }
    }

}

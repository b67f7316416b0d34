/*
 * Builds the ambulance arrival time group from the shared module. Compared with the date group, it
 * leaves out 11801, 11802 and W11801 and adds 11901 and W11901, while every edit still passes
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceArrivalTime_Edits : cEdits
    {
        public NACRS_AmbulanceArrivalTime_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_AmbulanceArrivalDate_11803(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11804(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11805(module, false));
            Include(new NACRS_AmbulanceArrivalTime_11901(module, false));
            Include(new NACRS_AmbulanceArrivalTime_11902(module, false));
            Include(new NACRS_AmbulanceArrivalTime_W11901(module, false));
        }
    }
}

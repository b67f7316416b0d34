/*
 * Gathers the ambulance arrival date edits. Each edit is built with the same module and false as
 * its second argument, and is passed to Include in the order listed.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceArrivalDate_Edits : cEdits
    {
        public NACRS_AmbulanceArrivalDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_AmbulanceArrivalDate_11801(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11802(module, false));

            Include(new NACRS_AmbulanceArrivalDate_11803(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11804(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11805(module, false));
            // Time edit 11902 sits in this date group, and the time group lists date edits 11803
            // to 11805 in the same way.
            Include(new NACRS_AmbulanceArrivalTime_11902(module, false));
            Include(new NACRS_AmbulanceArrivalDate_W11801(module, false));
        }
    }
}

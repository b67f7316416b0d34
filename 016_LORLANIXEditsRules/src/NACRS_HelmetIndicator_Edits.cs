/*
 * Registers helmet indicator edits 10201, 10202, 10204 and 10205, skipping 10203. 10201 is also
 * listed in the visit MIS group.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_HelmetIndicator_Edits : cEdits
    {
        public NACRS_HelmetIndicator_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_HelmetIndicator_10201(module, false));
            Include(new NACRS_HelmetIndicator_10202(module, false));
            Include(new NACRS_HelmetIndicator_10204(module, false));
            Include(new NACRS_HelmetIndicator_10205(module, false));
        }
    }
}

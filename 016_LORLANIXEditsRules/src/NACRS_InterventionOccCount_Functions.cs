/*
 * Bundles the single NACRS_SetInterventionOccCount rule for key FK30826; the intervention-code set
 * includes it last.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class NACRS_InterventionOccCount_Functions : cFunctions
    {
        public NACRS_InterventionOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetInterventionOccCount(module));
        }
    }
}

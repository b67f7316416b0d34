/*
 * Holds a separate instance of the one rule class used by the ALC duration total set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_ALCLOS_Edits : cEdits
    {
        public MADE_SDS_ALCLOS_Edits(IModule module)
        {
            Include(new MADE_SDS_DurationALC_M00_00(module, false));
        }
    }
}

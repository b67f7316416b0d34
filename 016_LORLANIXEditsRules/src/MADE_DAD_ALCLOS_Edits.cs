/*
 * Bundles one new instance of the same duration edit type that the ALC duration-total group uses,
 * with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ALCLOS_Edits : cEdits
    {
        public MADE_DAD_ALCLOS_Edits(IModule module)
        {
			Include(new MADE_DAD_DurationALC_M00_00(module,false));
        }
    }
}

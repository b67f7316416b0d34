/*
 * Holds only OCAN_GenderSet, on the given module, for key FK600219.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_Gender_Functions : cFunctions
    {
        public OCAN_Gender_Functions(IModule module)
        {
            Include(new OCAN_GenderSet(module));
        }
    }
}

/*
 * Bundles only NACRS_SetEDVSOccCount for key FK32562; the FK32565 set includes it too.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_EDVSOccCount_Functions : cFunctions
    {
        public NACRS_EDVSOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetEDVSOccCount(module));
        }
    }
}

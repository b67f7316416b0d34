/*
 * Groups VOL_FormatVolume as the only function VOL_FunctionsFactory returns for FK2040108.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_FormatVolume_Functions : cFunctions
    {
        public VOL_FormatVolume_Functions(IModule module)
        {
            Include(new VOL_FormatVolume(module));
        }
    }
}

/*
 * Bundles the single NACRS_ZENVAFEN_SetHCPProgramCode rule on the given module, which the factory
 * returns for key FK32609.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_SetDefaultHCPProgramCode_Functions : cFunctions
    {
        public NACRS_ZENVAFEN_SetDefaultHCPProgramCode_Functions(IModule module)
        {
            Include(new NACRS_ZENVAFEN_SetHCPProgramCode(module));

        }
    }


}

/*
 * Registers one NACRS_AntithrombinIII state, built from the module with flag false, via Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AntithrombinIII_States : cStates
    {
        public NACRS_AntithrombinIII_States(IModule module)
        {
            Include(new NACRS_AntithrombinIII(module, false));
        }
    }
}

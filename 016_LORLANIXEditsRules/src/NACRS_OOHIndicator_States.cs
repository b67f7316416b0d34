/*
 * Holds one state, the OOH institution number state, made from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_OOHIndicator_States : cStates
    {
        public NACRS_OOHIndicator_States(IModule module)
        {
            Include(new NACRS_OOHInstitutionNumberState(module, false));
        }
    }
}

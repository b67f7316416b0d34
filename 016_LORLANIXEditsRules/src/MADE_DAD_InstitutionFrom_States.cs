/*
 * Holds a single rule, the transfer-from-facility check, created with externalOccurrence false for
 * the given module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionFrom_States : cStates
    {
        public MADE_DAD_InstitutionFrom_States(IModule module)
        {
            Include(new MADE_DAD_TransferFromFacility(module, false));
        }
    }
}

/*
 * Holds only the transfer-to-facility rule, the same one MADE_DAD_DischargeDisposition_States also
 * includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionTo_States : cStates
    {
        public MADE_DAD_InstitutionTo_States(IModule module)
        {
            Include(new MADE_DAD_TransferToFacility(module, false));
        }
    }
}

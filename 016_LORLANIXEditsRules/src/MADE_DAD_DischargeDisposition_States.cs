/*
 * Bundles the transfer-to-facility and autopsy rules into one state collection, each constructed
 * with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DischargeDisposition_States : cStates
    {
        public MADE_DAD_DischargeDisposition_States(IModule module)
        {
            // MADE_DAD_InstitutionTo_States also includes this rule, so it is built in two
            // collections.
            Include(new MADE_DAD_TransferToFacility(module, false));
            Include(new MADE_DAD_Autopsy(module, false));
        }
    }
}

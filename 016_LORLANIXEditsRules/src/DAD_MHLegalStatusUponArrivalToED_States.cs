/*
 * Assembles a state set of four rules: legal status upon arrival to ED, institution number,
 * patient service and entry code, each created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHLegalStatusUponArrivalToED_States : cStates
    {
        public DAD_MHLegalStatusUponArrivalToED_States(IModule module)
        {
            Include(new DAD_MHLegalStatusUponArrivalToED(module, false));
            Include(new DAD_InstitutionNumber(module, false));
            Include(new DAD_PatientService(module, false));
            Include(new DAD_EntryCode(module, false));
        }
    }
}

/*
 * Groups the elopements and leave-certificates rules into one collection, adding them in that
 * order with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionNumber_States : cStates
    {
        public MADE_DAD_InstitutionNumber_States(IModule module)
        {
            Include(new MADE_DAD_Elopements(module, false));
            Include(new MADE_DAD_LeaveCertificates(module, false));
        }
    }
}

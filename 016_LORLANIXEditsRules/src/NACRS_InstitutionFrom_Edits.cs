/*
 * Registers institution-from edits 3202, 3205 and 3206, then the AB-prefixed 3207, each with the
 * shared module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionFrom_Edits : cEdits
    {
        public NACRS_InstitutionFrom_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_InstitutionFrom_3202(module, false));
            Include(new NACRS_InstitutionFrom_3205(module, false));
            Include(new NACRS_InstitutionFrom_3206(module, false));
            Include(new NACRS_AB_InstitutionFrom_3207(module, false));
        }
    }
}

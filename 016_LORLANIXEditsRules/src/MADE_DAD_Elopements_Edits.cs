/*
 * Builds the Elopements cEdits group from M15_60 rules A to C. B is also listed in PatientService
 * and C in AdmitCategory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Elopements_Edits : cEdits
    {
        public MADE_DAD_Elopements_Edits(IModule module)
        {
            Include(new MADE_DAD_Elopements_M15_60_A(module));
            Include(new MADE_DAD_Elopements_M15_60_B(module));
            Include(new MADE_DAD_Elopements_M15_60_C(module));
        }
    }
}

/*
 * Builds the PostConceptionFolicAcid cEdits group from PostConceptionalFolicAcid_M18_73 rules A
 * and B. B is also listed under PatientService.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PostConceptionFolicAcid_Edits : cEdits
    {
        public MADE_DAD_PostConceptionFolicAcid_Edits(IModule module)
        {
            Include(new MADE_DAD_PostConceptionalFolicAcid_M18_73_A(module));
            Include(new MADE_DAD_PostConceptionalFolicAcid_M18_73_B(module));
        }
    }
}

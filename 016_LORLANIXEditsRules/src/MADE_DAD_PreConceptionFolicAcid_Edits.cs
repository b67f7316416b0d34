/*
 * Builds the PreConceptionFolicAcid cEdits group from PreConceptionalFolicAcid_M18_72 rules A and
 * B. PatientService also lists B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PreConceptionFolicAcid_Edits : cEdits
    {
        public MADE_DAD_PreConceptionFolicAcid_Edits(IModule module)
        {
            Include(new MADE_DAD_PreConceptionalFolicAcid_M18_72_A(module));
            Include(new MADE_DAD_PreConceptionalFolicAcid_M18_72_B(module));
        }
    }
}

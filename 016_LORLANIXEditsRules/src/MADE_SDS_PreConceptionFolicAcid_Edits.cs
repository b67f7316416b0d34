/*
 * Collects the two M18_72 pre-conception folic acid rules, each created for the given module, into
 * one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PreConceptionFolicAcid_Edits : cEdits
    {
        public MADE_SDS_PreConceptionFolicAcid_Edits(IModule module)
        {
            Include(new MADE_SDS_PreConceptionalFolicAcid_M18_72_A(module, false));
            Include(new MADE_SDS_PreConceptionalFolicAcid_M18_72_B(module, false));
        }
    }
}

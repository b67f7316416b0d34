/*
 * Collects the two M18_73 post-conception folic acid rules, each created for the given module,
 * into one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PostConceptionFolicAcid_Edits : cEdits
    {
        public MADE_SDS_PostConceptionFolicAcid_Edits(IModule module)
        {
            Include(new MADE_SDS_PostConceptionalFolicAcid_M18_73_A(module, false));
            Include(new MADE_SDS_PostConceptionalFolicAcid_M18_73_B(module, false));
        }
    }
}

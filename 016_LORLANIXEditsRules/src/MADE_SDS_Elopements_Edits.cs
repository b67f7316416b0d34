/*
 * Collects the three M15_60 elopement rules, A to C, each created new for the given module, into
 * one edit set through Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Elopements_Edits : cEdits
    {
        public MADE_SDS_Elopements_Edits(IModule module)
        {
            Include(new MADE_SDS_Elopements_M15_60_A(module, false));
            Include(new MADE_SDS_Elopements_M15_60_B(module, false));
            Include(new MADE_SDS_Elopements_M15_60_C(module, false));
        }
    }
}

/*
 * Groups two edit rules, each newly built on the given module with false:
 * SDS_TransfusionIndicator_17_01_05_A and SDS_AntiInhibitorCoagulant_FEIBA_17_13_05.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_AntiInhibitorCoagulant_Edits : cEdits
    {
        public SDS_AntiInhibitorCoagulant_Edits(IModule module)
        {
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_AntiInhibitorCoagulant_FEIBA_17_13_05(module, false));
        }

    }
}

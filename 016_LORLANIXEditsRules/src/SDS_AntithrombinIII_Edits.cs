/*
 * Pairs the shared SDS_TransfusionIndicator_17_01_05_A rule with SDS_AntithrombinIII_17_14_05,
 * both built on the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_AntithrombinIII_Edits : cEdits
    {
        public SDS_AntithrombinIII_Edits(IModule module)
        {
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_AntithrombinIII_17_14_05(module, false));
        }

    }
}

/*
 * Collects the two M18_65 newborn weight rules into one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Weight_Edits : cEdits
    {
        public MADE_SDS_Weight_Edits(IModule module)
        {
            Include(new MADE_SDS_NewbornWeight_M18_65_A(module, false));
            Include(new MADE_SDS_NewbornWeight_M18_65_B(module, false));
            // The gestation C rule, also in the gestation set.
            Include(new MADE_SDS_Gestation_M30_72_C(module, false));
        }
    }
}

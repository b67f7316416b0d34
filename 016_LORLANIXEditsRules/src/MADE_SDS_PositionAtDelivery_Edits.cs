/*
 * Collects the three M30_74 position rules, A to C, each built new for the given module, into one
 * edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PositionAtDelivery_Edits : cEdits
    {
        public MADE_SDS_PositionAtDelivery_Edits(IModule module)
        {
            Include(new MADE_SDS_Position_M30_74_A(module, false));
            Include(new MADE_SDS_Position_M30_74_B(module, false));
            Include(new MADE_SDS_Position_M30_74_C(module, false));
        }
    }
}

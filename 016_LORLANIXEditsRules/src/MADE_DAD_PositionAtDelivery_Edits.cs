/*
 * Collects the three Position edits A, B and C, each built on the given module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PositionAtDelivery_Edits : cEdits
    {
        public MADE_DAD_PositionAtDelivery_Edits(IModule module)
        {
			Include(new MADE_DAD_Position_M30_74_A(module,false));
			Include(new MADE_DAD_Position_M30_74_B(module,false));
			Include(new MADE_DAD_Position_M30_74_C(module,false));
        }
    }
}

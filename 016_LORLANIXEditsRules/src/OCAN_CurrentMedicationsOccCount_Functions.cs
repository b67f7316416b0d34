/*
 * Holds OCAN_SetCurrentMedicationsOccCount; the factory returns this class for both FK603004 and
 * FK603002.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_CurrentMedicationsOccCount_Functions : cFunctions
    {
        public OCAN_CurrentMedicationsOccCount_Functions(IModule module)
        {
            Include(new OCAN_SetCurrentMedicationsOccCount(module));
        }
    }
}

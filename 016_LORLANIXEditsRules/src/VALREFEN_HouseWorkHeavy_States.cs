/*
 * Bundles the HouseWorkHeavy rule with the DischReason rule, the same pairing the light-housework
 * and meal-preparation groups use.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_HouseWorkHeavy_States : cStates
    {
        public VALREFEN_HouseWorkHeavy_States(IModule module)
        {
            Include(new VALREFEN_HouseWorkHeavy(module));
            Include(new VALREFEN_DischReason(module));
        }
    }
}

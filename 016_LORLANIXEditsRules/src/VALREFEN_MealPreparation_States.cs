/*
 * Bundles the MealPreparation rule with the DischReason rule, the same pairing that both housework
 * groups use.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_MealPreparation_States : cStates
    {
        public VALREFEN_MealPreparation_States(IModule module)
        {
            Include(new VALREFEN_MealPreparation(module));
            Include(new VALREFEN_DischReason(module));
        }
    }
}

/*
 * Bundles the HouseWorkLight rule with the DischReason rule, matching the heavy-housework and
 * meal-preparation groups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_HouseWorkLight_States : cStates
    {
        public VALREFEN_HouseWorkLight_States(IModule module)
        {
            Include(new VALREFEN_HouseWorkLight(module));
            Include(new VALREFEN_DischReason(module));
        }
    }
}

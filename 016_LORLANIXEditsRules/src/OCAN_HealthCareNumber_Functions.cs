/*
 * Holds only OCAN_SetIssuingTerritory, built on the given module, for key FK600214.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_HealthCareNumber_Functions : cFunctions
    {
        public OCAN_HealthCareNumber_Functions(IModule module)
        {
            Include(new OCAN_SetIssuingTerritory(module));
        }
    }
}

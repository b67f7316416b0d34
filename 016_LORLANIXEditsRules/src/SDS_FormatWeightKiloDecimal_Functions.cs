/*
 * Builds one SDS_FormatWeightKiloDecimal rule on the given module and passes it to the inherited
 * Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_FormatWeightKiloDecimal_Functions : cFunctions
    {
        public SDS_FormatWeightKiloDecimal_Functions(IModule module)
        {
            Include(new SDS_FormatWeightKiloDecimal(module));
        }
    }

}

/*
 * Builds one SDS_FormatHeightDecimal rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_FormatHeightDecimal_Functions : cFunctions
    {
        public SDS_FormatHeightDecimal_Functions(IModule module)
        {
            Include(new SDS_FormatHeightDecimal(module));
        }
    }

}

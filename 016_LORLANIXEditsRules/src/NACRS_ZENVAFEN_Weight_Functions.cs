/*
 * Bundles the single NACRS_ZENVAFEN_FormatWeightKilo rule, which the factory returns for key
 * FK32610.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_Weight_Functions : cFunctions
    {
        public NACRS_ZENVAFEN_Weight_Functions(IModule module)
        {
            Include(new NACRS_ZENVAFEN_FormatWeightKilo(module));
        }
    }


}

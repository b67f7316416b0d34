/*
 * Bundles NACRS_ZENVAFEN_DrugDeliveryOccCount alone for key FK32623; the FK32624 set is built from
 * the same rule.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_DrugDeliveryOccCount_Functions : cFunctions
    {
        public NACRS_ZENVAFEN_DrugDeliveryOccCount_Functions(IModule module)
        {
            Include(new NACRS_ZENVAFEN_DrugDeliveryOccCount(module));
        }
    }


}

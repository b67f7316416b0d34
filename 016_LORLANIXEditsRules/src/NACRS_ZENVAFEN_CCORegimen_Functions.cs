/*
 * Bundles only NACRS_ZENVAFEN_DrugDeliveryOccCount for key FK32624, the same single rule that the
 * FK32623 set holds.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_CCORegimen_Functions : cFunctions
    {
        public NACRS_ZENVAFEN_CCORegimen_Functions(IModule module)
        {
            Include(new NACRS_ZENVAFEN_DrugDeliveryOccCount(module));
        }
    }


}

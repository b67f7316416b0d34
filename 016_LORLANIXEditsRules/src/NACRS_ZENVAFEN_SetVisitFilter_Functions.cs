/*
 * Bundles NACRS_ZENVAFEN_SetVisitFilter alone; the factory returns a new instance for each of
 * FK30102, FK30104 and FK30036.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_SetVisitFilter_Functions : cFunctions
    {
        public NACRS_ZENVAFEN_SetVisitFilter_Functions(IModule module)
        {
            Include(new NACRS_ZENVAFEN_SetVisitFilter(module));
        }
    }


}

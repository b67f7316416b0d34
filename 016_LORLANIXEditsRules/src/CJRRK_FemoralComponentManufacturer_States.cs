/*
 * Builds the femoral manufacturer field's state set by including the other-manufacturer,
 * product-number and lot-number states, each created with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentManufacturer_States : cStates
    {
        public CJRRK_FemoralComponentManufacturer_States(IModule module)
        {
            Include(new CJRRK_FemoralComponentManufacturerOtherState(module, false));
            Include(new CJRRK_FemoralComponentProductNumberState(module, false));
            Include(new CJRRK_FemoralComponentLotNumberState(module, false));
        }
    }
}

/*
 * Builds the tibial component manufacturer's state set by including the other-manufacturer,
 * product-number and lot-number states, each created with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentManufacturer_States : cStates
    {
        public CJRRK_TibialComponentManufacturer_States(IModule module)
        {
            Include(new CJRRK_TibialComponentManufacturerOtherState(module, false));
            Include(new CJRRK_TibialComponentProductNumberState(module, false));
            Include(new CJRRK_TibialComponentLotNumberState(module, false));
        }
    }
}

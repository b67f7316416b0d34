/*
 * Builds the patellar manufacturer field's state set by including the other-manufacturer,
 * product-number and lot-number states, each created with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentManufacturer_States : cStates
    {
        public CJRRK_PatellarComponentManufacturer_States(IModule module)
        {
            Include(new CJRRK_PatellarComponentManufacturerOtherState(module, false));
            Include(new CJRRK_PatellarComponentProductNumberState(module, false));
            Include(new CJRRK_PatellarComponentLotNumberState(module, false));
        }
    }
}

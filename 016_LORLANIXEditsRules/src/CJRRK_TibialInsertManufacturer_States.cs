/*
 * Builds the tibial insert manufacturer's state set from the other-manufacturer, product-number
 * and lot-number states, each created with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertManufacturer_States : cStates
    {
        public CJRRK_TibialInsertManufacturer_States(IModule module)
        {
            Include(new CJRRK_TibialInsertManufacturerOtherState(module, false));
            Include(new CJRRK_TibialInsertProductNumberState(module, false));
            Include(new CJRRK_TibialInsertLotNumberState(module, false));
        }
    }
}

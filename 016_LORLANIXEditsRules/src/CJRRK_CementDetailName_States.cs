/*
 * Builds the cement name field's state set by including the other-name, product-number and
 * lot-number states, each created with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailName_States : cStates
    {
        public CJRRK_CementDetailName_States(IModule module)
        {
            Include(new CJRRK_CementDetailsNameOtherState(module, false));
            Include(new CJRRK_CementDetailsProductNumberState(module, false));
            Include(new CJRRK_CementDetailsLotNumberState(module, false));
        }
    }
}

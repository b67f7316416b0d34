/*
 * Built for key FK41205; the module is accepted, but the empty constructor body includes no
 * states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AcetabularComponentManufacturerOther_States : cStates
    {
        public CJRRH_AcetabularComponentManufacturerOther_States(
            IModule module)
        {
        }
    }
}

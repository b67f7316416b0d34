/*
 * State set for the tibial insert other-manufacturer field, created with no included states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertManufacturerOther_States : cStates
    {
        public CJRRK_TibialInsertManufacturerOther_States(IModule module)
        {
        }
    }
}

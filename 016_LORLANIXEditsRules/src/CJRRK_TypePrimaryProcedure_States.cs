/*
 * Builds the primary-procedure state set from four component manufacturer states: femoral, tibial
 * component, tibial insert and patellar. Each is created with true, unlike the false used inside
 * those components' own sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_TypePrimaryProcedure_States : cStates
    {
        public CJRRK_TypePrimaryProcedure_States(IModule module) 
        {
            Include(new CJRRK_FemoralComponentManufacturerState(module, true));
            Include(new CJRRK_TibialComponentManufacturerState(module, true));
            Include(new CJRRK_TibialInsertManufacturerState(module, true));
            Include(new CJRRK_PatellarComponentManufacturerState(module, true));
        }
    }
}

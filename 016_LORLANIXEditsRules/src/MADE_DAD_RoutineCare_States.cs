/*
 * Holds the six MADE_DAD states that follow RoutineCare in the other state lists, from
 * FreeFlowOxygen through ChestCompressions; the factory returns this set for the FK12105 key.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_RoutineCare_States : cStates
    {
        public MADE_DAD_RoutineCare_States(IModule module)
        {
            Include(new MADE_DAD_FreeFlowOxygen(module, false));
            Include(new MADE_DAD_BagVentilation(module, false));
            Include(new MADE_DAD_IntubationNotMeconium(module, false));
            Include(new MADE_DAD_MedicationResuscitation(module, false));
            Include(new MADE_DAD_NarconMaloxone(module, false));
            Include(new MADE_DAD_ChestCompressions(module, false));
        }
    }
}

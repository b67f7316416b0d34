/*
 * Builds the MADE_DAD state set that MADE_DAD_StatesFactory returns for both FK10305 and FK10306,
 * so the two keys yield equal but separate collections. Each of the seventeen states receives the
 * same module and false, and is passed to the inherited Include in the order listed.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_EntryCode_States : cStates
    {
        public MADE_DAD_EntryCode_States(IModule module)
        {
            Include(new MADE_DAD_ERArrivalDate(module, false));
            Include(new MADE_DAD_ERArrivalTime(module, false));
            // From here to the end, the list repeats the entries of MADE_DAD_AbstractType_States
            // that follow its first one.
            Include(new MADE_DAD_PresentationAtDelivery(module, false));
            Include(new MADE_DAD_PositionAtDelivery(module, false));
            Include(new MADE_DAD_RoutineCare(module, false));
            Include(new MADE_DAD_FreeFlowOxygen(module, false));
            Include(new MADE_DAD_BagVentilation(module, false));
            Include(new MADE_DAD_IntubationNotMeconium(module, false));
            Include(new MADE_DAD_MedicationResuscitation(module, false));
            Include(new MADE_DAD_NarconMaloxone(module, false));
            Include(new MADE_DAD_ChestCompressions(module, false));
            Include(new MADE_DAD_Feeding(module, false));
            Include(new MADE_DAD_Meconium(module, false));
            Include(new MADE_DAD_Apgar1Min(module, false));
            Include(new MADE_DAD_Apgar5Min(module, false));
            Include(new MADE_DAD_Gestation(module, false));
            Include(new MADE_DAD_MotherPHIN(module, false));
        }
    }
}

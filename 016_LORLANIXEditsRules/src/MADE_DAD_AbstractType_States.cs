/*
 * Groups sixteen MADE_DAD rule states into one cStates collection, which MADE_DAD_StatesFactory
 * returns for the FK10602 key. The constructor builds each state from the module it is given, with
 * false as the second argument, and passes every instance to the inherited Include in the order
 * written.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AbstractType_States : cStates
    {
        public MADE_DAD_AbstractType_States(IModule module)
        {
            // The fifteen entries after this one match, in the same order, the last fifteen
            // entries of MADE_DAD_EntryCode_States.
            Include(new MADE_DAD_AbstractType(module, false));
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

/*
 * Assembles the largest MADE_DAD state set, thirty-nine states, which MADE_DAD_StatesFactory
 * returns for the FK10903 key. Every state is built from the same module with false as its second
 * argument and passed to the inherited Include in the order listed. A blank line splits the list
 * into a first group of nineteen states and a second group of twenty.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PatientService_States : cStates
    {
        public MADE_DAD_PatientService_States(IModule module)
        {
            // Elopements and LeaveCertificates are the same pair that
            // MADE_DAD_AdmitCategory_States includes.
            Include(new MADE_DAD_Elopements(module, false));
            Include(new MADE_DAD_LeaveCertificates(module, false));
            Include(new MADE_DAD_AnestheticLabor(module, false));
            Include(new MADE_DAD_PrenatalVisitDate(module, false));
            // Both the _old and the current prenatal visit count states are included one after the
            // other, so each is created for this key.
            Include(new MADE_DAD_NumberPrenatalVisits_old(module, false));
            Include(new MADE_DAD_NumberPrenatalVisits(module, false));
            Include(new MADE_DAD_Gravida(module, false));
            Include(new MADE_DAD_Para(module, false));
            Include(new MADE_DAD_Weight(module, false));
            Include(new MADE_DAD_Education(module, false));
            Include(new MADE_DAD_SmokingPerDay(module, false));
            Include(new MADE_DAD_SmokingDuringPregnancy(module, false));
            // SmokingQuitDate and AlcoholQuitDate below are also the only entries of
            // MADE_DAD_SmokingInPregnancy_States and MADE_DAD_AlcoholDuringPregnancy_States.
            Include(new MADE_DAD_SmokingQuitDate(module, false));
            Include(new MADE_DAD_AlcoholDuringPregnancy(module, false));
            Include(new MADE_DAD_AlcoholQuitDate(module, false));
            Include(new MADE_DAD_DaysAlcoholConsumed(module, false));
            Include(new MADE_DAD_DrinksPerDay(module, false));
            Include(new MADE_DAD_PreConceptionFolicAcid(module, false));
            Include(new MADE_DAD_PostConceptionFolicAcid(module, false));

            Include(new MADE_DAD_FirstStageDate(module, false));
            Include(new MADE_DAD_FirstStageTime(module, false));
            Include(new MADE_DAD_SecondStageDate(module, false));
            Include(new MADE_DAD_SecondStageTime(module, false));
            // As with the visit counts, the _old presentation state sits beside the current one.
            // From MADE_DAD_PresentationAtDelivery onward, the entries match the tail of
            // MADE_DAD_AbstractType_States.
            Include(new MADE_DAD_PresentationAtDelivery_old(module, false));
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

/*
 * Gathers eleven ZENVAFEN radiation states into one collection, each created for the same module
 * with the flag true and added in the order listed. NACRS_StatesFactory builds this collection for
 * key FK32606.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_RadiationInformation_States : cStates
    {
        public NACRS_ZENVAFEN_RadiationInformation_States(IModule module)
        {
            // Every state here gets true, unlike the smoking set built for FK32662, which passes
            // false to all three of its states.
            Include(new NACRS_ZENVAFEN_CourseOfRadiationTreatmentState(module, true));
            Include(new NACRS_ZENVAFEN_CourseCompleteFlagState(module, true));
            Include(new NACRS_ZENVAFEN_NHPIPCodeState(module, true));
            Include(new NACRS_ZENVAFEN_BodyRegionCodeState(module, true));
            Include(new NACRS_ZENVAFEN_DosePerFractionState(module, true));
            Include(new NACRS_ZENVAFEN_IntentOfRadiationTreatmentState(module, true));
            Include(new NACRS_ZENVAFEN_DecisionToTreatDateState(module, true));
            Include(new NACRS_ZENVAFEN_ReadyToTreatDateState(module, true));
            Include(new NACRS_ZENVAFEN_UrgencyCategoryState(module, true));
            Include(new NACRS_ZENVAFEN_TreatmentUnitNameState(module, true));
            Include(new NACRS_ZENVAFEN_RTProtocolState(module, true));
        }
    }
}

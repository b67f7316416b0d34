/*
 * Gathers twenty-seven states for a cancer care visit through the inherited Include, each built
 * from the same module; seven of them pass the flag true and the other twenty pass false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_CancerCareVisit_States : cStates
    {
        public NACRS_ZENVAFEN_CancerCareVisit_States(IModule module)
        {
            // The first twelve, from the cancer care visit state through systemic drug delivery
            // counts, all take flag false.
            Include(new NACRS_ZENVAFEN_CancerCareVisitState(module, false));
            Include(new NACRS_ZENVAFEN_VisitProgramCodeState(module, false));
            Include(new NACRS_ZENVAFEN_ZENVAFENVisitTypeState(module, false));
            Include(new NACRS_ZENVAFEN_InpatientFlagState(module, false));
            Include(new NACRS_ZENVAFEN_SystemicDrugDeliveryState(module, false));
            Include(new NACRS_ZENVAFEN_RadiationReviewFlagState(module, false));
            Include(new NACRS_ZENVAFEN_ChemoFlagState(module, false));
            Include(new NACRS_ZENVAFEN_ClinicalTrialFlagState(module, false));
            Include(new NACRS_ZENVAFEN_HealthCareProviderNumberState(module, false));
            Include(new NACRS_ZENVAFEN_WeightState(module, false));
            Include(new NACRS_ZENVAFEN_CMIR_SeverityState(module, false));
            Include(new NACRS_ZENVAFEN_SystemicDrugDeliveryCountsState(module, false));
            // These seven states, from the CCO regimen through measurement unit, are the only ones
            // in this list built with flag true.
            Include(new NACRS_ZENVAFEN_CCORegimenState(module, true));
            Include(new NACRS_ZENVAFEN_CCODrugCodeState(module, true));
            Include(new NACRS_ZENVAFEN_CCMDINState(module, true));
            Include(new NACRS_ZENVAFEN_DrugOriginFlagState(module, true));
            Include(new NACRS_ZENVAFEN_BodySurfaceAreaState(module, true));
            Include(new NACRS_ZENVAFEN_DoseAdministeredState(module, true));
            Include(new NACRS_ZENVAFEN_MeasurementUnitState(module, true));
            // From route onward the flag returns to false, covering intent of treatment, line of
            // therapy and the arrived-by-not-treated flag.
            Include(new NACRS_ZENVAFEN_RouteState(module, false));
            Include(new NACRS_ZENVAFEN_IntentOfSystemicTreatmentState(module, false));
            Include(new NACRS_ZENVAFEN_LineOfTherapyState(module, false));
            Include(new NACRS_ZENVAFEN_ArrivedByNotTreatedFlagState(module, false));
            // The four Somke states, indicator, advised, referral and ask date, close the list
            // with flag false.
            Include(new NACRS_ZENVAFEN_SomkeIndicatorState(module, false));
            Include(new NACRS_ZENVAFEN_SomkeAdvisedState(module, false));
            Include(new NACRS_ZENVAFEN_SomkeReferralState(module, false));
            Include(new NACRS_ZENVAFEN_SomkeAskDateState(module, false));
        }
    }
}

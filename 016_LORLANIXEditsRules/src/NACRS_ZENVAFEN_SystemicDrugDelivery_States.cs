/*
 * Collects the thirteen ZENVAFEN systemic drug-delivery states that NACRS_StatesFactory returns
 * for key FK32607. All of them are created for the same module and added in the order listed.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_SystemicDrugDelivery_States : cStates
    {
        public NACRS_ZENVAFEN_SystemicDrugDelivery_States(IModule module)
        {
            // The counts state and the last five states take false. The seven from CCORegimen
            // through MeasurementUnit take true.
            Include(new NACRS_ZENVAFEN_SystemicDrugDeliveryCountsState(module, false));
            Include(new NACRS_ZENVAFEN_CCORegimenState(module, true));
            Include(new NACRS_ZENVAFEN_CCODrugCodeState(module, true));
            Include(new NACRS_ZENVAFEN_CCMDINState(module, true));
            Include(new NACRS_ZENVAFEN_DrugOriginFlagState(module, true));
            Include(new NACRS_ZENVAFEN_BodySurfaceAreaState(module, true));
            Include(new NACRS_ZENVAFEN_DoseAdministeredState(module, true));
            Include(new NACRS_ZENVAFEN_MeasurementUnitState(module, true));
            Include(new NACRS_ZENVAFEN_RouteState(module, false));
            Include(new NACRS_ZENVAFEN_IntentOfSystemicTreatmentState(module, false));
            Include(new NACRS_ZENVAFEN_LineOfTherapyState(module, false));
            Include(new NACRS_ZENVAFEN_CMIR_SeverityState(module, false));
            Include(new NACRS_ZENVAFEN_ArrivedByNotTreatedFlagState(module, false));
        }
    }
}

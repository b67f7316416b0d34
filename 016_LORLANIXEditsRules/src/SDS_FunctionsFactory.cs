/*
 * Turns a field key string into a newly built functions object for that field, handing each one
 * the module that the factory got when it was constructed. The constructor stores the module, and
 * Create switches on the key, builds the matching SDS_*_Functions type with that module and
 * returns it as IFunctions. Nothing is cached, so every call makes a fresh object and the stored
 * module is the only state those objects share. A key with no case, including a null key, gives
 * back null rather than throwing.
 */
#region namespaces

using LORLANIX.ClassInterfaces;

#endregion namespaces

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Class declaration
    /// </summary>
    public class SDS_FunctionsFactory : IFunctionsFactory
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        public SDS_FunctionsFactory(IModule module)
        {
            // The module is kept once here and passed unchanged to every object that Create
            // builds, so all functions objects from one factory work against the same module
            // instance.
            Module = module;
        }
        /// <summary>
        /// Properties
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Create method returns all the field element functions
        /// </summary>
        /// <param name="fieldKey"></param>
        /// <returns></returns>
        public IFunctions Create(string fieldKey)
        {
            // Starting at null is what makes an unmatched key come back as null: no default branch
            // assigns it. The declared type is cFunctions while Create returns IFunctions, so each
            // type built below has to fit cFunctions, and cFunctions has to convert to IFunctions
            // for the return to compile.
            cFunctions? systemFunction = null; // The variable to be returned

            // A C# string switch matches exact, case-sensitive text, so "fk20004" or "FK20004 "
            // with a trailing space hits no case and leads to a null result. A null fieldKey also
            // matches no case label and ends the same way.
            switch (fieldKey)
            {
                // Each case calls new on every pass, so there is no reuse. For example, two calls
                // to Create("FK20004") give two separate SDS_ModuleLink_Functions objects that
                // both hold the same Module.
                case "FK20004": { systemFunction = new SDS_ModuleLink_Functions(Module); } break;
                case "FK20020": { systemFunction = new SDS_ChartNumber_Functions(Module); } break;
                case "FK20032": { systemFunction = new SDS_UserDescription_Functions(Module); } break;
                case "FK20014": { systemFunction = new SDS_InstitutionNumber_Functions(Module); } break;
                case "FK20104": { systemFunction = new SDS_PostalCode_Functions(Module); } break;
                case "FK20106": { systemFunction = new SDS_Gender_Functions(Module); } break;
                case "FK20109": { systemFunction = new SDS_BirthDate_Functions(Module); } break;
                case "FK20302": { systemFunction = new SDS_AdmitDate_Functions(Module); } break;
                case "FK20303": { systemFunction = new SDS_AdmitTime_Functions(Module); } break;
                case "FK20304": { systemFunction = new SDS_InstitutionFrom_Functions(Module); } break;
                case "FK20305": { systemFunction = new SDS_AdmitCategory_Functions(Module); } break;
                case "FK20306": { systemFunction = new SDS_EntryCode_Functions(Module); } break;
                case "FK20309": { systemFunction = new SDS_DatePatientLeftED_Functions(Module); } break;
                case "FK20310": { systemFunction = new SDS_TimePatientLeftED_Functions(Module); } break;
                case "FK20402": { systemFunction = new SDS_DischargeDate_Functions(Module); } break;
                case "FK20403": { systemFunction = new SDS_DischargeTime_Functions(Module); } break;
                case "FK20404": { systemFunction = new SDS_InstitutionTo_Functions(Module); } break;
                case "FK20405": { systemFunction = new SDS_DischargeDisposition_Functions(Module); } break;
                case "FK20602": { systemFunction = new SDS_MADE_AbstractType_Functions(Module); } break;
                // The order of the case labels has no effect on the result. C# rejects duplicate
                // labels at compile time, so any one key picks exactly one branch however the
                // cases are arranged.
                case "FK20803": { systemFunction = new SDS_TransferWorksheetService_Functions(Module); } break;
                case "FK20813": { systemFunction = new SDS_TransferWorksheetOccCount_Functions(Module); } break;
                case "FK20805": { systemFunction = new SDS_TransferWorksheetDays_Functions(Module); } break;
                case "FK20809": { systemFunction = new SDS_TransferWorksheetDateIn_Functions(Module); } break;
                case "FK20810": { systemFunction = new SDS_TransferWorksheetTimeIn_Functions(Module); } break;
                case "FK20811": { systemFunction = new SDS_TransferWorksheetDateOut_Functions(Module); } break;
                case "FK20812": { systemFunction = new SDS_TransferWorksheetTimeOut_Functions(Module); } break;
                case "FK20814": { systemFunction = new SDS_MADEProviderNumber_Functions(Module); } break;
                case "FK20912": { systemFunction = new SDS_PatientServiceOccCount_Functions(Module); } break;
                case "FK20903": { systemFunction = new SDS_PatientService_Functions(Module); } break;
                case "FK20905": { systemFunction = new SDS_PatientServiceDays_Functions(Module); } break;
                case "FK20908": { systemFunction = new SDS_PatientServiceDateIn_Functions(Module); } break;
                case "FK20909": { systemFunction = new SDS_PatientServiceTimeIn_Functions(Module); } break;
                case "FK20910": { systemFunction = new SDS_PatientServiceDateOut_Functions(Module); } break;
                case "FK20911": { systemFunction = new SDS_PatientServiceTimeOut_Functions(Module); } break;
                // Keys that share leading digits sit next to each other in blocks, but the switch
                // never relies on that. A new key can go in any position, as long as the same
                // string is not already used as a label.
                case "FK21008": { systemFunction = new SDS_ProviderOccCount_Functions(Module); } break;
                case "FK21004": { systemFunction = new SDS_ProviderNumber_Functions(Module); } break;
                case "FK21005": { systemFunction = new SDS_ProviderService_Functions(Module); } break;
                case "FK21107": { systemFunction = new SDS_DiagnosisOccCount_Functions(Module); } break;
                case "FK21104": { systemFunction = new SDS_DiagnosisCode_Functions(Module); } break;
                case "FK21105": { systemFunction = new SDS_DiagnosisType_Functions(Module); } break;
                case "FK21108": { systemFunction = new SDS_SNOMED_Functions(Module); } break;
                case "FK21327": { systemFunction = new SDS_IntervOccCount_Functions(Module); } break;
                case "FK21304": { systemFunction = new SDS_InterventionEpisodeStartDate_Functions(Module); } break;
                case "FK21309": { systemFunction = new SDS_InterventionCode_Functions(Module); } break;
                case "FK21318": { systemFunction = new SDS_AnaesthetistProvider_Functions(Module); } break;
                case "FK21311": { systemFunction = new SDS_IntervAttributeStatus_Functions(Module); } break;
                case "FK21312": { systemFunction = new SDS_IntervAttributeLocation_Functions(Module); } break;
                case "FK21313": { systemFunction = new SDS_IntervAttributeExtent_Functions(Module); } break;
                case "FK21316": { systemFunction = new SDS_IntervProviderNumber_Functions(Module); } break;
                case "FK21320": { systemFunction = new SDS_OOHIndicator_Functions(Module); } break;
                case "FK21305": { systemFunction = new SDS_InterventionEpisodeStartTime_Functions(Module); } break;
                case "FK21306": { systemFunction = new SDS_InterventionEpisodeEndDate_Functions(Module); } break;
                case "FK21307": { systemFunction = new SDS_InterventionEpisodeEndTime_Functions(Module); } break;
                case "FK21721": { systemFunction = new SDS_ProjectOccCount_Functions(Module); } break;
                case "FK21703": { systemFunction = new SDS_ProjectNumber_Functions(Module); } break;
                case "FK21704": { systemFunction = new SDS_ProjectDataField1_Functions(Module); } break;
                case "FK21907": { systemFunction = new SDS_GestationalAge_Functions(Module); } break;
                case "FK22116": { systemFunction = new SDS_GestationMADE_Functions(Module); } break;
                case "FK21908": { systemFunction = new SDS_DeliveryDate_Functions(Module); } break;
                case "FK21909": { systemFunction = new SDS_DeliveryTime_Functions(Module); } break;
                case "FK21920": { systemFunction = new SDS_LaborDurationHours_Functions(Module); } break;
                case "FK22017": { systemFunction = new SDS_MADE_StartDateFirstStageLabour_Functions(Module); } break;
                case "FK22018": { systemFunction = new SDS_MADE_StartTimeFirstStageLabour_Functions(Module); } break;
                case "FK22020": { systemFunction = new SDS_MADE_StartDateSecondStageLabour_Functions(Module); } break;
                case "FK22021": { systemFunction = new SDS_MADE_StartTimeSecondStageLabour_Functions(Module); } break;
                case "FK22305": { systemFunction = new SDS_MADE_ALCReasonCode_Functions(Module); } break;
                case "FK22307": { systemFunction = new SDS_MADE_ALCOccCount_Functions(Module); } break;
                case "FK22303": { systemFunction = new SDS_MADE_DateDesignatedALC_Functions(Module); } break;
                case "FK22304": { systemFunction = new SDS_MADE_DateReassignedAcute_Functions(Module); } break;
                case "FK22404": { systemFunction = new SDS_MADE_NonALCOccCount_Functions(Module); } break;
                case "FK22405": { systemFunction = new SDS_MADE_NonALCOccCount_Functions(Module); } break;
                case "FK22504": { systemFunction = new SDS_MADE_FacilityStudyCode_Functions(Module); } break;
                case "FK22505": { systemFunction = new SDS_MADE_FacilityStudyOccCount_Functions(Module); } break;
                case "FK22012": { systemFunction = new SDS_MADE_AlcoholUseDuringPregnancy_Functions(Module); } break;
                case "FK22105": { systemFunction = new SDS_MADE_RoutineCare_Functions(Module); } break;
                // These last keys sit outside the numeric order of the ones above. This is
                // harmless, since matching depends only on the exact key text.
                case "FK20120": { systemFunction = new SDS_FormatWeightKiloDecimal_Functions(Module); } break;
                case "FK20119": { systemFunction = new SDS_FormatHeightDecimal_Functions(Module); } break;
                case "FK21331": { systemFunction = new SDS_IntervJointIdentifier_Functions(Module); } break;

            }

            // For a key with no case, systemFunction is still null at this point. The ! only
            // silences the compiler's nullable warning and does not change the value, so
            // Create("FK99999") returns null typed as a non-nullable IFunctions. Callers must
            // either pass only the keys listed above or check the result before using it.
            return systemFunction!;
        }
    }
}

/*
 * Maps a NACRS field key to the states class registered for it and builds a new instance of that
 * class for the factory's module on every call. Most keys name their own class, while thirty keys
 * share the cancer-care visit class. Nothing is cached. A key with no case yields null.
 * NACRS_RuleSetFactory creates a new instance of this factory for each Create(field) call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Every states object that Create builds receives this module until the setter replaces
        /// it.
        /// </summary>
        public NACRS_StatesFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The getter is private and the setter public. A caller can swap the module between Create
        /// calls, and only objects built afterwards see the new module.
        /// </summary>
        public IModule Module { private get; set; }

        /// <summary>
        /// The key is matched exactly against the case strings, so a difference in letter case or
        /// spacing misses. A null key or any unlisted key skips every case and returns null, so
        /// callers must check the result. Two calls with one key give two separate objects.
        /// </summary>
        public IStates Create(string fieldKey)
        {
            IStates states = null;

            // Case order has no effect on the result. The compiler rejects duplicate labels, so
            // each key can match only one case.
            switch (fieldKey)
            {
                case "FK39996":
                    states = new NACRS_AbstractProfileName_States(Module);
                    break;
                // FK30012 to FK30022 each have their own class. FK30018 and FK30019 fall between
                // the cases and return null.
                case "FK30012":
                    states = new NACRS_RegionID_States(Module);
                    break;
                case "FK30013":
                    states = new NACRS_HospitalID_States(Module);
                    break;
                case "FK30014":
                    states = new NACRS_ReportingProvince_States(Module);
                    break;
                case "FK30015":
                    states = new NACRS_ReportingFacility_States(Module);
                    break;
                case "FK30016":
                    states = new NACRS_SubmissionFiscalYear_States(Module);
                    break;
                case "FK30017":
                    states = new NACRS_SubmissionPeriod_States(Module);
                    break;
                case "FK30020":
                    states = new NACRS_AbstractIdentificationNumber_States(Module);
                    break;
                case "FK30021":
                    states = new NACRS_CoderNumber_States(Module);
                    break;
                case "FK30022":
                    states = new NACRS_ChartNumber_States(Module);
                    break;
                // FK30102 to FK30112 each map to one class. FK30110 has no case and returns null.
                case "FK30102":
                    states = new NACRS_HealthCareNumber_States(Module);
                    break;
                case "FK30103":
                    states = new NACRS_HCNVersion_States(Module);
                    break;
                case "FK30104":
                    states = new NACRS_HCNProvince_States(Module);
                    break;
                case "FK30105":
                    states = new NACRS_ResponsibilityPayment_States(Module);
                    break;
                case "FK30106":
                    states = new NACRS_PostalCode_States(Module);
                    break;
                case "FK30107":
                    states = new NACRS_ResidenceCode_States(Module);
                    break;
                case "FK30108":
                    states = new NACRS_Gender_States(Module);
                    break;
                case "FK30109":
                    states = new NACRS_BirthDate_States(Module);
                    break;
                case "FK30111":
                    states = new NACRS_LivingArrangement_States(Module);
                    break;
                case "FK30112":
                    states = new NACRS_ResidenceType_States(Module);
                    break;
                case "FK30202":
                    states = new NACRS_AdmitAmbulance_States(Module);
                    break;
                // Dates and times come in pairs whose time key is the date key plus one:
                // 30204/30205, 30206/30207, 30210/30211, 30214/30215 and 30216/30217.
                case "FK30204":
                    states = new NACRS_ArrivalDate_States(Module);
                    break;
                case "FK30205":
                    states = new NACRS_ArrivalTime_States(Module);
                    break;
                case "FK30206":
                    states = new NACRS_TriageDate_States(Module);
                    break;
                case "FK30207":
                    states = new NACRS_TriageTime_States(Module);
                    break;
                case "FK30210":
                    states = new NACRS_RegistrationDate_States(Module);
                    break;
                case "FK30211":
                    states = new NACRS_RegistrationTime_States(Module);
                    break;
                case "FK30214":
                    states = new NACRS_AmbulanceArrivalDate_States(Module);
                    break;
                case "FK30215":
                    states = new NACRS_AmbulanceArrivalTime_States(Module);
                    break;
                case "FK30216":
                    states = new NACRS_AmbulanceTransferDate_States(Module);
                    break;
                case "FK30217":
                    states = new NACRS_AmbulanceTransferTime_States(Module);
                    break;
                // The same date-then-time pairing holds here: FK30305/FK30306 and FK30307/FK30308.
                case "FK30305":
                    states = new NACRS_DispositionDate_States(Module);
                    break;
                case "FK30306":
                    states = new NACRS_DispositionTime_States(Module);
                    break;
                case "FK30307":
                    states = new NACRS_DatePatientLeftED_States(Module);
                    break;
                case "FK30308":
                    states = new NACRS_TimePatientLeftED_States(Module);
                    break;
                case "FK30403":
                    states = new NACRS_AmbulatoryRegistrationNumber_States(Module);
                    break;
                case "FK30404":
                    states = new NACRS_AmbulatoryRegistrationSequence_States(Module);
                    break;
                case "FK30405":
                    states = new NACRS_VisitMISCode_States(Module);
                    break;
                case "FK30409":
                    states = new NACRS_VisitDisposition_States(Module);
                    break;
                case "FK30417":
                    states = new NACRS_EDVisitIndicator_States(Module);
                    break;
                // Initial-assessment keys pair the same way, FK30502/FK30503 and FK30510/FK30511.
                // FK30508 and FK30513 sit between and after these pairs with classes of their own.
                case "FK30502":
                    states = new NACRS_PhysicianInitialAssessmentDate_States(Module);
                    break;
                case "FK30503":
                    states = new NACRS_PhysicianInitialAssessmentTime_States(Module);
                    break;
                case "FK30508":
                    states = new NACRS_SubmissionLevelCode_States(Module);
                    break;
                case "FK30510":
                    states = new NACRS_NonPhysicianInitialAssessmentDate_States(Module);
                    break;
                case "FK30511":
                    states = new NACRS_NonPhysicianInitialAssessmentTime_States(Module);
                    break;
                case "FK30513":
                    states = new NACRS_NonPhysicianInitialAssessmentService_States(Module);
                    break;
                case "FK30603":
                    states = new NACRS_ProviderType_States(Module);
                    break;
                case "FK30605":
                    states = new NACRS_ProviderService_States(Module);
                    break;
                case "FK30704":
                    states = new NACRS_ProblemCode_States(Module);
                    break;
                // Intervention keys run from FK30804 to FK30828. Numbers inside that run without a
                // case, such as FK30807, return null.
                case "FK30804":
                    states = new NACRS_InterventionStartDate_States(Module);
                    break;
                case "FK30805":
                    states = new NACRS_InterventionStartTime_States(Module);
                    break;
                case "FK30806":
                    states = new NACRS_InterventionCode_States(Module);
                    break;
                case "FK30808":
                    states = new NACRS_IntervAttributeStatus_States(Module);
                    break;
                case "FK30809":
                    states = new NACRS_IntervAttributeLocation_States(Module);
                    break;
                case "FK30811":
                    states = new NACRS_InterventionLocationCode_States(Module);
                    break;
                case "FK30813":
                    states = new NACRS_InterventionAnaestheticTechnique_States(Module);
                    break;
                case "FK30814":
                    states = new NACRS_OOHIndicator_States(Module);
                    break;
                case "FK30828":
                    states = new NACRS_CJRR_RevisionReason_States(Module);
                    break;
                case "FK30902":
                    states = new NACRS_BloodTransfusionIndicator_States(Module);
                    break;
                // Blood-product keys mostly step by four (FK30903, FK30907, FK30911, FK30915,
                // FK30919, then FK30928 on to FK30956), so a key such as FK30904 returns null.
                case "FK30903":
                    states = new NACRS_RedBloodCells_States(Module);
                    break;
                case "FK30907":
                    states = new NACRS_Platelets_States(Module);
                    break;
                case "FK30911":
                    states = new NACRS_Plasma_States(Module);
                    break;
                case "FK30915":
                    states = new NACRS_Albumin_States(Module);
                    break;
                case "FK30919":
                    states = new NACRS_OtherBloodProducts_States(Module);
                    break;
                // This entry uses FK11824 rather than a key from the FK309xx run around it.
                case "FK11824":
                    states = new NACRS_CryoprecipitatePlasma_States(Module);
                    break;
                case "FK30928":
                    states = new NACRS_CryosupernatantPlasma_States(Module);
                    break;
                case "FK30932":
                    states = new NACRS_IVIG_SCIG_States(Module);
                    break;
                case "FK30936":
                    states = new NACRS_Fibrinogen_States(Module);
                    break;
                case "FK30940":
                    states = new NACRS_PCC_States(Module);
                    break;
                case "FK30944":
                    states = new NACRS_FEIBA_States(Module);
                    break;
                case "FK30948":
                    states = new NACRS_AntithrombinIII_States(Module);
                    break;
                case "FK30952":
                    states = new NACRS_C1Inhibitor_States(Module);
                    break;
                case "FK30956":
                    states = new NACRS_ProteinC_OtherFactors_States(Module);
                    break;
                // Keys FK31012 to FK31018 are consecutive. FK31007 and FK31010 come before them,
                // and FK31008, FK31009 and FK31011 return null.
                case "FK31007":
                    states = new NACRS_GestationalAge_States(Module);
                    break;
                case "FK31010":
                    states = new NACRS_LastMensesDate_States(Module);
                    break;
                case "FK31012":
                    states = new NACRS_InitialOR_States(Module);
                    break;
                case "FK31013":
                    states = new NACRS_SubsequentOR_States(Module);
                    break;
                case "FK31014":
                    states = new NACRS_Sterilization_States(Module);
                    break;
                case "FK31015":
                    states = new NACRS_Complication1_States(Module);
                    break;
                case "FK31016":
                    states = new NACRS_Complication2_States(Module);
                    break;
                case "FK31017":
                    states = new NACRS_Complication3_States(Module);
                    break;
                case "FK31018":
                    states = new NACRS_ReproductiveCareComments_States(Module);
                    break;
                // Project data field numbers equal the key minus 31203: FK31204 is field 1,
                // FK31210 is 7, FK31214 is 11 and FK31220 is 17. Fields without a case, such as
                // FK31205 for field 2, return null.
                case "FK31203":
                    states = new NACRS_ProjectNumber_States(Module);
                    break;
                case "FK31204":
                    states = new NACRS_ProjectDataField1_States(Module);
                    break;
                case "FK31210":
                    states = new NACRS_ProjectDataField7_States(Module);
                    break;
                case "FK31214":
                    states = new NACRS_ProjectDataField11_States(Module);
                    break;
                case "FK31215":
                    states = new NACRS_ProjectDataField12_States(Module);
                    break;
                case "FK31217":
                    states = new NACRS_ProjectDataField14_States(Module);
                    break;
                case "FK31218":
                    states = new NACRS_ProjectDataField15_States(Module);
                    break;
                case "FK31220":
                    states = new NACRS_ProjectDataField17_States(Module);
                    break;
                // FK31302 stands alone, followed by two date/time pairs: FK31303/FK31304 for in
                // and FK31305/FK31306 for out.
                case "FK31302":
                    states = new NACRS_ClinicalDecisionUnitFlag_States(Module);
                    break;
                case "FK31303":
                    states = new NACRS_ClinicalDecisionUnitDateIn_States(Module);
                    break;
                case "FK31304":
                    states = new NACRS_ClinicalDecisionUnitTimeIn_States(Module);
                    break;
                case "FK31305":
                    states = new NACRS_ClinicalDecisionUnitDateOut_States(Module);
                    break;
                case "FK31306":
                    states = new NACRS_ClinicalDecisionUnitTimeOut_States(Module);
                    break;
                // Consult keys pair request date and time as FK31503/FK31504 and arrival as
                // FK31507/FK31508. FK31506 sits between the two pairs, and FK31505 returns null.
                case "FK31503":
                    states = new NACRS_ConsultRequestDate_States(Module);
                    break;
                case "FK31504":
                    states = new NACRS_ConsultRequestTime_States(Module);
                    break;
                case "FK31506":
                    states = new NACRS_ConsultRequestService_States(Module);
                    break;
                case "FK31507":
                    states = new NACRS_ConsultArrivalDate_States(Module);
                    break;
                case "FK31508":
                    states = new NACRS_ConsultArrivalTime_States(Module);
                    break;
                case "FK31603":
                    states = new NACRS_PresentingComplaint_States(Module);
                    break;
                case "FK31703":
                    states = new NACRS_EDDischargeDiagnosis_States(Module);
                    break;
                // FK32504 appears here next to FK32554 and FK32555, out of numeric order with the
                // FK320xx keys below. Its position has no effect on matching.
                case "FK32504":
                    states = new NACRS_EDInterventionPicklist_States(Module);
                    break;
                case "FK32554":
                    states = new NACRS_EDInvestigativeTechnology_States(Module);
                    break;
                case "FK32555":
                    states = new NACRS_EDNumberInvestigativeTechnologiesPerformed_States(Module);
                    break;
                case "FK32014":
                    states = new NACRS_MHLegalStatusUponArrivalToED_States(Module);
                    break;
                // Restraint keys interleave: occurrence n uses type key FK32013+2n and frequency
                // key FK32014+2n. For n = 1 that gives FK32015 and FK32016, and for n = 4 it gives
                // FK32021 and FK32022.
                case "FK32015":
                    states = new NACRS_RestraintTypeOcc1_States(Module);
                    break;
                case "FK32017":
                    states = new NACRS_RestraintTypeOcc2_States(Module);
                    break;
                case "FK32019":
                    states = new NACRS_RestraintTypeOcc3_States(Module);
                    break;
                case "FK32021":
                    states = new NACRS_RestraintTypeOcc4_States(Module);
                    break;
                case "FK32016":
                    states = new NACRS_FrequencyofRestraintUseOcc1_States(Module);
                    break;
                case "FK32018":
                    states = new NACRS_FrequencyofRestraintUseOcc2_States(Module);
                    break;
                case "FK32020":
                    states = new NACRS_FrequencyofRestraintUseOcc3_States(Module);
                    break;
                case "FK32022":
                    states = new NACRS_FrequencyofRestraintUseOcc4_States(Module);
                    break;
                // FK30221 and FK30313 are listed here, far from their numeric neighbours. Either
                // position would match the same way.
                case "FK30221":
                    states = new NACRS_InstitutionFromType_States(Module);
                    break;
                case "FK30313":
                    states = new NACRS_InstitutionToType_States(Module);
                    break;
                case "FK30124":
                    states = new NACRS_IndigenousIdentity_States(Module);
                    break;
                case "FK30125":
                    states = new NACRS_RacializedGroups_States(Module);
                    break;
                case "FK32564":
                    states = new NACRS_EDVS_InterventionType_States(Module);
                    break;
                case "FK32565":
                    states = new NACRS_EDVS_EDInterventionValueSet_States(Module);
                    break;
                case "FK32566":
                    states = new NACRS_EDVS_NumberEDInterventionTechnologiesPerformed_States(Module);
                    break;
                // All thirty keys from here down to FK32603 build the same
                // NACRS_ZENVAFEN_CancerCareVisit_States class, each call making its own instance.
                // Unlisted keys inside this span, such as FK32610 or FK32628, return null.
                case "FK32602":
                case "FK32626":
                case "FK32604":
                case "FK32625":
                case "FK32624":
                case "FK32608":
                case "FK32635":
                case "FK32643":
                case "FK32642":
                case "FK32648":
                case "FK32629":
                case "FK32646":
                case "FK32623":
                case "FK32627":
                case "FK32609":
                case "FK32605":
                case "FK32647":
                case "FK32632":
                case "FK32633":
                case "FK32630":
                case "FK32644":
                case "FK32641":
                case "FK32649":
                case "FK32631":
                case "FK32652":
                case "FK32621":
                case "FK32622":
                case "FK32651":
                case "FK32650":
                case "FK32603":
                    states = new NACRS_ZENVAFEN_CancerCareVisit_States(Module);
                    break;
                // FK32607 and FK32606 fall numerically inside the cancer-care span but map to
                // classes of their own.
                case "FK32607":
                    states = new NACRS_ZENVAFEN_SystemicDrugDelivery_States(Module);
                    break;
                case "FK32606":
                    states = new NACRS_ZENVAFEN_RadiationInformation_States(Module);
                    break;
                case "FK32662":
                    states = new NACRS_ZENVAFEN_SmokingCessation_States(Module);
                    break;
            }

            return states;
        }
    }
}

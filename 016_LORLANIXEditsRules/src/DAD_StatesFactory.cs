/*
 * Maps a field key string to the state set for that field and builds a new states object on every
 * call; nothing is cached, unlike the fiscal-year method factories. Create is one switch on the
 * exact key text, grouped into regions, and it returns null for any key it does not list, so
 * callers must handle null. Each states object receives the module stored at construction. Several
 * keys share one states class, and many states classes include rules for neighbouring fields, so
 * one key can produce rules that touch other fields.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Set once by the constructor and handed to every states object this factory creates.
        /// </summary>
        private IModule Module { get; set; }

        public DAD_StatesFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "fk10012", or a key with surrounding spaces,
        /// matches no case and yields null. The order of the cases does not affect the result,
        /// because the compiler requires each case label to be unique.
        /// </summary>
        public IStates Create(string fieldKey)
        {
            // Stays null when no case matches, since the switch has no default branch.
            IStates states = null;
            switch (fieldKey)
            {
                #region Header
                // Header keys map one-to-one to states classes; for example, "FK10015" returns a
                // new DAD_BatchYear_States and "FK10017" a new DAD_BatchNumber_States.
                case "FK19996":
                    states = new DAD_AbstractProfileName_States(Module);
                    break;
                case "FK10012":
                    states = new DAD_RegionID_States(Module);
                    break;
                case "FK10013":
                    states = new DAD_HospitalID_States(Module);
                    break;
                case "FK10020":
                    states = new DAD_ChartNumber_States(Module);
                    break;
                case "FK10014":
                    states = new DAD_InstitutionNumber_States(Module);
                    break;
                case "FK10015":
                    states = new DAD_BatchYear_States(Module);
                    break;
                case "FK10016":
                    states = new DAD_BatchPeriod_States(Module);
                    break;
                case "FK10017":
                    states = new DAD_BatchNumber_States(Module);
                    break;
                case "FK10018":
                    states = new DAD_AbstractNumber_States(Module);
                    break;
                case "FK10019":
                    states = new DAD_CoderNumber_States(Module);
                    break;
                // FK10023 is listed after FK10019 and maps to
                // DAD_SecondChartRegisterNumber_States; keys within a region need not be
                // numerically adjacent.
                case "FK10023":
                    states = new DAD_SecondChartRegisterNumber_States(Module);
                    break;
                #endregion

                #region Subject
                // Subject keys appear out of numeric order, with FK10107 before FK10104 and
                // FK10106; matching ignores listing order, so reordering these cases changes
                // nothing.
                case "FK10102":
                    states = new DAD_HealthCareNumber_States(Module);
                    break;
                case "FK10103":
                    states = new DAD_HCNVersion_States(Module);
                    break;
                case "FK10107":
                    states = new DAD_HCNProvince_States(Module);
                    break;
                case "FK10104":
                    states = new DAD_PostalCode_States(Module);
                    break;
                case "FK10106":
                    states = new DAD_Gender_States(Module);
                    break;
                case "FK10109":
                    states = new DAD_BirthDate_States(Module);
                    break;
                case "FK10115":
                    states = new DAD_LastName_States(Module);
                    break;
                case "FK10117":
                    states = new DAD_FirstName_States(Module);
                    break;
                #endregion

                #region Event
                // Event keys cover admission, ED, discharge, patient service and service days;
                // FK10318 maps to the hours variant of the FK10311 wait-time states.
                case "FK10302":
                    states = new DAD_AdmissionDate_States(Module);
                    break;
                case "FK10303":
                    states = new DAD_AdmissionTime_States(Module);
                    break;
                case "FK10305":
                    states = new DAD_AdmitCategory_States(Module);
                    break;
                case "FK10306":
                    states = new DAD_EntryCode_States(Module);
                    break;
                case "FK10307":
                    states = new DAD_AdmitAmbulance_States(Module);
                    break;
                case "FK10309":
                    states = new DAD_DatePatientLeftED_States(Module);
                    break;
                case "FK10310":
                    states = new DAD_TimePatientLeftED_States(Module);
                    break;
                case "FK10311":
                    states = new DAD_WaitTimeED_States(Module);
                    break;
                case "FK10318":
                    states = new DAD_WaitTimeEDHours_States(Module);
                    break;
                // Discharge keys FK10402, FK10403 and FK10405 each map to their own states class;
                // FK10404 has no case and returns null.
                case "FK10402":
                    states = new DAD_DischargeDate_States(Module);
                    break;
                case "FK10403":
                    states = new DAD_DischargeTime_States(Module);
                    break;
                case "FK10405":
                    states = new DAD_DischargeDisposition_States(Module);
                    break;
                case "FK10903":
                    states = new DAD_PatientService_States(Module);
                    break;
                case "FK10905":
                    states = new DAD_ServiceDays_States(Module);
                    break;
                #endregion

                #region Diagnosis
                // The diagnosis region also holds provider keys FK11004 and FK11005, which map to
                // provider states rather than diagnosis states.
                case "FK11004":
                    states = new DAD_ProviderNumber_States(Module);
                    break;
                case "FK11005":
                    states = new DAD_ProviderService_States(Module);
                    break;
                case "FK11104":
                    states = new DAD_DiagnosisCode_States(Module);
                    break;
                case "FK11105":
                    states = new DAD_DiagnosisType_States(Module);
                    break;
                #endregion

                #region Intervention
                // Intervention keys are listed out of order, with FK11315 before FK11314 and
                // FK11305 to FK11308 near the end; FK11310 has no case, so Create("FK11310")
                // returns null.
                case "FK11304":
                    states = new DAD_InterventionEpisodeStartDate_States(Module);
                    break;
                case "FK11309":
                    states = new DAD_InterventionCode_States(Module);
                    break;
                case "FK11311":
                    states = new DAD_InterventionAttributeStatus_States(Module);
                    break;
                case "FK11312":
                    states = new DAD_InterventionAttributeLocation_States(Module);
                    break;
                case "FK11313":
                    states = new DAD_InterventionAttributeExtent_States(Module);
                    break;
                case "FK11316":
                    states = new DAD_InterventionProviderNumber_States(Module);
                    break;
                case "FK11317":
                    states = new DAD_InterventionProviderService_States(Module);
                    break;
                case "FK11315":
                    states = new DAD_TissueCode_States(Module);
                    break;
                case "FK11314":
                    states = new DAD_InterventionLocationCode_States(Module);
                    break;
                case "FK11318":
                    states = new DAD_Anaesthetist_States(Module);
                    break;
                case "FK11319":
                    states = new DAD_AnaestheticTechnique_States(Module);
                    break;
                case "FK11320":
                    states = new DAD_OOHIndicator_States(Module);
                    break;
                case "FK11321":
                    states = new DAD_OOHInstitutionNumber_States(Module);
                    break;
                case "FK11322":
                    states = new DAD_UnplannedReturnInterventionLocation_States(Module);
                    break;
                case "FK11305":
                    states = new DAD_InterventionEpisodeStartTime_States(Module);
                    break;
                case "FK11306":
                    states = new DAD_InterventionEpisodeEndDate_States(Module);
                    break;
                case "FK11307":
                    states = new DAD_InterventionEpisodeEndTime_States(Module);
                    break;
                case "FK11308":
                    states = new DAD_InterventionEpisodeDuration_States(Module);
                    break;
                case "FK11323":
                    states = new DAD_InterventionPreAdmitFlag_States(Module);
                    break;
                #endregion

                #region SCU
                // The SCU and ECT regions each register a single key.
                case "FK11403":
                    states = new DAD_SCUUnitNumber_States(Module);
                    break;
                #endregion

                #region ECT
                case "FK11609":
                    states = new DAD_ECTTreatment_States(Module);
                    break;
                #endregion

                #region Project
                // Only selected project data fields have keys; for example, FK11704 maps to field
                // 1 and FK11710 to field 7, while an unlisted key such as FK11705 returns null.
                case "FK11703":
                    states = new DAD_ProjectNumber_States(Module);
                    break;
                case "FK11704":
                    states = new DAD_ProjectDataField1_States(Module);
                    break;
                case "FK11710":
                    states = new DAD_ProjectDataField7_States(Module);
                    break;
                case "FK11714":
                    states = new DAD_ProjectDataField11_States(Module);
                    break;
                case "FK11715":
                    states = new DAD_ProjectDataField12_States(Module);
                    break;
                case "FK11717":
                    states = new DAD_ProjectDataField14_States(Module);
                    break;
                case "FK11718":
                    states = new DAD_ProjectDataField15_States(Module);
                    break;
                case "FK11719":
                    states = new DAD_ProjectDataField16_States(Module);
                    break;
                case "FK11720":
                    states = new DAD_ProjectDataField17_States(Module);
                    break;
                case "FK11726":
                    states = new DAD_ProjectDataField21_States(Module);
                    break;
                case "FK11727":
                    states = new DAD_ProjectDataField22_States(Module);
                    break;
                case "FK11728":
                    states = new DAD_ProjectDataField23_States(Module);
                    break;
                case "FK11729":
                    states = new DAD_ProjectDataField24_States(Module);
                    break;
                #endregion

                #region OtherData
                // Blood product keys step by four from FK11803 to FK11815, and FK11819 covers the
                // other products.
                case "FK11802":
                    states = new DAD_BloodTransfusionIndicator_States(Module);
                    break;
                case "FK11803":
                    states = new DAD_RedBloodCells_States(Module);
                    break;
                case "FK11807":
                    states = new DAD_Platelets_States(Module);
                    break;
                case "FK11811":
                    states = new DAD_Plasma_States(Module);
                    break;
                case "FK11815":
                    states = new DAD_Albumin_States(Module);
                    break;
                case "FK11819":
                    // FK11819 yields DAD_OtherBloodProducts_States, whose four rules cover
                    // DAD_OtherBlood and its Typed, Units and XMatch variants.
                    states = new DAD_OtherBloodProducts_States(Module);
                    break;
                // FK11902 to FK11906 each get their own class, but those classes include nearly
                // the same previous-pregnancy rule list; the live births class for FK11906 leaves
                // out the gestational age rule that the other four include.
                case "FK11902":
                    states = new DAD_NumberPreviousTermDeliveries_States(Module);
                    break;
                case "FK11903":
                    states = new DAD_NumberPreviousPreTermDeliveries_States(Module);
                    break;
                case "FK11904":
                    states = new DAD_NumberPreviousSpontaneousAbortions_States(Module);
                    break;
                case "FK11905":
                    states = new DAD_NumberPreviousTherapeuticAbortions_States(Module);
                    break;
                case "FK11906":
                    states = new DAD_NumberPreviousLiveBirths_States(Module);
                    break;
                case "FK11907":
                    // FK11907 builds the gestational age set, which adds last menses date and
                    // diagnosis code rules to the four count rules.
                    states = new DAD_GestationalAge_States(Module);
                    break;
                #endregion

                #region EditIndicators_Calcs
                // FK12602 returns DAD_IsValid_States, whose only rule is DAD_IsComplete, and
                // FK12702 returns DAD_LOSDays_States.
                case "FK12702":
                    states = new DAD_LOSDays_States(Module);
                    break;
                case "FK12602":
                    states = new DAD_IsValid_States(Module);
                    break;
                #endregion

                #region MentalHealthAct
                // Restraint types use the even keys FK11616 to FK11622 and frequencies use the odd
                // keys FK11617 to FK11623. A type key yields its type and matching frequency
                // rules, while a frequency key also brings in neighbouring type rules; for
                // example, FK11619 includes type 01, frequencies 01 and 02, and type 03.
                case "FK11615":
                    states = new DAD_MHLegalStatusAtAdmission_States(Module);
                    break;
                // FK11614 includes institution number, patient service and entry code rules
                // alongside the legal status rule.
                case "FK11614":
                    states = new DAD_MHLegalStatusUponArrivalToED_States(Module);
                    break;
                case "FK11616":
                    states = new DAD_MHTypeOfRestraint01_States(Module);
                    break;
                case "FK11618":
                    states = new DAD_MHTypeOfRestraint02_States(Module);
                    break;
                case "FK11620":
                    states = new DAD_MHTypeOfRestraint03_States(Module);
                    break;
                case "FK11622":
                    states = new DAD_MHTypeOfRestraint04_States(Module);
                    break;
                case "FK11617":
                    states = new DAD_MHFrequencyOfRestraint01_States(Module);
                    break;
                case "FK11619":
                    states = new DAD_MHFrequencyOfRestraint02_States(Module);
                    break;
                case "FK11621":
                    states = new DAD_MHFrequencyOfRestraint03_States(Module);
                    break;
                case "FK11623":
                    states = new DAD_MHFrequencyOfRestraint04_States(Module);
                    break;
                #endregion

                #region NACRSDAD_ADD
                // This region mixes body measures with blood products: FK10120 is weight, FK10119
                // is height, and the product keys step by four from FK11824 to FK11856. Each key
                // maps one-to-one to a single-rule states class.
                case "FK10120":
                    states = new DAD_WeightKg_States(Module);
                    break;
                case "FK11824":
                    states = new DAD_CryoprecipitatePlasma_States(Module);
                    break;
                case "FK11828":
                    states = new DAD_CryosupernatantPlasma_States(Module);
                    break;
                case "FK11832":
                    states = new DAD_IVIG_SCIG_States(Module);
                    break;
                case "FK11836":
                    states = new DAD_Fibrinogen_States(Module);
                    break;
                case "FK11840":
                    states = new DAD_PCC_States(Module);
                    break;
                case "FK11844":
                    states = new DAD_FEIBA_States(Module);
                    break;
                case "FK11848":
                    states = new DAD_AntithrombinIII_States(Module);
                    break;
                case "FK11852":
                    states = new DAD_C1Inhibitor_States(Module);
                    break;
                case "FK11856":
                    states = new DAD_ProteinC_OtherFactors_States(Module);
                    break;
                case "FK10119":
                    states = new DAD_Height_States(Module);
                    break;
                #endregion

                #region V27
                // FK11331 and FK11332 map to different classes that include the same two rules,
                // joint identifier then revision reason.
                case "FK11331":
                    states = new DAD_IntervJointIdentifier_States(Module);
                    break;
                case "FK11332":
                    states = new DAD_IntervRevisionReason_States(Module);
                    break;
                #endregion

                #region CJRR
                // FK12901 is the only key handled in the CJRR region.
                case "FK12901":
                    states = new DAD_CJRR_GridHeader_States(Module);
                    break;
                #endregion

                #region EditCalcs
                // FK10317 and FK10412 map to the institution from-type and to-type states
                // respectively.
                case "FK10317":
                    states = new DAD_InstitutionFromType_States(Module);
                    break;
                case "FK10412":
                    states = new DAD_InstitutionToType_States(Module);
                    break;
                #endregion

                #region EditCalcs-Labor Duration
                // These four keys share one class; Create("FK11908") and Create("FK12018") each
                // return a separate new DAD_DurationLaborInHours_States holding the
                // DAD_TotalDurationLaborInHours rule.
                case "FK11908":
                case "FK11909":
                case "FK12017":
                case "FK12018":
                    states = new DAD_DurationLaborInHours_States(Module);
                    break;
                #endregion

                #region X25
                // FK10121 maps to the class spelled DAD_IndigenousIdenity_States, and FK10122 maps
                // to DAD_RacializedGroups_States.
                case "FK10121":
                    states = new DAD_IndigenousIdenity_States(Module);
                    break;
                case "FK10122":
                    states = new DAD_RacializedGroups_States(Module);
                    break;
                    #endregion
            }
            // Null is returned for any unlisted key, such as "FK99999"; a null fieldKey also
            // matches no case and returns null rather than throwing.
            return states;
        }
    }
}

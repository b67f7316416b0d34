/*
 * Maps a field key string to a new edit set for that field, built around the single IModule the
 * factory was given. Callers pass a key such as "FK10402" to Create and get back a new cEdits
 * subclass typed as IEdits, or null when no case matches the key. The constructor stores the
 * module once, and every edit set the factory creates receives that same module. Nothing is
 * cached, so two calls with the same key return two distinct objects.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The factory holds no state beyond the module reference, so one instance can serve any number
    /// of Create calls.
    /// </summary>
    public class DAD_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// The module is stored without a null check, so a null module would be passed unchanged to
        /// every edit set this factory builds.
        /// </summary>
        public DAD_EditsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// This property is private and set only in the constructor, so the module cannot change
        /// between Create calls and every edit set from this factory shares it.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Looks the key up in a single switch and constructs the matching class with Module. There
        /// is no default branch, so an unknown key returns null. So does a key in different letter
        /// case, because string case labels compare ordinally and case-sensitively. A null key also
        /// matches no label and returns null rather than throwing, so callers must check the
        /// result.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            // Starts as null so that a key matching no case leaves it null, and the method then
            // returns null instead of throwing.
            cEdits e = null;

            // The order of the cases has no effect on which class is chosen, because each label is
            // a distinct constant. A new key can go anywhere in the switch, but a label repeated
            // elsewhere in it would not compile.
            switch (fieldKey)
            {
                // These are record and batch identification keys, listed out of numeric order
                // (FK10016 before FK10014, FK10020 before FK10019); this does not affect the
                // lookup.
                case "FK10016":
                    e = new DAD_BatchPeriod_Edits(Module);
                    break;
                case "FK10020":
                    e = new DAD_ChartNumber_Edits(Module);
                    break;
                case "FK10014":
                    e = new DAD_InstitutionNumber_Edits(Module);
                    break;
                case "FK10019":
                    e = new DAD_CoderNumber_Edits(Module);
                    break;
                case "FK10022":
                    e = new DAD_RegisterNumber_Edits(Module);
                    break;
                case "FK10023":
                    e = new DAD_SecondChartRegisterNumber_Edits(Module);
                    break;
                // These are patient keys in the FK101xx range. FK10104 and FK10105 follow FK10108
                // and FK10107, again with no effect on matching.
                case "FK10102":
                    e = new DAD_HealthCareNumber_Edits(Module);
                    break;
                case "FK10107":
                    e = new DAD_HCNProvince_Edits(Module);
                    break;
                case "FK10108":
                    e = new DAD_ResponsibleForPayment_Edits(Module);
                    break;
                case "FK10104":
                    e = new DAD_PostalCode_Edits(Module);
                    break;
                case "FK10105":
                    e = new DAD_ResidenceCode_Edits(Module);
                    break;
                case "FK10106":
                    e = new DAD_Gender_Edits(Module);
                    break;
                case "FK10109":
                    e = new DAD_BirthDate_Edits(Module);
                    break;
                case "FK10113":
                    e = new DAD_BirthDateEstimated_Edits(Module);
                    break;
                // FK10502 is placed among the patient keys although it is in the FK105xx range,
                // like FK10504 and FK10503 further down.
                case "FK10502":
                    e = new DAD_Weight_Edits(Module);
                    break;
                // Admission keys FK10302 to FK10310 each map to their own class, in ascending
                // order.
                case "FK10302":
                    e = new DAD_AdmitDate_Edits(Module);
                    break;
                case "FK10303":
                    e = new DAD_AdmitTime_Edits(Module);
                    break;
                case "FK10304":
                    e = new DAD_InstitutionFrom_Edits(Module);
                    break;
                case "FK10305":
                    e = new DAD_AdmitCategory_Edits(Module);
                    break;
                case "FK10306":
                    e = new DAD_EntryCode_Edits(Module);
                    break;
                case "FK10307":
                    e = new DAD_AdmitAmbulance_Edits(Module);
                    break;
                case "FK10308":
                    e = new DAD_ReAdmitCode_Edits(Module);
                    break;
                case "FK10309":
                    e = new DAD_DatePatientLeftED_Edits(Module);
                    break;
                case "FK10310":
                    e = new DAD_TimePatientLeftED_Edits(Module);
                    break;
                // FK10402 is also the key that DAD_SetSearchDate reads directly from
                // Module.Fields. Both the discharge date edit set and that function therefore
                // depend on this field.
                case "FK10402":
                    e = new DAD_DischargeDate_Edits(Module);
                    break;
                case "FK10403":
                    e = new DAD_DischargeTime_Edits(Module);
                    break;
                case "FK10404":
                    e = new DAD_InstitutionTo_Edits(Module);
                    break;
                case "FK10405":
                    e = new DAD_DischargeDisposition_Edits(Module);
                    break;
                // FK10024 is placed after the discharge keys rather than with the FK100xx keys at
                // the top; position does not matter for the lookup.
                case "FK10024":
                    e = new DAD_MaternalNewbornChart_Edits(Module);
                    break;
                case "FK10504":
                    e = new DAD_GlasgowComaScale_Edits(Module);
                    break;
                case "FK10503":
                    e = new DAD_AbstractOverflow_Edits(Module);
                    break;
                // FK10903 to FK10905, and then FK11003 to FK11005, each map to a distinct class,
                // one per key.
                case "FK10903":
                    e = new DAD_PatientService_Edits(Module);
                    break;
                case "FK10904":
                    e = new DAD_TransferType_Edits(Module);
                    break;
                case "FK10905":
                    e = new DAD_TransferDays_Edits(Module);
                    break;
                case "FK11003":
                    e = new DAD_ProviderType_Edits(Module);
                    break;
                case "FK11004":
                    e = new DAD_ProviderNumber_Edits(Module);
                    break;
                case "FK11005":
                    e = new DAD_ProviderService_Edits(Module);
                    break;
                // In this diagnosis group FK11106 is listed before FK11105, and each of the four
                // keys selects a different class.
                case "FK11103":
                    e = new DAD_DiagnosisPrefix_Edits(Module);
                    break;
                case "FK11104":
                    e = new DAD_DiagnosisCode_Edits(Module);
                    break;
                case "FK11106":
                    e = new DAD_DiagnosisCluster_Edits(Module);
                    break;
                case "FK11105":
                    e = new DAD_DiagnosisType_Edits(Module);
                    break;
                // FK11202 to FK11208 map in order to three clinical classes, three path classes
                // and one summary stage class.
                case "FK11202":
                    e = new DAD_ClinicalTumor_Edits(Module);
                    break;
                case "FK11203":
                    e = new DAD_ClinicalNode_Edits(Module);
                    break;
                case "FK11204":
                    e = new DAD_ClinicalMetastasis_Edits(Module);
                    break;
                case "FK11205":
                    e = new DAD_PathTumor_Edits(Module);
                    break;
                case "FK11206":
                    e = new DAD_PathNode_Edits(Module);
                    break;
                case "FK11207":
                    e = new DAD_PathMetastasis_Edits(Module);
                    break;
                case "FK11208":
                    e = new DAD_SummaryStage_Edits(Module);
                    break;
                // The FK113xx keys are scattered through the switch. FK11304 is here, while
                // FK11305 to FK11307 appear after FK11322, and FK11331 and FK11332 appear much
                // further down.
                case "FK11304":
                    e = new DAD_EpisodeStartDate_Edits(Module);
                    break;
                case "FK11309":
                    e = new DAD_InterventionCode_Edits(Module);
                    break;
                case "FK11311":
                    e = new DAD_StatusAttribute_Edits(Module);
                    break;
                case "FK11312":
                    e = new DAD_LocationAttribute_Edits(Module);
                    break;
                case "FK11313":
                    e = new DAD_ExtentAttribute_Edits(Module);
                    break;
                // FK11316 and FK11317 are listed before FK11315 and FK11314; reordering these
                // labels would not change any result.
                case "FK11316":
                    e = new DAD_InterventionProviderNumber_Edits(Module);
                    break;
                case "FK11317":
                    e = new DAD_InterventionProviderService_Edits(Module);
                    break;
                case "FK11315":
                    e = new DAD_TissueCode_Edits(Module);
                    break;
                case "FK11314":
                    e = new DAD_LocationCode_Edits(Module);
                    break;
                case "FK11318":
                    e = new DAD_Anaesthetist_Edits(Module);
                    break;
                case "FK11319":
                    e = new DAD_AnaestheticTechnique_Edits(Module);
                    break;
                case "FK11320":
                    e = new DAD_OOHIndicator_Edits(Module);
                    break;
                case "FK11321":
                    e = new DAD_OOHInstitution_Edits(Module);
                    break;
                case "FK11322":
                    e = new DAD_UnplanReturnToLocation_Edits(Module);
                    break;
                // The episode start time and end date and time keys come after the higher-numbered
                // attribute keys, which again does not affect matching.
                case "FK11305":
                    e = new DAD_EpisodeStartTime_Edits(Module);
                    break;
                case "FK11306":
                    e = new DAD_EpisodeEndDate_Edits(Module);
                    break;
                case "FK11307":
                    e = new DAD_EpisodeEndTime_Edits(Module);
                    break;
                case "FK11323":
                    e = new DAD_PreAdmitFlag_Edits(Module);
                    break;
                // FK11403 to FK11407 map one-to-one to the five SCU classes.
                case "FK11403":
                    e = new DAD_SCUNumber_Edits(Module);
                    break;
                case "FK11404":
                    e = new DAD_SCUAdmitDate_Edits(Module);
                    break;
                case "FK11405":
                    e = new DAD_SCUAdmitTime_Edits(Module);
                    break;
                case "FK11406":
                    e = new DAD_SCUDischargeDate_Edits(Module);
                    break;
                case "FK11407":
                    e = new DAD_SCUDischargeTime_Edits(Module);
                    break;
                // Basic option keys run from FK11502 to FK11520, and the class number is the key
                // minus 11501. For example, FK11502 gives BasicOption1, FK11510 gives 11510 -
                // 11501 = 9 (BasicOption9), and FK11520 gives BasicOption19.
                case "FK11502":
                    e = new DAD_BasicOption1_Edits(Module);
                    break;
                case "FK11503":
                    e = new DAD_BasicOption2_Edits(Module);
                    break;
                case "FK11504":
                    e = new DAD_BasicOption3_Edits(Module);
                    break;
                case "FK11505":
                    e = new DAD_BasicOption4_Edits(Module);
                    break;
                case "FK11506":
                    e = new DAD_BasicOption5_Edits(Module);
                    break;
                case "FK11507":
                    e = new DAD_BasicOption6_Edits(Module);
                    break;
                case "FK11508":
                    e = new DAD_BasicOption7_Edits(Module);
                    break;
                case "FK11509":
                    e = new DAD_BasicOption8_Edits(Module);
                    break;
                case "FK11510":
                    e = new DAD_BasicOption9_Edits(Module);
                    break;
                case "FK11511":
                    e = new DAD_BasicOption10_Edits(Module);
                    break;
                case "FK11512":
                    e = new DAD_BasicOption11_Edits(Module);
                    break;
                case "FK11513":
                    e = new DAD_BasicOption12_Edits(Module);
                    break;
                case "FK11514":
                    e = new DAD_BasicOption13_Edits(Module);
                    break;
                case "FK11515":
                    e = new DAD_BasicOption14_Edits(Module);
                    break;
                case "FK11516":
                    e = new DAD_BasicOption15_Edits(Module);
                    break;
                case "FK11517":
                    e = new DAD_BasicOption16_Edits(Module);
                    break;
                case "FK11518":
                    e = new DAD_BasicOption17_Edits(Module);
                    break;
                case "FK11519":
                    e = new DAD_BasicOption18_Edits(Module);
                    break;
                case "FK11520":
                    e = new DAD_BasicOption19_Edits(Module);
                    break;
                // FK11602 to FK11615 each map to a distinct class, one per key, in ascending
                // order.
                case "FK11602":
                    e = new DAD_ReferralSource_Edits(Module);
                    break;
                case "FK11603":
                    e = new DAD_AdmitMethod_Edits(Module);
                    break;
                case "FK11604":
                    e = new DAD_LegalStatusChange_Edits(Module);
                    break;
                case "FK11605":
                    e = new DAD_AWOL_Edits(Module);
                    break;
                case "FK11606":
                    e = new DAD_Suicide_Edits(Module);
                    break;
                case "FK11607":
                    e = new DAD_PreviousPsychiatricAdmit_Edits(Module);
                    break;
                case "FK11608":
                    e = new DAD_ReferredTo_Edits(Module);
                    break;
                case "FK11609":
                    e = new DAD_ECTTreatment_Edits(Module);
                    break;
                case "FK11610":
                    e = new DAD_NumberECT_Edits(Module);
                    break;
                case "FK11611":
                    e = new DAD_Education_Edits(Module);
                    break;
                case "FK11612":
                    e = new DAD_EmploymentStatus_Edits(Module);
                    break;
                case "FK11613":
                    e = new DAD_FinancialSupport_Edits(Module);
                    break;
                case "FK11614":
                    e = new DAD_MHLegalStatusUponArrivalToED_Edits(Module);
                    break;
                case "FK11615":
                    e = new DAD_MHLegalStatusAtAdmission_Edits(Module);
                    break;
                // Restraint type keys are the even numbers FK11616, FK11618, FK11620 and FK11622
                // for slots 01 to 04, and each frequency key is the next odd number. Slot n
                // therefore uses type key 11614 + 2n and frequency key 11615 + 2n; for example,
                // slot 03 gives FK11620 and FK11621.
                case "FK11616":
                    e = new DAD_MHRestraintType01_Edits(Module);
                    break;
                case "FK11618":
                    e = new DAD_MHRestraintType02_Edits(Module);
                    break;
                case "FK11620":
                    e = new DAD_MHRestraintType03_Edits(Module);
                    break;
                case "FK11622":
                    e = new DAD_MHRestraintType04_Edits(Module);
                    break;
                // The frequency keys FK11619, FK11621 and FK11623 build edit sets whose
                // constructors also include a type-of-restraint rule for the same slot, alongside
                // three frequency rules.
                case "FK11617":
                    e = new DAD_MHFrequencyOfRestraint01_Edits(Module);
                    break;
                case "FK11619":
                    e = new DAD_MHFrequencyOfRestraint02_Edits(Module);
                    break;
                case "FK11621":
                    e = new DAD_MHFrequencyOfRestraint03_Edits(Module);
                    break;
                case "FK11623":
                    e = new DAD_MHFrequencyOfRestraint04_Edits(Module);
                    break;
                // FK11703 selects the project number class, and the question keys start at
                // FK11704.
                case "FK11703":
                    e = new DAD_ProjectNumber_Edits(Module);
                    break;
                // Questions 1 to 17 use the key minus 11703. For example, FK11710 - 11703 = 7
                // gives Question7, and FK11720 gives Question17.
                case "FK11704":
                    e = new DAD_Question1_Edits(Module);
                    break;
                case "FK11705":
                    e = new DAD_Question2_Edits(Module);
                    break;
                case "FK11706":
                    e = new DAD_Question3_Edits(Module);
                    break;
                case "FK11707":
                    e = new DAD_Question4_Edits(Module);
                    break;
                case "FK11708":
                    e = new DAD_Question5_Edits(Module);
                    break;
                case "FK11709":
                    e = new DAD_Question6_Edits(Module);
                    break;
                case "FK11710":
                    e = new DAD_Question7_Edits(Module);
                    break;
                case "FK11711":
                    e = new DAD_Question8_Edits(Module);
                    break;
                case "FK11712":
                    e = new DAD_Question9_Edits(Module);
                    break;
                case "FK11713":
                    e = new DAD_Question10_Edits(Module);
                    break;
                case "FK11714":
                    e = new DAD_Question11_Edits(Module);
                    break;
                case "FK11715":
                    e = new DAD_Question12_Edits(Module);
                    break;
                case "FK11716":
                    e = new DAD_Question13_Edits(Module);
                    break;
                case "FK11717":
                    e = new DAD_Question14_Edits(Module);
                    break;
                case "FK11718":
                    e = new DAD_Question15_Edits(Module);
                    break;
                case "FK11719":
                    e = new DAD_Question16_Edits(Module);
                    break;
                case "FK11720":
                    e = new DAD_Question17_Edits(Module);
                    break;
                // From this point the offset becomes 11705: FK11723 gives Question18 and FK11729
                // gives 11729 - 11705 = 24 (Question24). FK11721 and FK11722 have no label here,
                // so Create returns null for them.
                case "FK11723":
                    e = new DAD_Question18_Edits(Module);
                    break;
                case "FK11724":
                    e = new DAD_Question19_Edits(Module);
                    break;
                case "FK11725":
                    e = new DAD_Question20_Edits(Module);
                    break;
                case "FK11726":
                    e = new DAD_Question21_Edits(Module);
                    break;
                case "FK11727":
                    e = new DAD_Question22_Edits(Module);
                    break;
                case "FK11728":
                    e = new DAD_Question23_Edits(Module);
                    break;
                case "FK11729":
                    e = new DAD_Question24_Edits(Module);
                    break;
                // After FK11802, the transfusion keys step by four from FK11803 to FK11823.
                // FK11824 follows FK11823 by one, then the step of four resumes up to FK11856.
                // Keys between these labels match nothing and return null.
                case "FK11802":
                    e = new DAD_TransfusionIndicator_Edits(Module);
                    break;
                case "FK11803":
                    e = new DAD_RedBloodCell_Edits(Module);
                    break;
                case "FK11807":
                    e = new DAD_Platelets_Edits(Module);
                    break;
                case "FK11811":
                    e = new DAD_Plasma_Edits(Module);
                    break;
                case "FK11815":
                    e = new DAD_Albumin_Edits(Module);
                    break;
                case "FK11819":
                    e = new DAD_OtherBlood_Edits(Module);
                    break;
                case "FK11823":
                    e = new DAD_AutoTransfusion_Edits(Module);
                    break;
                case "FK11824":
                    e = new DAD_CryoprecipitatePlasma_Edits(Module);
                    break;
                case "FK11828":
                    e = new DAD_CryosupernatantPlasma_Edits(Module);
                    break;
                case "FK11832":
                    e = new DAD_IVIG_SCIG_Edits(Module);
                    break;
                case "FK11836":
                    e = new DAD_Fibrinogen_Edits(Module);
                    break;
                case "FK11840":
                    e = new DAD_ProthrombinComplexConcentrate_Edits(Module);
                    break;
                case "FK11844":
                    e = new DAD_AntiInhibitorCoagulant_Edits(Module);
                    break;
                case "FK11848":
                    e = new DAD_AntithrombinIII_Edits(Module);
                    break;
                case "FK11852":
                    e = new DAD_C1Inhibitor_Edits(Module);
                    break;
                case "FK11856":
                    e = new DAD_ProteinC_OtherFactors_Edits(Module);
                    break;
                // FK11902 to FK11907 and FK11909 to FK11911 each map to their own class; FK11908
                // has no label and returns null.
                case "FK11902":
                    e = new DAD_PrevTermDelivery_Edits(Module);
                    break;
                case "FK11903":
                    e = new DAD_PrevPreTermDelivery_Edits(Module);
                    break;
                case "FK11904":
                    e = new DAD_PrevSpontAbortions_Edits(Module);
                    break;
                case "FK11905":
                    e = new DAD_PrevTherAbortions_Edits(Module);
                    break;
                case "FK11906":
                    e = new DAD_PrevLiveBirths_Edits(Module);
                    break;
                case "FK11907":
                    e = new DAD_GestationalAge_Edits(Module);
                    break;
                case "FK11909":
                    e = new DAD_DeliveryTime_Edits(Module);
                    break;
                case "FK11910":
                    e = new DAD_LastMensesDate_Edits(Module);
                    break;
                case "FK11911":
                    e = new DAD_BreastFeedingDischarge_Edits(Module);
                    break;
                // FK12203 is listed before FK12202, and the two keys select different classes.
                case "FK12203":
                    e = new DAD_DeathInSCU_Edits(Module);
                    break;
                case "FK12202":
                    e = new DAD_DeathInOR_Edits(Module);
                    break;
                // Ancillary keys FK10211 to FK10227 map to the class whose number equals the key's
                // last two digits; for example, FK10219 gives Ancillary19. No other FK102xx key
                // has a label.
                case "FK10211":
                    e = new DAD_Ancillary11_Edits(Module);
                    break;
                case "FK10212":
                    e = new DAD_Ancillary12_Edits(Module);
                    break;
                case "FK10213":
                    e = new DAD_Ancillary13_Edits(Module);
                    break;
                case "FK10214":
                    e = new DAD_Ancillary14_Edits(Module);
                    break;
                case "FK10215":
                    e = new DAD_Ancillary15_Edits(Module);
                    break;
                case "FK10216":
                    e = new DAD_Ancillary16_Edits(Module);
                    break;
                case "FK10217":
                    e = new DAD_Ancillary17_Edits(Module);
                    break;
                case "FK10218":
                    e = new DAD_Ancillary18_Edits(Module);
                    break;
                case "FK10219":
                    e = new DAD_Ancillary19_Edits(Module);
                    break;
                case "FK10220":
                    e = new DAD_Ancillary20_Edits(Module);
                    break;
                case "FK10221":
                    e = new DAD_Ancillary21_Edits(Module);
                    break;
                case "FK10222":
                    e = new DAD_Ancillary22_Edits(Module);
                    break;
                case "FK10223":
                    e = new DAD_Ancillary23_Edits(Module);
                    break;
                case "FK10224":
                    e = new DAD_Ancillary24_Edits(Module);
                    break;
                case "FK10225":
                    e = new DAD_Ancillary25_Edits(Module);
                    break;
                case "FK10226":
                    e = new DAD_Ancillary26_Edits(Module);
                    break;
                case "FK10227":
                    e = new DAD_Ancillary27_Edits(Module);
                    break;
                // FK10119 is placed after the ancillary keys, although numerically it sits with
                // the FK101xx patient keys.
                case "FK10119":
                    e = new DAD_Height_Edits(Module);
                    break;
                // FK11331 and FK11332 are the joint and revision intervention keys, kept apart
                // from the other FK113xx labels.
                case "FK11331":
                    e = new DAD_IntervJointIdentifier_Edits(Module);
                    break;
                case "FK11332":
                    e = new DAD_IntervRevisionReason_Edits(Module);
                    break;
                // FK12904 to FK12909 map one-to-one to six CJRR classes.
                case "FK12904":
                    e = new DAD_CJRR_JointIdentifier_Edits(Module);
                    break;
                case "FK12905":
                    e = new DAD_CJRR_Side_Edits(Module);
                    break;
                case "FK12906":
                    e = new DAD_CJRR_Cement_Edits(Module);
                    break;
                case "FK12907":
                    e = new DAD_CJRR_CementOther_Edits(Module);
                    break;
                case "FK12908":
                    e = new DAD_CJRR_CementProductNumber_Edits(Module);
                    break;
                case "FK12909":
                    e = new DAD_CJRR_CementLotNumber_Edits(Module);
                    break;
                // FK12910, FK12911 and FK12912 all build DAD_CJRR_Component_Edits, so three fields
                // share one rule set. Each call still returns a separate instance, but a change to
                // that class affects all three keys.
                case "FK12910":
                    e = new DAD_CJRR_Component_Edits(Module);
                    break;
                case "FK12911":
                    e = new DAD_CJRR_Component_Edits(Module);
                    break;
                case "FK12912":
                    e = new DAD_CJRR_Component_Edits(Module);
                    break;
                // FK12958 to FK12961 map one-to-one to the four manufacturer classes.
                case "FK12958":
                    e = new DAD_Manufacturer_Edits(Module);
                    break;
                case "FK12959":
                    e = new DAD_ManufacturerOther_Edits(Module);
                    break;
                case "FK12960":
                    e = new DAD_ManufacturerProductNumber_Edits(Module);
                    break;
                case "FK12961":
                    e = new DAD_ManufacturerLotNumber_Edits(Module);
                    break;
                // FK10121 and FK10122 select DAD_IndigenousIdentity_Edits and
                // DAD_RacializedGroups_Edits, each of which includes a single rule.
                case "FK10121":
                    e = new DAD_IndigenousIdentity_Edits(Module);
                    break;
                case "FK10122":
                    e = new DAD_RacializedGroups_Edits(Module);
                    break;
                // FK12604 is the only FK126xx key this switch handles.
                case "FK12604":
                    e = new DAD_IsFileCreate_Edits(Module);
                    break;
                // The four transfer keys FK10809 to FK10812 all build
                // DAD_CheckTransferOverlappingDates_Edits, so each of those fields gets the same
                // rule set. FK10811 is listed before FK10810, with no effect on the lookup.
                case "FK10809":
                    e = new DAD_CheckTransferOverlappingDates_Edits(Module);
                    break;
                case "FK10811":
                    e = new DAD_CheckTransferOverlappingDates_Edits(Module);
                    break;
                case "FK10810":
                    e = new DAD_CheckTransferOverlappingDates_Edits(Module);
                    break;
                case "FK10812":
                    e = new DAD_CheckTransferOverlappingDates_Edits(Module);
                    break;
                // FK10908 and FK10910 share DAD_CheckServiceOverlappingDates_Edits in the same
                // way; FK10909 has no label and returns null.
                case "FK10908":
                    e = new DAD_CheckServiceOverlappingDates_Edits(Module);
                    break;
                case "FK10910":
                    e = new DAD_CheckServiceOverlappingDates_Edits(Module);
                    break;
            }
            // Returns the new instance, or null when no case matched. The factory keeps no
            // reference to the object, so the caller owns it.
            return e;
        }
    }
}

/*
 * Turns a field key string into a new edits object for that field. Each object receives the module
 * that was given when the factory was built. The constructor stores that module once, and Create
 * looks the key up in a single string switch. On a match, Create builds the matching SDS_*_Edits
 * class with the stored module, so each matched call produces its own instance and only the module
 * reference is shared. A key with no matching case, including null, leaves the result unset, and
 * Create returns null, so callers have to check the result before they use it.
 */
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The only state held here is the module reference. One factory can therefore serve any number
    /// of Create calls, and code typed against IEditsFactory reaches Create without naming any SDS
    /// class.
    /// </summary>
    public class SDS_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Stores the module exactly as given. Nothing here checks it for null, so a null module is
        /// passed unchanged into every edits object that Create builds.
        /// </summary>
        public SDS_EditsFactory(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Module = module;
        }

        /// <summary>
        /// Only the constructor assigns this, because the setter is private. As a result, every
        /// edits object from one factory instance gets the same module reference.
        /// </summary>
        private LORLANIX.ClassInterfaces.IModule Module { get; set; }

        /// <summary>
        /// Compares fieldKey to literal keys using C# string switch rules, which are ordinal and
        /// case-sensitive. "FK20016" matches, but "fk20016" or "FK20016 " with a trailing space
        /// falls through and yields null. The local variable is typed cEdits while the method
        /// returns IEdits, so every class named below must be assignable to cEdits, and cEdits to
        /// IEdits, for this to compile.
        /// </summary>
        public LORLANIX.ClassInterfaces.IEdits Create(string fieldKey)
        {
            // Stays null unless a case assigns it. There is no default label, so this starting
            // value is what any unlisted key returns.
            cEdits newEdits = null;

            // The position of a case has no effect on which class is chosen, because every label
            // is a distinct constant. C# rejects duplicate labels at compile time, so each key
            // string can appear only once, though one class may appear under several keys. A null
            // fieldKey matches no label and drops straight through to the return.
            switch (fieldKey)
            {
                // Every case follows the same pattern: construct one class with Module, then
                // break. Supporting a new field means adding one more case with an unused key;
                // reusing a key string already listed here will not compile.
                case "FK20016":
                    newEdits = new SDS_BatchPeriod_Edits(Module);
                    break;
                case "FK20020":
                    newEdits = new SDS_ChartNumber_Edits(Module);
                    break;
                case "FK20014":
                    newEdits = new SDS_InstitutionNumber_Edits(Module);
                    break;
                case "FK20019":
                    newEdits = new SDS_CoderNumber_Edits(Module);
                    break;
                case "FK20022":
                    newEdits = new SDS_RegisterNumber_Edits(Module);
                    break;
                case "FK20023":
                    newEdits = new SDS_SecondChartRegisterNumber_Edits(Module);
                    break;
                case "FK20102":
                    newEdits = new SDS_HealthCareNumber_Edits(Module);
                    break;
                case "FK20107":
                    newEdits = new SDS_HCNProvince_Edits(Module);
                    break;
                case "FK20108":
                    newEdits = new SDS_ResponsibleForPayment_Edits(Module);
                    break;
                case "FK20104":
                    newEdits = new SDS_PostalCode_Edits(Module);
                    break;
                case "FK20105":
                    newEdits = new SDS_ResidenceCode_Edits(Module);
                    break;
                case "FK20106":
                    newEdits = new SDS_Gender_Edits(Module);
                    break;
                case "FK20109":
                    newEdits = new SDS_BirthDate_Edits(Module);
                    break;
                case "FK20113":
                    newEdits = new SDS_BirthDateEstimated_Edits(Module);
                    break;
                // FK20502 sits between the FK201xx and FK203xx keys rather than beside FK20503
                // further down. Lookup does not depend on where a case is written, so this
                // placement changes nothing.
                case "FK20502":
                    newEdits = new SDS_Weight_Edits(Module);
                    break;
                // FK20302 through FK20310 form an unbroken run. For example, FK20306 selects
                // SDS_EntryCode_Edits and FK20310 selects SDS_TimePatientLeftED_Edits.
                case "FK20302":
                    newEdits = new SDS_AdmitDate_Edits(Module);
                    break;
                case "FK20303":
                    newEdits = new SDS_AdmitTime_Edits(Module);
                    break;
                case "FK20304":
                    newEdits = new SDS_InstitutionFrom_Edits(Module);
                    break;
                case "FK20305":
                    newEdits = new SDS_AdmitCategory_Edits(Module);
                    break;
                case "FK20306":
                    newEdits = new SDS_EntryCode_Edits(Module);
                    break;
                case "FK20307":
                    newEdits = new SDS_AdmitAmbulance_Edits(Module);
                    break;
                case "FK20308":
                    newEdits = new SDS_ReAdmitCode_Edits(Module);
                    break;
                case "FK20309":
                    newEdits = new SDS_DatePatientLeftED_Edits(Module);
                    break;
                case "FK20310":
                    newEdits = new SDS_TimePatientLeftED_Edits(Module);
                    break;
                // FK20402 through FK20405 are consecutive. A key just past the run, such as
                // FK20406, has no case and returns null.
                case "FK20402":
                    newEdits = new SDS_DischargeDate_Edits(Module);
                    break;
                case "FK20403":
                    newEdits = new SDS_DischargeTime_Edits(Module);
                    break;
                case "FK20404":
                    newEdits = new SDS_InstitutionTo_Edits(Module);
                    break;
                case "FK20405":
                    newEdits = new SDS_DischargeDisposition_Edits(Module);
                    break;
                // FK20024 appears among the FK204xx and FK205xx cases even though it is
                // numerically close to the FK200xx keys at the top. It maps to
                // SDS_MaternalNewbornChart_Edits regardless of where it is written.
                case "FK20024":
                    newEdits = new SDS_MaternalNewbornChart_Edits(Module);
                    break;
                case "FK20504":
                    newEdits = new SDS_GlasgowComaScale_Edits(Module);
                    break;
                // FK20503 is listed after FK20504. Here too, the order of cases in the switch does
                // not affect matching.
                case "FK20503":
                    newEdits = new SDS_AbstractOverflow_Edits(Module);
                    break;
                case "FK20903":
                    newEdits = new SDS_PatientService_Edits(Module);
                    break;
                case "FK20904":
                    newEdits = new SDS_TransferType_Edits(Module);
                    break;
                case "FK20905":
                    newEdits = new SDS_TransferDays_Edits(Module);
                    break;
                // FK21003, FK21004 and FK21005 are adjacent keys that map to the provider type,
                // number and service classes.
                case "FK21003":
                    newEdits = new SDS_ProviderType_Edits(Module);
                    break;
                case "FK21004":
                    newEdits = new SDS_ProviderNumber_Edits(Module);
                    break;
                case "FK21005":
                    newEdits = new SDS_ProviderService_Edits(Module);
                    break;
                case "FK21103":
                    newEdits = new SDS_DiagnosisPrefix_Edits(Module);
                    break;
                case "FK21104":
                    newEdits = new SDS_DiagnosisCode_Edits(Module);
                    break;
                // FK21106 comes before FK21105 in the text. Each key still maps only to its own
                // class, so reordering these two lines would not change behaviour.
                case "FK21106":
                    newEdits = new SDS_DiagnosisCluster_Edits(Module);
                    break;
                case "FK21105":
                    newEdits = new SDS_DiagnosisType_Edits(Module);
                    break;
                // FK21202 through FK21208 are consecutive and cover the seven staging classes from
                // clinical tumor to summary stage.
                case "FK21202":
                    newEdits = new SDS_ClinicalTumor_Edits(Module);
                    break;
                case "FK21203":
                    newEdits = new SDS_ClinicalNode_Edits(Module);
                    break;
                case "FK21204":
                    newEdits = new SDS_ClinicalMetastasis_Edits(Module);
                    break;
                case "FK21205":
                    newEdits = new SDS_PathTumor_Edits(Module);
                    break;
                case "FK21206":
                    newEdits = new SDS_PathNode_Edits(Module);
                    break;
                case "FK21207":
                    newEdits = new SDS_PathMetastasis_Edits(Module);
                    break;
                case "FK21208":
                    newEdits = new SDS_SummaryStage_Edits(Module);
                    break;
                // FK21304 is the only episode key in this spot. FK21305 to FK21307, its time and
                // end-date companions, are written further down after FK21322, and lookup still
                // finds them by value.
                case "FK21304":
                    newEdits = new SDS_EpisodeStartDate_Edits(Module);
                    break;
                case "FK21309":
                    newEdits = new SDS_InterventionCode_Edits(Module);
                    break;
                case "FK21311":
                    newEdits = new SDS_StatusAttribute_Edits(Module);
                    break;
                case "FK21312":
                    newEdits = new SDS_LocationAttribute_Edits(Module);
                    break;
                case "FK21313":
                    newEdits = new SDS_ExtentAttribute_Edits(Module);
                    break;
                case "FK21316":
                    newEdits = new SDS_InterventionProviderNumber_Edits(Module);
                    break;
                case "FK21317":
                    newEdits = new SDS_InterventionProviderService_Edits(Module);
                    break;
                // As with FK21106 and FK21105, FK21315 is written before FK21314. Each key selects
                // only the class on the line below it.
                case "FK21315":
                    newEdits = new SDS_TissueCode_Edits(Module);
                    break;
                case "FK21314":
                    newEdits = new SDS_LocationCode_Edits(Module);
                    break;
                case "FK21318":
                    newEdits = new SDS_Anaesthetist_Edits(Module);
                    break;
                case "FK21319":
                    newEdits = new SDS_AnaestheticTechnique_Edits(Module);
                    break;
                case "FK21320":
                    newEdits = new SDS_OOHIndicator_Edits(Module);
                    break;
                case "FK21321":
                    newEdits = new SDS_OOHInstitution_Edits(Module);
                    break;
                case "FK21322":
                    newEdits = new SDS_UnplanReturnToLocation_Edits(Module);
                    break;
                // These three episode keys resume the run that FK21304 started, so FK21304 through
                // FK21307 are all covered, even though they are split across two places in the
                // switch.
                case "FK21305":
                    newEdits = new SDS_EpisodeStartTime_Edits(Module);
                    break;
                case "FK21306":
                    newEdits = new SDS_EpisodeEndDate_Edits(Module);
                    break;
                case "FK21307":
                    newEdits = new SDS_EpisodeEndTime_Edits(Module);
                    break;
                case "FK21323":
                    newEdits = new SDS_PreAdmitFlag_Edits(Module);
                    break;
                // The cases FK21502 to FK21520 follow a fixed rule: the option number equals the
                // key minus 21501. For example, FK21510 gives 21510 − 21501 = 9 and selects
                // SDS_BasicOption9_Edits. Nothing computes this number, so another option would
                // need its own case.
                case "FK21502":
                    newEdits = new SDS_BasicOption1_Edits(Module);
                    break;
                case "FK21503":
                    newEdits = new SDS_BasicOption2_Edits(Module);
                    break;
                case "FK21504":
                    newEdits = new SDS_BasicOption3_Edits(Module);
                    break;
                case "FK21505":
                    newEdits = new SDS_BasicOption4_Edits(Module);
                    break;
                case "FK21506":
                    newEdits = new SDS_BasicOption5_Edits(Module);
                    break;
                case "FK21507":
                    newEdits = new SDS_BasicOption6_Edits(Module);
                    break;
                case "FK21508":
                    newEdits = new SDS_BasicOption7_Edits(Module);
                    break;
                case "FK21509":
                    newEdits = new SDS_BasicOption8_Edits(Module);
                    break;
                case "FK21510":
                    newEdits = new SDS_BasicOption9_Edits(Module);
                    break;
                case "FK21511":
                    newEdits = new SDS_BasicOption10_Edits(Module);
                    break;
                case "FK21512":
                    newEdits = new SDS_BasicOption11_Edits(Module);
                    break;
                case "FK21513":
                    newEdits = new SDS_BasicOption12_Edits(Module);
                    break;
                case "FK21514":
                    newEdits = new SDS_BasicOption13_Edits(Module);
                    break;
                case "FK21515":
                    newEdits = new SDS_BasicOption14_Edits(Module);
                    break;
                case "FK21516":
                    newEdits = new SDS_BasicOption15_Edits(Module);
                    break;
                case "FK21517":
                    newEdits = new SDS_BasicOption16_Edits(Module);
                    break;
                case "FK21518":
                    newEdits = new SDS_BasicOption17_Edits(Module);
                    break;
                case "FK21519":
                    newEdits = new SDS_BasicOption18_Edits(Module);
                    break;
                case "FK21520":
                    newEdits = new SDS_BasicOption19_Edits(Module);
                    break;
                // FK21602 through FK21615 form an unbroken run, and the restraint keys below
                // continue it to FK21623. Every key from FK21602 to FK21623 therefore has a case.
                case "FK21602":
                    newEdits = new SDS_ReferralSource_Edits(Module);
                    break;
                case "FK21603":
                    newEdits = new SDS_AdmitMethod_Edits(Module);
                    break;
                case "FK21604":
                    newEdits = new SDS_LegalStatusChange_Edits(Module);
                    break;
                case "FK21605":
                    newEdits = new SDS_AWOL_Edits(Module);
                    break;
                case "FK21606":
                    newEdits = new SDS_Suicide_Edits(Module);
                    break;
                case "FK21607":
                    newEdits = new SDS_PreviousPsychiatricAdmit_Edits(Module);
                    break;
                case "FK21608":
                    newEdits = new SDS_ReferredTo_Edits(Module);
                    break;
                case "FK21609":
                    newEdits = new SDS_ECTTreatment_Edits(Module);
                    break;
                case "FK21610":
                    newEdits = new SDS_NumberECT_Edits(Module);
                    break;
                case "FK21611":
                    newEdits = new SDS_Education_Edits(Module);
                    break;
                case "FK21612":
                    newEdits = new SDS_EmploymentStatus_Edits(Module);
                    break;
                case "FK21613":
                    newEdits = new SDS_FinancialSupport_Edits(Module);
                    break;
                case "FK21614":
                    newEdits = new SDS_MHLegalStatusUponArrivalToED_Edits(Module);
                    break;
                case "FK21615":
                    newEdits = new SDS_MHLegalStatusAtAdmission_Edits(Module);
                    break;
                // The four restraint type classes use the even keys FK21616, FK21618, FK21620 and
                // FK21622. The matching frequency classes below use the odd keys FK21617, FK21619,
                // FK21621 and FK21623. The two sets interleave by key value but are written as
                // separate groups.
                case "FK21616":
                    newEdits = new SDS_MHRestraintType01_Edits(Module);
                    break;
                case "FK21618":
                    newEdits = new SDS_MHRestraintType02_Edits(Module);
                    break;
                case "FK21620":
                    newEdits = new SDS_MHRestraintType03_Edits(Module);
                    break;
                case "FK21622":
                    newEdits = new SDS_MHRestraintType04_Edits(Module);
                    break;
                // The frequency number follows its paired type's key plus one. For example,
                // FK21618 is type 02 and FK21619 is frequency 02.
                case "FK21617":
                    newEdits = new SDS_MHFrequencyOfRestraint01_Edits(Module);
                    break;
                case "FK21619":
                    newEdits = new SDS_MHFrequencyOfRestraint02_Edits(Module);
                    break;
                case "FK21621":
                    newEdits = new SDS_MHFrequencyOfRestraint03_Edits(Module);
                    break;
                case "FK21623":
                    newEdits = new SDS_MHFrequencyOfRestraint04_Edits(Module);
                    break;
                // FK21703 maps to the project number and directly precedes the first question key,
                // FK21704.
                case "FK21703":
                    newEdits = new SDS_ProjectNumber_Edits(Module);
                    break;
                // Question1 through Question17 use the consecutive keys FK21704 to FK21720, so the
                // question number is the key minus 21703. For example, FK21710 − 21703 = 7. The
                // run then skips FK21721 and FK21722, which match no case and return null.
                case "FK21704":
                    newEdits = new SDS_Question1_Edits(Module);
                    break;
                case "FK21705":
                    newEdits = new SDS_Question2_Edits(Module);
                    break;
                case "FK21706":
                    newEdits = new SDS_Question3_Edits(Module);
                    break;
                case "FK21707":
                    newEdits = new SDS_Question4_Edits(Module);
                    break;
                case "FK21708":
                    newEdits = new SDS_Question5_Edits(Module);
                    break;
                case "FK21709":
                    newEdits = new SDS_Question6_Edits(Module);
                    break;
                case "FK21710":
                    newEdits = new SDS_Question7_Edits(Module);
                    break;
                case "FK21711":
                    newEdits = new SDS_Question8_Edits(Module);
                    break;
                case "FK21712":
                    newEdits = new SDS_Question9_Edits(Module);
                    break;
                case "FK21713":
                    newEdits = new SDS_Question10_Edits(Module);
                    break;
                case "FK21714":
                    newEdits = new SDS_Question11_Edits(Module);
                    break;
                case "FK21715":
                    newEdits = new SDS_Question12_Edits(Module);
                    break;
                case "FK21716":
                    newEdits = new SDS_Question13_Edits(Module);
                    break;
                case "FK21717":
                    newEdits = new SDS_Question14_Edits(Module);
                    break;
                case "FK21718":
                    newEdits = new SDS_Question15_Edits(Module);
                    break;
                case "FK21719":
                    newEdits = new SDS_Question16_Edits(Module);
                    break;
                case "FK21720":
                    newEdits = new SDS_Question17_Edits(Module);
                    break;
                // Question18 through Question24 run from FK21723 to FK21729, so the offset changes
                // to 21705 for these. For example, FK21726 − 21705 = 21 selects
                // SDS_Question21_Edits.
                case "FK21723":
                    newEdits = new SDS_Question18_Edits(Module);
                    break;
                case "FK21724":
                    newEdits = new SDS_Question19_Edits(Module);
                    break;
                case "FK21725":
                    newEdits = new SDS_Question20_Edits(Module);
                    break;
                case "FK21726":
                    newEdits = new SDS_Question21_Edits(Module);
                    break;
                case "FK21727":
                    newEdits = new SDS_Question22_Edits(Module);
                    break;
                case "FK21728":
                    newEdits = new SDS_Question23_Edits(Module);
                    break;
                case "FK21729":
                    newEdits = new SDS_Question24_Edits(Module);
                    break;
                // FK21802 stands alone as the transfusion indicator. The product keys that follow
                // start at FK21803.
                case "FK21802":
                    newEdits = new SDS_TransfusionIndicator_Edits(Module);
                    break;
                // From FK21803 the blood product keys step by four: FK21803, FK21807, FK21811,
                // FK21815 and FK21819. Then FK21823 and FK21824 are adjacent, and the steps of
                // four resume from FK21824 up to FK21856. Keys that fall in the gaps, such as
                // FK21804 or FK21825, match nothing and return null.
                case "FK21803":
                    newEdits = new SDS_RedBloodCell_Edits(Module);
                    break;
                case "FK21807":
                    newEdits = new SDS_Platelets_Edits(Module);
                    break;
                case "FK21811":
                    newEdits = new SDS_Plasma_Edits(Module);
                    break;
                case "FK21815":
                    newEdits = new SDS_Albumin_Edits(Module);
                    break;
                case "FK21819":
                    newEdits = new SDS_OtherBlood_Edits(Module);
                    break;
                case "FK21823":
                    newEdits = new SDS_AutoTransfusion_Edits(Module);
                    break;
                case "FK21824":
                    newEdits = new SDS_CryoprecipitatePlasma_Edits(Module);
                    break;
                case "FK21828":
                    newEdits = new SDS_CryosupernatantPlasma_Edits(Module);
                    break;
                case "FK21832":
                    newEdits = new SDS_IVIG_SCIG_Edits(Module);
                    break;
                case "FK21836":
                    newEdits = new SDS_Fibrinogen_Edits(Module);
                    break;
                case "FK21840":
                    newEdits = new SDS_ProthrombinComplexConcentrate_Edits(Module);
                    break;
                case "FK21844":
                    newEdits = new SDS_AntiInhibitorCoagulant_Edits(Module);
                    break;
                case "FK21848":
                    newEdits = new SDS_AntithrombinIII_Edits(Module);
                    break;
                case "FK21852":
                    newEdits = new SDS_C1Inhibitor_Edits(Module);
                    break;
                case "FK21856":
                    newEdits = new SDS_ProteinC_OtherFactors_Edits(Module);
                    break;
                // FK21902 through FK21907 are consecutive, and FK21909 to FK21911 continue after a
                // gap. FK21908 has no case, so Create returns null for it.
                case "FK21902":
                    newEdits = new SDS_PrevTermDelivery_Edits(Module);
                    break;
                case "FK21903":
                    newEdits = new SDS_PrevPreTermDelivery_Edits(Module);
                    break;
                case "FK21904":
                    newEdits = new SDS_PrevSpontAbortions_Edits(Module);
                    break;
                case "FK21905":
                    newEdits = new SDS_PrevTherAbortions_Edits(Module);
                    break;
                case "FK21906":
                    newEdits = new SDS_PrevLiveBirths_Edits(Module);
                    break;
                case "FK21907":
                    newEdits = new SDS_GestationalAge_Edits(Module);
                    break;
                case "FK21909":
                    newEdits = new SDS_DeliveryTime_Edits(Module);
                    break;
                case "FK21910":
                    newEdits = new SDS_LastMensesDate_Edits(Module);
                    break;
                case "FK21911":
                    newEdits = new SDS_BreastFeedingDischarge_Edits(Module);
                    break;
                // FK20211 through FK20227 map to Ancillary11 through Ancillary27. The class number
                // equals the last two digits of the key, so FK20219 selects SDS_Ancillary19_Edits.
                case "FK20211":
                    newEdits = new SDS_Ancillary11_Edits(Module);
                    break;
                case "FK20212":
                    newEdits = new SDS_Ancillary12_Edits(Module);
                    break;
                case "FK20213":
                    newEdits = new SDS_Ancillary13_Edits(Module);
                    break;
                case "FK20214":
                    newEdits = new SDS_Ancillary14_Edits(Module);
                    break;
                case "FK20215":
                    newEdits = new SDS_Ancillary15_Edits(Module);
                    break;
                case "FK20216":
                    newEdits = new SDS_Ancillary16_Edits(Module);
                    break;
                case "FK20217":
                    newEdits = new SDS_Ancillary17_Edits(Module);
                    break;
                case "FK20218":
                    newEdits = new SDS_Ancillary18_Edits(Module);
                    break;
                case "FK20219":
                    newEdits = new SDS_Ancillary19_Edits(Module);
                    break;
                case "FK20220":
                    newEdits = new SDS_Ancillary20_Edits(Module);
                    break;
                case "FK20221":
                    newEdits = new SDS_Ancillary21_Edits(Module);
                    break;
                case "FK20222":
                    newEdits = new SDS_Ancillary22_Edits(Module);
                    break;
                case "FK20223":
                    newEdits = new SDS_Ancillary23_Edits(Module);
                    break;
                case "FK20224":
                    newEdits = new SDS_Ancillary24_Edits(Module);
                    break;
                case "FK20225":
                    newEdits = new SDS_Ancillary25_Edits(Module);
                    break;
                case "FK20226":
                    newEdits = new SDS_Ancillary26_Edits(Module);
                    break;
                case "FK20227":
                    newEdits = new SDS_Ancillary27_Edits(Module);
                    break;
                // FK20119 is numerically among the earliest keys but is written near the end. It
                // is found the same way as any other key.
                case "FK20119":
                    newEdits = new SDS_Height_Edits(Module);
                    break;
                // FK21331 and FK21332 sit apart from the other FK213xx intervention cases in the
                // text. Each maps to its own intervention class.
                case "FK21331":
                    newEdits = new SDS_IntervJointIdentifier_Edits(Module);
                    break;
                case "FK21332":
                    newEdits = new SDS_IntervRevisionReason_Edits(Module);
                    break;
                // FK22904 through FK22909 are consecutive and select six distinct CJRR classes.
                case "FK22904":
                    newEdits = new SDS_CJRR_JointIdentifier_Edits(Module);
                    break;
                case "FK22905":
                    newEdits = new SDS_CJRR_Side_Edits(Module);
                    break;
                case "FK22906":
                    newEdits = new SDS_CJRR_Cement_Edits(Module);
                    break;
                case "FK22907":
                    newEdits = new SDS_CJRR_CementOther_Edits(Module);
                    break;
                case "FK22908":
                    newEdits = new SDS_CJRR_CementProductNumber_Edits(Module);
                    break;
                case "FK22909":
                    newEdits = new SDS_CJRR_CementLotNumber_Edits(Module);
                    break;
                // FK22910, FK22911 and FK22912 all construct SDS_CJRR_Component_Edits. Each call
                // still gets its own instance, but the constructor receives only Module, so
                // nothing passed here tells the three keys apart.
                case "FK22910":
                    newEdits = new SDS_CJRR_Component_Edits(Module);
                    break;
                // This is the second of the three keys that share SDS_CJRR_Component_Edits.
                // Changing the class on this line alone would make FK22911 behave differently from
                // its two neighbours.
                case "FK22911":
                    newEdits = new SDS_CJRR_Component_Edits(Module);
                    break;
                // This is the third key that maps to the shared component class. With this line,
                // all three FK2291x component keys produce the same type of object.
                case "FK22912":
                    newEdits = new SDS_CJRR_Component_Edits(Module);
                    break;
                // FK22958 through FK22961 are consecutive and map to the four manufacturer classes
                // in the same order as their keys.
                case "FK22958":
                    newEdits = new SDS_Manufacturer_Edits(Module);
                    break;
                case "FK22959":
                    newEdits = new SDS_ManufacturerOther_Edits(Module);
                    break;
                case "FK22960":
                    newEdits = new SDS_ManufacturerProductNumber_Edits(Module);
                    break;
                case "FK22961":
                    newEdits = new SDS_ManufacturerLotNumber_Edits(Module);
                    break;
                // FK20121 and FK20122 are adjacent keys written among the late cases. Their
                // position does not affect lookup.
                case "FK20121":
                    newEdits = new SDS_IndigenousIdentity_Edits(Module);
                    break;
                case "FK20122":
                    newEdits = new SDS_RacializedGroups_Edits(Module);
                    break;
                // FK22604 is the last case. Any key not listed in this switch, such as FK22605,
                // leaves newEdits null.
                case "FK22604":
                    newEdits = new SDS_IsFileCreate_Edits(Module);
                    break;
            }

            // Returns the newly built edits object, or null when no case matched. An unknown key
            // raises no exception, so the caller must test for null before using the result.
            return newEdits;
        }
    }
}

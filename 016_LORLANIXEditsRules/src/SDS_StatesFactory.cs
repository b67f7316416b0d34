/*
 * Maps a field key string to the SDS states object that groups that field's checks. Each call with
 * a recognised key builds a new states instance from the stored module, and no instance is cached
 * or reused between calls. A key with no case leaves the result null. SDS_RuleSetFactory creates
 * one of these next to the province states factory each time it builds a rule set for a field.
 */
using ClassInterfaces = LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Implements IStatesFactory through a single Create method keyed by field key; the only state
    /// it holds is the module given at construction.
    /// </summary>
    public class SDS_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// The module is stored without a check, so a null module reaches every states object
        /// created later.
        /// </summary>
        public SDS_StatesFactory(ClassInterfaces.IModule module)
        {
            this.Module = module;
        }

        /// <summary>
        /// Private with no other setter, so the module is fixed once the constructor has run.
        /// </summary>
        private ClassInterfaces.IModule Module { get; set; }

        /// <summary>
        /// Matching is an exact, case-sensitive string comparison, so "fk20012" or " FK20012"
        /// returns null; a null fieldKey matches no case and also returns null instead of throwing.
        /// </summary>
        public ClassInterfaces.IStates Create(string fieldKey)
        {
            // Stays null for every key that is not listed in the switch.
            ClassInterfaces.IStates states = null;

            // The C# compiler rejects duplicate case labels, so each key maps to exactly one
            // states class and the order of the cases does not change the result.
            switch(fieldKey)
            {
                case "FK29996": states = new SDS_AbstractProfileName_States(this.Module); break;
                // The keys from here to FK20023 map to the header-level states classes; FK20014 is
                // listed after FK20020, which does not matter in a switch.
                case "FK20012": states = new SDS_RegionID_States(this.Module); break;
                case "FK20013": states = new SDS_HospitalID_States(this.Module); break;
                case "FK20020": states = new SDS_ChartNumber_States(this.Module); break;
                case "FK20014": states = new SDS_InstitutionNumber_States(this.Module); break;
                case "FK20015": states = new SDS_BatchYear_States(this.Module); break;
                case "FK20016": states = new SDS_BatchPeriod_States(this.Module); break;
                case "FK20017": states = new SDS_BatchNumber_States(this.Module); break;
                case "FK20018": states = new SDS_AbstractNumber_States(this.Module); break;
                case "FK20019": states = new SDS_CoderNumber_States(this.Module); break;
                case "FK20023": states = new SDS_SecondChartRegisterNumber_States(this.Module); break;
                // The FK201xx keys are not in numeric order (FK20107 comes before FK20104); when
                // adding one, search the whole switch for the key rather than relying on its
                // position.
                case "FK20102": states = new SDS_HealthCareNumber_States(this.Module); break;
                case "FK20103": states = new SDS_HCNVersion_States(this.Module); break;
                case "FK20107": states = new SDS_HCNProvince_States(this.Module); break;
                case "FK20104": states = new SDS_PostalCode_States(this.Module); break;
                case "FK20106": states = new SDS_Gender_States(this.Module); break;
                case "FK20109": states = new SDS_BirthDate_States(this.Module); break;
                case "FK20115": states = new SDS_LastName_States(this.Module); break;
                case "FK20117": states = new SDS_FirstName_States(this.Module); break;
                // The FK203xx and FK204xx keys map to the admission, emergency-wait and discharge
                // states classes named in each case.
                case "FK20302": states = new SDS_AdmissionDate_States(this.Module); break;
                case "FK20303": states = new SDS_AdmissionTime_States(this.Module); break;
                case "FK20305": states = new SDS_AdmitCategory_States(this.Module); break;
                case "FK20306": states = new SDS_EntryCode_States(this.Module); break;
                case "FK20307": states = new SDS_AdmitAmbulance_States(this.Module); break;
                case "FK20309": states = new SDS_DatePatientLeftED_States(this.Module); break;
                case "FK20310": states = new SDS_TimePatientLeftED_States(this.Module); break;
                case "FK20311": states = new SDS_WaitTimeED_States(this.Module); break;
                case "FK20402": states = new SDS_DischargeDate_States(this.Module); break;
                case "FK20403": states = new SDS_DischargeTime_States(this.Module); break;
                case "FK20405": states = new SDS_DischargeDisposition_States(this.Module); break;
                case "FK20903": states = new SDS_PatientService_States(this.Module); break;
                case "FK20905": states = new SDS_ServiceDays_States(this.Module); break;
                case "FK21004": states = new SDS_ProviderNumber_States(this.Module); break;
                case "FK21005": states = new SDS_ProviderService_States(this.Module); break;
                // The diagnosis code and type keys each have their own states class, and neither
                // shares a class with another key.
                case "FK21104": states = new SDS_DiagnosisCode_States(this.Module); break;
                case "FK21105": states = new SDS_DiagnosisType_States(this.Module); break;
                // The FK213xx intervention keys are listed out of numeric order (FK21315 before
                // FK21314, and FK21305 to FK21308 after FK21322), so check for an existing label
                // before adding a new one.
                case "FK21304": states = new SDS_InterventionEpisodeStartDate_States(this.Module); break;
                case "FK21309": states = new SDS_InterventionCode_States(this.Module); break;
                case "FK21311": states = new SDS_InterventionAttributeStatus_States(this.Module); break;
                case "FK21312": states = new SDS_InterventionAttributeLocation_States(this.Module); break;
                case "FK21313": states = new SDS_InterventionAttributeExtent_States(this.Module); break;
                case "FK21316": states = new SDS_InterventionProviderNumber_States(this.Module); break;
                case "FK21317": states = new SDS_InterventionProviderService_States(this.Module); break;
                case "FK21315": states = new SDS_TissueCode_States(this.Module); break;
                case "FK21314": states = new SDS_InterventionLocationCode_States(this.Module); break;
                case "FK21318": states = new SDS_Anaesthetist_States(this.Module); break;
                case "FK21319": states = new SDS_AnaestheticTechnique_States(this.Module); break;
                case "FK21320": states = new SDS_OOHIndicator_States(this.Module); break;
                case "FK21321": states = new SDS_OOHInstitutionNumber_States(this.Module); break;
                case "FK21322": states = new SDS_UnplannedReturnInterventionLocation_States(this.Module); break;
                case "FK21305": states = new SDS_InterventionEpisodeStartTime_States(this.Module); break;
                case "FK21306": states = new SDS_InterventionEpisodeEndDate_States(this.Module); break;
                case "FK21307": states = new SDS_InterventionEpisodeEndTime_States(this.Module); break;
                case "FK21308": states = new SDS_InterventionEpisodeDuration_States(this.Module); break;
                case "FK21323": states = new SDS_InterventionPreAdmitFlag_States(this.Module); break;
                case "FK21609": states = new SDS_ECTTreatment_States(this.Module); break;
                case "FK21703": states = new SDS_ProjectNumber_States(this.Module); break;
                // Only some project data field numbers appear here; a project data field key
                // without a case returns null and so has no SDS states.
                case "FK21704": states = new SDS_ProjectDataField1_States(this.Module); break;
                case "FK21710": states = new SDS_ProjectDataField7_States(this.Module); break;
                case "FK21714": states = new SDS_ProjectDataField11_States(this.Module); break;
                case "FK21715": states = new SDS_ProjectDataField12_States(this.Module); break;
                case "FK21717": states = new SDS_ProjectDataField14_States(this.Module); break;
                case "FK21718": states = new SDS_ProjectDataField15_States(this.Module); break;
                case "FK21719": states = new SDS_ProjectDataField16_States(this.Module); break;
                case "FK21720": states = new SDS_ProjectDataField17_States(this.Module); break;
                case "FK21726": states = new SDS_ProjectDataField21_States(this.Module); break;
                case "FK21727": states = new SDS_ProjectDataField22_States(this.Module); break;
                case "FK21728": states = new SDS_ProjectDataField23_States(this.Module); break;
                case "FK21729": states = new SDS_ProjectDataField24_States(this.Module); break;
                // The FK218xx blood product keys appear again near the end of the switch (FK21824
                // to FK21856), so this group is split in two.
                case "FK21802": states = new SDS_BloodTransfusionIndicator_States(this.Module); break;
                case "FK21803": states = new SDS_RedBloodCells_States(this.Module); break;
                case "FK21807": states = new SDS_Platelets_States(this.Module); break;
                case "FK21811": states = new SDS_Plasma_States(this.Module); break;
                case "FK21815": states = new SDS_Albumin_States(this.Module); break;
                case "FK21819": states = new SDS_OtherBloodProducts_States(this.Module); break;
                case "FK21902": states = new SDS_NumberPreviousTermDeliveries_States(this.Module); break;
                case "FK21903": states = new SDS_NumberPreviousPreTermDeliveries_States(this.Module); break;
                case "FK21904": states = new SDS_NumberPreviousSpontaneousAbortions_States(this.Module); break;
                case "FK21905": states = new SDS_NumberPreviousTherapeuticAbortions_States(this.Module); break;
                case "FK21906": states = new SDS_NumberPreviousLiveBirths_States(this.Module); break;
                case "FK21907": states = new SDS_GestationalAge_States(this.Module); break;
                // These four keys fall through to one states class, and each call still creates
                // its own instance; to add another key to this group, place an empty case label
                // above the last one.
                case "FK21908": 
                case "FK21909":
                case "FK22017":
                case "FK22018": states = new SDS_DurationLaborInHours_States(this.Module); break;
                case "FK22702": states = new SDS_LOSDays_States(this.Module); break;
                case "FK22602": states = new SDS_IsValid_States(this.Module); break;
                case "FK21615": states = new SDS_MHLegalStatusAtAdmission_States(this.Module); break;
                case "FK21614": states = new SDS_MHLegalStatusUponArrivalToED_States(this.Module); break;
                // The type-of-restraint keys (FK21616, FK21618, FK21620, FK21622) alternate with
                // the frequency keys (FK21617, FK21619, FK21621, FK21623). Each type states set
                // also includes the matching frequency check, and each frequency states set up to
                // the third also includes the next type check, so each paired key's states carry
                // the other's check.
                case "FK21616": states = new SDS_MHTypeOfRestraint01_States(this.Module); break;
                case "FK21618": states = new SDS_MHTypeOfRestraint02_States(this.Module); break;
                case "FK21620": states = new SDS_MHTypeOfRestraint03_States(this.Module); break;
                case "FK21622": states = new SDS_MHTypeOfRestraint04_States(this.Module); break;
                case "FK21617": states = new SDS_MHFrequencyOfRestraint01_States(this.Module); break;
                case "FK21619": states = new SDS_MHFrequencyOfRestraint02_States(this.Module); break;
                case "FK21621": states = new SDS_MHFrequencyOfRestraint03_States(this.Module); break;
                case "FK21623": states = new SDS_MHFrequencyOfRestraint04_States(this.Module); break;
                // FK20120 and FK20119 belong with the FK201xx keys but are listed here, after the
                // restraint keys.
                case "FK20120": states = new SDS_WeightKg_States(this.Module); break;
                case "FK21824": states = new SDS_CryoprecipitatePlasma_States(this.Module); break;
                case "FK21828": states = new SDS_CryosupernatantPlasma_States(this.Module); break;
                case "FK21832": states = new SDS_IVIG_SCIG_States(this.Module); break;
                case "FK21836": states = new SDS_Fibrinogen_States(this.Module); break;
                case "FK21840": states = new SDS_PCC_States(this.Module); break;
                case "FK21844": states = new SDS_FEIBA_States(this.Module); break;
                case "FK21848": states = new SDS_AntithrombinIII_States(this.Module); break;
                case "FK21852": states = new SDS_C1Inhibitor_States(this.Module); break;
                case "FK21856": states = new SDS_ProteinC_OtherFactors_States(this.Module); break;
                case "FK20119": states = new SDS_Height_States(this.Module); break;
                // The joint identifier, revision reason and grid header keys each map to their own
                // states class.
                case "FK21331": states = new SDS_IntervJointIdentifier_States(this.Module); break;
                case "FK21332": states = new SDS_IntervRevisionReason_States(this.Module); break;
                case "FK22901": states = new SDS_CJRR_GridHeader_States(this.Module); break;
                // These four keys map to the single-check states classes defined in their own
                // files, each holding only one check.
                case "FK20317": states = new SDS_InstitutionFromType_States(this.Module); break;
                case "FK20412": states = new SDS_InstitutionToType_States(this.Module); break;
                case "FK20121": states = new SDS_IndigenousIdentity_States(this.Module); break;
                case "FK20122": states = new SDS_RacializedGroups_States(this.Module); break;
            }
               
            // Callers receive null for unmapped keys and must test for it before using the result.
            return states;
        }


    }
}

/*
 * Builds the validation edits for NACRS fields and sets three derived field values.
 * NACRS_EditsFactory.Create maps a field key string such as "FK30022" to a newly built cEdits
 * subclass. Each of those classes gathers its edit objects through Include in its constructor, and
 * all of them are tied to the IModule the factory holds. The three cFunction subclasses read and
 * write occurrence 1 of module fields. One fills FK30004 and the record's DataElementID from the
 * module ID or item set, one copies the chart number into FK30005, and one writes a chart number
 * formatted by the profile's ChartMask into FK30033.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edits for the ZENVAFEN DIN field, returned by the factory for FK32626. The set holds the
    /// main DIN edit plus the DIN blank check. Every ZENVAFEN edit in this file is built with the
    /// flag true, while the batch-date edit further down gets false.
    /// </summary>
    public class NACRS_ZENVAFEN_DIN_Edits : cEdits
    {
        public NACRS_ZENVAFEN_DIN_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_DIN_Edit(module, true));
            // The Regimen and DrugCode sets also include this check type. Each Include receives
            // its own new instance, so no edit object is shared between sets.
            Include(new NACRS_ZENVAFEN_DIN_CheckBlank_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK32628. This is a single-edit wrapper, and the classes from here through
    /// NACRS_ZENVAFEN_IntentRadiationTreatment_Edits all have the same one-edit shape, differing
    /// only in the edit they include.
    /// </summary>
    public class NACRS_ZENVAFEN_BodySurfaceArea_Edits : cEdits
    {
        public NACRS_ZENVAFEN_BodySurfaceArea_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_BodySurfaceArea_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK32629; holds only the dose administered edit.
    /// </summary>
    public class NACRS_ZENVAFEN_DoseAdministered_Edits : cEdits
    {
        public NACRS_ZENVAFEN_DoseAdministered_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_DoseAdministered_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK32633; holds only the line of therapy edit.
    /// </summary>
    public class NACRS_ZENVAFEN_LineOfTherapy_Edits : cEdits
    {
        public NACRS_ZENVAFEN_LineOfTherapy_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_LineOfTherapy_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK32642; holds only the course of radiation treatment edit.
    /// </summary>
    public class NACRS_ZENVAFEN_CourseOfRadiationTreatment_Edits : cEdits
    {
        public NACRS_ZENVAFEN_CourseOfRadiationTreatment_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_CourseOfRadiationTreatment_Edit(module, true));

        }

    }

    /// <summary>
    /// Returned for FK32646; holds only the dose per fraction edit.
    /// </summary>
    public class NACRS_ZENVAFEN_DosePerFraction_Edits : cEdits
    {
        public NACRS_ZENVAFEN_DosePerFraction_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_DosePerFraction_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK32648. This set and the ReadyToTreatDate set (FK32649) each hold only their
    /// own date edit.
    /// </summary>
    public class NACRS_ZENVAFEN_DecisionToTreatDate_Edits : cEdits
    {
        public NACRS_ZENVAFEN_DecisionToTreatDate_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_DecisionToTreatDate_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK32649; holds only the ready to treat date edit.
    /// </summary>
    public class NACRS_ZENVAFEN_ReadyToTreatDate_Edits : cEdits
    {
        public NACRS_ZENVAFEN_ReadyToTreatDate_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_ReadyToTreatDate_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK32652; holds only the RTProtocol edit.
    /// </summary>
    public class NACRS_ZENVAFEN_RTProtocol_Edits : cEdits
    {
        public NACRS_ZENVAFEN_RTProtocol_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_RTProtocol_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK32644; holds only the NHPIP edit.
    /// </summary>
    public class NACRS_ZENVAFEN_NHPIP_Edits : cEdits
    {
        public NACRS_ZENVAFEN_NHPIP_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_NHPIP_Edit(module, true));

        }

    }

    /// <summary>
    /// Returned for FK32647; holds only the intent of radiation treatment edit.
    /// </summary>
    public class NACRS_ZENVAFEN_IntentRadiationTreatment_Edits : cEdits
    {
        public NACRS_ZENVAFEN_IntentRadiationTreatment_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_IntentRadiationTreatment_Edit(module, true));
        }

    }

    /// <summary>
    /// Set returned for the Regimen field, FK32624. Its only Regimen check is the Regimen blank
    /// check. The other three members are the blank checks for DrugCode, DIN and CMIRSeverity, so
    /// the set returned for Regimen also carries the blank checks of those three fields.
    /// </summary>
    public class NACRS_ZENVAFEN_Regimen_Edits : cEdits
    {
        public NACRS_ZENVAFEN_Regimen_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_Regimen_CheckBlank_Edit(module, true));
            Include(new NACRS_ZENVAFEN_DrugCode_CheckBlank_Edit(module, true));
            Include(new NACRS_ZENVAFEN_DIN_CheckBlank_Edit(module, true));
            // CMIRSeverity's own set, returned for FK32635, holds this same check type alone.
            Include(new NACRS_ZENVAFEN_CMIRSeverity_CheckBlank_Edit(module, true));
        }

    }

    /// <summary>
    /// Set returned for FK32625: the DrugCode blank check plus the DIN and DrugOriginFlag blank
    /// checks. The Regimen set keeps its own separate list. Changing which checks come with
    /// DrugCode means editing this constructor, and it leaves Regimen's list unchanged.
    /// </summary>
    public class NACRS_ZENVAFEN_DrugCode_Edits : cEdits
    {
        public NACRS_ZENVAFEN_DrugCode_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_DrugCode_CheckBlank_Edit(module, true));
            Include(new NACRS_ZENVAFEN_DIN_CheckBlank_Edit(module, true));
            Include(new NACRS_ZENVAFEN_DrugOriginFlag_CheckBlank_Edit(module, true));
        }

    }
    /// <summary>
    /// Returned for FK32627. Its one check is also part of the DrugCode set.
    /// </summary>
    public class NACRS_ZENVAFEN_DrugOriginFlag_Edits : cEdits
    {
        public NACRS_ZENVAFEN_DrugOriginFlag_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_DrugOriginFlag_CheckBlank_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK32635. Its one check is also part of the Regimen set.
    /// </summary>
    public class NACRS_ZENVAFEN_CMIRSeverity_Edits : cEdits
    {
        public NACRS_ZENVAFEN_CMIRSeverity_Edits(IModule module)
        {
            Include(new NACRS_ZENVAFEN_CMIRSeverity_CheckBlank_Edit(module, true));
        }

    }

    /// <summary>
    /// Returned for FK30017. Unlike the ZENVAFEN sets, it passes false to its edit.
    /// NACRS_IsFileCreate_Edits builds the identical NACRS_CheckDateBatch, but as a separate type,
    /// so changing this class does not alter the other.
    /// </summary>
    public class NACRS_BatchPeriod_Edits : cEdits
    {
        public NACRS_BatchPeriod_Edits(IModule module)
        {
            Include(new NACRS_CheckDateBatch(module, false));
        }

    }

    /// <summary>
    /// Returned for FK32304. It holds the same single NACRS_CheckDateBatch, again with false, as
    /// the batch period set.
    /// </summary>
    public class NACRS_IsFileCreate_Edits : cEdits
    {
        public NACRS_IsFileCreate_Edits(IModule module)
        {
            Include(new NACRS_CheckDateBatch(module, false));
        }

    }

    /// <summary>
    /// Maps field keys to edit sets. It holds one IModule and passes it to every set it builds. It
    /// keeps no cache, so each Create call constructs a fresh set and fresh edit objects.
    /// </summary>
    public class NACRS_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// The module is stored once and not replaced afterwards, since the setter is private and
        /// only this constructor assigns it.
        /// </summary>
        public NACRS_EditsFactory(IModule module)
        {
            Module = module;
        }
        private IModule Module { get; set; }
        /// <summary>
        /// Looks up fieldKey in the switch and returns a newly built set for it. Keys are compared
        /// as exact, case-sensitive strings, so "fk30022" or " FK30022" match nothing, and a null
        /// key matches nothing too. Keys that appear only in comments have no case, so Create
        /// returns null for them just as for any unknown key.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            // Stays null unless a case assigns it, because the switch has no default branch.
            cEdits returnEdit = null;

            // Cases are grouped by the hundreds digits of the key, for example FK301xx for the
            // block that starts at HealthCareNumber. C# rejects a repeated case label at compile
            // time, so each key can map to only one set.
            switch (fieldKey)
            {
                //FK30003 contains moduleID - nothing to process
                //FK30004 contained value is calculated via rules
                //FK30005 'HiddenChart' - hidden field, will be set by function below
                case "FK30015":
                    returnEdit = new NACRS_ReportingFacility_Edits(Module);
                    break;
                case "FK30025":
                    returnEdit = new NACRS_SecondChartRegisterNumber_Edits(Module);
                    break;
                //FK30017 BatchNumber is contained in the file FieldKey picklist
                case "FK30017":
                    // The same batch period instance is assigned to returnEdit twice. The result
                    // is that one set, whose only edit is NACRS_CheckDateBatch.
                    NACRS_BatchPeriod_Edits periodEdits = new NACRS_BatchPeriod_Edits(Module);
                    returnEdit = periodEdits;
                    returnEdit = periodEdits;
                    break;
                case "FK30021":
                    returnEdit = new NACRS_CoderNumber_Edits(Module);
                    break;
                case "FK30022":
                    returnEdit = new NACRS_ChartNumber_Edits(Module);
                    break;

                // FK30102 to FK30113 are contiguous, and every key in that range has its own set.
                case "FK30102":
                    returnEdit = new NACRS_HealthCareNumber_Edits(Module);
                    break;
                case "FK30103":
                    returnEdit = new NACRS_HCNVersion_Edits(Module);
                    break;
                case "FK30104":
                    returnEdit = new NACRS_HCNProvince_Edits(Module);
                    break;
                case "FK30105":
                    returnEdit = new NACRS_ResponsibilityPayment_Edits(Module);
                    break;
                case "FK30106":
                    returnEdit = new NACRS_PostalCode_Edits(Module);
                    break;
                case "FK30107":
                    returnEdit = new NACRS_ResidenceCode_Edits(Module);
                    break;
                case "FK30108":
                    returnEdit = new NACRS_Gender_Edits(Module);
                    break;
                case "FK30109":
                    returnEdit = new NACRS_BirthDate_Edits(Module);
                    break;
                case "FK30110":
                    returnEdit = new NACRS_BirthDateEstimated_Edits(Module);
                    break;
                case "FK30111":
                    returnEdit = new NACRS_LivingArrangement_Edits(Module);
                    break;
                case "FK30112":
                    returnEdit = new NACRS_ResidenceType_Edits(Module);
                    break;
                case "FK30113":
                    returnEdit = new NACRS_HighestEducation_Edits(Module);
                    break;

                // FK30202 to FK30218 all have cases except FK30208, which returns null.
                case "FK30202":
                    returnEdit = new NACRS_AdmitAmbulance_Edits(Module);
                    break;
                case "FK30203":
                    returnEdit = new NACRS_AmbulanceCallNumber_Edits(Module);
                    break;
                case "FK30204":
                    returnEdit = new NACRS_ArrivalDate_Edits(Module);
                    break;
                // Time edits, paired with the date edits of FK30204.
                case "FK30205":
                    returnEdit = new NACRS_ArrivalTime_Edits(Module);
                    break;
                case "FK30206":
                    returnEdit = new NACRS_TriageDate_Edits(Module);
                    break;
                case "FK30207":
                    returnEdit = new NACRS_TriageTime_Edits(Module);
                    break;
                //FK30208 - Department triage level not being used
                case "FK30209":
                    returnEdit = new NACRS_TriageLevel_Edits(Module);
                    break;
                case "FK30210":
                    returnEdit = new NACRS_RegistrationDate_Edits(Module);
                    break;
                case "FK30211":
                    returnEdit = new NACRS_RegistrationTime_Edits(Module);
                    break;
                case "FK30212":
                    returnEdit = new NACRS_ReferralSource_Edits(Module);
                    break;
                case "FK30213":
                    returnEdit = new NACRS_InstitutionFrom_Edits(Module);
                    break;
                case "FK30214":
                    returnEdit = new NACRS_AmbulanceArrivalDate_Edits(Module);
                    break;
                case "FK30215":
                    returnEdit = new NACRS_AmbulanceArrivalTime_Edits(Module);
                    break;
                case "FK30216":
                    returnEdit = new NACRS_AmbulanceTransferCareDate_Edits(Module);
                    break;
                case "FK30217":
                    returnEdit = new NACRS_AmbulanceTransferCareTime_Edits(Module);
                    break;
                case "FK30218":
                    returnEdit = new NACRS_StatusAfterTriage_Edits(Module);
                    break;

                case "FK30302":
                    returnEdit = new NACRS_ReferredTo_Edits(Module);
                    break;
                case "FK30303":
                    returnEdit = new NACRS_InstitutionTo_Edits(Module);
                    break;
                case "FK30304":
                    returnEdit = new NACRS_ReferralDate_Edits(Module);
                    break;
                case "FK30305":
                    returnEdit = new NACRS_DispositionDate_Edits(Module);
                    break;
                case "FK30306":
                    returnEdit = new NACRS_DispositionTime_Edits(Module);
                    break;
                case "FK30307":
                    returnEdit = new NACRS_DatePatientLeftED_Edits(Module);
                    break;
                case "FK30308":
                    returnEdit = new NACRS_TimePatientLeftED_Edits(Module);
                    break;

                case "FK30403":
                    returnEdit = new NACRS_AmbulatoryRegistrationNumber_Edits(Module);
                    break;
                case "FK30404":
                    returnEdit = new NACRS_AmbulatoryRegistrationSequence_Edits(Module);
                    break;
                //FK30406 - ClinicType, not passed on
                case "FK30405":
                    returnEdit = new NACRS_VisitMIS_Edits(Module);
                    break;
                case "FK30407":
                    returnEdit = new NACRS_AmbulatoryVisitStatus_Edits(Module);
                    break;
                case "FK30408":
                    returnEdit = new NACRS_VisitContactMode_Edits(Module);
                    break;
                case "FK30409":
                    returnEdit = new NACRS_VisitDisposition_Edits(Module);
                    break;
                //FK30410 - inconsistency between parsed and design data dictionary files
                case "FK30411":
                    returnEdit = new NACRS_ProgramArea_Edits(Module);
                    break;
                case "FK30413":
                    returnEdit = new NACRS_GlasgowComaScale_Edits(Module);
                    break;
                case "FK30414":
                    returnEdit = new NACRS_SeatbeltIndicator_Edits(Module);
                    break;
                case "FK30415":
                    returnEdit = new NACRS_HelmetIndicator_Edits(Module);
                    break;
                case "FK30416":
                    returnEdit = new NACRS_CompleteRecord_Edits(Module);
                    break;
                case "FK30417":
                    returnEdit = new NACRS_EDVisitIndicator_Edits(Module);
                    break;

                // This block skips keys, for example FK30504 to FK30508 and FK30512, so those keys
                // return null.
                case "FK30502":
                    returnEdit = new NACRS_PhysicianInitialAssessmentDate_Edits(Module);
                    break;
                case "FK30503":
                    returnEdit = new NACRS_PhysicianInitialAssessmentTime_Edits(Module);
                    break;
                case "FK30509":
                    returnEdit = new NACRS_AccessPrimaryHealthCareCode_Edits(Module);
                    break;
                case "FK30510":
                    returnEdit = new NACRS_NonPhysicianInitialAssessmentDate_Edits(Module);
                    break;
                case "FK30511":
                    returnEdit = new NACRS_NonPhysicianInitialAssessmentTime_Edits(Module);
                    break;
                case "FK30513":
                    returnEdit = new NACRS_NonPhysicianInitialAssessmentService_Edits(Module);
                    break;

                case "FK30603":
                    returnEdit = new NACRS_ProviderType_Edits(Module);
                    break;
                case "FK30604":
                    returnEdit = new NACRS_ProviderNumber_Edits(Module);
                    break;
                case "FK30605":
                    returnEdit = new NACRS_ProviderService_Edits(Module);
                    break;

                case "FK30703":
                    returnEdit = new NACRS_ProblemPrefix_Edits(Module);
                    break;
                case "FK30704":
                    returnEdit = new NACRS_ProblemCode_Edits(Module);
                    break;
                case "FK30705":
                    returnEdit = new NACRS_ProblemType_Edits(Module);
                    break;
                case "FK30706":
                    returnEdit = new NACRS_ProblemCluster_Edits(Module);
                    break;

                case "FK30804":
                    returnEdit = new NACRS_InterventionStartDate_Edits(Module);
                    break;
                case "FK30805":
                    returnEdit = new NACRS_InterventionStartTime_Edits(Module);
                    break;
                //FK30807 - EndTime,not used
                case "FK30806":
                    returnEdit = new NACRS_InterventionCode_Edits(Module);
                    break;
                case "FK30808":
                    returnEdit = new NACRS_InterventionAttributeStatus_Edits(Module);
                    break;
                case "FK30809":
                    returnEdit = new NACRS_InterventionAttributeLocation_Edits(Module);
                    break;
                case "FK30810":
                    returnEdit = new NACRS_InterventionAttributeExtent_Edits(Module);
                    break;
                case "FK30811":
                    returnEdit = new NACRS_InterventionLocationCode_Edits(Module);
                    break;
                case "FK30813":
                    returnEdit = new NACRS_AnaestheticTechnique_Edits(Module);
                    break;
                case "FK30814":
                    returnEdit = new NACRS_OOHIndicator_Edits(Module);
                    break;
                case "FK30815":
                    returnEdit = new NACRS_OOHInstitution_Edits(Module);
                    break;
                case "FK30822":
                    returnEdit = new NACRS_DurationIntervention_Edits(Module);
                    break;
                //FK30823 - New intervention for 2022
                //FK30824 - New intervention for 2022
                //FK30825 - New intervention for 2022
                //FK30826 - New intervention for 2022
                //FK30827 - New intervention for 2022
                case "FK30828":
                    returnEdit = new NACRS_IntervRevisionReason_Edits(Module);
                    break;

                // Only odd keys from FK30903 to FK30923 have cases, and each product key is
                // followed by its unit key. For example, FK30907 is platelets and FK30909 is the
                // platelets unit. The even keys between them return null.
                case "FK30902":
                    returnEdit = new NACRS_BloodTransfusionIndicator_Edits(Module);
                    break;
                case "FK30903":
                    returnEdit = new NACRS_RedBloodCell_Edits(Module);
                    break;
                case "FK30905":
                    returnEdit = new NACRS_RedBloodUnit_Edits(Module);
                    break;
                case "FK30907":
                    returnEdit = new NACRS_Platelets_Edits(Module);
                    break;
                case "FK30909":
                    returnEdit = new NACRS_PlateletsUnit_Edits(Module);
                    break;
                case "FK30911":
                    returnEdit = new NACRS_Plasma_Edits(Module);
                    break;
                case "FK30913":
                    returnEdit = new NACRS_PlasmaUnit_Edits(Module);
                    break;
                case "FK30915":
                    returnEdit = new NACRS_Albumin_Edits(Module);
                    break;
                case "FK30917":
                    returnEdit = new NACRS_AlbuminUnit_Edits(Module);
                    break;
                case "FK30919":
                    returnEdit = new NACRS_OtherBloodProducts_Edits(Module);
                    break;
                case "FK30921":
                    returnEdit = new NACRS_OtherBloodUnit_Edits(Module);
                    break;
                case "FK30923":
                    returnEdit = new NACRS_AutologousTransfusion_Edits(Module);
                    break;

                //FK30995 - Blood Data marker
                case "FK31002":
                    returnEdit = new NACRS_NumberPreviousTermDeliveries_Edits(Module);
                    break;
                case "FK31003":
                    returnEdit = new NACRS_NumberPreviousPreTermDeliveries_Edits(Module);
                    break;
                case "FK31004":
                    returnEdit = new NACRS_NumberPreviousSpontaneousAbortions_Edits(Module);
                    break;
                case "FK31005":
                    returnEdit = new NACRS_NumberPreviousTherapeuticAbortions_Edits(Module);
                    break;
                //FK31006 not used in NL
                case "FK31007":
                    returnEdit = new NACRS_GestationalAge_Edits(Module);
                    break;
                //FK31008 not used in NL
                //FK31009 not used in NL
                case "FK31010":
                    returnEdit = new NACRS_LastMensesDate_Edits(Module);
                    break;

                case "FK31103":
                    returnEdit = new NACRS_MISCode_Edits(Module);
                    break;

                // FK31203 is the project number, and FK31204 to FK31220 are data fields 1 to 17.
                // The keys then skip FK31221 and FK31222, so FK31223 maps to field 18 and FK31229
                // to field 24.
                case "FK31203":
                    returnEdit = new NACRS_ProjectNumber_Edits(Module);
                    break;
                case "FK31204":
                    returnEdit = new NACRS_ProjectDataField1_Edits(Module);
                    break;
                case "FK31205":
                    returnEdit = new NACRS_ProjectDataField2_Edits(Module);
                    break;
                case "FK31206":
                    returnEdit = new NACRS_ProjectDataField3_Edits(Module);
                    break;
                case "FK31207":
                    returnEdit = new NACRS_ProjectDataField4_Edits(Module);
                    break;
                case "FK31208":
                    returnEdit = new NACRS_ProjectDataField5_Edits(Module);
                    break;
                case "FK31209":
                    returnEdit = new NACRS_ProjectDataField6_Edits(Module);
                    break;
                case "FK31210":
                    returnEdit = new NACRS_ProjectDataField7_Edits(Module);
                    break;
                case "FK31211":
                    returnEdit = new NACRS_ProjectDataField8_Edits(Module);
                    break;
                case "FK31212":
                    returnEdit = new NACRS_ProjectDataField9_Edits(Module);
                    break;
                case "FK31213":
                    returnEdit = new NACRS_ProjectDataField10_Edits(Module);
                    break;
                case "FK31214":
                    returnEdit = new NACRS_ProjectDataField11_Edits(Module);
                    break;
                case "FK31215":
                    returnEdit = new NACRS_ProjectDataField12_Edits(Module);
                    break;
                case "FK31216":
                    returnEdit = new NACRS_ProjectDataField13_Edits(Module);
                    break;
                case "FK31217":
                    returnEdit = new NACRS_ProjectDataField14_Edits(Module);
                    break;
                case "FK31218":
                    returnEdit = new NACRS_ProjectDataField15_Edits(Module);
                    break;
                case "FK31219":
                    returnEdit = new NACRS_ProjectDataField16_Edits(Module);
                    break;
                case "FK31220":
                    returnEdit = new NACRS_ProjectDataField17_Edits(Module);
                    break;
                case "FK31223":
                    returnEdit = new NACRS_ProjectDataField18_Edits(Module);
                    break;
                case "FK31224":
                    returnEdit = new NACRS_ProjectDataField19_Edits(Module);
                    break;
                case "FK31225":
                    returnEdit = new NACRS_ProjectDataField20_Edits(Module);
                    break;
                case "FK31226":
                    returnEdit = new NACRS_ProjectDataField21_Edits(Module);
                    break;
                case "FK31227":
                    returnEdit = new NACRS_ProjectDataField22_Edits(Module);
                    break;
                case "FK31228":
                    returnEdit = new NACRS_ProjectDataField23_Edits(Module);
                    break;
                case "FK31229":
                    returnEdit = new NACRS_ProjectDataField24_Edits(Module);
                    break;

                case "FK31302":
                    returnEdit = new NACRS_ClinicDecisionUnitFlag_Edits(Module);
                    break;
                case "FK31303":
                    returnEdit = new NACRS_ClinicDecisionUnitDateIn_Edits(Module);
                    break;
                case "FK31304":
                    returnEdit = new NACRS_ClinicDecisionUnitTimeIn_Edits(Module);
                    break;
                case "FK31305":
                    returnEdit = new NACRS_ClinicDecisionUnitDateOut_Edits(Module);
                    break;
                case "FK31306":
                    returnEdit = new NACRS_ClinicDecisionUnitTimeOut_Edits(Module);
                    break;
                //FK31501 DateConsultRecord - duplicate of copy of FK31506
                case "FK31503":
                    returnEdit = new NACRS_ConsultRequestDate_Edits(Module);
                    break;
                case "FK31504":
                    returnEdit = new NACRS_ConsultRequestTime_Edits(Module);
                    break;
                //FK31505 - DepartmentCode, not passed on
                case "FK31506":
                    returnEdit = new NACRS_ConsultRequestDate_Edits(Module);
                    break;
                case "FK31507":
                    returnEdit = new NACRS_ConsultArrivalDate_Edits(Module);
                    break;
                case "FK31508":
                    returnEdit = new NACRS_ConsultArrivalTime_Edits(Module);
                    break;

                case "FK31603":
                    returnEdit = new NACRS_PresentingComplaint_Edits(Module);
                    break;

                case "FK31703":
                    returnEdit = new NACRS_EDDischargeDiagnosis_Edits(Module);
                    break;

                //FK32301 DateTime Created - New system field
                //FK32302 DateTime LogicalDelete - New system field
                case "FK32304":
                    // FK32304 gets the same NACRS_CheckDateBatch edit as FK30017, but wrapped in
                    // NACRS_IsFileCreate_Edits.
                    returnEdit = new NACRS_IsFileCreate_Edits(Module);
                    break;
                //FK32303 BatchNumber - New system field

                //FK32501 InterventionCode - duplicate of FK30806
                //FK32502 InterventionAttributeStatus - duplicate of FK30808
                //FK32503 InterventionAttributeLocation - duplicate of FK30809
                case "FK32014":
                    // In the restraint block, the odd keys FK32015, FK32017, FK32019 and FK32021
                    // map to restraint types 01 to 04. The even keys FK32016 to FK32022 map to the
                    // matching frequencies, so type 02 (FK32017) pairs with frequency 02
                    // (FK32018). The order of the cases here does not follow key order, which has
                    // no effect on matching.
                    returnEdit = new NACRS_MHLegalStatusUponArrivaltoED_Edits(Module);
                    break;
                case "FK32015":
                    returnEdit = new NACRS_MHRestraintType01_Edits(Module);
                    break;
                case "FK32017":
                    returnEdit = new NACRS_MHRestraintType02_Edits(Module);
                    break;
                case "FK32019":
                    returnEdit = new NACRS_MHRestraintType03_Edits(Module);
                    break;
                case "FK32021":
                    returnEdit = new NACRS_MHRestraintType04_Edits(Module);
                    break;
                case "FK32016":
                    returnEdit = new NACRS_MHFrequencyOfRestraintUse01_Edits(Module);
                    break;
                case "FK32018":
                    returnEdit = new NACRS_MHFrequencyOfRestraintUse02_Edits(Module);
                    break;
                case "FK32020":
                    returnEdit = new NACRS_MHFrequencyOfRestraintUse03_Edits(Module);
                    break;
                case "FK32022":
                    returnEdit = new NACRS_MHFrequencyOfRestraintUse04_Edits(Module);
                    break;

                case "FK32504":
                    returnEdit = new NACRS_EDInterventionPicklist_Edits(Module);
                    break;
                case "FK32554":
                    returnEdit = new NACRS_EDInvestigativeTechnology_Edits(Module);
                    break;
                case "FK32565":
                    returnEdit = new NACRS_EDVS_EDInterventionValueSet_Edits(Module);
                    break;
                case "FK32566":
                    returnEdit = new NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_Edits(Module);
                    break;
                // The ZENVAFEN keys map to the sets defined at the top of this file. They are not
                // listed in numeric order (FK32644 comes after FK32652), which does not affect
                // lookup.
                case "FK32626":
                    returnEdit = new NACRS_ZENVAFEN_DIN_Edits(Module);
                    break;
                case "FK32628":
                    returnEdit = new NACRS_ZENVAFEN_BodySurfaceArea_Edits(Module);
                    break;
                case "FK32629":
                    returnEdit = new NACRS_ZENVAFEN_DoseAdministered_Edits(Module);
                    break;
                case "FK32633":
                    returnEdit = new NACRS_ZENVAFEN_LineOfTherapy_Edits(Module);
                    break;
                case "FK32642":
                    returnEdit = new NACRS_ZENVAFEN_CourseOfRadiationTreatment_Edits(Module);
                    break;
                case "FK32646":
                    returnEdit = new NACRS_ZENVAFEN_DosePerFraction_Edits(Module);
                    break;
                case "FK32648":
                    returnEdit = new NACRS_ZENVAFEN_DecisionToTreatDate_Edits(Module);
                    break;
                case "FK32649":
                    returnEdit = new NACRS_ZENVAFEN_ReadyToTreatDate_Edits(Module);
                    break;
                case "FK32652":
                    returnEdit = new NACRS_ZENVAFEN_RTProtocol_Edits(Module);
                    break;
                case "FK32644":
                    returnEdit = new NACRS_ZENVAFEN_NHPIP_Edits(Module);
                    break;
                case "FK32647":
                    returnEdit = new NACRS_ZENVAFEN_IntentRadiationTreatment_Edits(Module);
                    break;
                // Regimen and DrugCode return the multi-check sets, so FK32624, FK32625 and
                // FK32626 each return a set that includes a DIN blank check.
                case "FK32624":
                    returnEdit = new NACRS_ZENVAFEN_Regimen_Edits(Module);
                    break;
                case "FK32625":
                    returnEdit = new NACRS_ZENVAFEN_DrugCode_Edits(Module);
                    break;
                case "FK32627":
                    returnEdit = new NACRS_ZENVAFEN_DrugOriginFlag_Edits(Module);
                    break;
                case "FK32635":
                    returnEdit = new NACRS_ZENVAFEN_CMIRSeverity_Edits(Module);
                    break;
              
                // FK32905 to FK32915 each have a case, though three of them share one set type.
                case "FK32905":
                    returnEdit = new NACRS_CJRR_Side_Edits(Module);
                    break;
                case "FK32906":
                    returnEdit = new NACRS_CJRR_Cement_Edits(Module);
                    break;
                case "FK32907":
                    returnEdit = new NACRS_CJRR_CementOther_Edits(Module);
                    break;
                case "FK32908":
                    returnEdit = new NACRS_CJRR_CementProductNumber_Edits(Module);
                    break;
                case "FK32909":
                    returnEdit = new NACRS_CJRR_CementLotNumber_Edits(Module);
                    break;
                // Three keys fall through to one case, and each gets a new
                // NACRS_CJRR_Component_Edits built the same way. The set is not told which of the
                // three keys asked for it.
                case "FK32910":
                case "FK32911":
                case "FK32912":
                    returnEdit = new NACRS_CJRR_Component_Edits(Module);
                    break;
                case "FK32913":
                    returnEdit = new NACRS_CJRR_Intervention_Edits(Module);
                    break;
                case "FK32914":
                    returnEdit = new NACRS_CJRR_Status_Edits(Module);
                    break;
                case "FK32915":
                    returnEdit = new NACRS_CJRR_Location_Edits(Module);
                    break;
                
                // FK32955 to FK32961 are contiguous and each has its own set.
                case "FK32955":
                    returnEdit = new NACRS_CJRR_PartOccurrenceJoint_Edits(Module);
                    break;
                case "FK32956":
                    returnEdit = new NACRS_CJRR_PartOccurrenceComponent_Edits(Module);
                    break;
                case "FK32957":
                    returnEdit = new NACRS_CJRR_PartOccurrencePart_Edits(Module);
                    break;
                case "FK32958":
                    returnEdit = new NACRS_CJRR_PartManufacturer_Edits(Module);
                    break;
                case "FK32959":
                    returnEdit = new NACRS_CJRR_PartManufacturerOther_Edits(Module);
                    break;
                case "FK32960":
                    returnEdit = new NACRS_CJRR_PartProductNumber_Edits(Module);
                    break;
                case "FK32961":
                    returnEdit = new NACRS_CJRR_PartLotNumber_Edits(Module);
                    break;

            }
            // Returned as IEdits. The concrete type is whichever cEdits subclass the matching case
            // built, or null when no case matched.
            return returnEdit;
        }
    }

    /// <summary>
    /// Sets the module link code on FK30004 and the record's DataElementID. For CurrentNACRS0,
    /// CurrentNACRS1 and CurrentNACRS2 the module ID decides. Any other module falls back to the
    /// record's EditRecord_ItemSet text.
    /// </summary>
    public class NACRS_SetModuleLink : cFunction
    {
        public NACRS_SetModuleLink(IModule module)
            : base(module, "NACRS_ModLink_Set") { }

        /// <summary>
        /// occurrenceNumber is not used, because both writes target fixed places: occurrence 1 of
        /// FK30004 and the record element. For example, a module whose ID is CurrentNACRS1 ends
        /// with FK30004 system value "7005" and DataElementID "ED1".
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
           // These defaults are kept when the module ID is none of the three listed and the item
           // set is any value other than "ED", "CL" or "DS", null included. The result is then
           // "7007" with index "CL".
           string moduleLinkType = "7007";   //"CL"
           string moduleLinkTypeIndex = "CL";

            // ModuleID is cast to int and compared with eModuleID values cast the same way, so
            // only those three enum members select a fixed code.
            switch ((int)Module.ModuleElement.ModuleID)
            {
                case (int)eModuleID.CurrentNACRS0:
                    moduleLinkType = "7004";  //"CLT"
                    moduleLinkTypeIndex = "CLT";
                    break;
                case (int)eModuleID.CurrentNACRS1:
                    moduleLinkType = "7005";  //"ED1"
                    moduleLinkTypeIndex = "ED1";
                    break;
                case (int)eModuleID.CurrentNACRS2:
                    moduleLinkType = "7006";   //"ED2"
                    moduleLinkTypeIndex = "ED2";
                    break;
                // Reached for every other module ID. The item set string is matched exactly and
                // case-sensitively.
                default:
                    switch (Module.ModuleElement.RecordElement[eRecordSettingKey.EditRecord_ItemSet])
                    {
                        case "ED":
                            moduleLinkType = "7008";     //"ED3"
                            moduleLinkTypeIndex = "ED3";
                            break;
                        // Only the code changes here, and moduleLinkTypeIndex keeps its default
                        // "CL". The result is "7009" with index "CL", compared with "7007" and
                        // "CL" when no item set matches.
                        case "CL":
                            moduleLinkType = "7009";    //"CL"
                            break;
                        case "DS":
                            moduleLinkType = "7010";    //"DS"
                            moduleLinkTypeIndex = "DS";
                            break;
                    }
                    break;

            }

            // Writes the system value of occurrence 1 of FK30004, a key the factory gives no
            // edits. The code and the index are always set in the same branch, so these two writes
            // stay consistent with each other.
            Module.Fields["FK30004"].FieldElements[1][eFieldValueKey.System] = moduleLinkType;
           
            // DataElementID receives the short index, not the numeric code. For item set "DS" that
            // is "DS", alongside "7010" in FK30004.
            Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID] = moduleLinkTypeIndex;

        }
    }

    /// <summary>
    /// Copies the chart number from FK30022 into the hidden field FK30005. Both the read and the
    /// write use occurrence 1 and ignore occurrenceNumber, and whatever the display holds, null
    /// included, is copied unchanged.
    /// </summary>
    public class NACRS_SetHiddenChartNumber : cFunction
    {
        public NACRS_SetHiddenChartNumber(IModule module)
            : base(module, "NACRS_HiddenChart_Set") { }

        /// <summary>
        /// FK30022's display must already hold its value, because it is read once at call time.
        /// Later changes to FK30022 are not followed into FK30005 until this runs again.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Takes the chart number as the chart look-up shows it, unmasked (the system value is
            // the chart's record key, the entry text is masked).
            string chartNumber = Module.Fields["FK30022"].FieldElements[1][eFieldValueKey.Display];

            // Stored as the system value, so FK30005 holds the display text of FK30022, not
            // FK30022's system value.
            Module.Fields["FK30005"].FieldElements[1][eFieldValueKey.System] = chartNumber;
        }
    }

    /// <summary>
    /// Derives FK30033 from the chart number in FK30022, reformatted with the chart mask taken from
    /// the record's profile.
    /// </summary>
    public class NACRS_FormatFixChartNumber : cFunction
    {
        public NACRS_FormatFixChartNumber(IModule module)
            : base(module, "NACRS_FormatFixChart") { }

        /// <summary>
        /// occurrenceNumber is not used. The display of FK30022 occurrence 1 must be non-null,
        /// because ToUpper is called on it directly. Only the upper-cased copy is formatted, and
        /// FK30022 itself is left unchanged.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Upper-cases before masking, so a chart typed in lower case maps to the same stored
            // value as one typed in upper case. FK30022 stores the chart's key; its number is its
            // display (as NACRS_SetHiddenChartNumber reads it).
            string chartNumber = Module.Fields["FK30022"].FieldElements[1][eFieldValueKey.Display].ToUpper();

            // The ChartMask profile element is looked up through the record's profile links and
            // turned into an int by cCommonMethods.ParseInteger. That int and the upper-cased
            // chart number are passed to cCommonMethods.FormatFixChart, and its result is what
            // FK30033 receives.
            int chartFormat = cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ChartMask));

            // Only the first occurrence of each field is read and written.
            Module.Fields["FK30033"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(chartNumber, chartFormat);

        }
    }
}

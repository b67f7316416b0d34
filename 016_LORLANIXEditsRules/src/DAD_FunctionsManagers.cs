/*
 * Collects the functions attached to each abstract field and hands out the right collection by
 * field key. Every set class here derives from cFunctions, and its constructor does nothing but
 * call Include once per function, passing each function the same module. DAD_FunctionsFactory
 * keeps the module it was built with. Its Create method maps a field key to a new set built over
 * that module, and an unrecognised key yields null. Related fields, such as a start date and its
 * start time, get sets that include the same function, so that function is attached to whichever
 * of them is edited.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Set for key FK11004. DAD_DefaultProviderType is also in the provider service set, so type
    /// defaulting is attached to both the number field and the service field.
    /// </summary>
    public class DAD_ProviderNumber_Functions : cFunctions
    {
        public DAD_ProviderNumber_Functions(IModule module)
        {
            Include(new DAD_DefaultProviderService(module));
            Include(new DAD_DefaultProviderType(module));
        }
    }

    /// <summary>
    /// Set for key FK11005. It is the only set here that includes DAD_SetProviderOccCount.
    /// </summary>
    public class DAD_ProviderService_Functions : cFunctions
    {
        public DAD_ProviderService_Functions(IModule module)
        {
            Include(new DAD_DefaultProviderType(module));
            Include(new DAD_SetProviderOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK10814, which Create lists among the transfer worksheet keys. It holds one
    /// function, the MADE provider service default.
    /// </summary>
    public class DAD_MADEProviderNumber_Functions : cFunctions
    {
        public DAD_MADEProviderNumber_Functions(IModule module)
        {
            Include(new DAD_DefaultMADEProviderService(module));
        }
    }

    /// <summary>
    /// Set for key FK11107. The diagnosis code set includes the same occurrence-count function, so
    /// it is attached to both the count field and the code field.
    /// </summary>
    public class DAD_DiagnosisOccCount_Functions : cFunctions
    {
        public DAD_DiagnosisOccCount_Functions(IModule module)
        {
            Include(new DAD_SetDiagnosisOccCount(module));
        }
    }

    /// <summary>
    /// Set for key FK11104 and the largest diagnosis set, with six functions. Two of them,
    /// reproductive care and comorbidity, make up the whole diagnosis type set.
    /// </summary>
    public class DAD_DiagnosisCode_Functions : cFunctions
    {
        public DAD_DiagnosisCode_Functions(IModule module)
        {
            Include(new DAD_SetVisitDiagnosisCode(module));
            Include(new DAD_DefaultDiagnosisType(module));
            Include(new DAD_SetReproductiveCareFlag(module));
            Include(new DAD_CheckDiagnosisLinks(module));
            Include(new DAD_CalculateComorbidity(module));
            Include(new DAD_SetDiagnosisOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK11105. Its two functions form a subset of the diagnosis code set.
    /// </summary>
    public class DAD_DiagnosisType_Functions : cFunctions
    {
        public DAD_DiagnosisType_Functions(IModule module)
        {
            Include(new DAD_SetReproductiveCareFlag(module));
            Include(new DAD_CalculateComorbidity(module));
        }
    }
    /// <summary>
    /// Set for key FK11108. DAD_SetDiagnosisCodeBySNOMED appears in no other set here.
    /// </summary>
    public class DAD_SNOMED_Functions : cFunctions
    {
        public DAD_SNOMED_Functions(IModule module)
        {
            Include(new DAD_SetDiagnosisCodeBySNOMED(module));
        }
    }

    /// <summary>
    /// Set for key FK11327. The intervention code set includes the same occurrence-count function
    /// as its last entry.
    /// </summary>
    public class DAD_IntervOccCount_Functions : cFunctions
    {
        public DAD_IntervOccCount_Functions(IModule module)
        {
            Include(new DAD_SetIntervOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK11304. Of the four intervention episode date and time sets, this one alone
    /// adds the pre-op and post-op day functions. The start-time set keeps duration,
    /// DAD_DefaultDeathOR and the episode number default, and the end-date and end-time sets keep
    /// only duration and DAD_DefaultDeathOR.
    /// </summary>
    public class DAD_InterventionEpisodeStartDate_Functions : cFunctions
    {
        public DAD_InterventionEpisodeStartDate_Functions(IModule module)
        {
            Include(new DAD_CalculateInterventionDuration(module));
            Include(new DAD_CalculatePreOpDays(module));
            Include(new DAD_CalculatePostOpDays(module));
            Include(new DAD_DefaultDeathOR(module));
            Include(new DAD_DefaultInterventionEpisodeNumber(module));
        }
    }
    /// <summary>
    /// Set for key FK11305. It is the start-date set without the pre-op and post-op day functions.
    /// </summary>
    public class DAD_InterventionEpisodeStartTime_Functions : cFunctions
    {
        public DAD_InterventionEpisodeStartTime_Functions(IModule module)
        {
            Include(new DAD_CalculateInterventionDuration(module));
            Include(new DAD_DefaultDeathOR(module));
            Include(new DAD_DefaultInterventionEpisodeNumber(module));
        }
    }
    /// <summary>
    /// Set for key FK11306. It has the same content as the end-time set, so both end fields attach
    /// the same two functions.
    /// </summary>
    public class DAD_InterventionEpisodeEndDate_Functions : cFunctions
    {
        public DAD_InterventionEpisodeEndDate_Functions(IModule module)
        {
            Include(new DAD_CalculateInterventionDuration(module));
            Include(new DAD_DefaultDeathOR(module));
        }
    }
    /// <summary>
    /// Set for key FK11307. DAD_CalculateInterventionDuration is included by every intervention
    /// episode date and time set.
    /// </summary>
    public class DAD_InterventionEpisodeEndTime_Functions : cFunctions
    {
        public DAD_InterventionEpisodeEndTime_Functions(IModule module)
        {
            Include(new DAD_CalculateInterventionDuration(module));
            Include(new DAD_DefaultDeathOR(module));
        }
    }
    /// <summary>
    /// Set for key FK11309 and the largest set in this file, with ten functions. It repeats the
    /// pre-op and post-op day functions from the start-date set. It also shares
    /// DAD_SetFlaggedInterventionCategory with the status, location and extent sets, and
    /// DAD_SetCJRRFlag with the status, OOH indicator and joint identifier sets.
    /// </summary>
    public class DAD_InterventionCode_Functions : cFunctions
    {
        public DAD_InterventionCode_Functions(IModule module)
        {
            Include(new DAD_SetVisitInterventionCode(module));
            // DAD_ClearIntervAttributes appears in no other set, so it is attached to the code
            // field alone.
            Include(new DAD_ClearIntervAttributes(module));
            Include(new DAD_SetReproductiveCareFlag(module));
            Include(new DAD_SetFlaggedInterventionCategory(module));
            Include(new DAD_CalculatePreOpDays(module));
            Include(new DAD_CalculatePostOpDays(module));
            Include(new DAD_CheckInterventionLinks(module));
            Include(new DAD_SetCJRRFlag(module));
            Include(new DAD_DefaultInterventionEpisodeNumber(module));
            Include(new DAD_SetIntervOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK11311. The status field attaches both the category function and
    /// DAD_SetCJRRFlag, whereas the location and extent fields attach only the category function.
    /// </summary>
    public class DAD_IntervAttributeStatus_Functions : cFunctions
    {
        public DAD_IntervAttributeStatus_Functions(IModule module)
        {
            Include(new DAD_SetFlaggedInterventionCategory(module));
            Include(new DAD_SetCJRRFlag(module));
        }
    }
    /// <summary>
    /// Set for key FK11312. Its content is the same as the extent set.
    /// </summary>
    public class DAD_IntervAttributeLocation_Functions : cFunctions
    {
        public DAD_IntervAttributeLocation_Functions(IModule module)
        {
            Include(new DAD_SetFlaggedInterventionCategory(module));
        }
    }
    /// <summary>
    /// Set for key FK11318. Its one function is separate from DAD_DefaultIntervProviderService,
    /// which key FK11316 uses.
    /// </summary>
    public class DAD_AnaesthetistProvider_Functions : cFunctions
    {
        public DAD_AnaesthetistProvider_Functions(IModule module)
        {
            Include(new DAD_DefaultAnaesthetistService(module));
        }
    }
    /// <summary>
    /// Set for key FK11313.
    /// </summary>
    public class DAD_IntervAttributeExtent_Functions : cFunctions
    {
        public DAD_IntervAttributeExtent_Functions(IModule module)
        {
            Include(new DAD_SetFlaggedInterventionCategory(module));
        }
    }
    /// <summary>
    /// Set for key FK11316.
    /// </summary>
    public class DAD_IntervProviderNumber_Functions : cFunctions
    {
        public DAD_IntervProviderNumber_Functions(IModule module)
        {
            Include(new DAD_DefaultIntervProviderService(module));
        }
    }
    /// <summary>
    /// Set for key FK11320. It is the only set that includes DAD_DefaultIntervAnaestTech.
    /// </summary>
    public class DAD_OOHIndicator_Functions : cFunctions
    {
        public DAD_OOHIndicator_Functions(IModule module)
        {
            Include(new DAD_SetReproductiveCareFlag(module));
            Include(new DAD_DefaultIntervAnaestTech(module));
            Include(new DAD_SetCJRRFlag(module));
        }
    }
    /// <summary>
    /// Set for key FK11331. It holds only DAD_SetCJRRFlag, the same function that the code, status
    /// and OOH indicator sets include.
    /// </summary>
    public class DAD_IntervJointIdentifier_Functions : cFunctions
    {
        public DAD_IntervJointIdentifier_Functions(IModule module)
        {
            Include(new DAD_SetCJRRFlag(module));
        }
    }

    /// <summary>
    /// Set for key FK11403. It shares its one function with the SCU occurrence-count set, so both
    /// fields attach the count function.
    /// </summary>
    public class DAD_SCUNumber_Functions : cFunctions
    {
        public DAD_SCUNumber_Functions(IModule module)
        {
            Include(new DAD_SetSCUOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK11411.
    /// </summary>
    public class DAD_SCUOccCount_Functions : cFunctions
    {
        public DAD_SCUOccCount_Functions(IModule module)
        {
            Include(new DAD_SetSCUOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK11404. All four SCU admit and discharge date and time sets include
    /// DAD_CalculateSCU_LOS_Days followed by DAD_CalculateSCU_LOS_Hours.
    /// </summary>
    public class DAD_SCUAdmitDate_Functions : cFunctions
    {
        public DAD_SCUAdmitDate_Functions(IModule module)
        {
            Include(new DAD_CalculateSCU_LOS_Days(module));
            Include(new DAD_CalculateSCU_LOS_Hours(module));
        }
    }
    /// <summary>
    /// Set for key FK11405. Its content is the same as the admit-date set.
    /// </summary>
    public class DAD_SCUAdmitTime_Functions : cFunctions
    {
        public DAD_SCUAdmitTime_Functions(IModule module)
        {
            Include(new DAD_CalculateSCU_LOS_Days(module));
            Include(new DAD_CalculateSCU_LOS_Hours(module));
        }
    }
    /// <summary>
    /// Set for key FK11406. It holds the two SCU_LOS functions plus DAD_DefaultDeathSCU, which only
    /// the two discharge sets include.
    /// </summary>
    public class DAD_SCUDischargeDate_Functions : cFunctions
    {
        public DAD_SCUDischargeDate_Functions(IModule module)
        {
            Include(new DAD_CalculateSCU_LOS_Days(module));
            Include(new DAD_CalculateSCU_LOS_Hours(module));
            Include(new DAD_DefaultDeathSCU(module));
        }
    }
    /// <summary>
    /// Set for key FK11407.
    /// </summary>
    public class DAD_SCUDischargeTime_Functions : cFunctions
    {
        public DAD_SCUDischargeTime_Functions(IModule module)
        {
            Include(new DAD_CalculateSCU_LOS_Days(module));
            Include(new DAD_CalculateSCU_LOS_Hours(module));
            Include(new DAD_DefaultDeathSCU(module));
        }
    }

    /// <summary>
    /// Set for key FK11721.
    /// </summary>
    public class DAD_ProjectOccCount_Functions : cFunctions
    {
        public DAD_ProjectOccCount_Functions(IModule module)
        {
            Include(new DAD_SetProjectOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK11703. Project data-field defaulting is included ahead of the occurrence
    /// count, which it shares with the project occurrence-count set.
    /// </summary>
    public class DAD_ProjectNumber_Functions : cFunctions
    {
        public DAD_ProjectNumber_Functions(IModule module)
        {
            Include(new DAD_DefaultProjectDataFields(module));
            Include(new DAD_SetProjectOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK11704. Its single function, DAD_ProjectDataField065, is included by no other
    /// set.
    /// </summary>
    public class DAD_ProjectDataField1_Functions : cFunctions
    {
        public DAD_ProjectDataField1_Functions(IModule module)
        {
            Include(new DAD_ProjectDataField065(module));
        }
    }
    /// <summary>
    /// Set for key FK10602. DAD_SetReproductiveCareFlag is also included by the diagnosis code,
    /// diagnosis type, intervention code and OOH indicator sets, so it is attached to five fields
    /// in all.
    /// </summary>
    public class DAD_MADE_AbstractType_Functions : cFunctions
    {
        public DAD_MADE_AbstractType_Functions(IModule module)
        {
            Include(new DAD_SetReproductiveCareFlag(module));
        }
    }
    /// <summary>
    /// Set for key FK12305. The ALC occurrence-count set holds the same single function.
    /// </summary>
    public class DAD_MADE_ALCReasonCode_Functions : cFunctions
    {
        public DAD_MADE_ALCReasonCode_Functions(IModule module)
        {
            Include(new DAD_SetMADE_ALCOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK12307.
    /// </summary>
    public class DAD_MADE_ALCOccCount_Functions : cFunctions
    {
        public DAD_MADE_ALCOccCount_Functions(IModule module)
        {
            Include(new DAD_SetMADE_ALCOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK12303. The reassigned-acute set holds the same function, so
    /// DAD_CalculateMADE_ALCDuration is attached to both date fields.
    /// </summary>
    public class DAD_MADE_DateDesignatedALC_Functions : cFunctions
    {
        public DAD_MADE_DateDesignatedALC_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_ALCDuration(module));
        }
    }
    /// <summary>
    /// Set for key FK12304.
    /// </summary>
    public class DAD_MADE_DateReassignedAcute_Functions : cFunctions
    {
        public DAD_MADE_DateReassignedAcute_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_ALCDuration(module));
        }
    }
    /// <summary>
    /// Holds the same single function as the NonALC occurrence-count set.
    /// </summary>
    public class DAD_MADE_NonALCReason_Functions : cFunctions
    {
        public DAD_MADE_NonALCReason_Functions(IModule module)
        {
            Include(new DAD_SetMADE_NonALCOccCount(module));
        }
    }
    /// <summary>
    /// Create returns this set for both FK12404 and FK12405.
    /// </summary>
    public class DAD_MADE_NonALCOccCount_Functions : cFunctions
    {
        public DAD_MADE_NonALCOccCount_Functions(IModule module)
        {
            Include(new DAD_SetMADE_NonALCOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK12504. The facility study occurrence-count set holds the same function.
    /// </summary>
    public class DAD_MADE_FacilityStudyCode_Functions : cFunctions
    {
        public DAD_MADE_FacilityStudyCode_Functions(IModule module)
        {
            Include(new DAD_SetMADE_FacilityStudyOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK12505.
    /// </summary>
    public class DAD_MADE_FacilityStudyOccCount_Functions : cFunctions
    {
        public DAD_MADE_FacilityStudyOccCount_Functions(IModule module)
        {
            Include(new DAD_SetMADE_FacilityStudyOccCount(module));
        }
    }
    /// <summary>
    /// Set for key FK12017. The first-stage start sets pair the first-stage duration with
    /// DAD_Calculate_LabourDuration. The second-stage start sets replace that with the second-stage
    /// duration and still keep the first-stage duration.
    /// </summary>
    public class DAD_MADE_StartDateFirstStageLabour_Functions : cFunctions
    {
        public DAD_MADE_StartDateFirstStageLabour_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_FirstStageLabourDuration(module));
            Include(new DAD_Calculate_LabourDuration(module));
        }
    }
    /// <summary>
    /// Set for key FK12018. Its content is the same as the first-stage start date set.
    /// </summary>
    public class DAD_MADE_StartTimeFirstStageLabour_Functions : cFunctions
    {
        public DAD_MADE_StartTimeFirstStageLabour_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_FirstStageLabourDuration(module));
            Include(new DAD_Calculate_LabourDuration(module));
        }
    }
    /// <summary>
    /// Set for key FK12020. It includes both the first-stage and the second-stage duration
    /// functions, so an edit here reaches both.
    /// </summary>
    public class DAD_MADE_StartDateSecondStageLabour_Functions : cFunctions
    {
        public DAD_MADE_StartDateSecondStageLabour_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_FirstStageLabourDuration(module));
            Include(new DAD_CalculateMADE_SecondStageLabourDuration(module));
        }
    }
    /// <summary>
    /// Set for key FK12021.
    /// </summary>
    public class DAD_MADE_StartTimeSecondStageLabour_Functions : cFunctions
    {
        public DAD_MADE_StartTimeSecondStageLabour_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_FirstStageLabourDuration(module));
            Include(new DAD_CalculateMADE_SecondStageLabourDuration(module));
        }
    }
    /// <summary>
    /// Set for key FK12105.
    /// </summary>
    public class DAD_MADE_RoutineCare_Functions : cFunctions
    {
        public DAD_MADE_RoutineCare_Functions(IModule module)
        {
            Include(new DAD_DefaultNewbornResuscitationMADE(module));
        }
    }
    /// <summary>
    /// Set for key FK12116. This set and the gestational age set mirror each other: each field's
    /// set includes the default function for the other field.
    /// </summary>
    public class DAD_GestationMADE_Functions : cFunctions
    {
        public DAD_GestationMADE_Functions(IModule module)
        {
            Include(new DAD_DefaultGestationalAge(module));
        }
    }
    /// <summary>
    /// Set for key FK11907.
    /// </summary>
    public class DAD_GestationalAge_Functions : cFunctions
    {
        public DAD_GestationalAge_Functions(IModule module)
        {
            Include(new DAD_DefaultGestationMADE(module));
        }
    }
    /// <summary>
    /// Set for key FK11908. The delivery date and time sets hold the second-stage duration and
    /// DAD_Calculate_LabourDuration.
    /// </summary>
    public class DAD_DeliveryDate_Functions : cFunctions
    {
        public DAD_DeliveryDate_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_SecondStageLabourDuration(module));
            Include(new DAD_Calculate_LabourDuration(module));
        }
    }
    /// <summary>
    /// Set for key FK11909.
    /// </summary>
    public class DAD_DeliveryTime_Functions : cFunctions
    {
        public DAD_DeliveryTime_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_SecondStageLabourDuration(module));
            Include(new DAD_Calculate_LabourDuration(module));
        }
    }

    /// <summary>
    /// Set for key FK11920. DAD_Calculate_LabourDuration is attached to this field, to both
    /// first-stage start fields and to both delivery fields.
    /// </summary>
    public class DAD_LaborDuration_Functions : cFunctions
    {
        public DAD_LaborDuration_Functions(IModule module)
        {
            Include(new DAD_Calculate_LabourDuration(module));
        }
    }

    /// <summary>
    /// Set for key FK12012.
    /// </summary>
    public class DAD_MADE_AlcoholUseDuringPregnancy_Functions : cFunctions
    {
        public DAD_MADE_AlcoholUseDuringPregnancy_Functions(IModule module)
        {
            Include(new DAD_SetMADE_AlcoholDuringPregnancy(module));
        }
    }

    /// <summary>
    /// Set for key FK10120. Its one function shares its name with the formatting class it wraps.
    /// </summary>
    public class DAD_FormatWeightKiloDecimal_Functions : cFunctions
    {
        public DAD_FormatWeightKiloDecimal_Functions(IModule module)
        {
            Include(new DAD_FormatWeightKiloDecimal(module));
        }
    }

    /// <summary>
    /// Set for key FK10119.
    /// </summary>
    public class DAD_FormatHeightDecimal_Functions : cFunctions
    {
        public DAD_FormatHeightDecimal_Functions(IModule module)
        {
            Include(new DAD_FormatHeightDecimal(module));
        }
    }

    /// <summary>
    /// Gives callers one entry point that turns a field key into that field's function set, without
    /// their needing to know the set class names.
    /// </summary>
    public class DAD_FunctionsFactory : IFunctionsFactory
    {
        /// <summary>
        /// The module stored here is passed to every set that Create builds, so all sets from one
        /// factory act on the same module.
        /// </summary>
        public DAD_FunctionsFactory(IModule module)
        {
            this.Module = module;
        }

        private IModule Module { get; set; }

        /// <summary>
        /// Builds a new set on every call and caches nothing, so two calls with the same key return
        /// distinct objects with their own function instances. Keys are matched by exact string
        /// equality, so they are case-sensitive. For example, Create("FK11305") returns a
        /// start-time set holding three functions, while any key with no case, null included,
        /// leaves stateFunctions unset and returns null.
        /// </summary>
        public IFunctions Create(string fieldKey)
        {
            cFunctions stateFunctions = null;
            switch (fieldKey)
            {
                case "FK10003":
                    stateFunctions = new DAD_ModuleID_Functions(Module);
                    break;
                case "FK10004":
                    stateFunctions = new DAD_ModuleLink_Functions(Module);
                    break;
                case "FK10012":
                    stateFunctions = new DAD_RegionLink_Functions(Module);
                    break;
                case "FK10013":
                    stateFunctions = new DAD_HospitalLink_Functions(Module);
                    break;
                case "FK10020":
                    stateFunctions = new DAD_ChartNumber_Functions(Module);
                    break;
                case "FK10032":
                    stateFunctions = new DAD_UserDescription_Functions(Module);
                    break;
                case "FK10014":
                    stateFunctions = new DAD_InstitutionNumber_Functions(Module);
                    break;
                case "FK10507":
                    stateFunctions = new DAD_EncounterNumber_Functions(Module);
                    break;
                case "FK10104":
                    stateFunctions = new DAD_PostalCode_Functions(Module);
                    break;
                case "FK10106":
                    stateFunctions = new DAD_Gender_Functions(Module);
                    break;
                case "FK10109":
                    stateFunctions = new DAD_BirthDate_Functions(Module);
                    break;
                case "FK10302":
                    stateFunctions = new DAD_AdmitDate_Functions(Module);
                    break;
                case "FK10303":
                    stateFunctions = new DAD_AdmitTime_Functions(Module);
                    break;
                case "FK10304":
                    stateFunctions = new DAD_InstitutionFrom_Functions(Module);
                    break;
                case "FK10305":
                    stateFunctions = new DAD_AdmitCategory_Functions(Module);
                    break;
                // Both keys fall through to one set type, and each call still gets its own
                // instance.
                case "FK10604":
                case "FK10605":
                    stateFunctions = new DAD_ERArrivalDateTime_Functions(Module);
                    break;
                case "FK10306":
                    stateFunctions = new DAD_EntryCode_Functions(Module);
                    break;
                case "FK10309":
                    stateFunctions = new DAD_DatePatientLeftED_Functions(Module);
                    break;
                case "FK10310":
                    stateFunctions = new DAD_TimePatientLeftED_Functions(Module);
                    break;
                case "FK10402":
                    stateFunctions = new DAD_DischargeDate_Functions(Module);
                    break;
                case "FK10403":
                    stateFunctions = new DAD_DischargeTime_Functions(Module);
                    break;
                case "FK10404":
                    stateFunctions = new DAD_InstitutionTo_Functions(Module);
                    break;
                case "FK10405":
                    stateFunctions = new DAD_DischargeDisposition_Functions(Module);
                    break;
                case "FK10602":
                    stateFunctions = new DAD_MADE_AbstractType_Functions(Module);
                    break;

                // Transfer worksheet
                case "FK10803":
                    stateFunctions = new DAD_TransferWorksheetService_Functions(Module);
                    break;
                case "FK10813":
                    stateFunctions = new DAD_TransferWorksheetOccCount_Functions(Module);
                    break;
                case "FK10805":
                    stateFunctions = new DAD_TransferWorksheetDays_Functions(Module);
                    break;
                case "FK10809":
                    stateFunctions = new DAD_TransferWorksheetDateIn_Functions(Module);
                    break;
                case "FK10810":
                    stateFunctions = new DAD_TransferWorksheetTimeIn_Functions(Module);
                    break;
                case "FK10811":
                    stateFunctions = new DAD_TransferWorksheetDateOut_Functions(Module);
                    break;
                case "FK10812":
                    stateFunctions = new DAD_TransferWorksheetTimeOut_Functions(Module);
                    break;
                case "FK10814":
                    stateFunctions = new DAD_MADEProviderNumber_Functions(Module);
                    break;

                // patient services
                case "FK10912":
                    stateFunctions = new DAD_PatientServiceOccCount_Functions(Module);
                    break;
                case "FK10903":
                    stateFunctions = new DAD_PatientService_Functions(Module);
                    break;
                case "FK10905":
                    stateFunctions = new DAD_PatientServiceDays_Functions(Module);
                    break;
                case "FK10908":
                    stateFunctions = new DAD_PatientServiceDateIn_Functions(Module);
                    break;
                case "FK10909":
                    stateFunctions = new DAD_PatientServiceTimeIn_Functions(Module);
                    break;
                case "FK10910":
                    stateFunctions = new DAD_PatientServiceDateOut_Functions(Module);
                    break;
                case "FK10911":
                    stateFunctions = new DAD_PatientServiceTimeOut_Functions(Module);
                    break;
                
                // provider
                case "FK11008":
                    stateFunctions = new DAD_ProviderOccCount_Functions(Module);
                    break;
                case "FK11004":
                    stateFunctions = new DAD_ProviderNumber_Functions(Module);
                    break;
                case "FK11005":
                    stateFunctions = new DAD_ProviderService_Functions(Module);
                    break;
                
                // diagnosis
                case "FK11107":
                    stateFunctions = new DAD_DiagnosisOccCount_Functions(Module);
                    break;
                case "FK11104":
                    stateFunctions = new DAD_DiagnosisCode_Functions(Module);
                    break;
                case "FK11105":
                    stateFunctions = new DAD_DiagnosisType_Functions(Module);
                    break;
                case "FK11108":
                    stateFunctions = new DAD_SNOMED_Functions(Module);
                    break;

                // intervention
                case "FK11327":
                    stateFunctions = new DAD_IntervOccCount_Functions(Module);
                    break;
                case "FK11304":
                    stateFunctions = new DAD_InterventionEpisodeStartDate_Functions(Module);
                    break;
                case "FK11309":
                    stateFunctions = new DAD_InterventionCode_Functions(Module);
                    break;
                case "FK11318":
                    stateFunctions = new DAD_AnaesthetistProvider_Functions(Module);
                    break;
                case "FK11311":
                    stateFunctions = new DAD_IntervAttributeStatus_Functions(Module);
                    break;
                case "FK11312":
                    stateFunctions = new DAD_IntervAttributeLocation_Functions(Module);
                    break;
                case "FK11313":
                    stateFunctions = new DAD_IntervAttributeExtent_Functions(Module);
                    break;
                case "FK11316":
                    stateFunctions = new DAD_IntervProviderNumber_Functions(Module);
                    break;
                case "FK11320":
                    stateFunctions = new DAD_OOHIndicator_Functions(Module);
                    break;
                case "FK11305":
                    stateFunctions = new DAD_InterventionEpisodeStartTime_Functions(Module);
                    break;
                case "FK11306":
                    stateFunctions = new DAD_InterventionEpisodeEndDate_Functions(Module);
                    break;
                case "FK11307":
                    stateFunctions = new DAD_InterventionEpisodeEndTime_Functions(Module);
                    break;
                // scu
                case "FK11403":
                    stateFunctions = new DAD_SCUNumber_Functions(Module);
                    break;
                case "FK11411":
                    stateFunctions = new DAD_SCUOccCount_Functions(Module);
                    break;
                case "FK11404":
                    stateFunctions = new DAD_SCUAdmitDate_Functions(Module);
                    break;
                case "FK11405":
                    stateFunctions = new DAD_SCUAdmitTime_Functions(Module);
                    break;
                case "FK11406":
                    stateFunctions = new DAD_SCUDischargeDate_Functions(Module);
                    break;
                case "FK11407":
                    stateFunctions = new DAD_SCUDischargeTime_Functions(Module);
                    break;

                // project
                case "FK11721":
                    stateFunctions = new DAD_ProjectOccCount_Functions(Module);
                    break;
                case "FK11703":
                    stateFunctions = new DAD_ProjectNumber_Functions(Module);
                    break;
                case "FK11704":
                    stateFunctions = new DAD_ProjectDataField1_Functions(Module);
                    break;

                // MADE Maternity
                case "FK11907":
                    stateFunctions = new DAD_GestationalAge_Functions(Module);
                    break;
                case "FK12116":
                    stateFunctions = new DAD_GestationMADE_Functions(Module);
                    break;
                case "FK11908":
                    stateFunctions = new DAD_DeliveryDate_Functions(Module);
                    break;
                case "FK11909":
                    stateFunctions = new DAD_DeliveryTime_Functions(Module);
                    break;
                case "FK11920":
                    stateFunctions = new DAD_LaborDuration_Functions(Module);
                    break;
                case "FK12017":
                    stateFunctions = new DAD_MADE_StartDateFirstStageLabour_Functions(Module);
                    break;
                case "FK12018":
                    stateFunctions = new DAD_MADE_StartTimeFirstStageLabour_Functions(Module);
                    break;
                case "FK12020":
                    stateFunctions = new DAD_MADE_StartDateSecondStageLabour_Functions(Module);
                    break;
                case "FK12021":
                    stateFunctions = new DAD_MADE_StartTimeSecondStageLabour_Functions(Module);
                    break;
                case "FK12305":
                    stateFunctions = new DAD_MADE_ALCReasonCode_Functions(Module);
                    break;
                case "FK12307":
                    stateFunctions = new DAD_MADE_ALCOccCount_Functions(Module);
                    break;
                case "FK12303":
                    stateFunctions = new DAD_MADE_DateDesignatedALC_Functions(Module);
                    break;
                case "FK12304":
                    stateFunctions = new DAD_MADE_DateReassignedAcute_Functions(Module);
                    break;
                case "FK12404":
                    stateFunctions = new DAD_MADE_NonALCOccCount_Functions(Module);
                    break;
                case "FK12405":
                    stateFunctions = new DAD_MADE_NonALCOccCount_Functions(Module);
                    break;
                case "FK12504":
                    stateFunctions = new DAD_MADE_FacilityStudyCode_Functions(Module);
                    break;
                case "FK12505":
                    stateFunctions = new DAD_MADE_FacilityStudyOccCount_Functions(Module);
                    break;
                case "FK12012":
                    stateFunctions = new DAD_MADE_AlcoholUseDuringPregnancy_Functions(Module);
                    break;
                case "FK12105":
                    stateFunctions = new DAD_MADE_RoutineCare_Functions(Module);
                    break;

                case "FK10120":
                    stateFunctions = new DAD_FormatWeightKiloDecimal_Functions(Module);
                    break;
                case "FK10119":
                    stateFunctions = new DAD_FormatHeightDecimal_Functions(Module);
                    break;
                case "FK11331":
                    stateFunctions = new DAD_IntervJointIdentifier_Functions(Module);
                    break;
            }
            // A null result means no functions are attached to the field in this factory, so
            // callers must check for it.
            return stateFunctions;
        }
    }
}

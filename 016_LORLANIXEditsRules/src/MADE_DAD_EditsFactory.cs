/*
 * Maps a field key string to a newly built group of edits for that field, handing each group the
 * module this factory was constructed with. Create runs an exact string switch: a matched key
 * yields a fresh cEdits subclass instance on every call, so two calls never return the same group
 * object, and an unmatched or null key yields null. Each group does its work in its constructor by
 * including its edit instances, so every edit in a returned group is built on this factory's
 * module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Implements IEditsFactory for the keys handled in Create; the module is fixed at construction
    /// and cannot be replaced from outside because the property setter is private.
    /// </summary>
    public class MADE_DAD_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Module handed to every group constructor; set once in the constructor and read on each
        /// Create call.
        /// </summary>
        private IModule Module { get; set; }
        /// <summary>
        /// Stores the module as given, with no check; Create passes it on unchanged to each group
        /// it builds.
        /// </summary>
        public MADE_DAD_EditsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Returns a new edit group for fieldKey, or null when the key is not handled. For example,
        /// Create("FK12107") returns a new MADE_DAD_BagVentilation_Edits whose constructor has
        /// already included its six edits, while Create("fk12107") or Create("FK99999") returns
        /// null.
        /// </summary>
        public IEdits? Create(string fieldKey)
        {
            // Stays null when no case matches, which is how unhandled keys produce a null result.
            cEdits? e = null;
            // String switch uses ordinal equality, so keys must match exactly, including the
            // upper-case FK prefix; a null fieldKey matches no case and falls through to return
            // null.
            switch (fieldKey)
            {
                // Cases are not in numeric key order, so look a key up by value rather than by
                // position; a repeated case label would be a compile error, so each key maps to
                // exactly one group.
                case "FK10602":
                    e = new MADE_DAD_AbstractType_Edits(Module);
                    break;
                case "FK10014":
                    e = new MADE_DAD_InstitutionNumber_Edits(Module);
                    break;
                case "FK10020":
                    e = new MADE_DAD_ChartNumber_Edits(Module);
                    break;
                case "FK10024":
                    e = new MADE_DAD_MaternalNewbornChartNumber_Edits(Module);
                    break;
                case "FK10402":
                    e = new MADE_DAD_DischargeDate_Edits(Module);
                    break;
                case "FK10403":
                    e = new MADE_DAD_DischargeTime_Edits(Module);
                    break;
                case "FK10302":
                    e = new MADE_DAD_AdmitDate_Edits(Module);
                    break;
                case "FK10303":
                    e = new MADE_DAD_AdmitTime_Edits(Module);
                    break;
                case "FK10115":
                    e = new MADE_DAD_LastName_Edits(Module);
                    break;
                case "FK10117":
                    e = new MADE_DAD_FirstName_Edits(Module);
                    break;
                case "FK10106":
                    e = new MADE_DAD_Gender_Edits(Module);
                    break;
                case "FK10109":
                    e = new MADE_DAD_BirthDate_Edits(Module);
                    break;
                case "FK10703":
                    e = new MADE_DAD_PrimaryPhone_Edits(Module);
                    break;
                case "FK10704":
                    e = new MADE_DAD_PrimaryAddress_Edits(Module);
                    break;
                case "FK10705":
                    e = new MADE_DAD_PrimaryAddress2_Edits(Module);
                    break;
                case "FK10603":
                    e = new MADE_DAD_DeclarationNumber_Edits(Module);
                    break;
                case "FK10108":
                    e = new MADE_DAD_ResponsibleForPayment_Edits(Module);
                    break;
                case "FK10709":
                    e = new MADE_DAD_HealthInsuranceExpiryDate_Edits(Module);
                    break;
                case "FK10102":
                    e = new MADE_DAD_HealthCareNumber_Edits(Module);
                    break;
                case "FK10107":
                    e = new MADE_DAD_HCNProvince_Edits(Module);
                    break;
                case "FK10606":
                    e = new MADE_DAD_TransferFromFacility_Edits(Module);
                    break;
                case "FK10304":
                    e = new MADE_DAD_InstitutionFrom_Edits(Module);
                    break;
                case "FK10607":
                    e = new MADE_DAD_TransferToFacility_Edits(Module);
                    break;
                case "FK10604":
                    e = new MADE_DAD_ERArrivalDate_Edits(Module);
                    break;
                case "FK10605":
                    e = new MADE_DAD_ERArrivalTime_Edits(Module);
                    break;
                case "FK10306":
                    e = new MADE_DAD_EntryCode_Edits(Module);
                    break;
                case "FK10305":
                    e = new MADE_DAD_AdmitCategory_Edits(Module);
                    break;
                case "FK10405":
                    e = new MADE_DAD_DischargeDisposition_Edits(Module);
                    break;
                case "FK10903":
                    e = new MADE_DAD_PatientService_Edits(Module);
                    break;
                case "FK11104":
                    e = new MADE_DAD_DiagnosisCode_Edits(Module);
                    break;
                case "FK10610":
                    e = new MADE_DAD_Autopsy_Edits(Module);
                    break;
                // FK12303, FK12305 and FK12304 each build a group that includes its own
                // MADE_DAD_DateDesignatedALC_M08_63_64_65_MaxOcc instance, so a caller requesting
                // all three gets three separate instances of that edit.
                case "FK12303":
                    e = new MADE_DAD_DateDesignatedALC_Edits(Module);
                    break;
                case "FK12305":
                    e = new MADE_DAD_ALCReasonCode_Edits(Module);
                    break;
                case "FK12304":
                    e = new MADE_DAD_DateReassignedAcute_Edits(Module);
                    break;
                case "FK12404":
                    e = new MADE_DAD_NonALCDelayReason_Edits(Module);
                    break;
                case "FK10608":
                    e = new MADE_DAD_Elopements_Edits(Module);
                    break;
                case "FK10609":
                    e = new MADE_DAD_LeaveCertificates_Edits(Module);
                    break;
                // FK12503 builds a group holding only the study-date edit M16_60, and the FK12504
                // group includes that same edit type after its two study-code edits.
                case "FK12503":
                    e = new MADE_DAD_StudyDate_Edits(Module);
                    break;
                case "FK12504":
                    e = new MADE_DAD_StudyCode_Edits(Module);
                    break;
                case "FK12003":
                    e = new MADE_DAD_PrenatalVisitDate_Edits(Module);
                    break;
                case "FK12005":
                    e = new MADE_DAD_NumberPrenatalVisits_Edits(Module);
                    break;
                case "FK12006":
                    e = new MADE_DAD_Gravida_Edits(Module);
                    break;
                case "FK12007":
                    e = new MADE_DAD_Para_Edits(Module);
                    break;
                case "FK12008":
                    e = new MADE_DAD_Weight_Edits(Module);
                    break;
                case "FK12011":
                    e = new MADE_DAD_SmokingQuitDate_Edits(Module);
                    break;
                case "FK12023":
                    e = new MADE_DAD_SmokingDuringPregnancy_Edits(Module);
                    break;
                case "FK12012":
                    e = new MADE_DAD_AlcoholDuringPregnancy_Edits(Module);
                    break;
                case "FK12024":
                    e = new MADE_DAD_AlcoholQuitDate_Edits(Module);
                    break;
                case "FK12015":
                    e = new MADE_DAD_PreConceptionFolicAcid_Edits(Module);
                    break;
                case "FK12017":
                   e = new MADE_DAD_FirstStageDate_Edits(Module);
                    break;
                case "FK12018":
                    e = new MADE_DAD_FirstStageTime_Edits(Module);
                    break;
                case "FK12020":
                    e = new MADE_DAD_SecondStageDate_Edits(Module);
                    break;
                case "FK12021":
                    e = new MADE_DAD_SecondStageTime_Edits(Module);
                    break;
                // FK12105 builds the group with RoutineCare edits A to F; the keys FK12106 through
                // FK12111 build groups that each include RoutineCare D, E and F before their own
                // three edits.
                case "FK12105":
                    e = new MADE_DAD_RoutineCare_Edits(Module);
                    break;
                case "FK12106":
                    e = new MADE_DAD_FreeFlowOxygen_Edits(Module);
                    break;
                case "FK12107":
                    e = new MADE_DAD_BagVentilation_Edits(Module);
                    break;
                case "FK12108":
                    e = new MADE_DAD_IntubationNotMeconium_Edits(Module);
                    break;
                case "FK12109":
                    e = new MADE_DAD_MedicationResuscitation_Edits(Module);
                    break;
                case "FK12110":
                    e = new MADE_DAD_NarconMaloxone_Edits(Module);
                    break;
                case "FK12111":
                    e = new MADE_DAD_ChestCompressions_Edits(Module);
                    break;
                // FK12112 through FK12116 build groups of three edits each that include none of
                // the RoutineCare edits.
                case "FK12112":
                    e = new MADE_DAD_Feeding_Edits(Module);
                    break;
                case "FK12113":
                    e = new MADE_DAD_Meconium_Edits(Module);
                    break;
                case "FK12114":
                    e = new MADE_DAD_Apgar1Min_Edits(Module);
                    break;
                case "FK12115":
                    e = new MADE_DAD_Apgar5Min_Edits(Module);
                    break;
                case "FK12116":
                    e = new MADE_DAD_Gestation_Edits(Module);
                    break;
                case "FK12117":
                    e = new MADE_DAD_MotherPHIN_Edits(Module);
                    break;
                case "FK12104":
                    e = new MADE_DAD_PositionAtDelivery_Edits(Module);
                    break;
                case "FK12103":
                    e = new MADE_DAD_PresentationAtDelivery_Edits(Module);
                    break;
                case "FK11908":
                    e = new MADE_DAD_DeliveryDate_Edits(Module);
                    break;
                // FK12707 and FK10611 build different group types whose only edit is the same
                // MADE_DAD_DurationALC_M00_00 type.
                case "FK12707":
                    e = new MADE_DAD_ALCLOS_Edits(Module);
                    break;
                case "FK10611":
                    e = new MADE_DAD_ALCDurationTotal_Edits(Module);
                    break;
                case "FK10404":
                    e = new MADE_DAD_InstitutionTo_Edits(Module);
                    break;
            }
            // The nullable return carries the unhandled-key case, so callers need to test for null
            // before using the group.
            return e;
        }
    }
}

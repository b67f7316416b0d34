/*
 * Turns a field key string into the edit-rule object for that field, built around the module
 * handed to the factory. The constructor stores the module once, and Create passes that same
 * module to whichever edits class the key selects, so every object it returns shares it. Create
 * builds a new object on each call and returns null when the key matches no case.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Nothing in the class changes the module after construction, so every edits object this
    /// factory creates is tied to the module given to its constructor.
    /// </summary>
    public class MADE_SDS_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// The module is stored without a null check; a null here is passed on unchanged to every
        /// edits object Create builds.
        /// </summary>
        public MADE_SDS_EditsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Private property, readable and settable only inside this class; Create reads it on each
        /// call, so each new edits object receives whatever value it holds at that moment.
        /// </summary>
        IModule Module { get; set; }

        /// <summary>
        /// Matching compares the whole key exactly, with case: Create("FK20014") yields a new
        /// MADE_SDS_InstitutionNumber_Edits, while "fk20014" or "FK20014 " falls through every case
        /// and yields null. A null fieldKey also matches no case and returns null rather than
        /// throwing. Two calls with the same key give two distinct objects that share one module.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            // Declared as cEdits so each branch can assign its own edits class; it starts null,
            // and because the switch has no default, that null is the result for any unrecognised
            // key.
            cEdits e = null;
            // Case order has no effect on the result since each label is a distinct constant, and
            // C# rejects duplicate labels at compile time, so a key can map to only one class.
            // Supporting a new field means adding another case here with its key and class.
            switch (fieldKey)
            {
                case "FK20602":  // AbstractType
                    e = new MADE_SDS_AbstractType_Edits(Module);
                    break;
                case "FK20014":  // InstitutionNumber
                    e = new MADE_SDS_InstitutionNumber_Edits(Module);
                    break;
                case "FK10020":  // ChartNumber
                    e = new MADE_SDS_ChartNumber_Edits(Module);
                    break;
                // This key is separate from the plain chart number key FK10020 and selects a
                // different class, so the two chart number fields get different rule sets.
                case "FK10024":  // Mother ChartNumber
                    e = new MADE_SDS_MaternalNewbornChartNumber_Edits(Module);
                    break;
                case "FK20402":  // DischargeDate
                    e = new MADE_SDS_DischargeDate_Edits(Module);
                    break;
                case "FK20302":  // AdmitDate
                    e = new MADE_SDS_AdmitDate_Edits(Module);
                    break;
                case "FK20303":  // AdmitTime
                    e = new MADE_SDS_AdmitTime_Edits(Module);
                    break;
                case "FK20115":  // LastName
                    e = new MADE_SDS_LastName_Edits(Module);
                    break;
                case "FK20117":  // FirstName
                    e = new MADE_SDS_FirstName_Edits(Module);
                    break;
                case "FK20106":  // Gender
                    e = new MADE_SDS_Gender_Edits(Module);
                    break;
                case "FK20109":  // BirthDate
                    e = new MADE_SDS_BirthDate_Edits(Module);
                    break;
                case "FK20703":  // PhoneNumber
                    e = new MADE_SDS_PrimaryPhone_Edits(Module);
                    break;
                case "FK20704":  // StreetNumber 1
                    e = new MADE_SDS_PrimaryAddress_Edits(Module);
                    break;
                case "FK20705":  // StreetNumber 2
                    e = new MADE_SDS_PrimaryAddress2_Edits(Module);
                    break;
                case "FK20603":  // DeclarationNumber
                    e = new MADE_SDS_DeclarationNumber_Edits(Module);
                    break;
                case "FK20108":  // ResponsibleForPayment
                    e = new MADE_SDS_ResponsibleForPayment_Edits(Module);
                    break;
                case "FK20709":  // HealthInsuranceExpiryDate
                    e = new MADE_SDS_HealthInsuranceExpiryDate_Edits(Module);
                    break;
                case "FK20102":  // HealthCareNumber
                    e = new MADE_SDS_HealthCareNumber_Edits(Module);
                    break;
                case "FK20107":  // HCNProvince
                    e = new MADE_SDS_HCNProvince_Edits(Module);
                    break;
                case "FK20606":  // TransferFromFacility
                    e = new MADE_SDS_TransferFromFacility_Edits(Module);
                    break;
                case "FK20304":  // InstitutionFrom
                    e = new MADE_SDS_InstitutionFrom_Edits(Module);
                    break;
                case "FK20607":  // TransferToFacility
                    e = new MADE_SDS_TransferToFacility_Edits(Module);
                    break;
                case "FK20604":  // ERArrivalDate
                    e = new MADE_SDS_ERArrivalDate_Edits(Module);
                    break;
                case "FK20605":  // ERArrivalTime
                    e = new MADE_SDS_ERArrivalTime_Edits(Module);
                    break;
                case "FK20306":  // EntryCode
                    e = new MADE_SDS_EntryCode_Edits(Module);
                    break;
                case "FK20305":  // AdmitCategory
                    e = new MADE_SDS_AdmitCategory_Edits(Module);
                    break;
                case "FK20405":  // DischargeDisposition
                    e = new MADE_SDS_DischargeDisposition_Edits(Module);
                    break;
                case "FK20903":  // PatientService
                    e = new MADE_SDS_PatientService_Edits(Module);
                    break;
                // The key for diagnosis codes is matched like any other; only this exact string
                // reaches the diagnosis code edits.
                case "FK21104":  // ICD-CA
                    e = new MADE_SDS_DiagnosisCode_Edits(Module);
                    break;
                case "FK20610":  // Autopsy
                    e = new MADE_SDS_Autopsy_Edits(Module);
                    break;
                case "FK22303":  // DateDesignatedALC
                    e = new MADE_SDS_DateDesignatedALC_Edits(Module);
                    break;
                case "FK22305":  // ALCReasonCode
                    e = new MADE_SDS_ALCReasonCode_Edits(Module);
                    break;
                case "FK22304":  // DateReassignedAcute
                    e = new MADE_SDS_DateReassignedAcute_Edits(Module);
                    break;
                case "FK22404":  // NonALCDelayReason
                    e = new MADE_SDS_NonALCDelayReason_Edits(Module);
                    break;
                case "FK20608":  // Number of Elopements
                    e = new MADE_SDS_Elopements_Edits(Module);
                    break;
                case "FK20609":  // Number of Leave Certificates
                    e = new MADE_SDS_LeaveCertificates_Edits(Module);
                    break;
                case "FK22503":  // Study Date
                    e = new MADE_SDS_StudyDate_Edits(Module);
                    break;
                case "FK22504":  // Study Code
                    e = new MADE_SDS_StudyCode_Edits(Module);
                    break;
                case "FK22003":  // Prenatal Visit Date
                    e = new MADE_SDS_PrenatalVisitDate_Edits(Module);
                    break;
                case "FK22005":  // Number of Prenatal Visits
                    e = new MADE_SDS_NumberPrenatalVisits_Edits(Module);
                    break;
                case "FK22006":  // Gravida
                    e = new MADE_SDS_Gravida_Edits(Module);
                    break;
                case "FK22007":  // Para
                    e = new MADE_SDS_Para_Edits(Module);
                    break;
                case "FK22008":  // Weight
                    e = new MADE_SDS_Weight_Edits(Module);
                    break;
                // Smoking and alcohol each have a quit date key and a during-pregnancy key, and
                // the four keys are not numbered in pairs, so the key, not its neighbour in this
                // list, decides the class.
                case "FK22011":  // Smoking Quit Date
                    e = new MADE_SDS_SmokingQuitDate_Edits(Module);
                    break;
                case "FK22023":  // Smoking During Pregnancy
                    e = new MADE_SDS_SmokingDuringPregnancy_Edits(Module);
                    break;
                case "FK22012":  // Alcohol During Pregnancy
                    e = new MADE_SDS_AlcoholDuringPregnancy_Edits(Module);
                    break;
                case "FK22024":  // Alcohol Quit Date
                    e = new MADE_SDS_AlcoholQuitDate_Edits(Module);
                    break;
                case "FK22015":  // PreConception Folic Acid
                    e = new MADE_SDS_PreConceptionFolicAcid_Edits(Module);
                    break;
                // First and second stage each use separate date and time keys, so a date and its
                // time are checked by two different edits objects.
                case "FK22017":  // First Stage Date
                    e = new MADE_SDS_FirstStageDate_Edits(Module);
                    break;
                case "FK22018":  // First Stage Time
                    e = new MADE_SDS_FirstStageTime_Edits(Module);
                    break;
                case "FK22020":  // Second Stage Date
                    e = new MADE_SDS_SecondStageDate_Edits(Module);
                    break;
                case "FK22021":  // Second Stage Time
                    e = new MADE_SDS_SecondStageTime_Edits(Module);
                    break;
                case "FK22105":  // Routine Care
                    e = new MADE_SDS_RoutineCare_Edits(Module);
                    break;
                case "FK22106":  // Free Flow Oxygen
                    e = new MADE_SDS_FreeFlowOxygen_Edits(Module);
                    break;
                case "FK22107":  // Bag and Mask Ventilation
                    e = new MADE_SDS_BagVentilation_Edits(Module);
                    break;
                case "FK22108":  // Intubation Not for Meconium
                    e = new MADE_SDS_IntubationNotMeconium_Edits(Module);
                    break;
                case "FK22109":  // Medication for Resuscitation
                    e = new MADE_SDS_MedicationResuscitation_Edits(Module);
                    break;
                case "FK22110":  // Narcon Maloxone
                    e = new MADE_SDS_NarconMaloxone_Edits(Module);
                    break;
                case "FK22111":  // Chest Compressions
                    e = new MADE_SDS_ChestCompressions_Edits(Module);
                    break;
                case "FK22112":  // Feeding
                    e = new MADE_SDS_Feeding_Edits(Module);
                    break;
                case "FK22113":  // Meconium
                    e = new MADE_SDS_Meconium_Edits(Module);
                    break;
                case "FK22114":  // Apgar 1 min
                    e = new MADE_SDS_Apgar1Min_Edits(Module);
                    break;
                case "FK22115":  // Apgar 5 min
                    e = new MADE_SDS_Apgar5Min_Edits(Module);
                    break;
                case "FK22116":  // Gestation
                    e = new MADE_SDS_Gestation_Edits(Module);
                    break;
                case "FK22117":  // Mother's PHIN
                    e = new MADE_SDS_MotherPHIN_Edits(Module);
                    break;
                case "FK22104":  // Position at Delivery
                    e = new MADE_SDS_PositionAtDelivery_Edits(Module);
                    break;
                case "FK22103":  // Presentation at Delivery
                    e = new MADE_SDS_PresentationAtDelivery_Edits(Module);
                    break;
                // Unlike the stage fields, delivery date and time share this single key and one
                // edits class.
                case "FK21908":  // Delivery Date and Time
                    e = new MADE_SDS_DeliveryDate_Edits(Module);
                    break;
                // ALC length of stay here and total days in ALC further down use different keys,
                // each bound to its own class.
                case "FK22707":  // ALC LOS
                    e = new MADE_SDS_ALCLOS_Edits(Module);
                    break;
                case "FK20611":  // Total Days in ALC
                    e = new MADE_SDS_ALCDurationTotal_Edits(Module);
                    break;
            }
            // The result is returned as IEdits; callers receive null for any key not listed above,
            // so a null result signals an unrecognised key.
            return e;
        }
    }
}

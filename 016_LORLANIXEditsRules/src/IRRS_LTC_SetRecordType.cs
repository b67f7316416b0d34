/*
 * Stores a word naming the assessment kind in the RecordType setting, chosen by module ID; for
 * example, CurrentIRRS_02 gives "Routine". Discharge and tracking modules refine the word from the
 * system value of FK700114 or FK700115. Any module ID not listed keeps "None".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetRecordType : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_SetRecordType(IModule module) : base(module, "IRRS_LTC_RecordType_Set")
        {
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            string p_action = "None";

            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentIRRS_01:
                    p_action = "First";
                    break;
                case eModuleID.CurrentIRRS_02:
                    p_action = "Routine";
                    break;
                case eModuleID.CurrentIRRS_03:
                    p_action = "Return";
                    break;
                case eModuleID.CurrentIRRS_04:
                    p_action = "Change";
                    break;
                case eModuleID.CurrentIRRS_05:
                    p_action = DetermineDischargeAssessmentType(Module);
                    break;
                case eModuleID.CurrentIRRS_06:
                    p_action = DetermineTrackingAssessmentType(Module);
                    break;
                case eModuleID.CurrentIRRS_0R:
                    p_action = "Referral";
                    break;
                default:
                    break;
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] = p_action;
        }

        /// <summary>
        /// It reads through the module argument but writes through Module; Execute passes Module,
        /// so both refer to the same object. Any code other than the two listed, empty included,
        /// becomes 330021 in the field and "DRegular" in the result.
        /// </summary>
        private string DetermineDischargeAssessmentType(IModule module)
        {
            switch (module.GetFieldElement("FK700114", 1).SystemValue)
            {
                case "330022": // ReturnAnticipatedDischarge
                    return "DReturn";
                case "330023": // EstablishmentAnticipatedDischarge
                    return "DFirst";
                default:
                    Module.Fields["FK700114"].FieldElements[1][eFieldValueKey.System] = "330021"; // RegularDischarge
                    return "DRegular";
            }
        }

        /// <summary>
        /// Same scheme for tracking: an unknown or empty FK700115 is rewritten to 330031 and
        /// returns "TRegular", so calling this changes the field as a side effect.
        /// </summary>
        private string DetermineTrackingAssessmentType(IModule module)
        {
            switch (module.GetFieldElement("FK700115", 1).SystemValue)
            {
                case "330032": // Return
                    return "TReturn";
                case "330033": // First
                    return "TFirst";
                default:
                    Module.Fields["FK700115"].FieldElements[1][eFieldValueKey.System] = "330031"; //Regular
                    return "TRegular";
            }
        }

        #endregion
    }
}

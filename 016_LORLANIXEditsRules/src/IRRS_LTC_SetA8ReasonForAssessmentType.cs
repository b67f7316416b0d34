using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Stores the single-character assessment reason for the module type. The referral module uses
    /// "R", not a digit.
    /// </summary>
    public class IRRS_LTC_SetA8ReasonForAssessmentType : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_SetA8ReasonForAssessmentType(IModule module) : base(module, "IRRS_LTC_SetA8ReasonForAssessmentType_Set")
        {
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            // Unlisted modules get an empty reason, not a default code.
            string p_action = "";

            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.eIRRS_LTC_Admisson:
                    p_action = "1";
                    break;
                case eModuleID.eIRRS_LTC_Routine:
                    p_action = "2";
                    break;
                case eModuleID.eIRRS_LTC_Return:
                    p_action = "3";
                    break;
                case eModuleID.eIRRS_LTC_Change:
                    p_action = "4";
                    break;
                case eModuleID.eIRRS_LTC_Discharge:
                    p_action = "5";
                    break;
                case eModuleID.eIRRS_LTC_Tracking:
                    p_action = "6";
                    break;
                case eModuleID.eIrrs_MDS_Referral:
                    p_action = "R";
                    break;
                default:
                    break;
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.AA8] = p_action;
        }

        #endregion
    }
}

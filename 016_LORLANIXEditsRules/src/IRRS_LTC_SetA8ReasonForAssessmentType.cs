/*
 * Stores a one-character code derived from the module ID in the AA8 record setting. CurrentIRRS_01
 * through CurrentIRRS_06 give "1" through "6", and CurrentIRRS_0R gives "R".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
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
            string p_action = "";

            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentIRRS_01:
                    p_action = "1";
                    break;
                case eModuleID.CurrentIRRS_02:
                    p_action = "2";
                    break;
                case eModuleID.CurrentIRRS_03:
                    p_action = "3";
                    break;
                case eModuleID.CurrentIRRS_04:
                    p_action = "4";
                    break;
                case eModuleID.CurrentIRRS_05:
                    p_action = "5";
                    break;
                case eModuleID.CurrentIRRS_06:
                    p_action = "6";
                    break;
                case eModuleID.CurrentIRRS_0R:
                    p_action = "R";
                    break;
                // Any other module ID falls through with p_action still empty, so AA8 is
                // overwritten with an empty string rather than left as it was.
                default:
                    break;
            }

            // AA8 is written on every run, so after a module ID change it is updated the next time
            // this executes.
            Module.ModuleElement.RecordElement[eRecordSettingKey.AA8] = p_action;
        }

        #endregion
    }
}

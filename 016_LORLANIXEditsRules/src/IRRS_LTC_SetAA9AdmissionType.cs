/*
 * Stores "5" or "6" in the AA9 record setting for CurrentIRRS_05 and CurrentIRRS_06. These are the
 * same codes IRRS_LTC_SetA8ReasonForAssessmentType uses for those modules.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetAA9AdmissionType : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_SetAA9AdmissionType(IModule module) : base(module, "IRRS_LTC_SetAA9DischargeType_Set")
        {
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            string p_action = "";

            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentIRRS_05:
                    p_action = "5";
                    break;
                case eModuleID.CurrentIRRS_06:
                    p_action = "6";
                    break;
                // All other modules store an empty string, which clears any earlier AA9 value.
                default:
                    break;
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.AA9] = p_action;
        }

        #endregion
    }
}

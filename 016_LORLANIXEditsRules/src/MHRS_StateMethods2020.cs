/*
 * Adds the rule for X141, which applies only to records whose module ID setting is "D" or "S". For
 * those records X141 is required unless P5 holds "15".
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_StateMethods2020 : MHRS_StateMethods2019
    {
        public MHRS_StateMethods2020(IFieldStateHelper fieldStateHelper) : base(fieldStateHelper)
        {
        }

        public override IStateResult MHRS_X141_DischargedWithSupportReferral(IModule module)
        {
            string modID = module.ModuleElement.RecordElement[eRecordSettingKey.ModuleID];

            if (modID == "D" || modID == "S")
            {
                IFieldElement fendC1 = cCommonMethods.GetFieldElement(module, FieldKeysMHRS.A1, 1);
                IFieldElement fendC23 = cCommonMethods.GetFieldElement(module, FieldKeysMHRS.P5, 1);

                // This is an exact string compare: a blank or any value other than "15" makes X141
                // enabled and required with the final flag false, while "15" disables it.
                if (fendC23.ValidateValue != "15")
                {
                    return new cStateResult(FieldKeysMHRS.X141, 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult(FieldKeysMHRS.X141, 1, eFieldEnabled.Disable, eFieldStatus.None, true);

                }
            }
            else
            {
                return new cStateResult(FieldKeysMHRS.X141, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
    }
}

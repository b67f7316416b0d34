/*
 * Edit 03 29 52 passes the same arguments as edit 03 29 05B, in the same order, to Weight_03_29_52
 * of the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_Weight_03_29_52 : cEdit
    {
        public DAD_Weight_03_29_52(IModule module, bool externalOccurrence = false)
            : base(module, "03 29 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // AgeYears is a record setting, turned into an integer by cCommonMethods.ParseInteger
            // before the call.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Weight_03_29_52(
                    messages,
                    cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]),
                    Module.Fields["FK10120"].FieldEdit(1),
                    Module.Fields["FK10306"].FieldEdit(1),
                    Module.Fields["FK10109"].FieldEdit(1));
        }
    }
}

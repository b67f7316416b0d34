/*
 * Edit 03 29 05B sends an age and FieldEdit(1) of FK10120, FK10306 and FK10109 to the fiscal-year
 * rule method. It ignores the occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_Weight_03_29_05_B : cEdit
    {
        public DAD_Weight_03_29_05_B(IModule module, bool externalOccurrence = false)
            : base(module, "03 29 05B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The age is the record's AgeYears setting converted with cCommonMethods.ParseInteger.
            // It is parsed only if the factory returns an object.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Weight_03_29_05_B(
                    messages,
                    cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]),
                    Module.Fields["FK10120"].FieldEdit(1),
                    Module.Fields["FK10306"].FieldEdit(1),
                    Module.Fields["FK10109"].FieldEdit(1));
        }
    }
}

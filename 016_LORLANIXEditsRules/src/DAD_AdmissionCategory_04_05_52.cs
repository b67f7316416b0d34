/*
 * Edit "04 05 52" converts the record's state number to an integer and passes it, together with
 * FK10305, to the fiscal year's AdmissionCategory_04_05_52.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionCategory_04_05_52 : cEdit
    {
        public DAD_AdmissionCategory_04_05_52(IModule module, bool externalOccurrence = false) : base(module, "04 05 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // ParseInteger runs only when Create returned a rule set, because a null-conditional
            // call evaluates none of its arguments when the target is null.
            factory?.AdmissionCategory_04_05_52(messages,
cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.StateNumber]),
             Module.Fields["FK10305"].FieldEdit(1)
             );
        }

    }
}

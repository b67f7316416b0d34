/*
 * Edit "04 06 05b" hands the record's state code and FK10306 to EntryCode_04_06_05_B of the fiscal
 * year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_EntryCode_04_06_05_B : cEdit
    {
        public DAD_EntryCode_04_06_05_B(IModule module, bool externalOccurrence = false) : base(module, "04 06 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // State code first, field second; the same pair goes to edit "04 06 05c", so only the
            // rule method differs.
            factory?.EntryCode_04_06_05_B(messages,
             Module.ModuleElement.RecordElement[eRecordSettingKey.StateCode],
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}

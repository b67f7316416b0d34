/*
 * Edit "04 06 51" passes the record's state code, FK10306 and FK10309 to EntryCode_04_06_51 of the
 * fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_EntryCode_04_06_51 : cEdit
    {
        public DAD_EntryCode_04_06_51(IModule module, bool externalOccurrence = false) : base(module, "04 06 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Three positional arguments follow messages: state code, then FK10306, then FK10309;
            // reordering them gives each parameter the wrong value.
            factory?.EntryCode_04_06_51(messages,
             Module.ModuleElement.RecordElement[eRecordSettingKey.StateCode],
             Module.Fields["FK10306"].FieldEdit(1),
             Module.Fields["FK10309"].FieldEdit(1)
             );
        }

    }
}

/*
 * Edit "04 06 05c" passes the record's state code and FK10306 to EntryCode_04_06_05_C in the rule
 * set chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    public class DAD_EntryCode_04_06_05_C : cEdit
    {
        public DAD_EntryCode_04_06_05_C(IModule module, bool externalOccurrence = false) : base(module, "04 06 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When Create returns no rule set, the call is skipped as a whole, state code lookup
            // included.
            factory?.EntryCode_04_06_05_C(messages,
             Module.ModuleElement.RecordElement[eRecordSettingKey.StateCode],
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}

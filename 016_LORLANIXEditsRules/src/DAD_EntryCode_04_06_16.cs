/*
 * Edit "04 06 16" checks FK10306 alone via EntryCode_04_06_16 of the rule set for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_EntryCode_04_06_16 : cEdit
    {
        public DAD_EntryCode_04_06_16(IModule module, bool externalOccurrence = false) : base(module, "04 06 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Findings go to messages; Validate returns nothing to its caller.
            factory?.EntryCode_04_06_16(messages,
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}

/*
 * Edit "04 06 05a" passes FK10306 alone to EntryCode_04_06_05_A of the rule set for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_EntryCode_04_06_05_A : cEdit
    {
        public DAD_EntryCode_04_06_05_A(IModule module, bool externalOccurrence = false) : base(module, "04 06 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edits "04 06 05b" and "04 06 05c" check the same field but also send the state code.
            factory?.EntryCode_04_06_05_A(messages,
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}

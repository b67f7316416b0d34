/*
 * Edit "04 14 05" hands FK10310 alone to TimePatientLeftED_04_14_05 of the rule set for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_TimePatientLeftED_04_14_05 : cEdit
    {
        public DAD_TimePatientLeftED_04_14_05(IModule module, bool externalOccurrence = false) : base(module, "04 14 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule method itself adds any finding to messages.
            factory?.TimePatientLeftED_04_14_05(messages,
             Module.Fields["FK10310"].FieldEdit(1)
             );
        }

    }
}

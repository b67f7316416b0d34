/*
 * Edit "04 13 01" sends FK10309 to DatePatientLeftED_04_13_01 in the rule set picked by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftED_04_13_01 : cEdit
    {
        public DAD_DatePatientLeftED_04_13_01(IModule module, bool externalOccurrence = false) : base(module, "04 13 01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This stays null when no rule set exists for that year, which turns the call below
            // into a no-op.
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            factory?.DatePatientLeftED_04_13_01(messages,
             Module.Fields["FK10309"].FieldEdit(1)
             );
        }

    }
}

/*
 * Edit "04 08 05c" hands FK10308 and FK10306 to ReadmissionCode_04_08_05_C in the rule set picked
 * by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_ReadmissionCode_04_08_05_C : cEdit
    {
        public DAD_ReadmissionCode_04_08_05_C(IModule module, bool externalOccurrence = false) : base(module, "04 08 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When Create returns no rule set for the record's year, the call is skipped, field
            // lookups included.
            factory?.ReadmissionCode_04_08_05_C(messages,
             Module.Fields["FK10308"].FieldEdit(1),
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}

/*
 * Edit "03 08 01" checks FK10109 alone through BirthDate_03_08_01 of the fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_BirthDate_03_08_01 : cEdit
    {
        public DAD_BirthDate_03_08_01(IModule module, bool externalOccurrence = false) : base(module, "03 08 01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When Create finds no rule set, the edit is skipped entirely, including the field
            // lookup.
            factory?.BirthDate_03_08_01(messages,
             Module.Fields["FK10109"].FieldEdit(1)
             );
        }

    }
}

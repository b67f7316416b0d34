/*
 * Edit "03 09 05b" checks FK10113 together with FK10109 through BirthdateIsEstimated_03_09_05_B of
 * the fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_BirthdateIsEstimated_03_09_05_B : cEdit
    {
        public DAD_BirthdateIsEstimated_03_09_05_B(IModule module, bool externalOccurrence = false) : base(module, "03 09 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The first field is the same as in edit "03 09 05a"; the extra FK10109 argument must
            // stay second.
            factory?.BirthdateIsEstimated_03_09_05_B(messages,
                Module.Fields["FK10113"].FieldEdit(1),
                Module.Fields["FK10109"].FieldEdit(1)
             );
        }

    }
}

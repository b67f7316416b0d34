/*
 * Edit "03 09 05a" passes FK10113 to BirthdateIsEstimated_03_09_05_A of the rule set for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_BirthdateIsEstimated_03_09_05_A : cEdit
    {
        public DAD_BirthdateIsEstimated_03_09_05_A(IModule module, bool externalOccurrence = false) : base(module, "03 09 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When Create returns null, the edit is skipped and FK10113 is never looked up.
            factory?.BirthdateIsEstimated_03_09_05_A(messages,
                Module.Fields["FK10113"].FieldEdit(1)
             );
        }

    }
}

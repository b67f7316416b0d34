/*
 * Edit "03 08 54" checks FK10109, FK10306 and FK10302 together through BirthDate_03_08_54 of the
 * fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_BirthDate_03_08_54 : cEdit
    {
        public DAD_BirthDate_03_08_54(IModule module, bool externalOccurrence = false) : base(module, "03 08 54", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK10306 sits between the other two fields here; reordering these arguments changes
            // which value each parameter receives.
            factory?.BirthDate_03_08_54(messages,
             Module.Fields["FK10109"].FieldEdit(1),
             Module.Fields["FK10306"].FieldEdit(1),
             Module.Fields["FK10302"].FieldEdit(1)
             );
        }

    }
}

/*
 * Edit "04 08 05b" checks FK10308 together with FK10306 via ReadmissionCode_04_08_05_B of the
 * fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_ReadmissionCode_04_08_05_B : cEdit
    {
        public DAD_ReadmissionCode_04_08_05_B(IModule module, bool externalOccurrence = false) : base(module, "04 08 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Keep FK10308 first; edit "04 08 05c" passes the same two fields in the same order.
            factory?.ReadmissionCode_04_08_05_B(messages,
             Module.Fields["FK10308"].FieldEdit(1),
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}

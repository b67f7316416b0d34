/*
 * Edit "04 05 51" checks FK10305 together with FK10308 through the fiscal year's
 * AdmissionCategory_04_05_51, which may add entries to messages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionCategory_04_05_51 : cEdit
    {
        public DAD_AdmissionCategory_04_05_51(IModule module, bool externalOccurrence = false) : base(module, "04 05 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The order is FK10305 then FK10308, matching the rule method's parameters; a null
            // rule set skips the whole call.
            factory?.AdmissionCategory_04_05_51(messages,
             Module.Fields["FK10305"].FieldEdit(1),
             Module.Fields["FK10308"].FieldEdit(1)
             );
        }

    }
}

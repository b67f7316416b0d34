/*
 * Edit "03 06 16" checks FK10108 together with FK10305 via ResponsibilityForPayment_03_06_16 in
 * the rule set chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_ResponsibilityForPayment_03_06_16 : cEdit
    {
        public DAD_ResponsibilityForPayment_03_06_16(IModule module, bool externalOccurrence = false) : base(module, "03 06 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null rule set skips this call, leaving both fields unread and messages unchanged.
            factory?.ResponsibilityForPayment_03_06_16(messages,
                Module.Fields["FK10108"].FieldEdit(1),
                Module.Fields["FK10305"].FieldEdit(1)
             );
        }

    }
}

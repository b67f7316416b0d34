/*
 * Edit "03 06 05d" passes FK10108 and FK10305 to ResponsibilityForPayment_03_06_05_D of the fiscal
 * year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    public class DAD_ResponsibilityForPayment_03_06_05_D : cEdit
    {
        public DAD_ResponsibilityForPayment_03_06_05_D(IModule module, bool externalOccurrence = false) : base(module, "03 06 05d", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edit "03 06 16" sends exactly the same two fields in the same order, so only the
            // rule methods tell the two edits apart.
            factory?.ResponsibilityForPayment_03_06_05_D(messages,
                Module.Fields["FK10108"].FieldEdit(1),
                Module.Fields["FK10305"].FieldEdit(1)
             );
        }

    }
}

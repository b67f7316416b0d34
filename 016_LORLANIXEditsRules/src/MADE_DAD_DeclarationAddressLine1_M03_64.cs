/*
 * Check "M03 64" resolves the fiscal year's edit methods and passes the messages with FieldEdit(1)
 * of FK10704 and FK10108.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DeclarationAddressLine1_M03_64 : cEdit
    {
        public MADE_DAD_DeclarationAddressLine1_M03_64(IModule module, bool externalOccurrence = false) : base(module, "M03 64", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK10108 is also read by the "M03 65" and "M03 70A" edits; the null-conditional call
            // skips the check if Create returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeclarationAddressLine1_M03_64(messages, Module.Fields["FK10704"].FieldEdit(1), Module.Fields["FK10108"].FieldEdit(1));
        }
    }
}

/*
 * Check "M03 65" resolves the fiscal year's edit methods and passes the messages with FieldEdit(1)
 * of FK10705 and FK10108.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DeclarationAddressLine2_M03_65 : cEdit
    {
        public MADE_DAD_DeclarationAddressLine2_M03_65(IModule module, bool externalOccurrence = false) : base(module, "M03 65", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The check pairs FK10705 with the FK10108 that "M03 64" also reads, so a change to
            // FK10108 affects both edits.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeclarationAddressLine2_M03_65(messages, Module.Fields["FK10705"].FieldEdit(1), Module.Fields["FK10108"].FieldEdit(1));
        }
    }
}

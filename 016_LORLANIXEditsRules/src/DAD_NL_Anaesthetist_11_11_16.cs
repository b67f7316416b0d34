/*
 * Edit "11 11 16 NL" sends FK10014 and six collections to the fiscal-year edit methods with an
 * occurrence number. These are the same six fields as "11 11 16 BC", passed in a different order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_Anaesthetist_11_11_16 : cEdit
    {
        public DAD_NL_Anaesthetist_11_11_16(IModule module, bool externalOccurrence)
            : base(module, "11 11 16 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are validated as occurrence 0, no matter what the caller
            // passed.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.NL_Anaesthetist_11_11_16(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK11311"].FieldEdits(), Module.Fields["FK11320"].FieldEdits(), Module.Fields["FK11319"].FieldEdits(), Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11318"].FieldEdits());
        }
    }
}

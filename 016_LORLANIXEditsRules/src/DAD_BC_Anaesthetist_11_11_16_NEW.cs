/*
 * Checks edit "11 11 16 BC" for one occurrence. It hands FK10014 and six repeating field
 * collections to the edit methods that DAD_EditMethodFactory returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_Anaesthetist_11_11_16_NEW : cEdit
    {
        public DAD_BC_Anaesthetist_11_11_16_NEW(IModule module, bool externalOccurrence)
            : base(module, "11 11 16 BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always validated as occurrence 0, whatever number the
            // caller passed.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.BC_Anaesthetist_11_11_16_NEW(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11318"].FieldEdits(), Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK11319"].FieldEdits(), Module.Fields["FK11311"].FieldEdits(), Module.Fields["FK11320"].FieldEdits(), Module.Fields["FK11309"].FieldEdits());
        }
    }
}

/*
 * Checks edit "07 01 05 NL" by passing FK10014, FK10305 and FK10903 to the edit methods the
 * factory picks for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_MainPatientService_07_01_05 : cEdit
    {
        public DAD_NL_MainPatientService_07_01_05(IModule module, bool externalOccurrence = false)
            : base(module, "07 01 05 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK10903 is read here with FieldEdit(1), whereas "07 01 08 BC" passes its whole
            // FieldEdits() collection.
            mod?.NL_MainPatientService_07_01_05(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1), Module.Fields["FK10903"].FieldEdit(1));
        }
    }
}

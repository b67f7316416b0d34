/*
 * Validates edit "07 01 08 BC" by giving the fiscal-year edit methods FK10014, the FK10903
 * collection from FieldEdits() and the occurrence to check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_MainPatientService_07_01_08 : cEdit
    {
        public DAD_BC_MainPatientService_07_01_08(IModule module, bool externalOccurrence)
            : base(module, "07 01 08 BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are checked as occurrence 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.BC_MainPatientService_07_01_08(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10903"].FieldEdits());
        }
    }
}

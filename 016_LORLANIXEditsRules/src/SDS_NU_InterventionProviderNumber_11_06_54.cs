/*
 * Runs the "11 06 54 NU" check by passing the occurrence number, FK20014 and seven FK213xx fields
 * to the edit-method object chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NU_InterventionProviderNumber_11_06_54 : cEdit
    {
        public SDS_NU_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence) : base(module, "11 06 54 NU", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence set, the edit method receives 0 in place of the caller's
            // occurrence number.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // It uses the same seven fields as the NB edit, but FK21316 and FK21317 come first
            // here, and the target method reads its arguments by position.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_InterventionProviderNumber_11_06_54(messages, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21316"].FieldEdits(), Module.Fields["FK21317"].FieldEdits(), Module.Fields["FK21304"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21323"].FieldEdits(), Module.Fields["FK21309"].FieldEdits());
        }
    }
}

/*
 * Runs the "AB07 01 52" check by passing fields FK20014, FK20306 and FK20903 to the edit-method
 * object that DAD_EditMethodFactory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_AB_MainPatientService_07_01_52 : cEdit
    {
        public SDS_AB_MainPatientService_07_01_52(IModule module, bool externalOccurrence) : base(module, "AB07 01 52", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // When Create returns null, the ?. skips the call and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_MainPatientService_07_01_52(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20903"].FieldEdit(1));
        }
    }
}

/*
 * Checks rule "07 01 57D BC" with the inputs of the C variant: occurrence 1 of FK10014, the CYear
 * setting, the parsed discharge count and occurrence 1 of FK10903.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_MainPatientService_07_01_57_D : cEdit
    {
        public DAD_BC_MainPatientService_07_01_57_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "07 01 57D BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The discharge count is parsed here before the call, and the result is passed
            // straight to the edit method.
            editMethod?.BC_MainPatientService_07_01_57_D(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.CYear],
                Common.cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NumberOfDischarges]),
                Module.Fields["FK10903"].FieldEdit(1)
                );
        }
    }
}

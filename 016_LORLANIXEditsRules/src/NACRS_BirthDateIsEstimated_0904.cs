/*
 * Edit 0904 passes FK30110 and FK30109 to BirthDateIsEstimated_0904 of the fiscal year's edit
 * methods, with the DataElementID setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_BirthDateIsEstimated_0904 : cEdit
    {
        public NACRS_BirthDateIsEstimated_0904(IModule module, bool externalOccurrence) : base(module, "0904", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Argument order matters: FK30110 first, then FK30109; a null methods object skips the
            // call.
            editMethod?.BirthDateIsEstimated_0904(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30110"].FieldEdit(1), Module.Fields["FK30109"].FieldEdit(1));
        }
    }
}

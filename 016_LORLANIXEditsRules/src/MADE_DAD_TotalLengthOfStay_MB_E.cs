/*
 * Runs edit "LOS MB E" with the same arguments as "LOS MB D": the record type and FieldEdit(1) of
 * FK10014, FK10302, FK10303, FK10402 and FK10403.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TotalLengthOfStay_MB_E : cEdit
    {
        public MADE_DAD_TotalLengthOfStay_MB_E(IModule module, bool externalOccurrence = false) : base(module, "LOS MB E", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the called method differs from the D variant; a null factory result makes ?.
            // skip the edit, so no message is added.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TotalLengthOfStay_MB_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10303"].FieldEdit(1),
                Module.Fields["FK10402"].FieldEdit(1), Module.Fields["FK10403"].FieldEdit(1));
        }
    }
}

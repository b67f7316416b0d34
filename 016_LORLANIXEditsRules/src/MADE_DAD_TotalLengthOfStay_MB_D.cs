/*
 * Runs edit "LOS MB D" by passing the record type and FieldEdit(1) of FK10014, FK10302, FK10303,
 * FK10402 and FK10403 to the fiscal-year edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TotalLengthOfStay_MB_D : cEdit
    {
        public MADE_DAD_TotalLengthOfStay_MB_D(IModule module, bool externalOccurrence = false) : base(module, "LOS MB D", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike variants A to C, no fiscal-year integer is passed. The five fields must keep
            // this positional order, and ?. skips the call when the factory returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TotalLengthOfStay_MB_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10303"].FieldEdit(1),
                Module.Fields["FK10402"].FieldEdit(1), Module.Fields["FK10403"].FieldEdit(1));
        }
    }
}

/*
 * Runs edit 171a04 with the same inputs as 171a01: the last result, the BirthDate setting and
 * FK32015, sent to the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171a04 : cEdit
    {
        public NACRS_RestraintType_171a04(IModule module, bool externalOccurrence) : base(module, "171a04", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the method name separates this call from 171a01. A null factory result means
            // nothing runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171a04(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32015"].FieldEdit(1));
        }
    }
}

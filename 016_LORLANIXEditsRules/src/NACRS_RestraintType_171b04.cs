/*
 * Runs edit 171b04 with the same inputs as 171b01: the last result, the BirthDate setting and
 * FK32017, sent to the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171b04 : cEdit
    {
        public NACRS_RestraintType_171b04(IModule module, bool externalOccurrence) : base(module, "171b04", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the method name separates this call from 171b01. A null factory result skips
            // the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171b04(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32017"].FieldEdit(1)); 
        }
    }
}

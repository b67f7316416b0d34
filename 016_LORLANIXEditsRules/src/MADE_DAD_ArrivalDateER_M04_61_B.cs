/*
 * Runs edit "M04 61B": the fiscal-year edit-method object gets the messages, FieldEdit(1) of
 * FK10604 and FK10306, and the record's RecordType setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_ArrivalDateER_M04_61_B : cEdit
    {
        public MADE_DAD_ArrivalDateER_M04_61_B(IModule module, bool externalOccurrence = false) : base(module, "M04 61B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The record type comes from the RecordElement indexer with
            // eRecordSettingKey.RecordType, not from a field; ?. skips everything when the factory
            // returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_B(messages, Module.Fields["FK10604"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType]);
        }
    }
}

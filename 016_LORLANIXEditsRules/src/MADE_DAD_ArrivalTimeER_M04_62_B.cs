/*
 * Runs edit "M04 62B": FieldEdit(1) of FK10605 and FK10306 and the record's RecordType setting go
 * to the fiscal-year edit-method object with the messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_ArrivalTimeER_M04_62_B : cEdit
    {
        public MADE_DAD_ArrivalTimeER_M04_62_B(IModule module, bool externalOccurrence = false) : base(module, "M04 62B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The record type is read through the RecordElement indexer with
            // eRecordSettingKey.RecordType; ?. skips the edit when the factory returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTimeER_M04_62_B(messages, Module.Fields["FK10605"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType]);
        }
    }
}

/*
 * Runs edit "M03 69B" with the widest context here: module type, record type, the record key from
 * ModuleDataAccess, and FieldEdit(1) of FK10603 and FK10402.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_DeclarationNumber_M03_69_B : cEdit
    {
        public MADE_DAD_DeclarationNumber_M03_69_B(IModule module, bool externalOccurrence = false) : base(module, "M03 69B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Apart from the two fields, every argument comes from the module or record rather
            // than from Fields; ?. skips the whole call, argument evaluation included, when the
            // factory returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DeclarationNumber_M03_69_B(messages, Module.ModuleElement.ModuleType, Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType], Module.ModuleDataAccess.RecordKey, Module.Fields["FK10603"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1));
        }
    }
}

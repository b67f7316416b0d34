/*
 * Runs edit 18 06 05G with the fiscal year's method set. It passes the record's SubmitProvince
 * setting, FK21907 as FieldEdit(1) and the FieldEdits() of FK21104.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_GestationalAge_18_06_05_G : cEdit
{
    public SDS_GestationalAge_18_06_05_G(IModule module, bool externalOccurrence) : base(module, "18 06 05G", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The province comes from the record settings rather than from a module field, and a null
        // from Create skips the whole check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_05_G(messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
            Module.Fields["FK21907"].FieldEdit(1),
            Module.Fields["FK21104"].FieldEdits());
    }
}

/*
 * Defines edit "04 06 05c". It uses the same inputs as 04 06 05b, ProvinceStatCanCode and FK20306,
 * but calls EntryCode_04_06_05_C.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EntryCode_04_06_05_C : cEdit
{
    public SDS_EntryCode_04_06_05_C(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 06 05c", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Only the called method differs from edition b. A null from Create means no check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.EntryCode_04_06_05_C(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.ProvinceStatCanCode],
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}

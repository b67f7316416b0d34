/*
 * Defines edit "04 06 51". EntryCode_04_06_51 receives the ProvinceStatCanCode setting first, then
 * fields FK20306 and FK20309.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EntryCode_04_06_51 : cEdit
{
    public SDS_EntryCode_04_06_51(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 06 51", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The record setting and the two fields are passed positionally. A null factory result for
        // the FiscalYear skips the whole check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.EntryCode_04_06_51(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.ProvinceStatCanCode],
            Module.Fields["FK20306"].FieldEdit(1),
            Module.Fields["FK20309"].FieldEdit(1)
        );
    }
}

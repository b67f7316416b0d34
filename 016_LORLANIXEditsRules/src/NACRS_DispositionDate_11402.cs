/*
 * Runs edit 11402 by passing the facility number and field FK30305, read with FieldEdit(1), to the
 * same-named method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionDate_11402 : cEdit
{
    public NACRS_DispositionDate_11402(IModule module, bool externalOccurrence) : base(module, "11402", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When Create returns null, the ?. operator skips the call and no message is added.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_11402(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30305"].FieldEdit(1));
    }
}

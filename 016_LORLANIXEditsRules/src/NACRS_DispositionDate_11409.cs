/*
 * Runs edit 11409 with the same inputs as edit 11408: the facility number and fields FK30305,
 * FK30306, FK30210 and FK30211, each read with FieldEdit(1). Only the fiscal-year method it calls
 * is different.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionDate_11409 : cEdit
{
    public NACRS_DispositionDate_11409(IModule module, bool externalOccurrence) : base(module, "11409", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When Create returns null, the ?. operator skips the call and no message is added.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_11409(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30305"].FieldEdit(1),
            Module.Fields["FK30306"].FieldEdit(1),
            Module.Fields["FK30210"].FieldEdit(1),
            Module.Fields["FK30211"].FieldEdit(1));
    }
}

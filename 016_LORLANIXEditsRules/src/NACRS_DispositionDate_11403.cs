/*
 * Runs edit 11403 by passing the facility number and fields FK30305 and FK30306, each read with
 * FieldEdit(1), to the same-named fiscal-year method.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionDate_11403 : cEdit
{
    public NACRS_DispositionDate_11403(IModule module, bool externalOccurrence) : base(module, "11403", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The arguments are positional, with FK30305 ahead of FK30306. A null factory result skips
        // the call.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_11403(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30305"].FieldEdit(1),
            Module.Fields["FK30306"].FieldEdit(1));
    }
}

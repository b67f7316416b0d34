/*
 * Runs edit 11408 by sending the facility number and two pairs of fields to the same-named method
 * of the object chosen by fiscal year. The pairs are FK30305 with FK30306, and FK30210 with
 * FK30211, each read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionDate_11408 : cEdit
{
    public NACRS_DispositionDate_11408(IModule module, bool externalOccurrence) : base(module, "11408", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The field values are positional and must follow the target method's parameter order.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_11408(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30305"].FieldEdit(1),
            Module.Fields["FK30306"].FieldEdit(1),
            Module.Fields["FK30210"].FieldEdit(1),
            Module.Fields["FK30211"].FieldEdit(1));
    }
}

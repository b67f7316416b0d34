/*
 * Runs edit 11404 by sending the facility number and two pairs of fields to the same-named method
 * of the object chosen by fiscal year. The pairs are FK30305 with FK30306, and FK30204 with
 * FK30205, each read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionDate_11404 : cEdit
{
    public NACRS_DispositionDate_11404(IModule module, bool externalOccurrence) : base(module, "11404", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The order of the pairs must match the target method, since its parameters bind by
        // position.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_11404(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30305"].FieldEdit(1),
            Module.Fields["FK30306"].FieldEdit(1),
            Module.Fields["FK30204"].FieldEdit(1),
            Module.Fields["FK30205"].FieldEdit(1));
    }
}

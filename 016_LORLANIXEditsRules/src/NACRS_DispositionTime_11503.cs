/*
 * Runs edit 11503 by passing the facility number and fields FK30306 and FK30305, each read with
 * FieldEdit(1), to the same-named fiscal-year method.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionTime_11503 : cEdit
{
    public NACRS_DispositionTime_11503(IModule module, bool externalOccurrence) : base(module, "11503", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK30306 is passed before FK30305 here, the reverse of the date edits. Keep this order to
        // match the target's parameters.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionTime_11503(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30306"].FieldEdit(1),
            Module.Fields["FK30305"].FieldEdit(1));
    }
}

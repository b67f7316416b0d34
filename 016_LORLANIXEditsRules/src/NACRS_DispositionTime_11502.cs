/*
 * Runs edit 11502 by passing the facility number and field FK30306, read with FieldEdit(1), to the
 * same-named method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionTime_11502 : cEdit
{
    public NACRS_DispositionTime_11502(IModule module, bool externalOccurrence) : base(module, "11502", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The call is skipped when Create has no object for the fiscal year.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionTime_11502(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30306"].FieldEdit(1));
    }
}

/*
 * Runs edit 11406 by sending the facility number and two pairs of fields to the same-named
 * fiscal-year method. The pairs are FK30305 with FK30306, and FK30206 with FK30207, each read with
 * FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionDate_11406 : cEdit
{
    public NACRS_DispositionDate_11406(IModule module, bool externalOccurrence) : base(module, "11406", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The arguments bind by position, so the FK30206/FK30207 pair stays after the
        // FK30305/FK30306 pair.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_11406(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30305"].FieldEdit(1),
            Module.Fields["FK30306"].FieldEdit(1),
            Module.Fields["FK30206"].FieldEdit(1),
            Module.Fields["FK30207"].FieldEdit(1));
    }
}

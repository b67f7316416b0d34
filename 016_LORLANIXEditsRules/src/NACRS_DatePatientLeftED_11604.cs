/*
 * Runs edit 11604 by passing the facility number and fields FK30307 and FK30308, each read with
 * FieldEdit(1), to the same-named method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11604 : cEdit
{
    public NACRS_DatePatientLeftED_11604(IModule module, bool externalOccurrence) : base(module, "11604", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The arguments are positional: FK30307 comes first and FK30308 second. A null factory
        // result skips the call.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11604(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1));
    }
}

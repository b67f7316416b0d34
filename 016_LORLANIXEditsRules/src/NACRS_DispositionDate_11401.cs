/*
 * Runs edit 11401 by sending three record settings (facility number, MRN and BirthDate) and field
 * FK30305, read with FieldEdit(1), to the same-named method chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionDate_11401 : cEdit
{
    public NACRS_DispositionDate_11401(IModule module, bool externalOccurrence) : base(module, "11401", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Of the calls shown here, only this one passes BirthDate. It sits between the MRN and the
        // field value, to match the target's positional parameters.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_11401(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.ModuleElement.RecordElement[eRecordSettingKey.MRN],
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
            Module.Fields["FK30305"].FieldEdit(1));
    }
}

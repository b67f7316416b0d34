/*
 * Runs edit 11608 with the same inputs as edit 11607: the facility number and fields FK30307,
 * FK30308, FK30206 and FK30207, each read with FieldEdit(1). Only the fiscal-year method it calls
 * is different.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11608 : cEdit
{
    public NACRS_DatePatientLeftED_11608(IModule module, bool externalOccurrence) : base(module, "11608", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The call is skipped when no edit object exists for the record's fiscal year.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11608(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30206"].FieldEdit(1),
            Module.Fields["FK30207"].FieldEdit(1));
    }
}

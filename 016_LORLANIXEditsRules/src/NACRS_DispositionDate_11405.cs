/*
 * Runs edit 11405 with the same inputs as edit 11404: the facility number and fields FK30305,
 * FK30306, FK30204 and FK30205, each read with FieldEdit(1). Only the fiscal-year method it calls
 * is different.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionDate_11405 : cEdit
{
    public NACRS_DispositionDate_11405(IModule module, bool externalOccurrence) : base(module, "11405", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // If no edit object exists for the record's fiscal year, the call is skipped.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_11405(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30305"].FieldEdit(1),
            Module.Fields["FK30306"].FieldEdit(1),
            Module.Fields["FK30204"].FieldEdit(1),
            Module.Fields["FK30205"].FieldEdit(1));
    }
}

/*
 * Runs edit 11407 with the same inputs as edit 11406: the facility number and fields FK30305,
 * FK30306, FK30206 and FK30207, each read with FieldEdit(1). Only the fiscal-year method it calls
 * is different.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DispositionDate_11407 : cEdit
{
    public NACRS_DispositionDate_11407(IModule module, bool externalOccurrence) : base(module, "11407", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null result from Create means nothing is checked for that fiscal year.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_11407(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30305"].FieldEdit(1),
            Module.Fields["FK30306"].FieldEdit(1),
            Module.Fields["FK30206"].FieldEdit(1),
            Module.Fields["FK30207"].FieldEdit(1));
    }
}

/*
 * Runs edit 05 05 05G through the fiscal year's method set, passing FK20405 as FieldEdit(1) plus
 * the FieldEdits() of FK21309 and FK21311.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_DischargeDisposition_05_05_05_G : cEdit
{
    public SDS_DischargeDisposition_05_05_05_G(IModule module, bool externalOccurrence) : base(module, "05 05 05G", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Create is asked again on every Validate, and a null for this fiscal year skips the check
        // without reading any field.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DischargeDisposition_05_05_05_G(messages,
            Module.Fields["FK20405"].FieldEdit(1),
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21311"].FieldEdits());
    }
}

/*
 * Runs edit 24c for one occurrence by handing the fiscal year's edit-method set the occurrence
 * number plus the repeating entries of both FK51005 and FK51004, so a single check sees both
 * fields.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 24c: Femoral Component Manufacturer Other 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentManufacturerOther_C : cEdit
    {
        public CJRRK_FemoralComponentManufacturerOther_C (IModule module, bool externalOccurrence) : base(module, "24c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No check runs when the factory yields null for that fiscal year.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturerOther_24_4(messages, occurrenceNumber, Module.Fields["FK51005"].FieldEdits(), Module.Fields["FK51004"].FieldEdits());
        }
    }
}

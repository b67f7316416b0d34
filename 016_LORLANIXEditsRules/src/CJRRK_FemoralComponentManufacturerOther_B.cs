using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 24b: Femoral Component Manufacturer Other 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentManufacturerOther_B : cEdit
    {
        public CJRRK_FemoralComponentManufacturerOther_B (IModule module, bool externalOccurrence) : base(module, "24b", externalOccurrence) { }
        /// <summary>
        /// Femoral Component Manufacturer Other: Blank or not valid for Femoral Component Manufacturer = OV
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same FK51005 occurrence list as edit 24a, through rule 24_2. Nothing runs when the
            // factory returns null for the record's fiscal year.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturerOther_24_2(messages, occurrenceNumber, Module.Fields["FK51005"].FieldEdits());
        }
    }
}

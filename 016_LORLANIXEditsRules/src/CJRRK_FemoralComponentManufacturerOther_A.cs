using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 24a: Femoral Component Manufacturer Other 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentManufacturerOther_A : cEdit
    {
        public CJRRK_FemoralComponentManufacturerOther_A (IModule module, bool externalOccurrence) : base(module, "24a", externalOccurrence) { }
        /// <summary>
        /// Femoral Component Manufacturer Other: Not completed; Femoral Component manufacturer value = OV, OS or OT
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Passes every value of FK51005 with occurrenceNumber. Reading the manufacturer code
            // is left to the rule set, because FK51004 is not passed to this edit.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturerOther_24_1(messages, occurrenceNumber, Module.Fields["FK51005"].FieldEdits());
        }
    }
}

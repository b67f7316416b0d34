/*
 * Runs edit 23a for one occurrence: the record's fiscal year chooses the edit-method set, whose
 * FemoralComponentManufacturer_23_B receives the messages, the occurrence number and all FK51004
 * entries.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 23a: Femoral Component Manufacturer 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentManufacturer_A : cEdit
    {
        public CJRRK_FemoralComponentManufacturer_A (IModule module, bool externalOccurrence) : base(module, "23a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Null from the factory means nothing is reported.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturer_23_B(messages, occurrenceNumber, Module.Fields["FK51004"].FieldEdits());
        }
    }
}

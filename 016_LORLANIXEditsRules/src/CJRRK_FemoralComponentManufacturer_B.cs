using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 23b: Femoral Component Manufacturer 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentManufacturer_B : cEdit
    {
        public CJRRK_FemoralComponentManufacturer_B (IModule module, bool externalOccurrence) : base(module, "23b", externalOccurrence) { }
        /// <summary>
        /// Femoral Component Manufacturer: blank or not valid or invalid design (only one design act specified)
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same occurrence list as edit 23a but through rule 23_1. Manufacturer values are
            // checked one occurrence at a time, using occurrenceNumber to choose which.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturer_23_1(messages, occurrenceNumber, Module.Fields["FK51004"].FieldEdits());
        }
    }
}

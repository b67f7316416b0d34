using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 18b: Side Location 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_SideLocation_B : cEdit
    {
        public CJRRK_SideLocation_B (IModule module, bool externalOccurrence) : base(module, "18b", externalOccurrence) { }
        /// <summary>
        /// Side Location: Procedures are not performed twice on the same side
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only FK50123 of this record is passed. Any comparison with other procedures must be
            // made by the rule set itself.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SideLocation_18_2(messages, Module.Fields["FK50123"].FieldEdit());
        }
    }
}

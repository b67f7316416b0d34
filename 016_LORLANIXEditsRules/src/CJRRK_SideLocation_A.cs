using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 18a: Side Location 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_SideLocation_A : cEdit
    {
        public CJRRK_SideLocation_A (IModule module, bool externalOccurrence) : base(module, "18a", externalOccurrence) { }
        /// <summary>
        /// Side Location: not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Checks FK50123 with the fiscal year's rules. If the factory returns null for the
            // year, edit 18a adds no message.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SideLocation_18_1(messages, Module.Fields["FK50123"].FieldEdit());
        }
    }
}

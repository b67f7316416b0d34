using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 19a: Type of Replacement 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfReplacement_A : cEdit
    {
        public CJRRK_TypeOfReplacement_A (IModule module, bool externalOccurrence) : base(module, "19a", externalOccurrence) { }
        /// <summary>
        /// Type of Replacement: not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Type of replacement FK50124 is checked here. It is also passed to the primary
            // procedure, diagnosis and revision edits that depend on it.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfReplacement_19_1(messages, Module.Fields["FK50124"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 13a: Gender 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_Gender_A : cEdit
    {
        public CJRRK_Gender_A (IModule module, bool externalOccurrence) : base(module, "13a", externalOccurrence) { }
        /// <summary>
        /// Gender: not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Checks FK50118 with the fiscal year's rules. If the factory returns null for the
            // year, edit 13a adds no message.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_13_1(messages, Module.Fields["FK50118"].FieldEdit());
        }
    }
}

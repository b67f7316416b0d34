/*
 * Runs edit 13b on the single FK50118 value through the fiscal year's edit-method set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 13b: Gender 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_Gender_B : cEdit
    {
        public CJRRK_Gender_B (IModule module, bool externalOccurrence) : base(module, "13b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Uses FieldEdit rather than FieldEdits and passes no occurrence number; a null
            // factory result skips the check.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_13_2(messages, Module.Fields["FK50118"].FieldEdit());
        }
    }
}

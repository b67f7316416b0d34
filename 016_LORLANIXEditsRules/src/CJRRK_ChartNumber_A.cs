using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 16a: Chart Number 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_ChartNumber_A : cEdit
    {
        public CJRRK_ChartNumber_A (IModule module, bool externalOccurrence) : base(module, "16a", externalOccurrence) { }
        /// <summary>
        /// Chart Number: missing
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Checks FK50121 for a missing value. A fiscal year with no rule set skips the check
            // instead of raising an error.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_16_1(messages, Module.Fields["FK50121"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 16c: Chart Number 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_ChartNumber_C : cEdit
    {
        public CJRRK_ChartNumber_C (IModule module, bool externalOccurrence) : base(module, "16c", externalOccurrence) { }
        /// <summary>
        /// Chart Number: not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same FK50121 field as edits 16a and 16b. Only the fiscal year's rule set defines
            // which chart numbers count as valid.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_16_3(messages, Module.Fields["FK50121"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 16b: Chart Number 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_ChartNumber_B : cEdit
    {
        public CJRRK_ChartNumber_B (IModule module, bool externalOccurrence) : base(module, "16b", externalOccurrence) { }
        /// <summary>
        /// Chart Number: too long
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Passes FK50121 to rule 16_2. The length limit is set per fiscal year by the rule
            // set, not in this class.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_16_2(messages, Module.Fields["FK50121"].FieldEdit());
        }
    }
}

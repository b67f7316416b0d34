using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 11b: Health Card Number 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_HealthCardNumber_B : cEdit
    {
        public CJRRK_HealthCardNumber_B (IModule module, bool externalOccurrence) : base(module, "11b", externalOccurrence) { }
        /// <summary>
        /// Health Card Number: too long
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only FK50115 is passed, so the length limit cannot vary by issuing authority. The
            // limit itself lives in the fiscal year's rule set.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_11_2(messages, Module.Fields["FK50115"].FieldEdit());
        }
    }
}

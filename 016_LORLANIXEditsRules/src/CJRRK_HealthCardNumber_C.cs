using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 11c: Health Card Number 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_HealthCardNumber_C : cEdit
    {
        public CJRRK_HealthCardNumber_C (IModule module, bool externalOccurrence) : base(module, "11c", externalOccurrence) { }
        /// <summary>
        /// Health Card Number: not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Validity is judged with FK50114 alongside FK50115. Keep that argument order, card
            // number first and issuing authority second, as the rule method receives them.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_11_3(messages, Module.Fields["FK50115"].FieldEdit(), Module.Fields["FK50114"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 11a: Health Card Number 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_HealthCardNumber_A : cEdit
    {
        public CJRRK_HealthCardNumber_A (IModule module, bool externalOccurrence) : base(module, "11a", externalOccurrence) { }
        /// <summary>
        /// Health Card Number: missing
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK50114 is passed as well as the card number FK50115. Whether a blank card is
            // reported can then depend on the issuing authority value.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_11_1(messages, Module.Fields["FK50115"].FieldEdit(), Module.Fields["FK50114"].FieldEdit());
        }
    }
}

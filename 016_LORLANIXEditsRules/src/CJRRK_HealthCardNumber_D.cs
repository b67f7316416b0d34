using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 11d: Health Card Number 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_HealthCardNumber_D : cEdit
    {
        public CJRRK_HealthCardNumber_D (IModule module, bool externalOccurrence) : base(module, "11d", externalOccurrence) { }
        /// <summary>
        /// Health Card Number: inconsistent with Province of Residence
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same two fields as edit 11c, card number then authority, but it calls rule 11_4. A
            // null rule set for the year means nothing is checked.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_11_4(messages, Module.Fields["FK50115"].FieldEdit(), Module.Fields["FK50114"].FieldEdit());
        }
    }
}

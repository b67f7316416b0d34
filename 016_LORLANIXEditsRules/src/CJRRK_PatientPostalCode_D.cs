using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 14d: Patient Postal Code 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientPostalCode_D : cEdit
    {
        public CJRRK_PatientPostalCode_D (IModule module, bool externalOccurrence) : base(module, "14d", externalOccurrence) { }
        /// <summary>
        /// Patient Postal Code: not valid for the facility
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the postal code field is passed here. Any facility comparison must come from
            // data the rule set reaches itself, not from this call.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode_14_4(messages, Module.Fields["FK50119"].FieldEdit());
        }
    }
}

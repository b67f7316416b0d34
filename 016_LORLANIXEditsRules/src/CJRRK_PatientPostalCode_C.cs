using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 14c: Patient Postal Code 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientPostalCode_C : cEdit
    {
        public CJRRK_PatientPostalCode_C (IModule module, bool externalOccurrence) : base(module, "14c", externalOccurrence) { }
        /// <summary>
        /// Patient Postal Code: too long
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only FK50119 is passed, so the length limit cannot vary with other fields. The limit
            // comes from the fiscal year's rule set.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode_14_3(messages, Module.Fields["FK50119"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 8b: Patient First Name 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientFirstName_B : cEdit
    {
        public CJRRK_PatientFirstName_B (IModule module, bool externalOccurrence) : base(module, "8b", externalOccurrence) { }
        /// <summary>
        /// Patient First Name: not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Uses the same FK50110 field as edits 8a and 8c. Only the fiscal year's rule set
            // decides validity, and no rule set means no message.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientFirstName_8_2(messages, Module.Fields["FK50110"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 12a: Patient Birth Date 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientBirthDate_A : cEdit
    {
        public CJRRK_PatientBirthDate_A (IModule module, bool externalOccurrence) : base(module, "12a", externalOccurrence) { }
        /// <summary>
        /// Patient Birth Date: missing or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Checks FK50117 alone, so it covers both missing and badly formed dates. Nothing runs
            // when the fiscal year has no rule set.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientBirthDate_12_1(messages, Module.Fields["FK50117"].FieldEdit());
        }
    }
}

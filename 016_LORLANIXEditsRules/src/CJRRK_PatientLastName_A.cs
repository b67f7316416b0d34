using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 9a: Patient Last Name 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientLastName_A : cEdit
    {
        public CJRRK_PatientLastName_A (IModule module, bool externalOccurrence) : base(module, "9a", externalOccurrence) { }
        /// <summary>
        /// Patient Last Name: missing
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Rules come from the record's fiscal year. If the factory returns null for that year,
            // the ?. skips the check and edit 9a adds nothing.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientLastName_9_1(messages, Module.Fields["FK50112"].FieldEdit());
        }
    }
}

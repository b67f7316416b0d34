using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 15a: Hospital Institution Number 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_HospitalInstitutionNumber_A : cEdit
    {
        public CJRRK_HospitalInstitutionNumber_A (IModule module, bool externalOccurrence) : base(module, "15a", externalOccurrence) { }
        /// <summary>
        /// Hospital Institution Number: missing
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Checks FK50120 for a missing value using the fiscal year's rules. If the factory
            // returns null for that year, edit 15a adds no message.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalInstitutionNumber_15_1(messages, Module.Fields["FK50120"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 14b: Patient Postal Code 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientPostalCode_B : cEdit
    {
        public CJRRK_PatientPostalCode_B (IModule module, bool externalOccurrence) : base(module, "14b", externalOccurrence) { }
        /// <summary>
        /// Patient Postal Code: missing
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 14b runs rule 14_1 on FK50119, the missing-value check. Nothing runs when the
            // factory returns null for the record's fiscal year.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode_14_1(messages, Module.Fields["FK50119"].FieldEdit());
        }
    }
}

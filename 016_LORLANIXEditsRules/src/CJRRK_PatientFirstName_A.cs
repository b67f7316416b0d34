using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 8a: Patient First Name 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientFirstName_A : cEdit
    {
        public CJRRK_PatientFirstName_A (IModule module, bool externalOccurrence) : base(module, "8a", externalOccurrence) { }
        /// <summary>
        /// Patient First Name: missing
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Passes the FK50110 field to the year's rule set. A null from the factory means edit
            // 8a adds no message for this record at all.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientFirstName_8_1(messages, Module.Fields["FK50110"].FieldEdit());
        }
    }
}

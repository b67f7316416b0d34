using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 12b: Patient Birth Date 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientBirthDate_B : cEdit
    {
        public CJRRK_PatientBirthDate_B (IModule module, bool externalOccurrence) : base(module, "12b", externalOccurrence) { }
        /// <summary>
        /// Patient Birth Date is not before Surgery Date
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Birth date FK50117 is passed first and surgery date FK50122 second. The rule depends
            // on that order to decide which date must come earlier.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientBirthDate_12_3(messages, Module.Fields["FK50117"].FieldEdit(), Module.Fields["FK50122"].FieldEdit());
        }
    }
}

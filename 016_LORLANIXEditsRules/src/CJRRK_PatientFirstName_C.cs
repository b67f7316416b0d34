using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 8c: Patient First Name 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientFirstName_C : cEdit
    {
        public CJRRK_PatientFirstName_C (IModule module, bool externalOccurrence) : base(module, "8c", externalOccurrence) { }
        /// <summary>
        /// Patient First Name: inconsistent with HCN/M or RPHCN/RPM
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The check is run only on the FK50110 field handed in here. Any comparison with card
            // data is left to the fiscal year's rule set.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientFirstName_8_3(messages, Module.Fields["FK50110"].FieldEdit());
        }
    }
}

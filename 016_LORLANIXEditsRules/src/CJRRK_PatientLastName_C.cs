using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 9c: Patient Last Name 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientLastName_C : cEdit
    {
        public CJRRK_PatientLastName_C (IModule module, bool externalOccurrence) : base(module, "9c", externalOccurrence) { }
        /// <summary>
        /// Patient Last Name inconsistent with HCN/M or RPHCN/RPM
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The check is run only on the FK50112 field handed in here. Any comparison with card
            // data is left to the fiscal year's rule set.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientLastName_9_3(messages, Module.Fields["FK50112"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 14a: Patient Postal Code 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientPostalCode_A : cEdit
    {
        public CJRRK_PatientPostalCode_A (IModule module, bool externalOccurrence) : base(module, "14a", externalOccurrence) { }
        /// <summary>
        /// Patient Postal Code: not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 14a calls rule 14_2 while edit 14b calls 14_1. The message code and the rule
            // number differ here, so keep them paired as written.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode_14_2(messages, Module.Fields["FK50119"].FieldEdit());
        }
    }
}

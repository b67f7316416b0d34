using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 9b: Patient Last Name 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientLastName_B : cEdit
    {
        public CJRRK_PatientLastName_B (IModule module, bool externalOccurrence) : base(module, "9b", externalOccurrence) { }
        /// <summary>
        /// Patient Last Name: not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Passes the FK50112 field, which edits 9a and 9c also use. A year with no rule set
            // leaves this edit silent rather than failing.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientLastName_9_2(messages, Module.Fields["FK50112"].FieldEdit());
        }
    }
}

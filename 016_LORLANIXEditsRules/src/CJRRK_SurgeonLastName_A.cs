using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 7a: Surgeon Last Name 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_SurgeonLastName_A : cEdit
    {
        public CJRRK_SurgeonLastName_A (IModule module, bool externalOccurrence) : base(module, "7a", externalOccurrence) { }
        /// <summary>
        /// Surgeon Last Name: missing
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Rules come from the record's fiscal year. If the factory returns null for that year,
            // the ?. skips the check and no message is added for edit 7a.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonLastName_7_2(messages, Module.Fields["FK50109"].FieldEdit());
        }
    }
}

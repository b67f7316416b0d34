using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 22c: Reason for Revision 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_ReasonForRevision_C : cEdit
    {
        public CJRRK_ReasonForRevision_C (IModule module, bool externalOccurrence) : base(module, "22c", externalOccurrence) { }
        /// <summary>
        /// Reason for Revision: blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Passes only FK50127 and FK50124, so unlike edits 22a and 22b this check cannot use
            // FK50102. It calls rule 22_3.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonForRevision_22_3(messages, Module.Fields["FK50127"].FieldEdit(), Module.Fields["FK50124"].FieldEdit());
        }
    }
}

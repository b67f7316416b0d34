using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 22d: Reason for Revision 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_ReasonForRevision_D : cEdit
    {
        public CJRRK_ReasonForRevision_D (IModule module, bool externalOccurrence) : base(module, "22d", externalOccurrence) { }
        /// <summary>
        /// Reason for Revision: blank or not valid and not recorded as a diagnosis
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same two fields as edit 22c through rule 22_4. Any comparison with the recorded
            // diagnosis must come from the rule set, because FK50126 is not passed here.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonForRevision_22_4(messages, Module.Fields["FK50127"].FieldEdit(), Module.Fields["FK50124"].FieldEdit());
        }
    }
}

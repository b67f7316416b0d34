using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 22a: Reason for Revision 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_ReasonForRevision_A : cEdit
    {
        public CJRRK_ReasonForRevision_A (IModule module, bool externalOccurrence) : base(module, "22a", externalOccurrence) { }
        /// <summary>
        /// Reason for Revision: blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Reason for revision FK50127 is judged with FK50102 and replacement type FK50124,
            // passed in that order. A null rule set for the year skips the edit.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonForRevision_22_1(messages, Module.Fields["FK50127"].FieldEdit(), Module.Fields["FK50102"].FieldEdit(), Module.Fields["FK50124"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 22b: Reason for Revision 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_ReasonForRevision_B : cEdit
    {
        public CJRRK_ReasonForRevision_B (IModule module, bool externalOccurrence) : base(module, "22b", externalOccurrence) { }
        /// <summary>
        /// Reason for Revision: blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Takes the same three fields as edit 22a, in the same order, but calls rule 22_2. The
            // two edits differ only in which rule method they call.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonForRevision_22_2(messages, Module.Fields["FK50127"].FieldEdit(), Module.Fields["FK50102"].FieldEdit(), Module.Fields["FK50124"].FieldEdit());
        }
    }
}

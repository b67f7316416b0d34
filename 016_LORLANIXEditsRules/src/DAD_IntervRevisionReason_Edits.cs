/*
 * Builds the intervention revision reason edits set from eight rules, each given false, in the
 * order written.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_IntervRevisionReason_Edits : cEdits
    {
        public DAD_IntervRevisionReason_Edits(IModule module)
        {
            //  edits are used in intervention page
            Include(new DAD_InterventionJointIdentifier_11_22_16(module, false));
            Include(new DAD_InterventionJointIdentifier_11_22_16_B(module, false));
            Include(new DAD_InterventionJointIdentifier_11_22_16_C(module, false));
            Include(new DAD_RevisionReason_11_23_05_A(module, false));
            Include(new DAD_RevisionReason_11_23_16(module, false));
            Include(new DAD_RevisionReason_11_23_05_B(module, false));
            // Both 20_00_05 rules get false here; the CJRR sets pass true for the _A rule.
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, false));
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_B(module, false));
        }
    }
}

/*
 * Groups edits SubmissionType_A and SubmissionType_B for one module, creating both with
 * externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_RecordSubmissionObjective_Edits : cEdits
    {
        public CJRRK_RecordSubmissionObjective_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_SubmissionType_A(module, false));
            this.Include(new CJRRK_SubmissionType_B(module, false));
        }
    }
}

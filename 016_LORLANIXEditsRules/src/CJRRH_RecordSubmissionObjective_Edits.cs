/*
 * Submission objective group checked by submission type rules A and B, both built with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_RecordSubmissionObjective_Edits : cEdits
  { 
    public CJRRH_RecordSubmissionObjective_Edits(IModule module) : base()
    {
      Include(new CJRRH_SubmissionType_A(module, false));
      Include(new CJRRH_SubmissionType_B(module, false));
    }
  }

}

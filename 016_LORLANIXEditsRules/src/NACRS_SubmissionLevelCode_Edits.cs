/*
 * Bundles three edits on one module, each marked non-external: record level, mode of visit
 * contact, and submission level code 12801.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
   public class NACRS_SubmissionLevelCode_Edits : cEdits {
      public NACRS_SubmissionLevelCode_Edits(IModule module) {
         Include(new NACRS_Level_00001(module, false));
         Include(new NACRS_ModeofVisitContact_2001(module, false));
         Include(new NACRS_SubmissionLevelCode_12801(module, false));
      }
   }
}

/*
 * Builds a fourteen-rule set, each rule a new object made from module and handed to Include in the
 * written order, with true only for NACRS_InterventionCode_4618.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemPrefix_Edits : cEdits
    {
        public NACRS_ProblemPrefix_Edits(IModule module)
        {
            Include(new NACRS_MainProblemPrefix_4302(module, false));
            Include(new NACRS_ProblemPrefix_43a03(module, false));
            Include(new NACRS_ProblemPrefix_43a05(module, false));
            Include(new NACRS_ProblemPrefix_43a06(module, false));
            Include(new NACRS_ProblemPrefix_43a07(module, false));
            Include(new NACRS_ProblemPrefix_43a08(module, false));
            // From here on every rule also appears in NACRS_ProblemCode_Edits, and 4618 takes true
            // in both. Of the rules above, 43a06 is the only one also in that set.
            Include(new NACRS_ON_ProblemPrefix_4308(module, false));
            Include(new NACRS_InterventionCode_4618(module, true));
            Include(new NACRS_ProblemCode_4452(module, false));
            Include(new NACRS_ProblemCode_4454(module, false));
            Include(new NACRS_ProblemCode_4455(module, false));
            Include(new NACRS_ProblemCode_45a50_45i50(module, false));
            Include(new NACRS_ProblemCode_45a51_45i51(module, false));
            Include(new NACRS_ProblemCode_45a52_45i52(module, false));
        }
    }
}

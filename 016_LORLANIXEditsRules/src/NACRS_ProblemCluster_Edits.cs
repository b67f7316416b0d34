/*
 * Builds a ten-rule set, each a new rule object made from module with false and handed to Include
 * in the written order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCluster_Edits : cEdits
    {
        public NACRS_ProblemCluster_Edits(IModule module)
        {
            // 127a01, 127a02 and 127a08 are the only rules here that NACRS_ProblemCode_Edits does
            // not also build.
            Include(new NACRS_ProblemCluster_127a01(module, false));
            Include(new NACRS_ProblemCluster_127a02(module, false));
            Include(new NACRS_ProblemCluster_127a03(module, false));
            Include(new NACRS_ProblemCluster_127a04(module, false));
            Include(new NACRS_ProblemCluster_127a07(module, false));
            Include(new NACRS_ProblemCluster_127a08(module, false));
            Include(new NACRS_ProblemCluster_127a12(module, false));
            Include(new NACRS_ProblemCode_12708(module, false));
            Include(new NACRS_ProblemCluster_W127a09(module, false));
            Include(new NACRS_ProblemCluster_W127a10(module, false));
        }
    }
}

/*
 * Registers nine rules with the inherited Include, each built new from the module passed to this
 * constructor and a false flag. All nine therefore share that one module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCluster_Edits : cEdits
    {
        /// <summary>
        /// Constructor. Include edits.
        /// </summary>
        /// <param name="module">An instance of the DAD_DiagnosisClusterValueFilter class.</param>
        public DAD_DiagnosisCluster_Edits(IModule module)
        {
            // 10_03_05 is the only rule here that the diagnosis code edit set does not also build.
            // That set builds its own instances of the other eight.
            Include(new DAD_DiagnosisCluster_10_03_05(module, false));
            Include(new DAD_DiagnosisCluster_10_03_53(module, false));
            Include(new DAD_DiagnosisCluster_10_03_52(module, false));
            Include(new DAD_DiagnosisCluster_10_03_54(module, false));
            Include(new DAD_DiagnosisCluster_10_03_55(module, false));
            Include(new DAD_DiagnosisCluster_10_03_75_A(module, false));
            Include(new DAD_DiagnosisCluster_10_03_75_B(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_U(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_V(module, false));
        }
    }
}

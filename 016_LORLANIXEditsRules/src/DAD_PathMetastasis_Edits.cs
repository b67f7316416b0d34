using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Registers the checks run when the pathological metastasis staging value is edited. The
    /// shared 10_00_53 check is passed true here.
    /// </summary>
    public class DAD_PathMetastasis_Edits : cEdits
    {
        /// <summary>
        /// Constructor. Include edits.
        /// </summary>
        /// <param name="module">An instance of the DAD_PathMetastasisValueFilter class.</param>
        public DAD_PathMetastasis_Edits(IModule module)
        {
            // This check is passed true in every staging group but false in the diagnosis code and
            // type groups.
            Include(new DAD_DiagnosisCode_10_00_53(module, true));
            Include(new DAD_CancerStagingPathologicalMetastasis_10_10_06(module, false));
        }
    }
}

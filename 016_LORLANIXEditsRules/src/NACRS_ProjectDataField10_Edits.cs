/*
 * Builds the edit collection for project data field 10 entirely in the constructor. Each edit is
 * created from the module argument with a false flag and passed to Include from cEdits, one call
 * per line, in the order written.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 10.
/// </summary>
public class NACRS_ProjectDataField10_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField10_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // 145a06 opens this list, just as it opens every other ProjectDataField set, and each set
        // creates its own instance of it.
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField3_148a01(module, false));
        Include(new NACRS_ProjectField3_148a02(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));
        Include(new NACRS_ProjectField3_148a07(module, false));
        Include(new NACRS_ProjectField3_148a08(module, false));
        Include(new NACRS_ProjectField3_148a09(module, false));
        Include(new NACRS_ProjectField3_148a12(module, false));

        Include(new NACRS_ProjectField10_155a05(module, false));
        Include(new NACRS_ProjectField10_155a06(module, false));

        Include(new NACRS_ProjectField10_155a07(module, false));

        Include(new NACRS_ProjectField10_155a14(module, false));
        Include(new NACRS_ProjectField04_W149a15(module, false));
    }
}

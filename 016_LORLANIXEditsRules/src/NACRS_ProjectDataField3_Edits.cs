/*
 * Builds the project data field 3 edit collection in the constructor. Each edit is created from
 * the module argument with a false flag and passed to Include from cEdits, one call per line, in
 * the order written.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 3.
/// </summary>
public class NACRS_ProjectDataField3_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField3_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        // Alongside the 148a entries shared with the field 4 to 10 sets, this run also carries
        // 148a05, 148a13 and 148a14, which none of those sets include.
        Include(new NACRS_ProjectField3_148a01(module, false));
        Include(new NACRS_ProjectField3_148a02(module, false));
        Include(new NACRS_ProjectField3_148a05(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));
        Include(new NACRS_ProjectField3_148a07(module, false));
        Include(new NACRS_ProjectField3_148a08(module, false));
        Include(new NACRS_ProjectField3_148a09(module, false));
        Include(new NACRS_ProjectField3_148a10(module, false));
        Include(new NACRS_ProjectField3_148a11(module, false));
        Include(new NACRS_ProjectField3_148a12(module, false));
        Include(new NACRS_ProjectField3_148a13(module, false));
        Include(new NACRS_ProjectField3_148a14(module, false));

        // Single edits named for fields 4, 6, 8 and 10 follow, and W149a15 comes last.
        Include(new NACRS_ProjectField4_149a06(module, false));

        Include(new NACRS_ProjectField6_151a12(module, false));

        Include(new NACRS_ProjectField8_153a12(module, false));

        Include(new NACRS_ProjectField10_155a07(module, false));

        Include(new NACRS_ProjectField04_W149a15(module, false));
    }
}

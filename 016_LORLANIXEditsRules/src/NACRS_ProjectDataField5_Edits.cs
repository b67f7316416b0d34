/*
 * Builds the project data field 5 edit collection in the constructor. Each edit is created from
 * the module argument with a false flag and passed to Include from cEdits in the listed order.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 5.
/// </summary>
public class NACRS_ProjectDataField5_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField5_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField3_148a01(module, false));
        Include(new NACRS_ProjectField3_148a02(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));
        Include(new NACRS_ProjectField3_148a07(module, false));
        Include(new NACRS_ProjectField3_148a08(module, false));
        Include(new NACRS_ProjectField3_148a09(module, false));
        Include(new NACRS_ProjectField3_148a12(module, false));

        Include(new NACRS_ProjectField5_150a05(module, false));
        Include(new NACRS_ProjectField5_150a06(module, false));

        // 149a06 is named for field 4 but sits among this field's 150a edits.
        Include(new NACRS_ProjectField4_149a06(module, false));

        Include(new NACRS_ProjectField5_150a14(module, false));
        // W149a15, also named for field 4, is the final entry.
        Include(new NACRS_ProjectField04_W149a15(module, false));
    }
}

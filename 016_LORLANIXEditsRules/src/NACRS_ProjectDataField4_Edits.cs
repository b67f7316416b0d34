/*
 * Builds the project data field 4 edit collection in the constructor. Each edit is created from
 * the module argument with a false flag and passed to Include from cEdits in the listed order.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 4.
/// </summary>
public class NACRS_ProjectDataField4_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField4_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        // Unlike the matching 148a runs in the field 5 to 10 sets, this one includes 148a10 and
        // 148a11.
        Include(new NACRS_ProjectField3_148a01(module, false));
        Include(new NACRS_ProjectField3_148a02(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));
        Include(new NACRS_ProjectField3_148a07(module, false));
        Include(new NACRS_ProjectField3_148a08(module, false));
        Include(new NACRS_ProjectField3_148a09(module, false));
        Include(new NACRS_ProjectField3_148a10(module, false));
        Include(new NACRS_ProjectField3_148a11(module, false));
        Include(new NACRS_ProjectField3_148a12(module, false));

        Include(new NACRS_ProjectField4_149a05(module, false));
        Include(new NACRS_ProjectField4_149a06(module, false));
        Include(new NACRS_ProjectField4_149a14(module, false));
        // W149a15 ends the list here and also in the sets for fields 3 and 5 to 11.
        Include(new NACRS_ProjectField04_W149a15(module, false));
    }
}

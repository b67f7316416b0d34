/*
 * Builds the project data field 6 edit collection in the constructor. Each edit is created from
 * the module argument with a false flag and passed to Include from cEdits in the listed order.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 6.
/// </summary>
public class NACRS_ProjectDataField6_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField6_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField3_148a01(module, false));
        Include(new NACRS_ProjectField3_148a02(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));
        Include(new NACRS_ProjectField3_148a07(module, false));
        Include(new NACRS_ProjectField3_148a08(module, false));
        Include(new NACRS_ProjectField3_148a09(module, false));
        Include(new NACRS_ProjectField3_148a12(module, false));

        // The field 7 set also adds 151a10, 151a11 and 151a12 from this group, and each set holds
        // its own instances.
        Include(new NACRS_ProjectField6_151a05(module, false));
        Include(new NACRS_ProjectField6_151a10(module, false));
        Include(new NACRS_ProjectField6_151a11(module, false));
        Include(new NACRS_ProjectField6_151a12(module, false));

        Include(new NACRS_ProjectField6_151a14(module, false));
        // W149a15 closes this set, as it does the sets for fields 3, 4, 5 and 7 to 11.
        Include(new NACRS_ProjectField04_W149a15(module, false));
    }
}

/*
 * Builds the project data field 7 edit collection in the constructor. Each edit is created from
 * the module argument with a false flag and passed to Include from cEdits in the listed order.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 7.
/// </summary>
public class NACRS_ProjectDataField7_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField7_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField3_148a01(module, false));
        Include(new NACRS_ProjectField3_148a02(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));
        Include(new NACRS_ProjectField3_148a07(module, false));
        Include(new NACRS_ProjectField3_148a08(module, false));
        Include(new NACRS_ProjectField3_148a09(module, false));
        Include(new NACRS_ProjectField3_148a12(module, false));

        // 151a10, 151a11 and 151a12 are named for field 6 but are listed here too, around field
        // 7's own 152a edits.
        Include(new NACRS_ProjectField6_151a10(module, false));
        Include(new NACRS_ProjectField6_151a11(module, false));

        Include(new NACRS_ProjectField7_152a05(module, false));

        Include(new NACRS_ProjectField6_151a12(module, false));

        Include(new NACRS_ProjectField7_152a14(module, false));

        #region Obstetrics module Edits to be included here

        // The obstetrics block adds a field 8 edit, 153a06, alongside the field 7 one, and the
        // field 8 set includes 153a06 as well.
        Include(new NACRS_ON_ProjectDataField7_152a06(module, false));
        Include(new NACRS_ON_ProjectDataField8_153a06(module, false));

        #endregion

        Include(new NACRS_ProjectField04_W149a15(module, false));
    }
}

/*
 * Builds the project data field 8 edit collection in the constructor. Each edit is created from
 * the module argument with a false flag and passed to Include from cEdits in the listed order.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 8.
/// </summary>
public class NACRS_ProjectDataField8_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField8_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField3_148a01(module, false));
        Include(new NACRS_ProjectField3_148a02(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));
        Include(new NACRS_ProjectField3_148a07(module, false));
        Include(new NACRS_ProjectField3_148a08(module, false));
        Include(new NACRS_ProjectField3_148a09(module, false));
        Include(new NACRS_ProjectField3_148a12(module, false));

        Include(new NACRS_ProjectField8_153a05(module, false));

        // 153a10 and 153a11 are also created in the field 9 set and the project-number set, as
        // separate objects.
        Include(new NACRS_ProjectField8_153a10(module, false));
        Include(new NACRS_ProjectField8_153a11(module, false));

        Include(new NACRS_ProjectField8_153a12(module, false));

        Include(new NACRS_ProjectField8_153a14(module, false));

        #region Obstetrics module Edits to be included here

        // This is the only obstetrics edit in this set, and the field 7 set adds the same type.
        Include(new NACRS_ON_ProjectDataField8_153a06(module, false));

        #endregion

        Include(new NACRS_ProjectField04_W149a15(module, false));
    }
}

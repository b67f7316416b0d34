/*
 * Builds the project data field 9 edit collection in the constructor. Each edit is created from
 * the module argument with a false flag and passed to Include from cEdits in the listed order.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 9.
/// </summary>
public class NACRS_ProjectDataField9_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField9_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField3_148a01(module, false));
        Include(new NACRS_ProjectField3_148a02(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));
        Include(new NACRS_ProjectField3_148a07(module, false));
        Include(new NACRS_ProjectField3_148a08(module, false));
        Include(new NACRS_ProjectField3_148a09(module, false));
        Include(new NACRS_ProjectField3_148a12(module, false));

        // 153a10, 153a11 and 153a12 carry field 8 names but are listed here, around field 9's
        // 154a05.
        Include(new NACRS_ProjectField8_153a10(module, false));
        Include(new NACRS_ProjectField8_153a11(module, false));

        Include(new NACRS_ProjectField9_154a05(module, false));

        Include(new NACRS_ProjectField8_153a12(module, false));

        Include(new NACRS_ProjectField9_154a14(module, false));

        #region Obstetrics module Edits to be included here

        // The same obstetrics edit type is also added in the field 1 set and in the project-number
        // set, where it is passed true instead of false.
        Include(new NACRS_ON_ProjectDataField9_154a06(module, false));

        #endregion

        Include(new NACRS_ProjectField04_W149a15(module, false));
    }
}

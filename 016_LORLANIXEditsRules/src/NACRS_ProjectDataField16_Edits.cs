/*
 * Builds the project data field 16 edit collection in the constructor. Every edit is constructed
 * from the module argument with a false flag and passed to Include from cEdits in the order
 * listed.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 16.
/// </summary>
public class NACRS_ProjectDataField16_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField16_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField16_161a01(module, false));
        Include(new NACRS_ProjectField16_161a06(module, false));
        Include(new NACRS_ProjectField16_161a07(module, false));

        // 162a02, 162a08, 162a09 and W162a07 carry field 17 names yet belong to this set too,
        // while the field 17 set constructs its own separate objects of these same types.
        Include(new NACRS_ProjectField17_162a02(module, false));

        Include(new NACRS_ProjectField16_95a03(module, false));

        Include(new NACRS_ProjectField17_162a08(module, false));
        Include(new NACRS_ProjectField17_162a09(module, false));

        Include(new NACRS_ProjectField17_W162a07(module, false));

        Include(new NACRS_ProjectField13_158a06(module, false));

        Include(new NACRS_ProjectField13_158a07(module, false));

        Include(new NACRS_ProjectField16_161a14(module, false));

        #region Obstetrics module Edits to be included here

        // This obstetrics edit is shared with the field 14, 15 and 17 sets.
        Include(new NACRS_ON_ProjectField14_159a03(module, false));

        #endregion
        
        Include(new NACRS_ProjectField13_W158a08(module, false));

        Include(new NACRS_ProjectField13_158a09(module, false));

        Include(new NACRS_ProjectField13_158a10(module, false));
    }
}

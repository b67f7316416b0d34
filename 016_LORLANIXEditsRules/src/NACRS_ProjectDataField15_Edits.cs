/*
 * Builds the project data field 15 edit collection in its constructor by creating each edit from
 * the module argument with a false flag and handing it to Include from cEdits.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 15.
/// </summary>
public class NACRS_ProjectDataField15_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField15_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField15_94a03(module, false));

        Include(new NACRS_ProjectField12_157a01(module, false));
        Include(new NACRS_ProjectField12_157a04(module, false));

        Include(new NACRS_ProjectField15_160a01(module, false));

        Include(new NACRS_ProjectField13_158a06(module, false));

        Include(new NACRS_ProjectField13_158a07(module, false));

        Include(new NACRS_ProjectField15_160a14(module, false));

        #region Obstetrics module Edits to be included here

        // The obstetrics edit named for field 14 is added here as well, and likewise in the field
        // 14, 16 and 17 sets, each set with its own instance.
        Include(new NACRS_ON_ProjectField14_159a03(module, false));

        #endregion
        
        Include(new NACRS_ProjectField13_W158a08(module, false));

        Include(new NACRS_ProjectField13_158a09(module, false));

        Include(new NACRS_ProjectField13_158a10(module, false));
    }
}

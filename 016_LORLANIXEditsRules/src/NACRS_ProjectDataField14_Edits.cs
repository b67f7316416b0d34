/*
 * Builds the project data field 14 edit collection in the constructor. Each edit is newly created
 * from the module argument with a false flag and passed to Include from cEdits in the listed
 * order.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 14.
/// </summary>
public class NACRS_ProjectDataField14_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField14_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        // Field 12 and field 13 edits are mixed in with the 159a and 93a03 edits, and each is a
        // separate instance, so deleting one here affects only this set.
        Include(new NACRS_ProjectField12_157a01(module, false));
        Include(new NACRS_ProjectField12_157a04(module, false));

        Include(new NACRS_ProjectField14_159a01(module, false));
        Include(new NACRS_ProjectField14_93a03(module, false));

        Include(new NACRS_ProjectField13_158a06(module, false));

        Include(new NACRS_ProjectField13_158a07(module, false));

        Include(new NACRS_ProjectField14_159a14(module, false));

        #region Obstetrics module Edits to be included here

        Include(new NACRS_ON_ProjectField14_159a03(module, false));

        #endregion
        
        Include(new NACRS_ProjectField13_W158a08(module, false));

        Include(new NACRS_ProjectField13_158a09(module, false));

        Include(new NACRS_ProjectField13_158a10(module, false));
    }
}

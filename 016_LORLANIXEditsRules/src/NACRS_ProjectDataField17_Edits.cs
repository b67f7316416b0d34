/*
 * Builds the project data field 17 edit collection in the constructor, creating each edit from the
 * module argument with a false flag and passing it to Include from cEdits in listed order.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 17.
/// </summary>
public class NACRS_ProjectDataField17_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField17_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField17_162a01(module, false));
        Include(new NACRS_ProjectField17_162a02(module, false));

        Include(new NACRS_ProjectField17_162a06(module, false));

        Include(new NACRS_ProjectField17_162a08(module, false));
        Include(new NACRS_ProjectField17_162a09(module, false));
        Include(new NACRS_ProjectField17_162a10(module, false));

        // 96a03 follows the 162a run here, whereas the field 16 set lists its 95a03 edit before
        // most of its 162a entries.
        Include(new NACRS_ProjectField17_96a03(module, false));

        Include(new NACRS_ProjectField17_W162a07(module, false));

        Include(new NACRS_ProjectField13_158a06(module, false));

        Include(new NACRS_ProjectField13_158a07(module, false));

        Include(new NACRS_ProjectField17_162a14(module, false));

        #region Obstetrics module Edits to be included here

        // The same obstetrics edit type appears in the field 14, 15 and 16 sets, with each set
        // creating its own instance.
        Include(new NACRS_ON_ProjectField14_159a03(module, false));

        #endregion
        
        Include(new NACRS_ProjectField13_W158a08(module, false));

        Include(new NACRS_ProjectField13_158a09(module, false));

        Include(new NACRS_ProjectField13_158a10(module, false));
    }
}

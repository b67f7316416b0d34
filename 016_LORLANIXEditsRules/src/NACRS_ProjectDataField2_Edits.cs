/*
 * Builds the project data field 2 edit collection in the constructor. Each edit is created from
 * the module argument with a false flag and handed to Include from cEdits in the listed order.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 2.
/// </summary>
public class NACRS_ProjectDataField2_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField2_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_ProjectNumber_145a06(module, false));

        // Edits named for fields 1, 3, 16 and 17 come before this field's own 147a edits, and they
        // are separate instances from the ones created in those fields' sets.
        Include(new NACRS_ProjectField1_146a10(module, false));
        Include(new NACRS_ProjectField1_146a11(module, false));

        Include(new NACRS_ProjectField2_80a01(module, false));
        Include(new NACRS_ProjectField2_80a02(module, false));
        Include(new NACRS_ProjectField2_80a06(module, false));
        Include(new NACRS_ProjectField2_147a05(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));

        Include(new NACRS_ProjectField16_161a07(module, false));

        Include(new NACRS_ProjectField17_162a06(module, false));
        Include(new NACRS_ProjectField17_W162a07(module, false));

        // The 147a group closes the list, after the cross-field entries.
        Include(new NACRS_ProjectField2_147a01(module, false));
        Include(new NACRS_ProjectField2_147a02(module, false));
        Include(new NACRS_ProjectField2_147a06(module, false));
        Include(new NACRS_ProjectField2_147a07(module, false));
        Include(new NACRS_ProjectField2_147a14(module, false));
        
        
    }
}

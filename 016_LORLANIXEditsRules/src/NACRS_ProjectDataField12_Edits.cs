namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 12.
/// </summary>
public class NACRS_ProjectDataField12_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField12_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // This set uses edit 145a06 as the common first check.
        Include(new NACRS_ProjectNumber_145a06(module, false));

        // This is the only field set that includes every field 12 edit except 157a14 together with
        // 157a14.
        Include(new NACRS_ProjectField12_157a01(module, false));
        Include(new NACRS_ProjectField12_157a04(module, false));
        Include(new NACRS_ProjectField12_157a05(module, false));

        Include(new NACRS_ProjectField12_157a06(module, false));

        Include(new NACRS_ProjectField12_157a07(module, false));

        // Unlike field 11, this set does not end with W149a15.
        Include(new NACRS_ProjectField12_157a14(module, false));
    }
}

namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 11.
/// </summary>
public class NACRS_ProjectDataField11_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField11_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // This set has no field 3 group, unlike the field 4 to 10 sets.
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField11_156a01(module, false));
        Include(new NACRS_ProjectField11_156a02(module, false));
        Include(new NACRS_ProjectField11_156a05(module, false));

        // Field 12 edits 157a01 and 157a04 also run here, and the field 13 to 17 sets repeat them.
        Include(new NACRS_ProjectField12_157a01(module, false));
        Include(new NACRS_ProjectField12_157a04(module, false));

        // Edit 155a07 comes from the field 10 set.
        Include(new NACRS_ProjectField10_155a07(module, false));
        Include(new NACRS_ProjectField11_156a14(module, false));
        // This is the last set that ends with W149a15. The field 12 to 17 sets do not include it.
        Include(new NACRS_ProjectField04_W149a15(module, false));
    }
}

namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 13.
/// </summary>
public class NACRS_ProjectDataField13_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField13_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // This set uses edit 145a06 as the common first check.
        Include(new NACRS_ProjectNumber_145a06(module, false));

        // Field 12 edits 157a01 and 157a04 are repeated in the field 13 to 17 sets.
        Include(new NACRS_ProjectField12_157a01(module, false));
        Include(new NACRS_ProjectField12_157a04(module, false));

        Include(new NACRS_ProjectField13_158a05(module, false));

        Include(new NACRS_ProjectField13_158a06(module, false));

        Include(new NACRS_ProjectField13_158a07(module, false));

        Include(new NACRS_ProjectField13_158a14(module, false));
        // Edits W158a08, 158a09 and 158a10 close the field 13 to 17 sets in this same order.
        Include(new NACRS_ProjectField13_W158a08(module, false));

        Include(new NACRS_ProjectField13_158a09(module, false));

        Include(new NACRS_ProjectField13_158a10(module, false));
    }
}
